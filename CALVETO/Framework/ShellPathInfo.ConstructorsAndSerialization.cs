/*
 * Builds ShellPathInfo values from a PIDL, from another instance plus extra segments, from plain
 * strings, or from serialized data, and turns them into and out of a separator-joined string. The
 * parse path, display path, Path and alias strings travel together through each constructor.
 * Dispose releases the PIDL held by the instance, and GetObjectData writes the keys the
 * serialization constructor reads.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace CALVETO.Framework
{
	public partial class ShellPathInfo : PathInfo, ISerializable, IComparable, IDisposable
	{
		private PIDL itemIdList = new PIDL();

		public ShellPathInfo Combine(params string[] sub_path)
		{
			return new ShellPathInfo(this, sub_path);
		}
		/// <summary>
		/// Joins parse path, display path, Path and alias in that order; string.Concat turns null
		/// fields into empty text, so with separator "|" the result is "p|d|x|a".
		/// </summary>
		public string EncodeToString(string separator)
		{
			string[] concat_data = new string[7];
			concat_data[0] = parsePathValue;
			concat_data[1] = separator;
			concat_data[2] = displayPathText;
			concat_data[3] = separator;
			concat_data[4] = Path;
			concat_data[5] = separator;
			concat_data[6] = alias;
			return string.Concat(concat_data);
		}
		/// <summary>
		/// Reads only the first field and whatever follows the third separator: "p|d|x|a" gives
		/// parse path "p" and alias "a", while the display and Path fields are skipped. Text with
		/// no separator is all parse path; fewer than three separators leaves alias null.
		/// </summary>
		public static ShellPathInfo DecodeFromString(string code, string separator)
		{
			string parse_path = null;
			string alias = null;
			//Get "MyComputer\Local disk\Documents"
			int separator_end = code.IndexOf(separator);
			if (separator_end >= 0)
			{	//Decode core
				parse_path = code.Substring(0, separator_end);
				int data_end = code.IndexOf(separator, separator_end + separator.Length);
				if (data_end >= 0)
				{
					data_end = code.IndexOf(separator, data_end + separator.Length);
					if (data_end >= 0)
					{
						alias = code.Substring(data_end + separator.Length);
					}
				}
			}
			else
			{
				parse_path = code;
			}
			//Create path
			return new ShellPathInfo(parse_path)
			{
				alias = alias
			};
		}

		#region Constructors
		public ShellPathInfo()
		{
		}
		/// <summary>
		/// The PIDL is copied first because the string fields are then derived from it.
		/// </summary>
		public ShellPathInfo(PIDL pidl)
		{
			//Parse shell info from PIDL
			GetPidl().CloneFrom(pidl.Pidl);
			RetrieveShellPathFromPidl();
		}
		/// <summary>
		/// The PIDL is cloned only when nothing is appended; with segments, only the strings are
		/// carried over and extended.
		/// </summary>
		public ShellPathInfo(ShellPathInfo base_path, params string[] append_params)
		{
			//SECTION 1: Clone base path from function call instance
			if (base_path != null)
			{
				if (append_params.Length == 0)
				{	//Clone from instance
					GetPidl().CloneFrom(base_path.GetPidl());
				}
				parsePathValue = base_path.ParsePath;
				displayPathText = base_path.DisplayPath;
				Path = base_path.Path;
				alias = base_path.alias;
			}
			//SECTION 2: Append information from function parameter to path
			if (append_params != null && append_params.Length > 0)
			{
				// Each non-null field gets the joined segments, with a Separator inserted unless
				// the field already ends with one: "C:\" plus ["a","b"] gives "C:\a\b", and "C:\x"
				// gives "C:\x\a\b".
				string data_to_append = string.Join(Separator, append_params);
				if (parsePathValue == null && displayPathText == null && Path == null)
				{	//Set data from 'append_params' variable, because there no data about path
					parsePathValue = data_to_append;
					displayPathText = data_to_append;
					Path = data_to_append;
					// The alias is not set from the segments here, so it stays null unless it was
					// copied from the base path.
					return;
				}
				if (parsePathValue != null)
				{
					if (parsePathValue.EndsWith(Separator))
					{	//Absolutie path
						parsePathValue += data_to_append;
					}
					else
					{
						parsePathValue = string.Concat(parsePathValue, Separator, data_to_append);
					}
				}
				if (displayPathText != null)
				{
					if (displayPathText.EndsWith(Separator))
					{	//Absolutie path
						displayPathText += data_to_append;
					}
					else
					{
						displayPathText = string.Concat(displayPathText, Separator, data_to_append);
					}
				}
				if (Path != null)
				{
					if (Path.EndsWith(Separator))
					{	//Absolutie path
						Path += data_to_append;
					}
					else
					{
						Path = string.Concat(Path, Separator, data_to_append);
					}
				}
				//Append data to 'Alias' path
				if (alias != null)
				{
					if (alias.EndsWith(Separator))
					{
						alias += data_to_append;
					}
					else
					{
						alias = string.Concat(alias, Separator, data_to_append);
					}
				}
			}
		}
		public ShellPathInfo(string parse_path, string display_path = null, string path = null, string alias = null)
		{
			// Any extra argument means all four values are stored as given; a lone parse path goes
			// through the ParsePath property instead of the field.
			if (display_path != null || path != null || alias != null)
			{
				parsePathValue = parse_path;
				displayPathText = display_path;
				Path = path;
				this.alias = alias;
			}
			else
			{
				ParsePath = parse_path;
			}
		}
		#endregion
		#region Serialization
		public ShellPathInfo(SerializationInfo info, StreamingContext context)
		{
			// Reads the Alias and DisplayPath keys first. If either lookup throws, it falls back
			// to the ParsePath, DisplayPath and Path keys, set as they are.
			try
			{
				alias = (string)info.GetValue("Alias", typeof(string));
				// Unlike the fallback, this branch assigns DisplayPath through the property rather
				// than the field.
				DisplayPath = (string)info.GetValue("DisplayPath", typeof(string));
			}
			catch
			{
				parsePathValue = (string)info.GetValue("ParsePath", typeof(string));
				displayPathText = (string)info.GetValue("DisplayPath", typeof(string));
				Path = (string)info.GetValue("Path", typeof(string));
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			// The flag makes repeated calls release the PIDL only once.
			if (!isDisposed)
			{
				if (GetPidl() != null)
				{
					GetPidl().FreePidl();
				}
				isDisposed = true;
			}
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// All four keys are written, so reading "Alias" and "DisplayPath" in the
			// deserialization constructor finds them.
			info.AddValue("ParsePath", ParsePath);
			info.AddValue("DisplayPath", DisplayPath);
			info.AddValue("Path", Path);
			info.AddValue("Alias", Alias);
		}
		#endregion
	}
}
