using System;

namespace WebLinkCollection
{
    /// <summary>
    /// One entry of the toolbox window's grab list (GrabList): a grabbed text or link (the location)
    /// and an optional title. The list is saved with BinaryFormatter, so the record is serializable.
    /// </summary>
    [Serializable]
    public class ToolboxListRecord
    {
        private string location;
        private string title;

        public string GetLocation()
        {
            return location;
        }

        public void SetLocation(string value)
        {
            location = value;
        }

        public string GetTitle()
        {
            return title;
        }

        public void SetTitle(string value)
        {
            title = value;
        }

        /// <summary>
        /// The text the list box shows: the title, or the location when there is no title.
        /// </summary>
        public override string ToString()
        {
            return string.IsNullOrEmpty(title) ? location : title;
        }
    }
}
