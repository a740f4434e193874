/*
 * Subclasses the DevExpress tab control and tab page so that their ViewInfo and PageViewInfo
 * objects can be read through public methods.
 */
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;

namespace WebLinkCollection {

    public class XXtraTabPage: XtraTabPage {
        public BaseTabPageViewInfo GetPageViewInfo() { return PageViewInfo; }
        public BaseTabControlViewInfo GetTabControlViewInfo() { return ViewInfo; }
    }

    public class XXtraTabControl: XtraTabControl {
        public BaseTabControlViewInfo GetTabControlViewInfo() { return this.ViewInfo; }
    }
}
