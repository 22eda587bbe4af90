/*
 * Pairs a help page key with a title and renders them as an HTML link to Key.html. E.g. Key
 * "index" and Title "Start" give <A href=index.html>Start</A>, with both values inserted as given.
 */
using System.Windows.Forms;
using System.Text;
using Brisavel.MX;
using Brisavel.MX.Windows;
using Brisavel.MX.Windows.Forms;

namespace Brisavel.Pardus
{
    public class cHelpLink
    {
        public string Key;
        public string Title;

        public cHelpLink(string Key, string Title)
        {
            this.Key = Key;
            this.Title = Title;
        }

        #region Public Methode
        public override string ToString()
        {
            StringBuilder Temp = new StringBuilder(128);

            Temp.Append("<A href=");
            Temp.Append(Key);
            Temp.Append(".html>");
            Temp.Append(Title);
            Temp.Append("</A>");

            return Temp.ToString();
        }
        #endregion
    }
}
