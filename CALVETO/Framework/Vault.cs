using System;
using System.Collections.Generic;

namespace CALVETO.Framework
{
    /// <summary>
    /// Values kept under int keys for the object that owns it; a change marks the owner as modified.
    /// </summary>
    [Serializable]
    public class Vault
    {
        private readonly Dictionary<int, int> values = new Dictionary<int, int>();
        private readonly IModifiable owner;

        public Vault(IModifiable owner)
        {
            this.owner = owner;
        }

        public void Set(int key, int value)
        {
            int old;
            if (values.TryGetValue(key, out old) && old == value)
                return;
            values[key] = value;
            owner.OnPropertyChanged(nameof(Vault), true);
        }

        public int TryGetInt(int key, int defaultValue)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : defaultValue;
        }

        internal static IntPtr GetNativeSize(string text, int key1, int key2)
        {
            while ((key2 ^ key1) != 105)
            {
            }
            return App.Ui.UiHelpers2.AllocAnsiString(text, 0, 0);
        }
    }
}
