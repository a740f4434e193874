/*
 * A user control that lays a custom vertical scroll bar over the right edge of a scrollable panel,
 * keeps the panel's own scroll bars hidden, and forwards plugin messages to a host form. Moving
 * the scroll bar copies its range and position into the panel's vertical scroll and scrolls the
 * content. SetMessageTarget places the control inside a host form and connects that form's
 * RaiseMessage to EventRaiseMessage. Requested visibility is stored in isVisible and applied to
 * the control and its host by ValidateForm(true), which CheckVisibility calls at once when hiding
 * and defers when showing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using CALVETO;
using CALVETO.Framework;
using CALVETO.Framework.WinForms;
using DevExpress.XtraEditors;
using Localization;

namespace WebLinkCollection
{
  /// <summary>
  /// Hosted inside a SecondaryForm (see SetMessageTarget), draws its own vertical scroll bar over a
  /// panel whose native scroll bars are kept hidden, and relays messages between plugin and host.
  /// </summary>
  public class PluginForm : DevExpress.XtraEditors.XtraUserControl, IMessages
  {
    /// <summary>
    /// SetMessageTarget keeps the current host form's RaiseMessage subscribed here, so raised
    /// messages reach that host.
    /// </summary>
    public event Action<MessageInfo> EventRaiseMessage;

    public DevExpress.XtraEditors.XtraScrollableControl Panel;
    internal XScrollBar scrollBar;
    /// <summary>
    /// Requested visibility, which can differ from base.Visible until ValidateForm(true) applies it
    /// to the control and its host.
    /// </summary>
    private bool isVisible;
    private SecondaryForm messageTarget;
    private Plugin plugin;

    public virtual void RaiseMessage( MessageInfo info )
    {
      // A message is dropped when nothing is subscribed, when it wants one handler and is already
      // handled, or when it is marked one-level; otherwise every subscriber gets it.
      if( EventRaiseMessage != null )
      {
        if( info.OneHandler )
        {
          if( info.Handled )
            return;
        }

        if( info.OneLevel )
          return;

        EventRaiseMessage( info );
      }
    }

    // ---------------------------------------------------------------------------
    public virtual void PropagateMessage( MessageInfo info )
    {
      // On this message id the panel and scroll bar are registered with ScrollHelper as the plugin
      // constructor does; reading scrollBar.Handle creates the scroll bar's window if it has none
      // yet.
      if( info.Id == 37054343 )
      {
        ScrollHelper.Subscribe( Panel, null, false, scrollBar.Handle );

        ScrollHelper.Subscribe( scrollBar, null, false, IntPtr.Zero );
      }
    }

    // ---------------------------------------------------------------------------
    public Plugin Plugin
    {
      get { return plugin; }
      set { plugin = value; }
    }

    public void CheckRepairScrollBarsVisibility()
    {
      // Invisible
      if( ( Panel.HorizontalScroll.Visible ) ||
          ( Panel.HorizontalScroll.Enabled ) ||
          ( Panel.VerticalScroll.Visible ) ||
          ( Panel.VerticalScroll.Enabled ) )
      {
        Panel.HorizontalScroll.Visible = false;
        Panel.HorizontalScroll.Enabled = false;
        Panel.VerticalScroll.Visible = false;
        Panel.VerticalScroll.Enabled = false;
      }

      // The same check runs again later through Defer, so native bars turned back on after this
      // call are hidden once more.
      Defer.BeginInvoke( new Action( HideNativeScrollBars ) );
    }

    /// <summary>
    /// Hides Control.Visible, so code holding this object as a base type reads and writes
    /// base.Visible instead of isVisible.
    /// </summary>
    public new bool Visible
    {
      get { return isVisible; }
      set
      {
        if( ( value == isVisible ) && ( value == base.Visible ) )
          return;

        base.Visible = value;
        isVisible = value;
      }
    }

    public void CheckVisibility()
    {
      ValidateForm( false );

      // Nothing to do when the control already matches the request and there is either no host or
      // the host also matches.
      if( base.Visible == Visible )
      {
        if( GetMessageTarget() == null )
          return;

        if( GetMessageTarget().Visible == Visible )
          return;
      }

      // Showing waits for Defer; hiding is applied at once.
      if( Visible )
      {
        Action lFunc = ApplyVisibility;

        Defer.BeginInvoke( lFunc );
      }
      else
        ValidateForm( true );
    }

    public virtual void ValidateForm( bool set_visibility )
    {
      // In this class the false form does nothing, so CheckVisibility's first call only matters to
      // overrides.
      if( !set_visibility )
        return;

      if( ( messageTarget != null ) &&
          ( messageTarget.Visible != isVisible ) )
      {
        // When showing, the control fills the host and comes to the front before the host appears;
        // Update then repaints it at once.
        if( isVisible )
        {
          this.Dock = DockStyle.Fill;
          this.BringToFront();
        }

        messageTarget.Visible = isVisible;

        if( isVisible )
          base.Update();
      }

      // The control's own visibility is set even when there is no host.
      base.Visible = isVisible;
    }

    // ---------------------------------------------------------------------------
    internal SecondaryForm GetMessageTarget()
    {
      return messageTarget;
    }

    internal void SetMessageTarget( SecondaryForm value )
    {
      // Returning on the same host keeps RaiseMessage from being subscribed twice.
      if( value == messageTarget )
        return;

      var lOld = messageTarget;

      messageTarget = value;

      // Passing null only detaches from the old host. For example, a switch from host A to host B
      // unsubscribes A, removes the control from A, adds it to B and subscribes B.
      if( lOld != null )
      {
        EventRaiseMessage -= lOld.RaiseMessage;

        if( lOld.Controls.Contains( this ) )
          lOld.Controls.Remove( this );
      }

      if( messageTarget != null )
      {
        if( !messageTarget.Controls.Contains( this ) )
          messageTarget.Controls.Add( this );

        EventRaiseMessage += messageTarget.RaiseMessage;
      }
    }

    /// <summary>
    /// Builds the same layout as the plugin constructor, but without the Plugin, fill docking or
    /// ScrollHelper registration, which PropagateMessage can add later.
    /// </summary>
    public PluginForm()
    {
      Panel = new XtraScrollableControl();
      Panel.SuspendLayout();
      Panel.Dock = DockStyle.Fill;
      Panel.Name = "Panel";

      this.scrollBar = new XScrollBar()
      {
        Dock = DockStyle.Right,
        Location = new Point( 393, 0 ),
        Name = "bnn",
        Size = new Size( 16, 430 ),
        Visible = false,

        BackColor = ( this.BackColor.A < 255 ) ? Color.Black : this.BackColor
      };

      this.scrollBar.LookAndFeel.SkinName = "Caramel";
      this.scrollBar.LookAndFeel.UseDefaultLookAndFeel = false;
      this.scrollBar.ValueChanged += this.ScrollBar_ValueChanged;

      // The scroll bar, added last, is docked first, so it takes the right edge and the panel
      // fills what is left.
      this.Controls.Add( this.Panel );
      this.Controls.Add( this.scrollBar );

      Panel.AutoScroll = true;
      Panel.AlwaysScrollActiveControlIntoView = false;

      // Passing false resumes layout without forcing an immediate layout pass.
      Panel.ResumeLayout( false );
    }

    // ---------------------------------------------------------------------------
    public PluginForm( Plugin plugin )
    {
      this.Plugin = plugin;

      this.Dock = DockStyle.Fill;

      Panel = new XtraScrollableControl();
      Panel.SuspendLayout();
      Panel.Dock = DockStyle.Fill;
      Panel.Name = "Panel";

      this.scrollBar = new XScrollBar()
      {
        Dock = DockStyle.Right,
        Location = new Point( 393, 0 ),
        Name = "bnn",
        Size = new Size( 16, 430 ),
        Visible = false,

        BackColor = ( this.BackColor.A < 255 ) ? Color.Black : this.BackColor
      };

      this.scrollBar.LookAndFeel.SkinName = "Caramel";
      this.scrollBar.LookAndFeel.UseDefaultLookAndFeel = false;
      this.scrollBar.ValueChanged += this.ScrollBar_ValueChanged;

      this.Controls.Add( this.Panel );
      this.Controls.Add( this.scrollBar );

      Panel.AutoScroll = true;
      Panel.AlwaysScrollActiveControlIntoView = false;

      Panel.ResumeLayout( false );

      // The panel is registered with the scroll bar's window handle, which this read creates if
      // needed.
      ScrollHelper.Subscribe( Panel, null, false, scrollBar.Handle );
      ScrollHelper.Subscribe( scrollBar, null, false, IntPtr.Zero );
    }

    // ---------------------------------------------------------------------------
    protected virtual void ScrollBar_ValueChanged( object sender, EventArgs e )
    {
      // Each property is written only when it differs, to avoid needless scroll updates. The
      // maximum comes first, so the value never lies beyond the panel's range.
      if( Panel.VerticalScroll.Maximum != scrollBar.Maximum )
        Panel.VerticalScroll.Maximum = scrollBar.Maximum;

      if( Panel.VerticalScroll.Value != scrollBar.Value )
        Panel.VerticalScroll.Value = scrollBar.Value;

      if( Panel.VerticalScroll.SmallChange != scrollBar.SmallChange )
        Panel.VerticalScroll.SmallChange = scrollBar.SmallChange;

      if( Panel.VerticalScroll.LargeChange != scrollBar.LargeChange )
        Panel.VerticalScroll.LargeChange = scrollBar.LargeChange;

      // AutoScrollPosition takes a positive offset, so a value of 120 puts the content 120 pixels
      // down at the top of the panel.
      Panel.AutoScrollPosition = new System.Drawing.Point( 0, scrollBar.Value );
    }

    // ---------------------------------------------------------------------------
    protected override void OnBackColorChanged( EventArgs e )
    {
      // Setting BackColor here raises this method once more; that inner call finds the colors
      // equal and goes on.
      if( Parent != null )
        if( this.BackColor != Parent.BackColor )
          this.BackColor = Parent.BackColor;

      base.OnBackColorChanged( e );

      // The null checks let this run before the panel and scroll bar exist.
      if( scrollBar != null )
      {
        scrollBar.BackColor = ( ( this.BackColor.A < 255 ) ? Color.Black : this.BackColor );
      }

      if( Panel != null )
        Panel.BackColor = this.BackColor;
    }

    /// <summary>
    /// Run later by Defer from CheckRepairScrollBarsVisibility.
    /// </summary>
    private void HideNativeScrollBars()
    {
      if( ( Panel.HorizontalScroll.Visible ) ||
          ( Panel.HorizontalScroll.Enabled ) ||
          ( Panel.VerticalScroll.Visible ) ||
          ( Panel.VerticalScroll.Enabled ) )
      {
        Panel.HorizontalScroll.Visible = false;
        Panel.HorizontalScroll.Enabled = false;
        Panel.VerticalScroll.Visible = false;
        Panel.VerticalScroll.Enabled = false;
      }
    }

    /// <summary>
    /// Deferred target that CheckVisibility uses when showing.
    /// </summary>
    private void ApplyVisibility()
    {
      ValidateForm( true );
    }
  }
}
