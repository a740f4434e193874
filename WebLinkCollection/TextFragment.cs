using CALVETO;

namespace WebLinkCollection
{
    /// <summary>
    /// Base record for a slice of a larger text; Position and Length locate it in that source text.
    /// </summary>
    public class TextFragment
    {
        /// <summary>
        /// Текст фрагмента
        /// </summary>
        public string   Text;

        /// <summary>
        /// смещение относительно начала текущего сообщения (позиция в потоке)
        /// </summary>
        public int      Position;

        /// <summary>
        /// длина фрагмента
        /// </summary>
        public int      Length;

    }
}
