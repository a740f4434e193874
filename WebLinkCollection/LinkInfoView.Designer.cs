namespace WebLinkCollection
{
    partial class LinkInfoView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.transparentPictureBox1 = new System.Windows.Forms.PictureBox();
            this.colorImageLayout1 = new Localization.BorderedPanel();
            this.babelLabel1 = new GlowText();
            ((System.ComponentModel.ISupportInitialize)(this.transparentPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorImageLayout1)).BeginInit();
            this.colorImageLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // transparentPictureBox1
            // 
            this.transparentPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.transparentPictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.transparentPictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.transparentPictureBox1.Location = new System.Drawing.Point(2, 2);
            this.transparentPictureBox1.Name = "transparentPictureBox1";
            this.transparentPictureBox1.Size = new System.Drawing.Size(209, 121);
            this.transparentPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.transparentPictureBox1.TabIndex = 0;
            this.transparentPictureBox1.TabStop = false;
            this.transparentPictureBox1.Click += new System.EventHandler(this.transparentPictureBox1_MouseClick);
            this.transparentPictureBox1.MouseEnter += new System.EventHandler(this.transparentPictureBox1_MouseEnter);
            this.transparentPictureBox1.MouseLeave += new System.EventHandler(this.colorImageLayout1_MouseLeave);
            // 
            // colorImageLayout1
            // 
            this.colorImageLayout1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.colorImageLayout1.Appearance.Options.UseBackColor = true;
            this.colorImageLayout1.Controls.Add(this.transparentPictureBox1);
            this.colorImageLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorImageLayout1.Location = new System.Drawing.Point(0, 0);
            this.colorImageLayout1.Margin = new System.Windows.Forms.Padding(0);
            this.colorImageLayout1.Name = "colorImageLayout1";
            this.colorImageLayout1.Size = new System.Drawing.Size(213, 125);
            this.colorImageLayout1.TabIndex = 2;
            // 
            // babelLabel1
            // 
            this.babelLabel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.babelLabel1.Appearance.Options.UseBackColor = true;
            this.babelLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.babelLabel1.Location = new System.Drawing.Point(0, 125);
            this.babelLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.babelLabel1.Name = "babelLabel1";
            this.babelLabel1.Padding = new System.Windows.Forms.Padding(2, 4, 2, 0);
            this.babelLabel1.Size = new System.Drawing.Size(213, 20);
            this.babelLabel1.TabIndex = 1;
            this.babelLabel1.Click += new System.EventHandler(this.label1_Click);
            // 
            // LinkInfoView
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.colorImageLayout1);
            this.Controls.Add(this.babelLabel1);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Name = "LinkInfoView";
            this.Size = new System.Drawing.Size(213, 145);
            ((System.ComponentModel.ISupportInitialize)(this.transparentPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorImageLayout1)).EndInit();
            this.colorImageLayout1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox transparentPictureBox1;
        private GlowText babelLabel1;
        private Localization.BorderedPanel colorImageLayout1;
    }
}
