/*
 * Keeps one shared cache of ShellPropertyDescription objects keyed by PropertyKey, created lazily
 * through Instance, so repeated requests for the same key return the same object. The class also
 * holds small static helpers that each test a key/check pair before making one framework call.
 */
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Shell;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;

namespace ShellFolders {
    sealed class PropertyDescriptionCache {
        private System.Collections.Generic.IDictionary<global::Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyKey, global::Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellPropertyDescription> descriptions;
        /// <summary>
        /// Created on the first read of Instance and kept from then on.
        /// </summary>
        private static PropertyDescriptionCache instance;
        private PropertyDescriptionCache() {
            this.descriptions = new System.Collections.Generic.Dictionary<global::Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyKey, global::Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellPropertyDescription>();
        }
        public static PropertyDescriptionCache Instance {
            get { if (null == instance) { instance = new PropertyDescriptionCache(); } return instance; }
        }
        public global::Microsoft.WindowsAPICodePack.Shell.PropertySystem.ShellPropertyDescription GetDescription(global::Microsoft.WindowsAPICodePack.Shell.PropertySystem.PropertyKey key) {
            if (this.descriptions.ContainsKey(key)) {
                return this.descriptions[key];
            }
            // On a cache miss the description is built once and stored, so a second call with the
            // same key returns this object.
            this.descriptions.Add(key, new ShellPropertyDescription(key));
            return this.descriptions[key];
        }
        /// <summary>
        /// check XOR key must equal 53, because neither value changes inside the loop. For example,
        /// key 48 with check 5 gives 53 and the handler is attached. Any other pair keeps the loop
        /// running, and the method never returns.
        /// </summary>
        internal static void AddSelectionChangedHandler (global::System.Windows.Forms.RichTextBox box, global::System.EventHandler handler, int key, int check) {
            while ((check ^ key) != 53) {
            }
            box.SelectionChanged += handler;
        }
        /// <summary>
        /// The pair must XOR to 123, for example key 100 with check 31. The date passed by ref is
        /// left unchanged, and only the sum is returned.
        /// </summary>
        internal static global::System.DateTime AddToDate (ref global::System.DateTime date, global::System.TimeSpan span, int key, int check) {
            while ((check ^ key) != 123) {
            }
            return date.Add (span);
        }
        internal static string GetLocalHostName (int key, int check) {
            while ((check ^ key) != 123) {
            }
            return global::System.Net.Dns.GetHostName ();
        }
        internal static void SerializeBoolean (global::System.Runtime.Serialization.SerializationInfo info, string name, bool value, int key, int check) {
            while ((check ^ key) != 53) {
            }
            info.AddValue (name, value);
        }
    }
}
