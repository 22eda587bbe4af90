/*
 * Holds the tools' settings as static fields, set up once by the static constructor. That
 * constructor picks debug or release mode from the command line, fixes where the configuration
 * file lives and calls Refresh. Refresh first resets the fields to defaults through Clear, then
 * overlays the values read from Config.mxf, resolving FTP site references by name through
 * FtpSites. Update writes a subset of the fields back to the same file. Paths under the
 * application-data folder are created on disk as they are computed, and the stored account
 * password is kept protected for the current Windows user.
 */
using System;
using System.IO;
using Brisavel.MX.Data;
using Brisavel.MX.FileIo;
using Brisavel.MX.Security;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;

namespace Brisavel.Pardus
{
    public class cConfig
    {
        /// <summary>
        /// These are the values for BasizerWebPublic and BasizerWebPrivate; Clear sets both to
        /// NONE.
        /// </summary>
        public const byte BASIZER_WEB_NONE = 0;
        public const byte BASIZER_WEB_AUTO = 1;
        public const byte BASIZER_WEB_CONFIRM = 2;

        /// <summary>
        /// These are the values for HelpizerWeb; Clear sets it to NONE.
        /// </summary>
        public const byte HELPIZER_WEB_NONE = 0;
        public const byte HELPIZER_WEB_AUTO = 1;
        public const byte HELPIZER_WEB_CONFIRM = 2;

        /// <summary>
        /// These are the values for the three MapizerSre fields; Clear sets small and medium to
        /// TEXTURE and large to BLOCK.
        /// </summary>
        public const byte MAPIZER_SRE_BLOCK = 0;
        public const byte MAPIZER_SRE_TEXTURE = 1;

        /// <summary>
        /// These are the values for SdkDownload. Clear does not reset SdkDownload, so until a file
        /// sets it the field keeps its previous value, which is 0 (SAFE) at start.
        /// </summary>
        public const byte SDK_DOWNLOAD_SAFE = 0;
        public const byte SDK_DOWNLOAD_DIRECT = 1;
        public const byte SDK_DOWNLOAD_DISABLE = 2;

        #region Variable
        /// <summary>
        /// Clear replaces each of these with a fresh cArpid, and Refresh rebuilds it from its text
        /// form; Update writes it back with ToString.
        /// </summary>
        public static cArpid ArpidBasizer;
        public static cArpid ArpidHelpizer;
        public static cArpid ArpidMapizer;
        public static cArpid ArpidSynchrizer;

        public static byte BasizerWebPrivate;
        public static cFtpSite BasizerWebPrivateFtp;
        public static string BasizerWebPrivatePath;
        public static string BasizerWebPrivateUrl;
        public static byte BasizerWebPublic;
        public static cFtpSite BasizerWebPublicFtp;
        public static string BasizerWebPublicPath;
        public static string BasizerWebPublicUrl;
        public static string BasizerWebResourcesPath;
        public static string BasizerWorkPath;

        public static byte HelpizerWeb;
        public static string HelpizerWebResourcesPath;
        public static cFtpSite HelpizerWebFtp;
        public static string HelpizerWebUrl;

        public static string MapWorkPath;
        public static byte MapizerSreSmall;
        public static byte MapizerSreMedium;
        public static byte MapizerSreLarge;

        public static Color MapizerSecDisplayActiveColor;
        public static Color MapizerSecDisplayGridColor;

        public static Color MapizerUniDisplayLaneColor;
        public static Color MapizerUniDisplaySelectedColor;
        public static Color MapizerUniMapActiveColor;
        public static Color MapizerUniMapSelectedColor;

        public static string MapizerWorkPath;

        /// <summary>
        /// The password is held in memory as typed; only the copy in the file is protected.
        /// </summary>
        public static string PardusAccountMail;
        public static string PardusAccountPassword;
        public static string PardusImagesPath;
        public static string PardusImagesUrl;
        public static string PardusVariousUrl;                
        public static string SdkAccountPath;
        public static string SdkDataPath;
        public static bool SdkDataPresort;
        public static byte SdkDownload;
        public static string SdkDownloadPath;
        public static string SdkHelpPath;
        public static string SdkIconsPath;
        public static string SdkImagesPath;
        public static bool SdkImagesPreload;
        public static string SdkVariousPath;
        public static string SdkVersionPath;
        public static string SdkWebResourcesPath;        

