using CALVETO.Framework;

namespace WebLinkCollection
{
	public partial class LinkInfoList
	{
		/// <summary> True when the path names an existing file. </summary>
		internal static bool IsFilePath(PathInfo path, int key1, int key2)
		{
			while ((key2 ^ key1) != 2) { }
			return path.IsFile();
		}
	}
}
