/*
 * Remembers a WinForms control's bounds. Attach parses a saved "left,top,width,height" string,
 * applies it and sets Enabled, after which the control's Move and Resize events run
 * PositionChanged. PositionChanged keeps the window at least 150 by 150 and within reach of the
 * screens, then raises SavePosition with a key and the bounds from EncodeWindowPosition. Until
 * Attach runs, Enabled is false and events save nothing. In size-only mode, moves are ignored and
 * a restored size is centred on the window's current position.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Extenders;

namespace CALVETO
{
	public partial class PersistentWindow : Component
	{
		/// <summary>
		/// Handler shape for SavePosition: the first argument is the storage key, the second the
		/// encoded bounds.
		/// </summary>
		public delegate void Action<in T1, in T2>(T1 p1, T2 p2);

		private Control _Window;
		public Control Window
		{
			get
			{
				return this._Window;
			}
			set
			{
				// Assigning the same control again does nothing, so handlers are never hooked
				// twice; the previous control is unhooked first.
				if (!(value == this._Window))
				{
					if (this._Window != null)
					{
						this._Window.Resize -= new EventHandler(PersistentWindow_Move2);
						this._Window.Move -= new EventHandler(PersistentWindow_Move);
					}
					this._Window = value;
					if (this._Window != null)
					{
						this._Window.Resize += new EventHandler(PersistentWindow_Move2);
						this._Window.Move += new EventHandler(PersistentWindow_Move);
					}
				}
			}
		}

		private string _WindowId;

		public string WindowId
		{
			get
			{
				return this._WindowId;
			}
			set
			{
				if (value != this._WindowId)
				{
					this._WindowId = value;
				}
			}
		}

		/// <summary>
		/// The same key OnSavePosition passes out: the device name of the screen at (0,0) up to its
		/// first NUL character, a dot, then WindowId.
		/// </summary>
		public string PositionId
		{
			get
			{
				Screen screen = Screen.FromPoint(new Point(0, 0));
				return screen.DeviceName.Split(new char[1])[0] + "." + this._WindowId;
			}
		}

		/// <summary>
		/// Size seen while docked or maximized; PositionChanged does not save while the current
		/// size still equals it.
		/// </summary>
		private Size _LastSize;

		/// <summary>
		/// False until Attach finishes, so events raised while saved bounds are applied don't
		/// overwrite them.
		/// </summary>
		public bool Enabled;
		private PersistentWindow.Action<string, string> _SavePosition;

		public event PersistentWindow.Action<string, string> SavePosition
		{
			add
			{
				this._SavePosition += value;
			}
			remove
			{
				this._SavePosition -= value;
			}
		}

		private bool _SizeOnlyMode;

		public bool SizeOnlyMode
		{
			get
			{
				return this._SizeOnlyMode;
			}
			set
			{
				this._SizeOnlyMode = value;
			}
		}

		public PersistentWindow()
		{
		}

		public PersistentWindow(Control window, string window_id, bool size_only = false)
		{
			this.WindowId = window_id;
			this.SizeOnlyMode = size_only;
			this.Window = window;
		}

		/// <summary>
		/// Move handler; in size-only mode only Resize leads to a save.
		/// </summary>
		private void PersistentWindow_Move(object sender, EventArgs e)
		{
			if (this.Enabled && !this.SizeOnlyMode)
			{
				this.PositionChanged();
			}
		}

		private void PersistentWindow_Move2(object sender, EventArgs e)
		{
			if (this.Enabled)
			{
				this.PositionChanged();
			}
		}

		/// <summary>
		/// Returns the text after the first dot, or null; "10,20,300,200.x" applies those bounds
		/// and returns "x". Errors are swallowed and Enabled is set either way.
		/// </summary>
		public string Attach(string position)
		{
			string result = null;
			try
			{
				Screen screen = Screen.FromPoint(new Point(0, 0));
				if (position != null)
				{
					int num;
					if ((num = position.IndexOf(".")) >= 0)
					{
						result = position.Substring(num + 1);
						position = position.Substring(0, num);
					}
				}
				if (!string.IsNullOrEmpty(position))
				{
					string[] array = position.Split(new char[]
					{
						','
					});
					if (array.Length >= 4)
					{
						int num2 = array[0].ToInt32();
						int num3 = array[1].ToInt32();
						int num4 = array[2].ToInt32();
						int num5 = array[3].ToInt32();
						// A zero width or height leaves the window unchanged.
						if (num4 != 0 && num5 != 0)
						{
							if (this.SizeOnlyMode)
							{
								// Keeps the centre fixed: a 400-wide window at left 100 restored
								// to width 300 gets x = 50 and left 150, centre still 300.
								int x = (this.Window.Width - num4) / 2;
								int y = (this.Window.Height - num5) / 2;
								Point point = this.Window.Location;
								num2 = point.X + x;
								Point point2 = this.Window.Location;
								num3 = point2.Y + y;
								if (num2 != this.Window.Left || num3 != this.Window.Top || num4 != this.Window.Width || num5 != this.Window.Height)
								{
									this.Window.SetBounds(num2, num3, num4, num5);
								}
							}
							else
							{
								if (num3 < 0)
								{
									num3 = 0;
								}
								if (num4 < 150)
								{
									num4 = 150;
								}
								if (num5 < 150)
								{
									num5 = 150;
								}
								if (num2 + num4 < 150)
								{
									num2 = 150 - num4;
								}
								Screen screen2 = Screen.FromControl(this.Window);
								Screen screen3 = Screen.FromPoint(new Point(num2 + num4, num3 + num5));
								// Union of the screen at (0,0), the window's screen and the screen
								// under the target bottom-right corner; left and top are capped at
								// its width and height minus 150.
								Rectangle rectangle = Rectangle.Union(Rectangle.Union(screen.Bounds, screen2.Bounds), screen3.Bounds);
								if (num2 > rectangle.Width - 150)
								{
									num2 = rectangle.Width - 150;
								}
								if (num3 > rectangle.Height - 150)
								{
									num3 = rectangle.Height - 150;
								}
								// SetBounds runs only when something differs, avoiding needless
								// Move and Resize events.
								if (num2 != this.Window.Left || num3 != this.Window.Top || num4 != this.Window.Width || num5 != this.Window.Height)
								{
									this.Window.SetBounds(num2, num3, num4, num5);
								}
							}
						}
					}
				}
			}
			catch
			{
			}
			this.Enabled = true;
			return result;
		}

		public string Attach(Control window, string id, string position)
		{
			this.Window = window;
			this.WindowId = id;
			return this.Attach(position);
		}

		public void PositionChanged()
		{
			// Recorded before the early returns below, so a later event at that same size is not
			// saved.
			if (this.Window.Dock != DockStyle.None || (this.Window is Form && (this.Window as Form).WindowState == FormWindowState.Maximized))
			{
				this._LastSize = this.Window.Size;
			}
			if (!this.Window.Visible)
			{
				return;
			}
			if (this.Window is Form)
			{
				if ((this.Window as Form).WindowState != FormWindowState.Normal)
				{
					return;
				}
			}
			if (this.Window.Dock != DockStyle.None)
			{
				return;
			}
			Screen screen = Screen.FromPoint(new Point(0, 0));
			// Same limits as Attach; each assignment can raise Move or Resize and re-enter this
			// method.
			if (!this.SizeOnlyMode)
			{
				if (this.Window.Top < 0)
				{
					this.Window.Top = 0;
				}
				if (this.Window.Width < 150)
				{
					this.Window.Width = 150;
				}
				if (this.Window.Height < 150)
				{
					this.Window.Height = 150;
				}
				if (this.Window.Left + this.Window.Width < 150)
				{
					this.Window.Left = 150 - this.Window.Width;
				}
				Screen screen2 = Screen.FromControl(this.Window);
				Screen screen3 = Screen.FromPoint(new Point(this.Window.Left + this.Window.Width, this.Window.Top + this.Window.Height));
				Rectangle rectangle = Rectangle.Union(Rectangle.Union(screen.Bounds, screen2.Bounds), screen3.Bounds);
				if (this.Window.Left > rectangle.Width - 150)
				{
					this.Window.Left = rectangle.Width - 150;
				}
				if (this.Window.Top > rectangle.Height - 150)
				{
					this.Window.Top = rectangle.Height - 150;
				}
			}
			if (this._LastSize == this.Window.Size)
			{
				return;
			}
			if (this.Enabled)
			{
				this.OnSavePosition();
			}
		}

		public void OnSavePosition()
		{
			// A failing screen lookup or handler is swallowed so window events never throw.
			if (this._SavePosition != null)
			{
				try
				{
					Screen screen = Screen.FromPoint(new Point(new Point(0, 0).X, 0));
					string name = screen.DeviceName.Split(new char[1])[0];
					this._SavePosition(name + "." + this.WindowId, this.EncodeWindowPosition());
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Produces the form Attach parses, e.g. "10,20,300,200".
		/// </summary>
		public string EncodeWindowPosition()
		{
			Rectangle bounds = this.Window.Bounds;
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(bounds.Left.ToString());
			stringBuilder.Append(",");
			stringBuilder.Append(bounds.Top.ToString());
			stringBuilder.Append(",");
			stringBuilder.Append(bounds.Width.ToString());
			stringBuilder.Append(",");
			stringBuilder.Append(bounds.Height.ToString());
			return stringBuilder.ToString();
		}
	}
}