        public static cFtpSite SynchrizerMapFtp;
        public static string SynchrizerMapUrl;
        public static cFtpSite SynchrizerPublicFtp;
        public static string SynchrizerPublicUrl;
        public static cFtpSite SynchrizerPrivateFtp;
        public static string SynchrizerPrivateUrl;
        public static string SynchrizerImportMapBscPath;
        public static string SynchrizerWorkPath;

        public static string UniWorkPath;
        public static string UniWorkPublicPath;
        public static string UniWorkPrivatePath;

        /// <summary>
        /// Keyed by site name. The fields ending in Ftp hold references to entries here and are
        /// written and read back by that name.
        /// </summary>
        public static readonly cFtpSites FtpSites;

        /// <summary>
        /// This is the folder of Config.mxf, fixed once in the static constructor.
        /// </summary>
        public static readonly string SdkConfigPath;
        public static readonly bool SdkDebugMode;
        #endregion

        public cConfig() { }

        /// <summary>
        /// Permet l'initialisation des informations de configuration
        /// </summary>        
        static cConfig()
        {
            // GetCommandLineArgs includes the program path as its first element. Any argument
            // equal to -debug, in any letter case, turns debug mode on.
            foreach (string Arg in System.Environment.GetCommandLineArgs())
                if (Arg.ToLower() == "-debug")
                    SdkDebugMode = true;

            // Debug mode resolves against the current directory. Release mode uses the
            // application-data folder, which GetPath creates if absent.
            if (SdkDebugMode)
                SdkConfigPath = Path.GetFullPath("../../SDK/Resources/Work");
            else
                SdkConfigPath = cConfig.GetPath(Environment.SpecialFolder.ApplicationData, "/Brisavel/PardusTools");

            // FtpSites must exist before Refresh, which loads the stored sites into it.
            FtpSites = new cFtpSites();
            Refresh();
        }

        #region Public Methode
        /// <summary>
        /// Retourne true si l'application spécifée est encore installé seulement
        /// dans le mode release, sinon retourne true.
        /// </summary>
        /// <param name="Name">Nom de l'application</param>
        /// <returns>True si l'application est installé</returns>
        public static bool ApplicationInstalled(string Name)
        {
            // In debug mode every tool counts as installed, and nothing is checked on disk.
            if (SdkDebugMode)
                return true;

            // The name is taken relative to the current directory, e.g. "Mapizer" checks for
            // Mapizer.exe there.
            return File.Exists(Name + ".exe");
        }


        /// <summary>
        /// Permet de mettre à jour les informations de config
        /// </summary>
        public static void Refresh()
        {
            // Defaults come first, so a key missing from the file, or a missing file, leaves the
            // default in place.
            Clear();

            if (!System.IO.File.Exists(SdkConfigPath + "/Config.mxf"))
                return;

            cNodeFile File = new cNodeFile(SdkConfigPath + "/Config.mxf");
            File.Load();

            // This is loaded before the sections below because their ftp keys are looked up in
            // FtpSites. A name with no matching site gives null, as the Hashtable indexer does for
            // an absent key.
            if (File.Data.Exists("ftp.sites"))
                FtpSites.Load(File.Data["ftp.sites"]);

            cNode Node;

            // The arpids, basizer, helpizer, pardus and sdk sections are read without an Exists
            // check, unlike synchrizer and the optional keys.
            Node = File.Data["arpids"];
            ArpidBasizer = new cArpid(Node["basizer"].ToString());
            ArpidHelpizer = new cArpid(Node["helpizer"].ToString());
            ArpidMapizer = new cArpid(Node["mapizer"].ToString());
            ArpidSynchrizer = new cArpid(Node["synchrizer"].ToString());

            Node = File.Data["basizer"];
            BasizerWebPublic = Node["web.public"].ToByte();
            
            if (Node.Exists("web.public.ftp"))
                BasizerWebPublicFtp = FtpSites[Node["web.public.ftp"].ToString()];

            BasizerWebPublicUrl = Node["web.public.url"].ToString();
            BasizerWebPrivate = Node["web.private"].ToByte();

            if (Node.Exists("web.private.ftp"))
                BasizerWebPrivateFtp = FtpSites[Node["web.private.ftp"].ToString()];

            BasizerWebPrivateUrl = Node["web.private.url"].ToString();

            Node = File.Data["helpizer"];
            HelpizerWeb = Node["web"].ToByte();

            if (Node.Exists("web.ftp"))
                HelpizerWebFtp = FtpSites[Node["web.ftp"].ToString()];

            HelpizerWebUrl = Node["web.url"].ToString();

            Node = File.Data["pardus"];
            if (Node.Exists("account.mail"))
            {
                PardusAccountMail = Node["account.mail"].ToString();
                // The password is read only when the mail key is present. Unprotect returns the
                // text unchanged when it is not a protected value.
                PardusAccountPassword = Unprotect(Node["account.password"].ToString());
            }
            PardusImagesPath = Node["images.path"].ToString();
            PardusImagesUrl = Node["images.url"].ToString();
            if (Node.Exists("various.url"))
                PardusVariousUrl = Node["various.url"].ToString();

            Node = File.Data["sdk"];
            SdkDataPresort = Node["data.presort"].ToBool();
            if (Node.Exists("download"))
                SdkDownload = Node["download"].ToByte();
            if (Node.Exists("download.path"))
                SdkDownloadPath = Node["download.path"].ToString();
            SdkImagesPreload = Node["images.preload"].ToBool();

            // Node is reset so the synchrizer block is skipped when the section is absent, leaving
            // the defaults from Clear.
            Node = null;
            if (File.Data.Exists("synchrizer"))
                Node = File.Data["synchrizer"];
            if (Node != null)
            {
                if (Node.Exists("map.ftp"))
                    SynchrizerMapFtp = cConfig.FtpSites[Node["map.ftp"].ToString()];
                SynchrizerMapUrl = Node["map.url"].ToString();
                if (Node.Exists("public.ftp"))
                    SynchrizerPublicFtp = cConfig.FtpSites[Node["public.ftp"].ToString()];
                SynchrizerPublicUrl = Node["public.url"].ToString();
                if (Node.Exists("private.ftp"))
                    SynchrizerPrivateFtp = cConfig.FtpSites[Node["private.ftp"].ToString()];
                SynchrizerPrivateUrl = Node["private.url"].ToString();
            }


        }

