/*
 * Stores one monster ribbon as an image reference and turns it into a full web address. The
 * reference carries a three-character prefix that picks the configured image host: "pi:" selects
 * the images host and "pv:" the various host. Anything else, including text of two characters or
 * fewer, maps to a fixed transparent image on the images host.
 */
namespace Brisavel.Pardus.Data
{
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;

    using Brisavel;
    using Brisavel.MX;
    using Brisavel.MX.Data;
    
    
    public class cMonsterRibbon
    {
    public string Image;

    public cMonsterRibbon()
        {
        Image = "";
        }

    public string ImageUrl
    {
        get
        {
            return GetImageUrl();
        }
    }

    internal void Load(cNode Node)
    {
        Image = Node["image"].ToString( );
    }

    internal void Save(cNode Node)
    {
        Node.AddData("image", Image);
    }

        string GetImageUrl()
		{
            if (Image.Length>2)
			{
                string Path = Image.Substring(3);
                StringBuilder Url = new StringBuilder(256);
                Url.Append("http://");
                switch (Image.Substring(0,3))
                {
                    case "pi:":
                        Url.Append(cConfig.PardusImagesUrl); Url.Append('/'); Url.Append(Path);

                        return Url.ToString();
                    case "pv:":
                        Url.Append(cConfig.PardusVariousUrl); Url.Append('/'); Url.Append(Path);

                        return Url.ToString();
                }
            }

            // Fallback for an empty image, an unknown prefix or text too short to hold one.
            return "http://" + cConfig.PardusImagesUrl + "/1ptrans.png";
        }	
	}
}
