namespace WebLinkCollection
{
    /// <summary>
    /// The pictures of the dialogs (dialog_resources.resx, read through dialog_resources.Designer.cs).
    /// This file gives the .resx its resource name, WebLinkCollection.dialog_resources.
    /// </summary>
    public partial class dialog_resources
    {
    }
}
