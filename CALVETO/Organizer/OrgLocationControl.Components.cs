using System.ComponentModel;
using DevExpress.XtraEditors;
using CALVETO.Localization;

namespace CALVETO.Organizer
{
    public partial class OrgLocationControl : XtraUserControl, IComponentsPublisher
    {
        private IContainer components;

        public ComponentCollection Components
        {
            get
            {
                if (components == null)
                    components = new Container();
                return components.Components;
            }
        }
    }
}
