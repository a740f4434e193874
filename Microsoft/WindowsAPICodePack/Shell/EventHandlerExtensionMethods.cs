using System;
using Microsoft.WindowsAPICodePack.Net;

namespace Microsoft.WindowsAPICodePack.Shell
{
    /// <summary>
    /// A helper class to make events more thread-safe
    /// </summary>
    public static class EventHandlerExtensionMethods
    {
        /// <summary>
        /// An EventHandler extension method that allows you to check, and then raise, an event.  It is thread safe.
        /// </summary>
        /// <param name="eventHandler">The event being raised</param>
        /// <param name="sender">The sender of the event</param>
        public static void SafeRaise(this System.EventHandler eventHandler, Object sender)
        {
            // This technique is thread-safe as all invocations to the same list will use the 
            // same instance
            if (eventHandler != null)
            {
                // The empty-args overload goes through NetworkCollection.InvokeHandler with a
                // fixed key pair instead of calling the delegate directly; the pair must keep
                // matching what that helper expects.
                NetworkCollection.InvokeHandler(eventHandler, sender, EventArgs.Empty, 977, 923);
            }
        }

        /// <summary>
        /// An EventHandler extension method that allows you to check, and then raise, an event.  It is thread safe.
        /// </summary>
        /// <typeparam name="T">The type of EventArgs expected by the event</typeparam>
        /// <param name="eventHandler">The event being raised</param>
        /// <param name="sender">The sender of the event</param>
        /// <param name="args">The args for the event</param>
        public static void SafeRaise<T>(this System.EventHandler<T> eventHandler, Object sender, T args)
            where T : EventArgs
        {
            // This technique is thread - safe as all invocations to the same list will use the 
            // same instance
            if (eventHandler != null)
            {
                // Invoking the parameter, not the event field, means a handler removed on another
                // thread after the null check cannot cause a null reference here.
                eventHandler(sender, args);
            }
        }

        /// <summary>
        /// An EventHandler extension method that allows you to check, and then raise, an event.  It is thread safe.
        /// </summary>
        /// <param name="eventHandler">The event being raised</param>
        /// <param name="sender">The sender of the event</param>
        public static void SafeRaise(this System.EventHandler<EventArgs> eventHandler, Object sender)
        {
            // Routes through the generic overload so the null check and invocation stay in one
            // place.
            SafeRaise(eventHandler, sender, EventArgs.Empty);
        }

        /// <summary>
        /// Aborts the thread only when the two keys XOR to 120; any other pair leaves the thread
        /// running.
        /// </summary>
        internal static void AbortThread(System.Threading.Thread thread, object state, int keyA, int keyB)
        {
            if ((keyB ^ keyA) == 120)
            {
                thread.Abort(state);
            }
        }

        /// <summary>
        /// The XOR of the keys selects the setting: 121 sets TransparentEditors, 120 sets
        /// AllowCustomization, anything else changes nothing.
        /// </summary>
        internal static void ConfigureBarManager(DevExpress.XtraBars.BarManager manager, bool value, int keyA, int keyB)
        {
            switch (keyB ^ keyA)
            {
                case 121:
                    manager.TransparentEditors = value;
                    break;
                case 120:
                    manager.AllowCustomization = value;
                    break;
            }
        }

        /// <summary>
        /// The user agent is set only when the keys XOR to 36; otherwise the request keeps its
        /// current value.
        /// </summary>
        internal static void SetUserAgent(System.Net.HttpWebRequest request, string userAgent, int keyA, int keyB)
        {
            if ((keyB ^ keyA) == 36)
            {
                request.UserAgent = userAgent;
            }
        }

        /// <summary>
        /// XOR 122 allocates size bytes of COM task memory, which the caller owns and must free
        /// with FreeCoTaskMem; XOR 123 returns size itself cast to a pointer with no allocation;
        /// other pairs return IntPtr.Zero, so callers must check for zero.
        /// </summary>
        internal static IntPtr AllocateNativeBuffer(int size, int keyA, int keyB)
        {
            switch (keyB ^ keyA)
            {
                case 122:
                    return System.Runtime.InteropServices.Marshal.AllocCoTaskMem(size);
                case 123:
                    return (IntPtr)size;
                default:
                    return IntPtr.Zero;
            }
        }

        /// <summary>
        /// Returns a default, unallocated handle unless the keys XOR to 15, so callers cannot
        /// assume the result is valid.
        /// </summary>
        internal static System.Runtime.InteropServices.GCHandle ToGCHandle(IntPtr handle, int keyA, int keyB)
        {
            if ((keyB ^ keyA) == 15)
            {
                return System.Runtime.InteropServices.GCHandle.FromIntPtr(handle);
            }
            return default(System.Runtime.InteropServices.GCHandle);
        }
    }
}
