using System;
using System.IO;

namespace CALVETO
{
    /// <summary>
    /// An Internet shortcut file (.url): an INI file whose [InternetShortcut] section holds the
    /// address under URL. Name is the file's name without its extension.
    /// </summary>
    public class UrlFile
    {
        public string FileName { get; protected set; }
        public string Name { get; private set; }
        public string URL { get; private set; }

        public UrlFile(string file_name)
        {
            FileName = file_name;
            Name = Path.GetFileNameWithoutExtension(file_name);
            bool inSection = false;
            // A folder (UrlFileVNode's folder nodes) has no address.
            foreach (string raw in File.Exists(file_name) ? File.ReadAllLines(file_name) : new string[0])
            {
                string line = raw.Trim();
                if (line.StartsWith("[", StringComparison.Ordinal))
                {
                    inSection = string.Equals(line, "[InternetShortcut]", StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                if (!inSection)
                    continue;
                int equals = line.IndexOf('=');
                if (equals > 0 && string.Equals(line.Substring(0, equals).Trim(), "URL", StringComparison.OrdinalIgnoreCase))
                {
                    URL = line.Substring(equals + 1).Trim();
                    break;
                }
            }
        }
    }
}
