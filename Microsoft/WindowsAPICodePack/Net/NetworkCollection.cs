using System;

namespace Microsoft.WindowsAPICodePack.Net
{
    /// <summary>
    /// Host of the proxy that EventHandlerExtensionMethods.SafeRaise calls.
    /// </summary>
    internal static class NetworkCollection
    {
        internal static void InvokeHandler(EventHandler handler, object sender, EventArgs args, int key1, int key2)
        {
            while ((key2 ^ key1) != 74)
            {
            }
            handler(sender, args);
        }
    }
}
