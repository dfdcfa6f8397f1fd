/*
 * Draws a group box's caption and a rounded border itself, using colors held in fields and exposed
 * through properties. Nothing is drawn when IsPaintBorder is false. Otherwise each paint pass
 * works out four corner arcs and five connecting lines from the control's own size. A painting
 * failure triggers one retry for the life of the control and is written to an error log.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IXSANIX.Core.Controls
{
	public class IXSANIXGroupBox : GroupBox
	{
		private Color BackgroundColor = SystemColors.Control;
		private IContainer components;
		private Color bordercolor = Color.FromArgb(63, 92, 125);
		/// <summary>
		/// Set to 1 after the first paint failure, so the retry in the catch block happens at most
		/// once.
		/// </summary>
		private int flag;
		private Color TextColor = SystemColors.ControlText;
		private bool ispaintborder = true;

		public IXSANIXGroupBox()
		{
			InitializeComponent();
			BackgroundColor = BackColor;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				if (!ispaintborder)
				{
					return;
				}
				// Bounds is in parent coordinates; zeroing X and Y moves it to the control's own
				// origin.
				Rectangle bounds = Bounds;
				bounds.X = 0;
				bounds.Y = 0;
				Rectangle rectangle = default(Rectangle);
				Rectangle rectangle2 = default(Rectangle);
				Rectangle rectangle3 = default(Rectangle);
				Rectangle rectangle4 = default(Rectangle);
				rectangle.X = bounds.X;
				rectangle.Y = bounds.Y + 7;
				rectangle.Width = 10;
				rectangle.Height = 10;
				// Corner boxes are 10 by 10; for a 200 by 100 box the right arcs start at x 189
				// and the bottom arcs at y 89.
				rectangle2.X = bounds.X + bounds.Width - 11;
				rectangle2.Y = bounds.Y + 7;
				rectangle2.Width = 10;
				rectangle2.Height = 10;
				rectangle3.X = bounds.X;
				rectangle3.Y = bounds.Y + bounds.Height - 11;
				rectangle3.Width = 10;
				rectangle3.Height = 10;
				rectangle4.X = bounds.X + bounds.Width - 11;
				rectangle4.Y = bounds.Y + bounds.Height - 11;
				rectangle4.Width = 10;
				rectangle4.Height = 10;
				SolidBrush brush = new SolidBrush(bordercolor);
				Pen pen = new Pen(brush);
				Brush brush2 = new SolidBrush(TextColor);
				e.Graphics.DrawString(Text, Font, brush2, 6f, 0f);
				e.Graphics.DrawArc(pen, rectangle, 180f, 90f);
				e.Graphics.DrawArc(pen, rectangle2, 270f, 90f);
				e.Graphics.DrawArc(pen, rectangle3, 90f, 90f);
				e.Graphics.DrawArc(pen, rectangle4, 0f, 90f);
				e.Graphics.DrawLine(pen, bounds.X + 5, bounds.Y + 7, bounds.X + 6, bounds.Y + 7);
				// The top edge starts 3 pixels past the measured caption width, so the line does
				// not cross the text.
				e.Graphics.DrawLine(pen, bounds.X + e.Graphics.MeasureString(Text, Font).Width + 3f, bounds.Y + 7, bounds.X + bounds.Width - 7, bounds.Y + 7);
				e.Graphics.DrawLine(pen, bounds.X, bounds.Y + 13, bounds.X, bounds.Y + bounds.Height - 7);
				e.Graphics.DrawLine(pen, bounds.X + 6, bounds.Y + bounds.Height - 1, bounds.X + bounds.Width - 7, bounds.Y + bounds.Height - 1);
				e.Graphics.DrawLine(pen, bounds.X + bounds.Width - 1, bounds.Y + bounds.Height - 7, bounds.X + bounds.Width - 1, bounds.Y + 13);
			}
			catch (Exception ex)
			{
				if (flag == 0)
				{
					flag = 1;
					OnPaint(e);
				}
				// Each logged failure goes to its own file, named with the hour, minute and
				// second.
				FormBase.WriteError(ex.ToString(), "ensgroupbox" + DateTime.Now.ToString("HH-mm-ss") + ".txt");
			}
		}

		[Category("自定义"), Browsable(true)]
		public Color FontColor
		{
			get
			{
				return TextColor;
			}
			set
			{
				TextColor = value;
			}
		}

		/// <summary>
		/// The setter does not repaint, so a new color appears on the next paint.
		/// </summary>
		public Color BorderColor
		{
			get
			{
				return bordercolor;
			}
			set
			{
				if (!bordercolor.Equals(value))
				{
					bordercolor = value;
				}
			}
		}

		public bool IsPaintBorder
		{
			get
			{
				return ispaintborder;
			}
			set
			{
				ispaintborder = value;
			}
		}
	}
}
