/*
 * Plain settings holder for a column's colors, font name, size and style, and width.
 */
using System.Drawing;

namespace Brisavel.MX.Data {
public class cDataColumnStyle {
  public Color BackColor;
  public string FontName;
  public int FontSize;
  public FontStyle FontStyle;
  public Color ForeColor;
  public int Width;
}
}
