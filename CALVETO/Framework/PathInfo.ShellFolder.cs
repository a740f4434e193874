/*
 * Builds two separator-joined path strings for a shell item by walking its PIDL from the item up
 * toward the root, prepending one segment for each level. The display text uses in-folder display
 * names, and the parse path uses in-folder parsing names. The walk stops at the first ancestor
 * that matches a registered known folder, whose stored names become the leading segment of each
 * string. Path is then set separately from the PIDL's file-system path lookup.
 */
namespace CALVETO.Framework
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using App.Ui;

	public partial class ShellPathInfo
	{
		public unsafe void RetrieveShellPathFromPidl() {
			// With no PIDL, the cached strings are cleared and Path is left unchanged.
			if ( GetPidl().Pidl == IntPtr.Zero ) {
				parsePathValue = null;
				displayPathText = null;
				alias = null;
				return; // No pidl, nothing, no error.
			}
			const uint SHGFI_ATTRIBUTES = 0x800u;
			const uint SFGAO_FOLDER = 0x20000000u;
			const uint SFGAO_FILESYSTEM = 0x40000000u;
			const uint SHGDN_INFOLDER = 0x1u;
			const uint SHGDN_FORPARSING = 0x8000u;
			var attrib = GetPidl().GetItemData( SHGFI_ATTRIBUTES );
			var isFolder = ( attrib.dwAttributes & SFGAO_FOLDER ) != 0;
			var isFileSystem = ( attrib.dwAttributes & SFGAO_FILESYSTEM ) != 0;
			var isLastItem = true;
			StringBuilder sb = new StringBuilder(), sbLocalized = new StringBuilder();
			using ( var parentPidl = new PIDL() ) {
				parentPidl.CloneFrom( GetPidl() );
				// Each item ID begins with its ushort size, and the list ends with a zero size, so
				// a zero here means no IDs remain.
				var isRoot = *(ushort*)parentPidl.Pidl.ToPointer() == 0;
				while ( !isRoot ) {
					var isRegisteredKnownFolder = false;
					var hash = PIDL.GetPidlHash( parentPidl.Pidl );
					List<KnownFolder> kfList = null;
					// Several known folders can share a hash, so ILIsEqual confirms the exact
					// match.
					if ( hash != 0 && knownFoldersByHash.TryGetValue( hash, out kfList ) ) {
						foreach ( var kf in kfList ) {
							if ( ShellNative.ILIsEqual( kf.Pidl, parentPidl.Pidl ) ) {
								if ( sb.Length > 0 ) {
									sb.Insert( 0, System.IO.Path.DirectorySeparatorChar );
								}
								sb.Insert( 0, kf.Localized );
								if ( sbLocalized.Length > 0 ) {
									sbLocalized.Insert( 0, System.IO.Path.DirectorySeparatorChar );
								}
								sbLocalized.Insert( 0, kf.VirtualReference );
								isRegisteredKnownFolder = true;
								break;
							}
						}
					}
					if ( isRegisteredKnownFolder ) {
						break;
					}
					if ( sb.Length > 0 ) {
						sb.Insert( 0, System.IO.Path.DirectorySeparatorChar );
					}
					// Only the starting item, when it is a non-folder file-system item, gets its
					// parsing name in the display text.
					if ( isLastItem && !isFolder && isFileSystem ) {
						sb.Insert( 0, parentPidl.GetDisplayName( SHGDN_FORPARSING | SHGDN_INFOLDER ) );
					}
					else {
						sb.Insert( 0, parentPidl.GetDisplayName( SHGDN_INFOLDER ) );
					}
					if ( sbLocalized.Length > 0 ) {
						sbLocalized.Insert( 0, System.IO.Path.DirectorySeparatorChar );
					}
					sbLocalized.Insert( 0, parentPidl.GetDisplayName( SHGDN_FORPARSING | SHGDN_INFOLDER ) );
					// Trimming the last ID moves to the parent, and every later level is treated
					// as an ancestor.
					parentPidl.ILRemoveLastID();
					isLastItem = false;
					isRoot = *(ushort*)parentPidl.Pidl.ToPointer() == 0;
				}
			}
			displayPathText = sb.ToString();
			parsePathValue = sbLocalized.ToString();
			Path = GetPidl().SHGetPathFromIDList();
		}
	}
}
