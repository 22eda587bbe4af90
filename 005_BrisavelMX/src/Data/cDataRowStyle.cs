/*
 * Plain holder of colour, font and height values for one row; no behaviour.
 */
using System.Drawing;

namespace Brisavel.MX.Data
{
	public class cDataRowStyle
	{
		public Color BackColor;
		public string FontName;
		public int FontSize;
		public FontStyle FontStyle;
		public Color ForeColor;
		public int Height;

		public cDataRowStyle()
		{
		}
	}
}
