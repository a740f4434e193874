namespace WebLinkCollection
{
    /// <summary>
    /// Where a link's editor pane sits in the collection window (LinkItem.Dock).
    /// </summary>
    public enum DockEnum
    {
        None,
        Left,
        Top,
        Right,
        Bottom,
        Float,
        Fill
    }
}
