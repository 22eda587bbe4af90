/*
 * Builds a gallery page of two collapsible boxes of clickable thumbnails inside a single frame.
 * The first box lists local image paths and derives each thumbnail path from the full image path.
 * The second box lists thumbnail and full-size URLs on an external image host in explicit pairs.
 * Both routes end in the same helper, which wraps one image in a link that opens in a new window
 * and appends it to the box. The page owns no state; each Render call builds a fresh object tree.
 */
namespace Brisavel.Pardus.Web
{
    using Brisavel.MX.Web;
    using Brisavel.MX.Web.Html;

    /// <summary>
    /// Page class picked up through the cWsPage base; the only work it adds is the Render override.
    /// </summary>
    public class cWsFunstuff : cWsPage
    {
        /// <summary>
        /// The manager and the page key "funstuff" go straight to the base class, which keeps them.
        /// </summary>
        public cWsFunstuff(cManager Manager)
            : base(Manager, "funstuff")
        {
        }

        /// <summary>
        /// Builds the whole tree on each call and does not read Page. Thumbnails appear in the
        /// order the AddThumb calls run, so reordering the calls reorders the gallery.
        /// </summary>
        protected override cHtmlObject Render(cHtmlPage Page)
        {
            cHtmlFrame Result;
            cHtmlBox Box;

            // The frame is the single object returned; both boxes hang from it in the order they
            // are added.
            Result = new cHtmlFrame();
            Result.Float = tWebFloat.LR;

            // The string passed to the constructor is the box id, so each box needs its own; the
            // second box uses a different one.
            Box = new cHtmlBox("eVelra");
            Box.HeaderText = "Funstuff - Velra's Wallpapers";
            // Both boxes give the same SessionCookie value, so they share one session cookie name.
            Box.SessionCookie = "funstuff";
            // Fixed width of 750 units; the second box, which never calls AddNewLine, depends on
            // this width to wrap its thumbnails.
            Box.Width = new cWebUnit(750f);
            // The box goes into the frame before it is filled; later AddThumb calls still reach it
            // because the frame holds the same object.
            Result.Add(Box);

            {
                // First box rows, split by AddNewLine, hold 2, 10, 12, 10 and 8 thumbnails, 42 in
                // all. Each one-argument call finds its thumbnail under a thumbnails subfolder
                // next to the image.
                AddThumb(Box, "pv:portal/gallery/velra_wp_federation.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_empire.jpg");
                // Forces a line break so each group starts on its own row instead of wrapping
                // wherever the width runs out.
                Box.AddNewLine();

                AddThumb(Box, "pv:portal/gallery/velra_wp_sabre.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_rustclaw.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_interceptor.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_harrier.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_mercury.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_hercules.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_hawk.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_gargantua.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_behemoth.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_liberator.jpg");
                Box.AddNewLine();

                // The widest row, 12 thumbnails; at 750 units its images have to be narrow enough
                // to fit, or the row wraps anyway.
                AddThumb(Box, "pv:portal/gallery/velra_wp_wasp.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_adder.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_thunderbird.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_viper.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_babel.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_piranha.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_nighthawk.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_nighthawk_deluxe.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_mantis.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_extender.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_gauntlet.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_doomstar.jpg");
                Box.AddNewLine();

                AddThumb(Box, "pv:portal/gallery/velra_wp_ficon.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_tyrant.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_spectre.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_ssc.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_venom.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_constrictor.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_pasc.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_dominator.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_boa.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_mooncrusher.jpg");
                Box.AddNewLine();

                // The last row has no AddNewLine after it, since nothing follows it in this box.
                AddThumb(Box, "pv:portal/gallery/velra_wp_rustfire.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_marauder.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_junkeriv.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_slider.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_elpadre.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_chitin.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_horpor.jpg");
                AddThumb(Box, "pv:portal/gallery/velra_wp_scorpion.jpg");
            }

            // Box is reused for the second box; the first is already held by the frame, so
            // overwriting the variable loses nothing.
            Box = new cHtmlBox("eCorvane");
            Box.HeaderText = "Funstuff - Corvane Art";
            Box.SessionCookie = "funstuff";
            Box.Width = new cWebUnit(750f);
            Result.Add(Box);

            {
                // Here thumbnail and target are passed separately because the host's naming does
                // not fit the thumbnails/thumb_ rule. The blank lines between groups only group
                // the source; there is no AddNewLine in this box, so its 46 thumbnails wrap by
                // width alone.
                AddThumb(Box, "http://img156.imageshack.us/img156/4749/picture1by2eu7.th.png", "http://img156.imageshack.us/my.php?image=picture1by2eu7.png");
                AddThumb(Box, "http://img156.imageshack.us/img156/3590/picture2vp2ut1.th.png", "http://img156.imageshack.us/my.php?image=picture2vp2ut1.png");
                AddThumb(Box, "http://img231.imageshack.us/img231/4476/picture3uv2.th.png", "http://img231.imageshack.us/my.php?image=picture3uv2.png");
                AddThumb(Box, "http://img337.imageshack.us/img337/3561/picture4eq4.th.png", "http://img337.imageshack.us/my.php?image=picture4eq4.png");
                AddThumb(Box, "http://img512.imageshack.us/img512/6619/picture5qp6mt4.th.png", "http://img512.imageshack.us/my.php?image=picture5qp6mt4.png");

                AddThumb(Box, "http://img512.imageshack.us/img512/2153/picture1ou6qc2.th.png", "http://img512.imageshack.us/my.php?image=picture1ou6qc2.png");
                AddThumb(Box, "http://img512.imageshack.us/img512/1133/picture5st6eg2.th.png", "http://img512.imageshack.us/my.php?image=picture5st6eg2.png");
                AddThumb(Box, "http://img137.imageshack.us/img137/2199/picture14lo7.th.png", "http://img137.imageshack.us/my.php?image=picture14lo7.png");
                AddThumb(Box, "http://img138.imageshack.us/img138/6813/picture15pz5.th.png", "http://img138.imageshack.us/my.php?image=picture15pz5.png");
                AddThumb(Box, "http://img223.imageshack.us/img223/6636/picture1zc6.th.png", "http://img223.imageshack.us/my.php?image=picture1zc6.png");
                AddThumb(Box, "http://img508.imageshack.us/img508/463/picture1eg7ll8.th.png", "http://img508.imageshack.us/my.php?image=picture1eg7ll8.png");
                AddThumb(Box, "http://img148.imageshack.us/img148/2906/picture2vm9bw3.th.png", "http://img148.imageshack.us/my.php?image=picture2vm9bw3.png");
                AddThumb(Box, "http://img180.imageshack.us/img180/2944/picture2oo1.th.png", "http://img180.imageshack.us/my.php?image=picture2oo1.png");
                AddThumb(Box, "http://img153.imageshack.us/img153/2950/picture1iw2.th.png", "http://img153.imageshack.us/my.php?image=picture1iw2.png");
                AddThumb(Box, "http://img137.imageshack.us/img137/3793/picture3ia3.th.png", "http://img137.imageshack.us/my.php?image=picture3ia3.png");

                AddThumb(Box, "http://img90.imageshack.us/img90/4536/picture5sb4ul2.th.png", "http://img90.imageshack.us/my.php?image=picture5sb4ul2.png");
                AddThumb(Box, "http://img142.imageshack.us/img142/7734/picture1jp9kw1.th.png", "http://img142.imageshack.us/my.php?image=picture1jp9kw1.png");
                AddThumb(Box, "http://img239.imageshack.us/img239/2167/picture1ym6.th.png", "http://img239.imageshack.us/my.php?image=picture1ym6.png");
                AddThumb(Box, "http://img129.imageshack.us/img129/5739/picture2st3.th.png", "http://img129.imageshack.us/my.php?image=picture2st3.png");
                AddThumb(Box, "http://img149.imageshack.us/img149/4553/picture2ip3.th.png", "http://img149.imageshack.us/my.php?image=picture2ip3.png");
                AddThumb(Box, "http://img106.imageshack.us/img106/8309/picture3ls5.th.png", "http://img106.imageshack.us/my.php?image=picture3ls5.png");
                AddThumb(Box, "http://img158.imageshack.us/img158/381/picture1wg8.th.png", "http://img158.imageshack.us/my.php?image=picture1wg8.png");
                AddThumb(Box, "http://img405.imageshack.us/img405/2109/picture6cd6ax3.th.png", "http://img405.imageshack.us/my.php?image=picture6cd6ax3.png");
                AddThumb(Box, "http://img248.imageshack.us/img248/2479/picture1nz3.th.png", "http://img248.imageshack.us/my.php?image=picture1nz3.png");
                AddThumb(Box, "http://img139.imageshack.us/img139/8482/picture3fh7.th.png", "http://img139.imageshack.us/my.php?image=picture3fh7.png");

                AddThumb(Box, "http://img132.imageshack.us/img132/2562/picture3xl1.th.png", "http://img132.imageshack.us/my.php?image=picture3xl1.png");
                AddThumb(Box, "http://img98.imageshack.us/img98/9862/picture4pc7.th.png", "http://img98.imageshack.us/my.php?image=picture4pc7.png");
                AddThumb(Box, "http://img75.imageshack.us/img75/1444/picture5yh3.th.png", "http://img75.imageshack.us/my.php?image=picture5yh3.png");
                AddThumb(Box, "http://img511.imageshack.us/img511/4382/picture1iq2.th.png", "http://img511.imageshack.us/my.php?image=picture1iq2.png");
                AddThumb(Box, "http://img50.imageshack.us/img50/5774/picture3hg9.th.png", "http://img50.imageshack.us/my.php?image=picture3hg9.png");
                AddThumb(Box, "http://img504.imageshack.us/img504/2373/picture2jl7.th.png", "http://img504.imageshack.us/my.php?image=picture2jl7.png");
                AddThumb(Box, "http://img266.imageshack.us/img266/5733/picture1iw9.th.png", "http://img266.imageshack.us/my.php?image=picture1iw9.png");
                AddThumb(Box, "http://img233.imageshack.us/img233/1391/picture4mp6.th.png", "http://img233.imageshack.us/my.php?image=picture4mp6.png");
                AddThumb(Box, "http://img209.imageshack.us/img209/8590/picture1tu8.th.png", "http://img209.imageshack.us/my.php?image=picture1tu8.png");
                AddThumb(Box, "http://img89.imageshack.us/img89/3469/picture1es6.th.png", "http://img89.imageshack.us/my.php?image=picture1es6.png");

                AddThumb(Box, "http://img229.imageshack.us/img229/714/picture3gb5.th.png", "http://img229.imageshack.us/my.php?image=picture3gb5.png");
                AddThumb(Box, "http://img100.imageshack.us/img100/6294/picture1ne0.th.png", "http://img100.imageshack.us/my.php?image=picture1ne0.png");
                AddThumb(Box, "http://img256.imageshack.us/img256/3652/picture2qd3.th.png", "http://img256.imageshack.us/my.php?image=picture2qd3.png");
                AddThumb(Box, "http://img505.imageshack.us/img505/2424/picture1yk3.th.png", "http://img505.imageshack.us/my.php?image=picture1yk3.png");
                AddThumb(Box, "http://img236.imageshack.us/img236/7374/picture1qn5.th.png", "http://img236.imageshack.us/my.php?image=picture1qn5.png");
                AddThumb(Box, "http://img85.imageshack.us/img85/3962/picture2zk8.th.png", "http://img85.imageshack.us/my.php?image=picture2zk8.png");
                AddThumb(Box, "http://img205.imageshack.us/img205/2856/picture2kg9.th.png", "http://img205.imageshack.us/my.php?image=picture2kg9.png");
                AddThumb(Box, "http://img218.imageshack.us/img218/6855/picture3tn8.th.png", "http://img218.imageshack.us/my.php?image=picture3tn8.png");
                AddThumb(Box, "http://img166.imageshack.us/img166/2937/picture4sz8xi6.th.png", "http://img166.imageshack.us/my.php?image=picture4sz8xi6.png");
                AddThumb(Box, "http://img210.imageshack.us/img210/4143/picture3fg9.th.png", "http://img210.imageshack.us/my.php?image=picture3fg9.png");

                // A single last entry, placed where the width puts it like the rest.
                AddThumb(Box, "http://img179.imageshack.us/img179/1017/picture5112004uo1.th.png", "http://img179.imageshack.us/my.php?image=picture5112004uo1.png");
            }

            // Returns the frame with both boxes; the base class decides how it is written out.
            return Result;
        }

