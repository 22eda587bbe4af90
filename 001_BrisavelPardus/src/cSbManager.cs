/*
 * Extends cManager with the starbase data parts, and each part is built with a back-reference to
 * this manager. Load runs the base loader first, with the progress total raised by this class's
 * steps. It then loads the configuration, the preferences and the remaining parts in a fixed
 * order, showing a splash message before each one when Splash is set. Save writes the parts one by
 * one, while synchronize data is saved inside the configuration file by SbConfig.Save.
 */
using Brisavel;
using System;
using System.Windows.Forms;
using Brisavel.Pardus.Forms;
using Brisavel.MX;
using Brisavel.Pardus.Data;
using Brisavel.MX.Windows;
using IO = System.IO;
namespace Brisavel.Pardus
{
    public class cSbManager : cManager
    {
        public readonly cSbAccountings SbAccountings;
        public readonly cSbAnnouncements SbAnnouncements;
        public readonly cSbConfig SbConfig;
        public readonly cSbEquipments SbEquipments;
        public readonly cSbModules SbModules;
        public readonly cSbOrders SbOrders;
        public readonly cSbPreferences SbPreferences;
        public readonly cSbResources SbResources;
        public readonly cSbSynchronize SbSynchronize;
        public readonly cSbStockholders SbStockholders;
        public readonly cSbVotings SbVotings;

        /// <summary>
        /// The base cManager constructor runs before this body. cSbConfig's constructor reads
        /// Manager.Accounts and Manager.Starbases while it runs here.
        /// </summary>
        public cSbManager()
        {
            SbAccountings = new cSbAccountings(this);
            SbAnnouncements = new cSbAnnouncements(this);
            SbConfig = new cSbConfig(this);
            SbEquipments = new cSbEquipments(this);
            SbModules = new cSbModules(this);
            SbOrders = new cSbOrders(this);
            SbPreferences = new cSbPreferences(this);
            SbResources = new cSbResources(this);
            SbSynchronize = new cSbSynchronize(this);
            SbStockholders = new cSbStockholders(this);
            SbVotings = new cSbVotings(this);
        }

        /// <summary>
        /// SbSynchronize is left out here because SbConfig.Save writes it as part of Config.mxf.
        /// </summary>
        public override void Save()
        {
            SbAccountings.Save();
            SbAnnouncements.Save();
            SbConfig.Save();
            SbEquipments.Save();
            SbModules.Save();
            SbOrders.Save();
            SbPreferences.Save();
            SbResources.Save();
            SbStockholders.Save();
            SbVotings.Save();
        }

        /// <summary>
        /// ProgressMax counts steps requested by a derived caller. This method adds its own steps
        /// to that count so one splash progress bar covers both, and Progress returns from the base
        /// call as the next position to show.
        /// </summary>
        protected override fSplash Load(string Title, bool Splash, Int32 ProgressMax, out Int32 Progress)
        {
            const Int32 LOADINGSTEPS = 9;

            fSplash Output = base.Load(Title, Splash, ProgressMax + LOADINGSTEPS, out Progress);

            // The configuration loads first, and it also fills SbSynchronize from its file.
            if (Splash) Output.Display("Loading base configuration", Progress++);
            SbConfig.Load();
            if (Splash) Output.Display("Loading base preferences", Progress++);
            SbPreferences.Load();
            if (Splash) Output.Display("Loading base accountings", Progress++);
            SbAccountings.Load();
            if (Splash) Output.Display("Loading base announcements", Progress++);
            SbAnnouncements.Load();
            if (Splash) Output.Display("Loading base equipment", Progress++);
            SbEquipments.Load();
            if (Splash) Output.Display("Loading base modules", Progress++);
            SbModules.Load();
            if (Splash) Output.Display("Loading base orders", Progress++);
            SbOrders.Load();
            if (Splash) Output.Display("Loading base resources", Progress++);
            SbResources.Load();
            if (Splash) Output.Display("Loading base stockholders", Progress++);
            SbStockholders.Load();
            if (Splash) Output.Display("Loading base votings", Progress++);
            SbVotings.Load();

            // The splash is closed here only when the caller asked for no extra steps. Otherwise
            // it is returned still open so the caller can keep showing progress.
            if (Splash && ProgressMax == 0) Output.Close();

            return Output;
        }
    }
}
