/*
 * Draws a 16 by 3 grid of cells over the client area, one row per symbol and allow register pair,
 * and lets the user flip allowed bits with the mouse. Each register setter stores the word and
 * calls Invalidate, so OnPaint redraws from the arrays. A click flips the bit in place and raises
 * SymbolRegisterChange, and the handler can read the new word back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Display_V2
{
	/// <summary>
	/// Shows the 3 x 16 display symbols of a room unit: row r holds the bits of SymbolRegister{r}.
	/// A symbol whose bit is clear in SymbolRegisterAllow{r} is greyed out; clicking an allowed
	/// symbol toggles its bit and raises SymbolRegisterChange.
	/// </summary>
	public class Display_V2 : Control
	{
		private long[] symbols = new long[3];
		private long[] allow = new long[3];

		public event EventHandler SymbolRegisterChange;

		public Display_V2()
		{
			DoubleBuffered = true;
			Size = new Size(340, 70);
		}

		public long SymbolRegister0 { get { return symbols[0]; } set { symbols[0] = value; Invalidate(); } }
		public long SymbolRegister1 { get { return symbols[1]; } set { symbols[1] = value; Invalidate(); } }
		public long SymbolRegister2 { get { return symbols[2]; } set { symbols[2] = value; Invalidate(); } }
		public long SymbolRegisterAllow0 { get { return allow[0]; } set { allow[0] = value; Invalidate(); } }
		public long SymbolRegisterAllow1 { get { return allow[1]; } set { allow[1] = value; Invalidate(); } }
		public long SymbolRegisterAllow2 { get { return allow[2]; } set { allow[2] = value; Invalidate(); } }

		private Rectangle Cell(int row, int bit)
		{
			// Subtracting 1 keeps the last outline inside the client area: at the default 340 x
			// 70, w = 339 / 16 = 21 and h = 69 / 3 = 23, so the grid ends at 336 x 69.
			int w = (ClientSize.Width - 1) / 16, h = (ClientSize.Height - 1) / 3;
			return new Rectangle(bit * w, row * h, w, h);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			for (int row = 0; row < 3; row++)
				for (int bit = 0; bit < 16; bit++)
				{
					Rectangle r = Cell(row, bit);
					bool allowed = (allow[row] & (1L << bit)) != 0;
					bool on = (symbols[row] & (1L << bit)) != 0;
					// A clear allow bit wins over the symbol bit; a set symbol is drawn black, or
					// grey while the control is disabled.
					Brush fill = !allowed ? Brushes.Gainsboro : on ? (Enabled ? Brushes.Black : Brushes.Gray) : Brushes.White;
					e.Graphics.FillRectangle(fill, r);
					e.Graphics.DrawRectangle(Pens.DarkGray, r);
				}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			for (int row = 0; row < 3; row++)
				for (int bit = 0; bit < 16; bit++)
					if (Cell(row, bit).Contains(e.Location) && (allow[row] & (1L << bit)) != 0)
					{
						// Only bits 0 to 15 are drawn or toggled, and higher bits of the long pass
						// through unchanged; the return stops at the first matching cell.
						symbols[row] ^= 1L << bit;
						Invalidate();
						if (SymbolRegisterChange != null) SymbolRegisterChange(this, EventArgs.Empty);
						return;
					}
		}
	}
}
