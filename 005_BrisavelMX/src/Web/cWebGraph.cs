/*
 * Renders a cData table as an HTML bar chart: one table cell per data row, holding one inline SPAN
 * per column. Each SPAN's pixel height is the cell value converted by ToInt, and its width and
 * colours come from the column style. Views not handled by the switch render an empty string.
 */
using System;
using System.Text;

using Brisavel.MX.Data;

namespace Brisavel.MX.Web
{
	public enum tWebGraphView
	{
		MultiBars,
	}

	public class cWebGraph
	{
		public readonly cData Data;

		public cWebGraph(cData Data)
		{
			this.Data = Data;
		}

		public string Render(tWebGraphView View)
		{
			switch(View)
			{
				case tWebGraphView.MultiBars:return RenderMultiBars();
			}

			return "";
		}

		private string RenderMultiBars()
		{
			StringBuilder Buffer = new StringBuilder(8192);
			Buffer.Append("<TABLE><TR>");

			int j;
			int i = 0;

			for(; i < Data.Rows.Count; i++)
			{
				Buffer.Append("<TD width=");
				// The cell's width attribute is taken from the row style's Height.
				Buffer.Append(Data.Rows[i].Style.Height);
				Buffer.Append('>');

				for(j = 0; j < Data.Columns.Count; j++)
				{
					Buffer.Append("<SPAN style=height:");
					// Data is indexed column first, then row.
					Buffer.Append(Data[j, i].ToInt());
					Buffer.Append("px;width:");
					Buffer.Append(Data.Columns[j].Style.Width);
					Buffer.Append("px;border:");
					Buffer.Append(Data.Columns[j].Style.ForeColor.Name);
					Buffer.Append(";background:");
					Buffer.Append(Data.Columns[j].Style.BackColor.Name);
					Buffer.Append(">&nbsp;</SPAN>");
				}

				Buffer.Append("</TD>");
			}

			Buffer.Append("</TR></TABLE>");
			return Buffer.ToString();
		}
	}
}