        /// <summary>
        /// Permet de mettre à jour la configuration
        /// </summary>      
        public static void Update()
        {
            // The file is rebuilt from the in-memory fields, and nothing is loaded from it first.
            // Fields not written here, such as the colours and the work paths, come from Clear
            // after the next Refresh.
            cNodeFile File = new cNodeFile(SdkConfigPath + "/Config.mxf");
            File.Compression = tFileCompression.Never;
            File.Checksum = tFileChecksum.Never;

            cNode Node = File.Data;
            Node.Name = "brisavel.pardus.sdk.config";

            Node = File.Data.AddRoot("arpids");
            Node.AddData("basizer", ArpidBasizer.ToString());
            Node.AddData("helpizer", ArpidHelpizer.ToString());
            Node.AddData("mapizer", ArpidMapizer.ToString());
            Node.AddData("synchrizer", ArpidSynchrizer.ToString());

            Node = File.Data.AddRoot("basizer");
            Node.AddData("web.public", BasizerWebPublic);
            // An FTP site is stored by its Name only. Refresh maps it back through FtpSites, so
            // the name must still match an entry in ftp.sites when the file is read.
            if (BasizerWebPublicFtp != null)
                Node.AddData("web.public.ftp", BasizerWebPublicFtp.Name);
            Node.AddData("web.public.url", BasizerWebPublicUrl);
            Node.AddData("web.private", BasizerWebPrivate);
            if (BasizerWebPrivateFtp != null)
                Node.AddData("web.private.ftp", BasizerWebPrivateFtp.Name);
            Node.AddData("web.private.url", BasizerWebPrivateUrl);

            Node = File.Data.AddRoot("helpizer");
            Node.AddData("web", HelpizerWeb);
            if (HelpizerWebFtp != null)
                Node.AddData("web.ftp", HelpizerWebFtp.Name);
            Node.AddData("web.url", HelpizerWebUrl);

            Node = File.Data.AddRoot("pardus");
            // The mail key is always written, so Refresh always reads account.password from a file
            // written here.
            Node.AddData("account.mail", PardusAccountMail);
            // The password is written protected for the current user; Refresh takes it back.
            Node.AddData("account.password", Protect(PardusAccountPassword));
            Node.AddData("images.path", PardusImagesPath);
            Node.AddData("images.url", PardusImagesUrl);
            Node.AddData("various.url", PardusVariousUrl);

            Node = File.Data.AddRoot("sdk");
            Node.AddData("download", SdkDownload);
            Node.AddData("download.path", SdkDownloadPath);
            Node.AddData("data.presort", SdkDataPresort);
            Node.AddData("images.preload", SdkImagesPreload);

            Node = File.Data.AddRoot("synchrizer");
            if (SynchrizerMapFtp != null)
                Node.AddData("map.ftp", SynchrizerMapFtp.Name);
            Node.AddData("map.url", SynchrizerMapUrl);
            if (SynchrizerPublicFtp != null)
                Node.AddData("public.ftp", SynchrizerPublicFtp.Name);
            Node.AddData("public.url", SynchrizerPublicUrl);
            if (SynchrizerPrivateFtp != null)
                Node.AddData("private.ftp", SynchrizerPrivateFtp.Name);
            Node.AddData("private.url", SynchrizerPrivateUrl);            

            // Refresh looks the site list up by key and loads it before the other sections,
            // whatever its place in the file.
            FtpSites.Save(File.Data.AddRoot("ftp.sites"));
            File.Save();
        }
        #endregion

