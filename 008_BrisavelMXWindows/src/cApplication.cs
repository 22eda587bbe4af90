/*
 * Binds the Windows layer to one form: the constructor titles it with the product name and applies
 * SetFlatStyle to its controls only where the OS supports visual themes.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Brisavel.MX.Windows.Forms ; 

namespace Brisavel.MX.Windows {
    public partial class cApplication : Brisavel.MX.Core.cApplication {
        public readonly System.Windows.Forms.Form Form ; 

        public cApplication (System.Windows.Forms.Form Form) {
            this.Form = Form ; 

            this.Form.Text = System.Windows.Forms.Application.ProductName ; 
            if (System.Windows.Forms.OSFeature.Feature.IsPresent (System.Windows.Forms.OSFeature.Themes)) 
                SetFlatStyle (this.Form.Controls) ; 
        }
    }
}
