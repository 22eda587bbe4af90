/*
 * Holds the settings for one FTP server and wraps an Indy FTP client whose remote paths are
 * resolved under a configured root directory. Connect must run before ChangeDirectory, Download,
 * Upload or UploadFolder, because they all use the same client. Failures in Connect,
 * ChangeDirectory, Download and Upload are rethrown as the program's own exception types, carrying
 * host, port and paths. Load and Save move the settings to and from a data node. Display fills a
 * list view row.
 */
using System;
using System.Windows.Forms;
using System.Text;
using Indy.Sockets;

namespace Brisavel.Pardus
{
	public class cFtpSite
	{
		public string RootDirectory;
		public string ServerName;
		public ushort ServerPort;
		public string UserName;
		public string UserPassword;
		private FTP mConnection;
		private string mName;
		
		public cFtpSite()
		{
			this.mConnection = new FTP();
			this.mName = "(localhost)";
			this.RootDirectory = "";
			this.ServerName = "127.0.0.1";
			this.ServerPort = 21;
			this.UserName = "";
			this.UserPassword = "";
		}
		
		public string Name
		{
			set
			{
				// Renaming goes through the site list, which gets the old and new name; the name
				// it returns is the one kept.
				this.mName = cConfig.FtpSites.ChangeName(this.mName, value);
			}
			get
			{
				return (this.mName);
			}
		}
		
		public void Connect()
		{
			this.mConnection.Host = this.ServerName;
			this.mConnection.Port = (int)this.ServerPort;
			this.mConnection.Username = this.UserName;
			this.mConnection.Password = this.UserPassword;
			this.mConnection.AutoLogin = true;
			this.mConnection.Connect();
			try
			{
				// The root is trimmed and given one leading slash, so "pub/" becomes "/pub". If
				// that directory change fails, the client is disconnected before the wrapped error
				// is thrown.
				this.mConnection.ChangeDir('/' + this.CleanPath(this.RootDirectory));
			}
			catch (Exception Exception)
			{
				this.mConnection.Disconnect();
				eFtpConnection Error = new eFtpConnection(this.ServerName, this.ServerPort, this.UserName, Exception.Message);
				throw (Error);
			}
		}
		
		public void ChangeDirectory(string Path)
		{
			// Builds "/root/path" from trimmed parts, e.g. root "/site/" and Path "docs/" give
			// "/site/docs".
			StringBuilder Directory = new StringBuilder(256);
			Directory.Append('/');
			Directory.Append(this.CleanPath(this.RootDirectory));
			Directory.Append('/');
			Directory.Append(this.CleanPath(Path));
			try
			{
				this.mConnection.ChangeDir(Directory.ToString());
			}
			catch (Exception Exception)
			{
				eFtpChangeDir Error = new eFtpChangeDir(this.mConnection.Host, this.mConnection.Port, Directory.ToString(), Exception.Message);
				throw (Error);
			}
		}
		
		public void Disconnect()
		{
			this.mConnection.Disconnect();
		}
		
		public void Display(ListViewItem Item)
		{
			// Clearing first lets the same row be refilled without adding extra columns. Tag keeps
			// the site so a selected row leads back to it.
			Item.SubItems.Clear();
			Item.Text = this.mName;
			Item.Tag = this;
			Item.SubItems.Add(this.ServerName);
			Item.SubItems.Add(this.ServerPort.ToString());
			Item.SubItems.Add(this.RootDirectory);
		}
		
		public void Download(string SourceFile, string DestinationFile)
		{
			try
			{
				this.mConnection.Get(SourceFile, DestinationFile, true, false);
			}
			catch (Exception Exception)
			{
				eFtpDownloadFile Error;
				
				Error = new eFtpDownloadFile(this.mConnection.Host, this.mConnection.Port, SourceFile, DestinationFile, Exception.Message);
				throw (Error);
			}
		}
		
		public void UploadFolder(string SourceDirectory)
		{
			string[] AllFiles;
			string FileName;
			int i;
			
			// Only files directly in the folder are sent, not subfolders. Each goes to the current
			// remote directory under its bare file name, and errors pass through unwrapped.
			AllFiles = System.IO.Directory.GetFiles(SourceDirectory);
			for (i = 0; i < AllFiles.Length; i++)
			{
				FileName = System.IO.Path.GetFileName(AllFiles[i]);
				this.mConnection.Put(AllFiles[i], FileName, false);
			}
		}
		
		public void Upload(string SourceFile, string DestinationFile)
		{
			try
			{
				this.mConnection.Put(SourceFile, DestinationFile, false);
			}
			catch (Exception Exception)
			{
				eFtpUploadFile Error;
				
				Error = new eFtpUploadFile(this.mConnection.Host, this.mConnection.Port, SourceFile, DestinationFile, Exception.Message);
				throw (Error);
			}
		}
		
		public override string ToString()
		{
			StringBuilder Description;
			
			Description = new StringBuilder(this.Name);
			Description.Append(" (");
			Description.Append(this.ServerName);
			Description.Append(':');
			Description.Append(this.ServerPort);
			Description.Append(')');
			return (Description.ToString());
		}
		
		internal void Load(Brisavel.MX.Data.cNode Node)
		{
			// The name is set directly here, so the site list's renaming step is skipped.
			this.mName = Node["name"].ToString();
			this.RootDirectory = Node["root.directory"].ToString();
			this.ServerName = Node["server.name"].ToString();
			this.ServerPort = Node["server.port"].ToUshort();
			this.UserName = Node["user.name"].ToString();
			this.UserPassword = Node["user.password"].ToString();
		}
		
		internal void Save(Brisavel.MX.Data.cNode Node)
		{
			Node.AddData("name", this.mName);
			// The root is stored without leading or trailing slashes.
			Node.AddData("root.directory", this.CleanPath(this.RootDirectory));
			Node.AddData("server.name", this.ServerName);
			Node.AddData("server.port", this.ServerPort);
			Node.AddData("user.name", this.UserName);
			Node.AddData("user.password", this.UserPassword);
		}
		
		/// <summary>
		/// Strips every leading and trailing slash one at a time and keeps inner slashes, so
		/// "//a/b/" gives "a/b". An empty or all-slash path gives "".
		/// </summary>
		private string CleanPath(string Path)
		{
			while (true)
			{
				if (Path.Length == 0)
				{
					break;
				}
				if (Path[Path.Length - 1] == '/')
				{
					Path = Path.Substring(0, Path.Length - 1);
					continue ;
				}
				if (Path[0] == '/')
				{
					Path = Path.Substring(1);
					continue ;
				}
				break ;
			}
			return (Path);
		}
	}
}
