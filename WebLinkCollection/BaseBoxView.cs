/*
 * A box that a page stacks. It keeps its own core width and height, tracks whether it is selected,
 * and tracks which keyboard control has focus, reporting changes as MessageInfo messages.
 * RaiseMessage passes each message to the EventRaiseMessage handlers. OnParentChanged subscribes
 * the current parent's RaiseMessage whenever the parent implements IMessages, so messages climb
 * through the chain of parents. Size changes are announced only when the matching Raise_ flag is
 * set.
 */
using System;
using System.Windows.Forms;
using System.Security.Principal;
using CALVETO.Framework;
using WebLinkCollection.Tool;

namespace WebLinkCollection
{
  /// <summary>
  /// BaseBoxView: a box that a page (TabPageView) stacks and lays out as a MessageControl.
  /// </summary>
  public class BaseBoxView : Localization.MessageControl, IMessages
  {
    /// <summary>
    /// 为改变框体宽度而定义的消息编号。
    /// </summary>
    public const int EventID_ChangedCoreWidth = 1455072040;

    /// <summary>
    /// 为改变框体高度而定义的消息编号。
    /// </summary>
    public const int EventID_ChangedCoreHeight = 1455072055;

    /// <summary>
    /// 框体被激活时，引发的消息编号。
    /// </summary>
    public const int EventID_Select = 799572874;

    /// <summary>
    /// 选择键盘控件成功
    /// </summary>
    public const int EventID_SelectKeyControl = 1526800790;

    Action<MessageInfo> eventRaiseMessage;
    /// <summary>
    /// 接受EventRaiseMessage消息的动作
    /// </summary>
    public event Action<MessageInfo> EventRaiseMessage
    {
      // Both accessors lock on the instance, so two subscribers changing the handler list at the
      // same time cannot overwrite each other.
      add { lock (this) { eventRaiseMessage += value; } }
      remove { lock (this) { eventRaiseMessage -= value; } }
    }

    /// <summary>
    /// 防递归
    /// </summary>
    /// <param name="info"></param>
    public void RaiseMessage(MessageInfo info)
    {
      if (eventRaiseMessage != null)
      {
        // A OneHandler message stops once a handler has set Handled. A OneLevel message is never
        // passed on, so it stays with this box.
        if (!info.OneHandler || !info.Handled)
        {
          if (!info.OneLevel)
          {
            eventRaiseMessage(info);
          }
        }
      }
    }

    /// <summary>
    /// 改变框体的宽度
    /// </summary>
    protected internal bool Raise_ChangedCoreWidth = false;

    /// <summary>
    /// 改变框体的高度
    /// </summary>
    protected internal bool Raise_ChangedCoreHeight = false;

    /// <summary>
    /// 框体宽度
    /// </summary>
    protected internal int CoreWidth = -1;

    /// <summary>
    /// 框体高度
    /// </summary>
    protected internal int CoreHeight = -1;

    /// <summary>
    /// 设置框体宽度
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    protected internal virtual int SetCoreWidth(int value=-1)
    {
      // Only a real change stores the value and may raise a message, so setting the same width
      // again does nothing. -1 is both the default argument and the initial value.
      if (value != this.CoreWidth)
      {
        this.CoreWidth = value;

        if (this.Raise_ChangedCoreWidth)
        { 
          RaiseMessage(new MessageInfo{ Id=EventID_ChangedCoreWidth, Object=this,OneLevel=false});
        }
      }
      return this.CoreWidth;
    }

    /// <summary>
    /// The page hands the box its width here; the core width follows it.
    /// </summary>
    protected internal override int SetWidth(int width)
    {
      // The core width is stored, and possibly announced, before base.SetWidth applies the width.
      SetCoreWidth(width);
      return base.SetWidth(width);
    }

    /// <summary>
    /// 设置框体高度
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    protected internal virtual int SetCoreHeight(int value=-1)
    {
      if (value != this.CoreHeight)
      {
        this.CoreHeight = value;
        // Unlike the width path, a changed height is also pushed into the control here.
        SetHeight(value);

        if (this.Raise_ChangedCoreHeight)
        {
          RaiseMessage(new MessageInfo{ Id=EventID_ChangedCoreHeight, Object=this,OneLevel=false});
        }
      }
      return this.CoreHeight;
    }

    System.Windows.Forms.Control eventSender = null;
    /// <summary>
    /// 监控Parent控件
    /// </summary>
    /// <param name="e"></param>
    protected override void OnParentChanged(EventArgs e)
    {
      base.OnParentChanged(e);

      // Returning when the parent is unchanged keeps the same handler from being subscribed twice.
      if (eventSender == this.Parent)
      {
        return;
      }

      IMessages link1 = eventSender as IMessages, link2 = this.Parent as IMessages;

      // eventSender remembers the subscribed parent, so the next parent change can unsubscribe it.
      eventSender = this.Parent;

      if (link1 != null)
      {
        this.EventRaiseMessage -= link1.RaiseMessage;
      }

      if (link2 != null)
      {
        this.EventRaiseMessage += link2.RaiseMessage;
      }
    }

    bool selected = false;
    public bool Selected
    {
      get { return selected; }
      set
      {
        // Assigning the same value again neither recolors the box nor raises a message.
        if (value == selected) { return; }

        selected = value;

        if (selected)
        {
          // Deselecting does not clear LastSelected, so it keeps recording that the box was
          // selected.
          LastSelected = true;
        }
        else
        {
          tsd.tool.ColorCorrection(this, -45, 0.23D);
        }

        OnSelected();
      }
    }

    /// <summary>
    /// 选择了一次，事件引发，调用的方法
    /// </summary>
    public virtual void OnSelected() {
      // OneLevel is left unset here, unlike the other messages, so whether this message is
      // forwarded depends on MessageInfo's default.
      RaiseMessage(new MessageInfo{ Id=EventID_Select, Object=this});
    }

    /// <summary>
    /// 上次选择焦点
    /// </summary>
    bool lastSelected = false;
    public virtual bool LastSelected
    { 
      get { return lastSelected; }
      set { lastSelected = value; }
    }

    /// <summary>
    /// 上次焦点捕获的控件
    /// </summary>
    Control lastSelectedKeyControl = null;
    public Control LastSelectedKeyControl 
    {
      get { return lastSelectedKeyControl; }
      private set { lastSelectedKeyControl = value; }
    }

    /// <summary>
    /// 焦点控件
    /// </summary>
    Control selectedKeyControl = null;
    public Control SelectedKeyControl 
    {
      get { return selectedKeyControl; }
      set 
      {
        if (value == selectedKeyControl) { return; }

        selectedKeyControl = value;

        if (selectedKeyControl != null) { 
          // Assigning null keeps the previous control in LastSelectedKeyControl, but the message
          // below is still raised.
          LastSelectedKeyControl = selectedKeyControl;
        }

        OnSelectedKeyControl();
      }
    }

    /// <summary>
    /// 事件。
    /// </summary>
    public virtual void OnSelectedKeyControl() {
      RaiseMessage(new MessageInfo{ Id=EventID_SelectKeyControl, Object=this, OneLevel=false});
    }
  }
}
