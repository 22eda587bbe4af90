using System.Windows.Forms;

namespace Brisavel.MX.Windows {
    public partial class cApplication {
        /// <summary>
        /// Gives the buttons, check boxes, group boxes and labels of the collection, and of their
        /// children, the system's themed look.
        /// </summary>
        public static void SetFlatStyle (Control.ControlCollection Controls) {
            foreach (Control Item in Controls) {
                if (Item is ButtonBase)
                    ((ButtonBase) Item).FlatStyle = FlatStyle.System ; 
                else if (Item is GroupBox)
                    ((GroupBox) Item).FlatStyle = FlatStyle.System ; 
                else if (Item is Label)
                    ((Label) Item).FlatStyle = FlatStyle.System ; 
                SetFlatStyle (Item.Controls) ; 
            }
        }
    }
}
