/*
 * Edits a URLServiceInfo in a modal dialog: the constructor copies its name, URL, browser and POST
 * flag into the controls, and the OK click handler writes them back into LocalSI. The browser
 * combo lists the first entry of Browsers.All followed by the found browsers, skipping any with a
 * local profile. Cancel has no handler, so nothing is written back.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using CALVETO.Localization;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using WebLinkCollection;

namespace Localization
{
    sealed partial class EditLinkForm : XtraForm, IComponentsPublisher
    {
        URLServiceInfo LocalSI;

        public EditLinkForm( URLServiceInfo si, Controller controller )
        {
            LocalSI = si;
            InitializeComponent();
            Lucene.Net.Index.KeepOnlyLastCommitDeletionPolicy.ApplyFormTranslation( this, 115, 578, 617 );
            controller.Forms.RegisterModalForm( this );
            txtName.Text = si.Name;
            urlEditControl1.Text = si.URL;

            foreach ( Browsers.BrowserItem bi in new[] { Browsers.All.Values.First() }.Concat( Browsers.Found.Select( Browsers.GetBrowser ) ) )
                if ( !bi.LocalProfile )
                {
                    imageCollection1.AddImage( bi.Image16 );
                    // The image was appended just before this line, so Count - 1 is its index; the
                    // third image added gets index 2.
                    int imageIndex = imageCollection1.Images.Count - 1;
                    cmbBrowser.Properties.Items.Add( new ImageComboBoxItem( bi.Title, bi.Browser, imageIndex ) );
                    if ( bi.Browser == si.Browser )
                    {
                        cmbBrowser.SelectedIndex = cmbBrowser.Properties.Items.Count - 1;
                    }
                }

            Browsers.GetBrowser( Browsers.BrowsersEnum.None );
            // No listed browser matched si.Browser, so the first item is selected.
            if ( cmbBrowser.SelectedIndex < 0 )
            {
                cmbBrowser.SelectedIndex = 0;
            }

            chkUsePOST.Checked = si.UsePOST;
        }

        public ComponentCollection Components
        {
            get
            {
                // Created lazily so the property never returns null.
                if ( components == null )
                {
                    components = new System.ComponentModel.Container();
                }
                return components.Components;
            }
        }

        private void btnOK_Click( object sender, EventArgs e )
        {
            LocalSI.Name = txtName.Text;
            // The cast relies on every combo item being an ImageComboBoxItem whose Value is a
            // BrowsersEnum, as the constructor adds them.
            LocalSI.Browser = (WebLinkCollection.Browsers.BrowsersEnum) ( (ImageComboBoxItem) cmbBrowser.SelectedItem ).Value;
            LocalSI.URL = urlEditControl1.Text;
            LocalSI.UsePOST = chkUsePOST.Checked;
        }
    }
}