        #region Private Methode
        /// <summary>
        /// Permet de remettre les valeurs par défaut avant la lecture du fichier de config
        /// </summary>
        private static void Clear()
        {
            // Debug paths are relative to the current directory and are not created. Release paths
            // under the application-data folder go through GetPath and are created on disk.
            if (SdkDebugMode)
            {
                BasizerWorkPath = System.IO.Path.GetFullPath("../../SDK/Resources/Work/Basizer");
                BasizerWebResourcesPath = System.IO.Path.GetFullPath("../../SDK/Install/Web/Basizer");
                HelpizerWebResourcesPath = System.IO.Path.GetFullPath("../../SDK/Install/Web/Helpizer");
                MapWorkPath = System.IO.Path.GetFullPath("../../SDK/Resources/Work/Map");
                MapizerWorkPath = System.IO.Path.GetFullPath("../../SDK/Resources/Work/Mapizer");
                SdkAccountPath = System.IO.Path.GetFullPath("../../SDK/Resources/Work");
                SdkDataPath = System.IO.Path.GetFullPath("../../SDK/Install/Data");
                SdkDownloadPath = System.IO.Path.GetFullPath("../../SDK/Resources/Work/TemporaryDownloads");
                SdkHelpPath = System.IO.Path.GetFullPath("../../SDK/Install/Help");
                SdkIconsPath = System.IO.Path.GetFullPath("../../SDK/Install/Icons");
                SdkImagesPath = System.IO.Path.GetFullPath("../../SDK/Install/Images");
                // This is the same folder as SdkImagesPath in both modes.
                SdkVariousPath = System.IO.Path.GetFullPath("../../SDK/Install/Images");
                SdkVersionPath = System.IO.Path.GetFullPath("../../SDK/Install");
                SdkWebResourcesPath = System.IO.Path.GetFullPath("../../SDK/Install/Web");
                SynchrizerWorkPath = System.IO.Path.GetFullPath("../../SDK/Resources/Work/Synchrizer");
                UniWorkPath = System.IO.Path.GetFullPath("../../SDK/Resources/Work/Universes");
            }
            else
            {
                BasizerWorkPath = GetPath(Environment.SpecialFolder.ApplicationData, "/Brisavel/PardusTools/Basizer");
                BasizerWebResourcesPath = System.IO.Path.GetFullPath("Web/Basizer");
                HelpizerWebResourcesPath = System.IO.Path.GetFullPath("Web/Helpizer");
                MapWorkPath = GetPath(Environment.SpecialFolder.ApplicationData, "/Brisavel/PardusTools/Map");
                MapizerWorkPath = GetPath(Environment.SpecialFolder.ApplicationData, "/Brisavel/PardusTools/Mapizer");
                // This call uses the string overload with the folder already resolved, which ends
                // at the same place as the SpecialFolder overload.
                SdkAccountPath = GetPath(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "/Brisavel/PardusTools");
                // Program folders such as Data, Help and Icons resolve against the current
                // directory and are not created.
                SdkDataPath = System.IO.Path.GetFullPath("Data");
                SdkDownloadPath = GetPath(Environment.SpecialFolder.ApplicationData, "/Brisavel/PardusTools/TemporaryDownloads");
                SdkHelpPath = System.IO.Path.GetFullPath("Help");
                SdkIconsPath = System.IO.Path.GetFullPath("Icons");
                SdkImagesPath = System.IO.Path.GetFullPath("Images");
                SdkVariousPath = System.IO.Path.GetFullPath("Images");
                SdkVersionPath = System.IO.Path.GetFullPath(".");
                SdkWebResourcesPath = System.IO.Path.GetFullPath("Web");
                SynchrizerWorkPath = GetPath(Environment.SpecialFolder.ApplicationData, "/Brisavel/PardusTools/Synchrizer");
                UniWorkPath = GetPath(Environment.SpecialFolder.ApplicationData, "/Brisavel/PardusTools/Universes");
            }

            ArpidBasizer = new cArpid();
            ArpidHelpizer = new cArpid();
            ArpidMapizer = new cArpid();
            ArpidSynchrizer = new cArpid();

            // These are derived from BasizerWorkPath, so they must follow the mode branch above;
            // GetPath creates both on disk.
            BasizerWebPrivatePath = GetPath(BasizerWorkPath, "/Web Private");
            BasizerWebPublicPath = GetPath(BasizerWorkPath, "/Web Public");
            BasizerWebPublic = BASIZER_WEB_NONE;
            BasizerWebPublicFtp = null;
            BasizerWebPublicUrl = "";
            BasizerWebPrivate = BASIZER_WEB_NONE;
            BasizerWebPrivateFtp = null;
            BasizerWebPrivateUrl = "";

            HelpizerWeb = HELPIZER_WEB_NONE;
            HelpizerWebFtp = null;
            HelpizerWebUrl = "";

            MapizerSreSmall = MAPIZER_SRE_TEXTURE;
            MapizerSreMedium = MAPIZER_SRE_TEXTURE;
            MapizerSreLarge = MAPIZER_SRE_BLOCK;

            MapizerSecDisplayActiveColor = Color.Magenta;
            MapizerSecDisplayGridColor = Color.FromArgb(32, 32, 32);

            MapizerUniDisplayLaneColor = Color.Blue;
            MapizerUniDisplaySelectedColor = Color.White;
            MapizerUniMapActiveColor = Color.Magenta;
            MapizerUniMapSelectedColor = Color.White;

            PardusAccountMail = "";
            PardusAccountPassword = "";
            PardusImagesPath = "C:/Pardus";
            PardusImagesUrl = "static.pardus.at/images";
            PardusVariousUrl = "static.pardus.at/various";
            SdkDataPresort = true;
            SdkImagesPreload = false;

            SynchrizerMapFtp = null;
            SynchrizerMapUrl = "";
            SynchrizerPublicFtp = null;
            SynchrizerPublicUrl = "";
            SynchrizerPrivateFtp = null;
            SynchrizerPrivateUrl = "";
            // This path is built by plain concatenation, so unlike the GetPath results the folder
            // is not created. E.g. a SynchrizerWorkPath ending in /Synchrizer gives
            // .../Synchrizer/Import Map/Bsc.
            SynchrizerImportMapBscPath = SynchrizerWorkPath + "/Import Map/Bsc";

            // The universe folders are built the same way: UniWorkPath + "/Public" and UniWorkPath
            // + "/Private", neither of them created.
            UniWorkPublicPath = UniWorkPath + "/Public";
            UniWorkPrivatePath = UniWorkPath + "/Private";
        }

