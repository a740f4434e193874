using System;

namespace App.Ui
{
    internal static partial class LayoutHelpers
    {
        internal static DateTime GetDefaultDate(int key1, int key2)
        {
            while ((key2 ^ key1) != 4)
            {
            }
            return CALVETO.Framework.ComponentAccessors.GetCurrentTime(0, 71);
        }
    }
}
