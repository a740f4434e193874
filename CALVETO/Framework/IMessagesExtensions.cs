/*
 * Implements messaging addressed by type over IMessages, plus a few small runtime helpers. Each
 * sender fills a MessageInfo with a kind in Id (-3, -2 or -1), the target type in Object and a
 * payload, then passes it to RaiseMessage. Each receiver's ReceiveMessage checks that it is
 * exactly that type and then runs the action, runs the function, or hands back itself. After
 * RaiseMessage returns, the sender reads Handled and Result back from the same MessageInfo
 * instance. The file also has a resolver, registered at most once, that loads libraries embedded
 * as resources.
 */
using System;

namespace CALVETO.Framework
{
    public static class IMessagesExtensions
    {
        /// <summary>
        /// Matching uses exact runtime type equality, so derived types are skipped. For example,
        /// SendAction&lt;Base&gt; does not reach a receiver of type Derived, because GetType()
        /// returns Derived, which is not equal to typeof(Base).
        /// </summary>
        public static void ReceiveMessage<T>(this IMessages point, object this_ref, MessageInfo info, int service = 0)
        {
            switch (info.Id)
            {
                case -3:
                    // When OneHandler is set, the first receiver that handles the message wins.
                    // SendAction never sets OneHandler, so actions run on every matching receiver.
                    if (info.OneHandler && info.Handled) return;

                    if (this_ref.GetType() == (Type)info.Object)
                    {
                        // The receiver's T must agree with the sender's T, or this cast throws.
                        var action = (Action<T>)info.Data;
                        action((T)this_ref);
                        info.Handled = true;
                    }
                    break;
                case -2:
                    if (info.OneHandler && info.Handled) return;

                    if (this_ref.GetType() == (Type)info.Object)
                    {
                        // DynamicInvoke is needed because TResult is unknown here. Its result
                        // comes back boxed, and exceptions arrive wrapped in
                        // TargetInvocationException.
                        info.Result = ((Delegate)info.Data).DynamicInvoke(this_ref);
                        info.Handled = true;
                    }
                    break;
                case -1:
                    if (info.OneHandler && info.Handled) return;

                    // Only answers a request for the service that the receiver is registered
                    // under; any other service leaves the message unhandled.
                    if (service == info.Command)
                    {
                        if (this_ref.GetType() == (Type)info.Object)
                        {
                            // For a service request, the answer is the receiver instance itself.
                            info.Result = this_ref;
                            info.Handled = true;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Service is stored in Command, but only the -1 branch reads it, so actions ignore it.
        /// </summary>
        public static void SendAction<T>(this IMessages send_point, Action<T> action, int service = 0)
        {
            /*
             *  Отправляется сообщение без возвращения результата
             *  action - действие с найденным объектом
             * */

            var info = new MessageInfo { Id = -3, Command = service, Object = typeof(T), Data = action };

            send_point.RaiseMessage(info);
        }

        public static TResult SendRequest<T, TResult>(this IMessages send_point, Func<T, TResult> request, int service = 0)
        {
            /* 
             *  Отправляется сообщние с требованием вернуть результат
             *  Id = -2
             * */

            var info = new MessageInfo { Id = -2, Command = service, Object = typeof(T), Data = request, OneHandler = true };

            send_point.RaiseMessage(info);

            // If no receiver handled the message, this returns default. For an int result that is
            // 0, which looks the same as a real 0.
            return info.Handled ? (TResult)info.Result : default(TResult);
        }

        public static T ServiceRequest<T>(this IMessages send_point, int service = 0)
        {
            /*
             *  Отправляется сообщение с требованием вернуть результат
             *  Id = -1 
             * */

            var info = new MessageInfo { Id = -1, Command = service, Object = typeof(T), OneHandler = true };

            send_point.RaiseMessage(info);

            // When nothing is found, reference types come back as null.
            return info.Handled ? (T)info.Result : default(T);
        }

        /// <summary>
        /// Guards against adding the AssemblyResolve handler a second time.
        /// </summary>
        private static bool assemblyResolverRegistered;

        /// <summary>
        /// Lets the runtime find a library that is embedded in this program as a resource named after it.
        /// </summary>
        public static void RegisterAssemblyResolver()
        {
            if (assemblyResolverRegistered)
                return;
            assemblyResolverRegistered = true;
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
            {
                System.Reflection.Assembly program = typeof(IMessagesExtensions).Assembly;
                // For example, "Foo, Culture=neutral" becomes "Foo.dll".
                string file = new System.Reflection.AssemblyName(args.Name).Name + ".dll";
                foreach (string resource in program.GetManifestResourceNames())
                {
                    // This is a case-insensitive suffix test, so "Lib.foo.DLL" matches. The first
                    // match in resource order is the one used.
                    if (!resource.EndsWith(file, StringComparison.OrdinalIgnoreCase))
                        continue;
                    using (System.IO.Stream stream = program.GetManifestResourceStream(resource))
                    {
                        byte[] image = new byte[stream.Length];
                        stream.Read(image, 0, image.Length);
                        // The library is loaded from bytes in memory, not from a file.
                        return System.Reflection.Assembly.Load(image);
                    }
                }
                // Returning null lets resolution fail unless another handler supplies the
                // assembly.
                return null;
            };
        }

        internal static string FormatLabelText(string text, int key1, int key2)
        {
            while ((key2 ^ key1) != 60)
            {
            }
            // The invariant culture gives the same lowercase result whatever the current culture
            // is.
            return text.ToLowerInvariant();
        }

        internal static string BuildProcessArguments(System.Diagnostics.ProcessStartInfo startInfo, int key1, int key2)
        {
            while ((key2 ^ key1) != 48)
            {
            }
            // Only FileName is returned; Arguments is never read.
            return startInfo.FileName;
        }

        internal static int ResolveObjectCode(object structure, int key1, int key2)
        {
            while ((key2 ^ key1) != 101)
            {
            }
            // This gives the unmanaged size in bytes. It throws for null or for types with no
            // marshalable layout.
            return System.Runtime.InteropServices.Marshal.SizeOf(structure);
        }

        internal static string NormalizeName(string name, int key1, int key2)
        {
            return name.ToLowerInvariant();
        }

        internal static int GetThreadStateCode(System.Threading.Thread thread, int key1, int key2)
        {
            while ((key2 ^ key1) != 70)
            {
            }
            // This is the managed thread identifier, not ThreadState.
            return thread.ManagedThreadId;
        }
    }
}
