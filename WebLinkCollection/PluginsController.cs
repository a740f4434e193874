using System;
using System.Collections.Generic;
using CALVETO.Framework;
using System.Windows.Forms;
using Localization;

namespace WebLinkCollection
{
    /// <summary>
    /// This is the main plugin controller for this app
    /// It contains various collections defined in this assembly
    /// </summary>
    public class PluginsController:List<Plugin>,IDisposable,IMessages
    {
        /*bool
         INNER WORKINGS */
        public bool IsDisposed;

        /// <summary>
        /// When a plugin raises a message, we pass it on to the host
        /// through the message event
        /// </summary>
        /// <param name="info">info bundle for this message</param>
        public virtual void RaiseMessage(MessageInfo info)
        {
            // Without a host listener the message is dropped here.
            if (EventRaiseMessage != null)
            {
                var hold = EventRaiseMessage;

                //A single-handler message that is already handled goes no further
                if (info.OneHandler && info.Handled)
                    return;

                //One-level messages are not raised to the host
                if (!info.OneLevel)
                    hold(info);
            }
        }

        /// <summary>
        /// Raised when a message is passed up to the host.
        /// </summary>
        public event Action<MessageInfo> EventRaiseMessage;

        /// <summary>
        /// Create the collections plugin if needed and add it to list
        /// </summary>
        public PluginCollections ForcePluginCollections()
        {
            // Only one collections plugin exists per controller; later calls return the same
            // instance and never add it to the list twice.
            if (collections == null)
            {
                collections = new PluginCollections(this);

                if (!Contains(collections))
                    Add(collections);
            }

            return collections;
        }

        /// <summary>
        /// Create the search plugin if needed and add it to list
        /// </summary>
        public PluginSearch ForcePluginSearch()
        {
            // Only one search plugin exists per controller; later calls return the same instance
            // and never add it to the list twice.
            if (search == null)
            {
                search = new PluginSearch(this);

                if (!Contains(search))
                    Add(search);
            }

            return search;
        }

        /// <summary>
        /// Create the predefined plugins within this plugin controller
        /// These should also register any menu items that they need to.
        /// </summary>
        public void CreatePredefined()
        {
            //Plugin Collections
            ForcePluginCollections();
            // Collections is added before search, so PropagateMessage reaches them in that order.
            ForcePluginSearch();
        }

        /// <summary>
        /// Plugins need to be able to send messages to other plugins
        /// via this method
        /// </summary>
        /// <param name="info"></param>
        public void PropagateMessage(MessageInfo info)
        {
            // Every plugin in the list gets the message in insertion order, the sender included,
            // since none is skipped.
            foreach (Plugin cc in this)
                cc.PropagateMessage(info);
        }

        /// <summary>
        /// Assign a creator
        /// </summary>
        internal PluginsController(MainForm context)
        {
            host = context;
            // The host's handler is subscribed here and removed in Dispose, so the context must
            // not be null.
            EventRaiseMessage += context.RaiseMessage;
        }

        public void Dispose()
        {
            Dispose(true);
            // Keeps the finalizer from running Dispose a second time.
            GC.SuppressFinalize(this);
        }

        ~PluginsController()
        {
            Dispose(false);
        }

        /// <summary>
        /// Runs once. Plugins are disposed in the order tools, search, collections. An exception
        /// ends that sequence and is discarded, and the controller is still marked disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                //Remove the host event listener
                EventRaiseMessage -= host.RaiseMessage;

                try
                {

                    //Destroy all plugins
                    if (tools != null)
                    {
                        // A plugin already disposed elsewhere keeps its field reference; only one
                        // disposed here is cleared.
                        if (!tools.IsDisposed)
                        {
                            tools.Dispose();
                            tools = null;
                        }
                    }
                    if (search != null)
                    {
                        if (!search.IsDisposed)
                        {
                            search.Dispose();
                            search = null;
                        }
                    }
                    if (collections != null)
                        if (!collections.IsDisposed)
                        {
                            collections.Dispose();
                            collections = null;
                        }

                }
                catch
                {
                    //Just throw out the data
                }
                //Mark as disposed to prevent double usage
                IsDisposed = true;

            }
        }

        /*contexts
            INNER WORKINGS */
        internal MainForm host;

        /*Plugins
         INNER WORKINGS */
        internal PluginCollections collections;
        internal PluginSearch search;
        internal PluginTools tools;
    }
}
