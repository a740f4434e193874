// Stand-in for the DevExpress WinForms suite (not served by any registry): only the members this program calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class SimpleButton
    {
        /// <summary>The size that fits the button's caption and image (the inner button's preferred size).</summary>
        public Size CalcBestSize() => Button.GetPreferredSize(Size.Empty);
    }

    public partial class ComboBoxEdit
    {
        private ButtonPressedEventHandler buttonPressed;

        /// <summary>Raised with the drop-down button (Properties.Buttons[0]) when the user opens the list (not ShowPopup).</summary>
        public event ButtonPressedEventHandler ButtonPressed
        {
            add
            {
                if (buttonPressed == null) combo.DropDown += OnComboDropDown;
                buttonPressed += value;
            }
            remove { buttonPressed -= value; }
        }

        private void OnComboDropDown(object sender, EventArgs e)
        {
            if (popping || Properties.Buttons.Count == 0) return;
            var args = new ButtonPressedEventArgs(Properties.Buttons[0]);
            buttonPressed?.Invoke(this, args);
            Properties.RaiseButtonPressed(this, args);
        }

        /// <summary>With Properties.AllowNullInput True, Ctrl+Delete and Ctrl+0 clear the value to null.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (Properties.AllowNullInput == DefaultBoolean.True && e.Control && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.D0))
            {
                EditValue = null;
                e.Handled = e.SuppressKeyPress = true;
                return;
            }
            base.OnKeyDown(e);
        }
    }

    public partial class CheckEdit
    {
        protected override RepositoryItem CreateProperties()
        {
            var properties = new RepositoryItemCheckEdit();
            properties.Changed += (s, e) => box.Text = properties.Caption;
            return properties;
        }

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public partial class EditorButton
    {
        /// <summary>Where the button's image sits on it.</summary>
        public DevExpress.XtraEditors.ImageLocation ImageLocation { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemComboBox
    {
        private DefaultBoolean allowNullInput = DefaultBoolean.Default;

        /// <summary>True lets the user clear the value to null (Ctrl+Delete, Ctrl+0).</summary>
        public DefaultBoolean AllowNullInput { get => allowNullInput; set { allowNullInput = value; OnChanged(); } }
    }

    /// <summary>Settings of a CheckEdit; Caption is the text beside the box.</summary>
    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption;

        public string Caption { get => caption; set { caption = value; OnChanged(); } }
    }
}
