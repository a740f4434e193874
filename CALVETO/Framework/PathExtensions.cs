namespace CALVETO.Framework
{
    /// <summary>
    /// The parts of a path held in a string, as PathInfo reads them.
    /// </summary>
    public static class PathExtensions
    {
        public static string FileName(this string path)
        {
            return System.IO.Path.GetFileName(path);
        }

        public static string Name(this string path)
        {
            return System.IO.Path.GetFileNameWithoutExtension(path);
        }

        public static string Extension(this string path)
        {
            return System.IO.Path.GetExtension(path);
        }

        public static string Parent(this string path)
        {
            return System.IO.Path.GetDirectoryName(path);
        }
    }
}
