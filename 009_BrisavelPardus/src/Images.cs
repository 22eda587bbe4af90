/*
 * Loads images from disk on demand into a WinForms ImageList and hands out their list indices by a
 * prefixed name. Each loaded name is cached, so its file is read only once. The name's
 * three-character prefix picks the base folder from cConfig. Anything that cannot be found or
 * loaded yields index 0, which the constructor and Clear fill with a placeholder image. Non-square
 * images are centred on a transparent square canvas before being added, and the subclasses only
 * fix the list's image size.
 */
using System.IO;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

namespace Brisavel.Pardus
{
    public class cImages
    {
        /// <summary>
        /// An image's position in this list is the id stored in mNames and returned by the
        /// indexers.
        /// </summary>
        public readonly ImageList Images;

        /// <summary>
        /// Maps a requested name, prefix included, to its index in Images. Only successful loads
        /// are stored, so a failed name is retried on every request.
        /// </summary>
        protected Hashtable mNames;

        public cImages()
        {
            Images = new ImageList();
            Images.ColorDepth = ColorDepth.Depth32Bit;
            mNames = new Hashtable();

            // This runs before a subclass constructor sets ImageSize, so the placeholder is
            // handled at the ImageList's default size.
            this.Get("mx:NoImage.gif"); //Evide les erreur de point d'exclamation
        }

        #region Public Methode
        public void Clear()
        {
            Images.Images.Clear();
            // Both are emptied together so stored ids keep matching list positions; the
            // placeholder then takes index 0 again.
            mNames.Clear();

            this.Get("mx:NoImage.gif"); //Evide les erreur de point d'exclamation
        }

        public Image GetByName(string Name)
        {
            // Loads the image if needed; an unknown or unloadable name gives the image at index 0.
            return Images.Images[Get(Name)];
        }

        public int this[string Name]
        {
            get { return Get(Name); }
        }

        /// <summary>
        /// Unlike the string indexer, this never loads anything; it reads the list slot directly.
        /// </summary>
        public Image this[int Id]
        {
            get { return Images.Images[Id]; }
        }
        #endregion

        #region Protected Methode
        protected int Get(string Name)
        {
            //Chercher l'image dans la table
            if (mNames.ContainsKey(Name))
                return (int)mNames[Name];

            // A name needs three prefix characters plus at least one file character, e.g. "mx:a".
            if (Name.Length < 4)
                return 0;

            StringBuilder Temp = new StringBuilder(256);

            // The prefix literals are interned, so a matching prefix returns its interned text and
            // selects its case. A prefix that was never interned yields null and falls to default.
            switch (string.IsInterned(Name.Substring(0, 3)))
            {
                case "pi:": //Pardus Images
                    Temp.Append(cConfig.PardusImagesPath);
                    Temp.Append('/');
                    Temp.Append(Name.Substring(3));
                    break;
                // cConfig.Clear sets SdkVariousPath to the same folder as SdkImagesPath, so "pv:"
                // and "mx:" resolve alike.
                case "pv:": //Pardus Various
                    Temp.Append(cConfig.SdkVariousPath);
                    Temp.Append('/');
                    Temp.Append(Name.Substring(3));
                    break;
                case "mx:": //MxSdk
                    Temp.Append(cConfig.SdkImagesPath);
                    Temp.Append('/');
                    Temp.Append(Name.Substring(3));
                    break;
                default:
                    return 0;
            }

            // E.g. "pi:ship.png" becomes PardusImagesPath + "/ship.png".
            string FileName = Temp.ToString();

            if (!File.Exists(FileName))
                return 0;

            //Charger l'image
            try
            {
                Image Image = Image.FromFile(FileName);

                //Si l'image n'est pas carrée
                if (Image.Size.Height != Image.Size.Width)
                {
                    //Créé une image vide
                    int Size = Images.ImageSize.Width > Images.ImageSize.Height ? 
                        Images.ImageSize.Width : Images.ImageSize.Height;
                    // The canvas side is the larger of the list's width and height, not the
                    // image's. With a 16x16 list, a 16x10 image is drawn at (0, 3), leaving three
                    // transparent rows above and below.
                    Bitmap Bmp = new Bitmap(Size, Size, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                    Graphics Graph = Graphics.FromImage(Bmp);
                    Graph.Clear(Color.Transparent);

                    //Dessine le vieille image centré
                    Graph.DrawImage(Image, (Size - Image.Size.Width) / 2, (Size - Image.Size.Height) / 2, 
                        Image.Width, Image.Height);
                    // The padded bitmap replaces the loaded image. Square images are added as
                    // loaded and left for the ImageList to scale.
                    Image = Bmp;
                }
                Images.Images.Add(Image);
                // Add appends, so the new image's index is the last slot.
                int Id = Images.Images.Count - 1;
                mNames.Add(Name, Id);
                return Id;
            }
            catch { }

            // Any exception from loading or drawing ends up here, so the caller gets the
            // placeholder index and the name stays uncached.
            return 0;
        }
        #endregion
    }

    /// <summary>
    /// The three subclasses differ only in the ImageList size they set after the base constructor
    /// has run; this one uses 16x16.
    /// </summary>
    public class cImages16 : cImages
    {
        public cImages16()
        {
            Images.ImageSize = new Size(16, 16);
        }
    }

    /// <summary>
    /// Same as cImages16, with 32x32 images.
    /// </summary>
    public class cImages32 : cImages
    {
        public cImages32()
        {
            Images.ImageSize = new Size(32, 32);
        }
    }

    /// <summary>
    /// Same as cImages16, with 64x64 images.
    /// </summary>
    public class cImages64 : cImages
    {
        public cImages64()
        {
            Images.ImageSize = new Size(64, 64);
        }
    }
}
