using System;

namespace CALVETO.Framework
{
    public static class Assert
    {
        /// <summary>
        /// Throws for a null or empty value.
        /// </summary>
        public static void NotEmpty(string value)
        {
            if (string.IsNullOrEmpty(value))
                throw new ArgumentException();
        }
    }
}
