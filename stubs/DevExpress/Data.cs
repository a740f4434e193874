// Stand-in for the DevExpress WinForms suite (not served by any registry): only the members this program calls.
using System;
using System.ComponentModel;

namespace DevExpress.Data
{
    public partial class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Data.Filtering { internal static class Namespace { } }
namespace DevExpress.Data.Filtering.Helpers { internal static class Namespace { } }
namespace DevExpress.XtraSplashScreen { internal static class Namespace { } }