        /// <summary>
        /// Overload for images whose thumbnail sits in a thumbnails subfolder beside the image. The
        /// full image doubles as the link target.
        /// </summary>
        private void AddThumb(cHtmlObject Result, string Image)
        {
            // Example: for dir/sub/x.jpg the thumbnail becomes dir/sub/thumbnails/thumb_x.jpg and
            // the link points at dir/sub/x.jpg. On Windows GetDirectoryName returns backslash
            // separators, so Replace turns them back into forward slashes for the URL.
            AddThumb(Result, System.IO.Path.GetDirectoryName(Image).Replace('\\', '/') + "/thumbnails/thumb_" + System.IO.Path.GetFileName(Image), Image);
        }

        /// <summary>
        /// Shared endpoint of both overloads: one text element carrying the link, the image and a
        /// spacer, added to any container passed as Result.
        /// </summary>
        private void AddThumb(cHtmlObject Result, string Image, string Url)
        {
            cHtmlText Link;
            Link = new cHtmlText();
            // _blank opens the image in a new window or tab, so the gallery page stays open.
            Link.LinkTarget = "_blank";
            Link.LinkUrl = Url;
            Link.AddImage(Image);
            // The trailing space keeps neighbouring thumbnails apart and gives the line a point to
            // wrap.
            Link.AddText(' ');
            Result.Add(Link);
        }
    }
}
