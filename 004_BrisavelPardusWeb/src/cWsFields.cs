/*
 * Builds and saves the fields index page. Save saves the page, then a cWsField for each
 * non-default field. Render lists the fields in IdsSorted order in a four-column table with image,
 * linked name, movement cost and commodity. The table is placed in a left-floated box with its
 * header disabled.
 */
namespace Brisavel.Pardus.Web
{
    using System.Windows.Forms;
    using System.Drawing;
    using Brisavel.Pardus.Web;
    using Brisavel.MX.Web;
    using Brisavel.MX.Web.Html;
    using Brisavel.Pardus.Data;


    public class cWsFields : cWsPage
    {
        #region Public Methods (2)

        public cWsFields(cManager Manager) : base(Manager, "fields")
        {

        }

        public override void Save()
        {
            cField f;

            base.Save();
            // Default fields are skipped in both Save and Render, so they have neither a detail
            // page nor a row.
            foreach (ushort l_Id in Manager.Fields.Ids)
            {
                f = Manager.Fields[l_Id];
                if (f.Default) continue;
                new cWsField(f).Save();
            }
        }

        #endregion Public Methods

        #region Protected Methods (1)

        protected override cHtmlObject Render(cHtmlPage Page)
        {
            cHtmlTable t = new cHtmlTable("", new string[] { "", "Name", "Movement costs", "Commodity" });
            cHtmlImage i;
            cHtmlText o;
            cHtmlRow r;
            cHtmlBox b;
            cField f;

            b = new cHtmlBox();
            b.Float = tWebFloat.Left;
            b.HeaderEnabled = false;
            b.HeaderText = "Stellar - Fields";
            b.Add(t);
            foreach (ushort l_Id in Manager.Fields.IdsSorted)
            {
                f = Manager.Fields[l_Id];
                if (f.Default) continue;
                r = t.Add();
                i = new cHtmlImage();
                // Only the Ematter field's image gets a fixed 64 by 64 size; every other image
                // keeps its default dimensions.
                if (f == Manager.Fields.Ematter)
                {
                    i.Height = 64;
                    i.Width = 64;
                }
                i.Url = f.Image;
                r[0].Add(i);
                o = new cHtmlText();
                o.LinkIcon = false;
                o.LinkUrl = f.HelpKey + ".html";
                o.Text = f.Name;
                r[1].Add(o);
                // Impassable fields show "(unpassable)" in the cost column instead of a number.
                if (f.NonPassable) r[2].AddText("(unpassable)");
                else r[2].AddText(f.MovementCosts, Color.Magenta);
                // RenderItem receives the resource with no Default check, so whatever it renders
                // for a default resource appears in this column.
                RenderItem(r[3], f.Resource);
            }
            return b;
        }

        #endregion Protected Methods
    }
}
