/*
 * Renders the detail content for one field. The box override shows either a warning for impassable
 * fields or the movement cost in APs, plus the harvestable commodity when there is one. The frame
 * override passes the field to the base building and starbase sections.
 */
namespace Brisavel.Pardus.Web
{
    using System.Windows.Forms;
    using System.Drawing;
    using Brisavel.Pardus.Web;
    using Brisavel.MX.Web;
    using Brisavel.MX.Web.Html;
    using Brisavel.Pardus.Data;


    public class cWsField : cWsItem
    {
        #region Public Methods (1)

        public cWsField(cField Item) : base(Item, "Stellar - Fields")
        {

        }

        #endregion Public Methods

        #region Protected Methods (2)

        protected override void Render(cHtmlBox Box)
        {
            cHtmlText t;
            cField f = (cField)Item;

            // Impassable fields show the warning instead of a movement cost, so no cost is written
            // for them.
            if (f.NonPassable)
            {
                Box.AddImage("caut.png");
                Box.AddText("You can not move onto this field !", Color.Red);
            }
            else
            {
                Box.AddText("Movement costs: ");
                t = new cHtmlText();
                t.FontBold = true;
                t.FontColor = Color.Magenta;
                t.Text = f.MovementCosts;
                Box.Add(t);
                Box.AddText(" APs\n");
            }
            // The commodity line is added only when the resource is not the Default placeholder.
            if (!f.Resource.Default)
            {
                Box.AddText("\nCan harvest commodity: ");
                RenderItem(Box, f.Resource);
                Box.AddNewLine();
            }
        }

        protected override void Render(cHtmlFrame Frame)
        {
            cField f = (cField)Item;

            RenderBuildings(Frame, f, true);
            RenderStarbases(Frame, f, true);
        }

        #endregion Protected Methods
    }

}
