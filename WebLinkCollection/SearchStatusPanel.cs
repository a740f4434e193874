/*
 * Builds a 386x32 status strip holding a fixed 32x32 picture box at the left and a message label
 * beside it. Both constructors run InitializeComponent to create and place the two child controls,
 * and ValidateForm hides the panel before handing off to the base check.
 */
using CALVETO.Framework;
using System.Windows.Forms;

namespace WebLinkCollection
{
    /// <summary>
    /// Status control with a 32x32 image on the left and a stretching message label beside it.
    /// </summary>
    public class SearchStatusPanel : PluginStatusControl
    {
        /// <summary>
        /// Disposes the control.
        /// </summary>
        /// <param name="disposing">indicator if disposing</param>
        protected override void Dispose(bool disposing)
        {
            // The field starts null and nothing shown assigns it, so the check guards the Dispose
            // call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize component
        /// </summary>
        void InitializeComponent()
        {
            this.img = new System.Windows.Forms.PictureBox();
            this.Message = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.img)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.img.Location = new System.Drawing.Point(0, 0);
            this.img.Name = "pictureBox1";
            this.img.Size = new System.Drawing.Size(32, 32);
            this.img.TabIndex = 1;
            this.img.TabStop = false;
            // 
            // labelControl1
            // 
            this.Message.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Message.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.Message.Location = new System.Drawing.Point(38, 0);
            this.Message.Name = "labelControl1";
            this.Message.Size = new System.Drawing.Size(345, 32);
            this.Message.TabIndex = 0;
            // 
            // SearchStatusPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.img);
            this.Controls.Add(this.Message);
            this.Name = "SearchStatusPanel";
            this.Size = new System.Drawing.Size(386, 32);
            ((System.ComponentModel.ISupportInitialize)(this.img)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;

        PictureBox img;
        /// <summary>
        /// Anchored on all four sides, it stretches with the panel; it starts at x=38, six pixels
        /// past the image, and 38+345 leaves 3 pixels of the 386-wide panel.
        /// </summary>
        DevExpress.XtraEditors.LabelControl Message;

        public override void ValidateForm(bool set_visibility)
        {
            // Visible is cleared before the base call, so the panel stays hidden unless the base
            // call shows it.
            base.Visible = false;
            base.ValidateForm(set_visibility);
        }

        public SearchStatusPanel()
        {
            InitializeComponent();
        }

        public SearchStatusPanel(Plugin plugin)
            : base(plugin)
        {
            // Each constructor must call this, or img and Message stay null.
            InitializeComponent();
        }
    }
}
