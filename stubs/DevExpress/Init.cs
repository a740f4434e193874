// Stand-in for the DevExpress WinForms suite (not served by any registry): only the members this program calls.
// The designers' BeginInit/EndInit pairs of these components.
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class BaseView : ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraWizard
{
    public partial class WizardControl : ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem : ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { (this as RepositoryItemButtonEdit)?.Buttons.Clear(); }
        void ISupportInitialize.EndInit() { }
    }
}
