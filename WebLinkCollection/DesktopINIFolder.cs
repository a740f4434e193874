/*
 * Wraps a folder as a ShellPathInfo whose desktop.ini file can be read and written key by key
 * through the Win32 private profile functions.
 */
using System;
using System.Text;

using CALVETO.Framework;

using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace WebLinkCollection
{
    public class DesktopINIFolder: ShellPathInfo
    {
        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileString")]
        static extern int GetPrivateProfileString(string Section,
            // Section name
                                                  string Key,
            // Key name
                                                  string Default,
            // Default value
                                                  StringBuilder bufferString,
            // Destination
                                                  uint Buffer_Size,
            // Destination buffer size
                                                  string FileName);
            // Initialization file

        [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileString")]
        static extern int WritePrivateProfileString(string section,
            // Section name
                                                    string key,
            // Key name
                                                    string value,
            // String to set
                                                    string fileName);
            // Initialization file name

        public string GetValueString(string part, string key)
        {
            // Values are read into a 256-character buffer, so longer ones come back truncated. A
            // missing key falls back to the empty default, and both missing and empty values
            // return null.
            var keyValue = new StringBuilder(256);
            GetPrivateProfileString(part, key, null, keyValue, 256, desktopIni);
            var value = keyValue.ToString();

            return String.IsNullOrEmpty(value) ? null : value;
        }
        public void SetString(string part, string key, string value)
        {
            // Writes straight to the file on each call; the returned result code is not checked.
            WritePrivateProfileString(part, key, value, desktopIni);
        }
        
        /// <summary>
        /// Computed once in the constructor from the folder path and used by both accessors.
        /// </summary>
        private PathInfo desktopIni;
        
        public DesktopINIFolder(string path)
            : base(path)
        {
            this.desktopIni = base.Combine(@"desktop.ini");
        }
    }
}