        /// <summary>
        /// Protects Value for the current user (DPAPI) and gives it as Base64 text.
        /// </summary>
        private static string Protect(string Value)
        {
            // Protect uses no extra entropy and CurrentUser scope, so only the same Windows user
            // account can take the value back. The text is encoded as UTF-8 and the blob as Base64
            // so it fits in a text node.
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(Value), null, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// Takes back a value written by Protect. A value that files written before held as it was
        /// typed does not unprotect and is returned as it is.
        /// </summary>
        private static string Unprotect(string Value)
        {
            try
            {
                // Base64 decoding, unprotecting and UTF-8 decoding reverse the steps of Protect in
                // turn.
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(Value), null, DataProtectionScope.CurrentUser));
            }
            catch (FormatException)
            {
                // Text that is not valid Base64 fails decoding here.
                return Value;
            }
            catch (CryptographicException)
            {
                // Valid Base64 that is not a protected blob for this user fails here.
                return Value;
            }
        }

        private static string GetPath(Environment.SpecialFolder Folder, string Appendix)
        {
            // Resolves the special folder to its path and defers to the string overload.
            return GetPath(Environment.GetFolderPath(Folder), Appendix);
        }
        private static string GetPath(string Path, string Appendix)
        {
            // Appendix starts with '/' in every call shown. Directory.CreateDirectory also makes
            // any missing parent folders, so a deep appendix works on a fresh profile.
            string Temp = Path + Appendix;
            if (!Directory.Exists(Temp))
                Directory.CreateDirectory(Temp);
            return Temp;
        }
        #endregion
    }
}
