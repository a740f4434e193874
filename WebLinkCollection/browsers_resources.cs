namespace WebLinkCollection
{
    /// <summary>
    /// The browsers' pictures (browsers_resources.resx, read through browsers_resources.Designer.cs).
    /// This file gives the .resx its resource name, WebLinkCollection.browsers_resources.
    /// </summary>
    public partial class browsers_resources
    {
    }
}
