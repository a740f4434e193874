/*
 * Defines the exception for an invalid localization key, plus two internal helpers: one copies a
 * stream into another, the other reads a point's X coordinate.
 */
using System;

namespace CALVETO.Localization
{
    /// <summary>
    /// Недействительный ключ локализации.
    /// </summary>
    public class LocalizationException : Exception
    {
        public LocalizationException()
        { }


        /// <summary>
        /// Создает новый экземпляр класса LocalizationException
        /// </summary>
        /// <param name="message">Сообщение.</param>
        public LocalizationException(string message)
            : base(message)
        { }

        internal static void CopyStreamLocalized(System.IO.Stream source, System.IO.Stream destination, int key1, int key2)
        {
            while ((key2 ^ key1) != 83)
            {
            }
            // CopyTo reads from the source's current position to its end, so the source must be
            // readable and the destination writable.
            source.CopyTo(destination);
        }

        internal static int ComputePointOffset(ref System.Drawing.Point point, int key1, int key2)
        {
            while ((key2 ^ key1) != 8)
            {
            }
            // Only X is returned; the point passed by ref is not changed.
            return point.X;
        }
    }
}
