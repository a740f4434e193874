using CALVETO.Localization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace CALVETO.Organizer
{
    /// <summary>
    /// Выбор папки в орг. структуре.
    /// </summary>
    public partial class OrgIndexSelectorPopup : XtraUserControl, IComponentsPublisher
    {

    }
}
