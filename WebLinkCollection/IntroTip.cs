using System;
using System.Windows.Forms;
using CALVETO.Localization;
using Localization;

namespace WebLinkCollection
{
    /// <summary>
    /// The tip the main window shows once, on the program's first start.
    /// </summary>
    internal sealed class IntroTip : IDisposable
    {
        readonly ToolTip tip = new ToolTip { IsBalloon = true };

        public IntroTip(Form owner, LinkSettings settings)
        {
            tip.ToolTipTitle = owner.Text;
            tip.Show(LocalizationHelper.Localize("IntroTip", 101, 0), owner, owner.ClientSize.Width / 2, 0, 10000);
        }

        public void Dispose()
        {
            tip.Dispose();
        }
    }
}
