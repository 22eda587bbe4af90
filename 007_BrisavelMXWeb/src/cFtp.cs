using System;
using System.IO;
using Indy.Sockets;

namespace Brisavel.MX.Web
{
	public class cFtp
	{
		/// <summary>
		/// connector to indy sockets
		/// </summary>
		private FTP mConnector;

		/// <summary>
		/// starting directory
		/// </summary>
		public string RootDirectory;

		/// <summary>
		/// initialize internal fields
		/// </summary>
		public cFtp()
		{
			mConnector = new FTP();
			// Login happens as part of Connect, so UserName and UserPassword must be set first.
			mConnector.AutoLogin = true;

			RootDirectory = "/";
			ServerName = "127.0.0.1";
			ServerPort = 21;
			UserName = "";
			UserPassword = "";
		}

		/// <summary>
		/// change the working directory to another directory
		/// </summary>
		/// <param name="Name">the new working directory</param>
		public void ChangeDirectory(string Name)
		{
			// A leading or doubled '/' yields empty segments, which are skipped, so "/a//b"
			// changes into a then b relative to the current directory; nothing returns to the
			// server root first.
			string[] Directory = Name.Split('/');
			for (int i = 0, loopTo = Directory.Length - 1; i <= loopTo; i++)
			{
				switch (Directory[i] ?? "")
				{
					// Each ".." steps up one level in order, so "a/../b" ends in b.
					case "..":
						{
							mConnector.ChangeDirUp();
							break;
						}

					case ".":
						{
							break;
						}

					case "":
						{
							break;
						}

					default:
						{
							mConnector.ChangeDir(Directory[i]);
							break;
						}
				}
			}
		}

		/// <summary>
		/// upload a local directory to the active directory
		/// </summary>
		/// <param name="Source">the local directory to upload</param>
		public void UploadDirectory(string Source)
		{
			// Only the files directly inside Source are sent; subfolders are not descended into,
			// and names keep only their file part.
			string[] Files = System.IO.Directory.GetFiles(Source);
			for (int i = 0, loopTo = Files.Length - 1; i <= loopTo; i++)
				UploadFile(Files[i], System.IO.Path.GetFileName(Files[i]));
		}

		/// <summary>
		/// create a new directory (child of active directory)
		/// </summary>
		/// <param name="Name">the name of the new directory</param>
		public void CreateDirectory(string Name) => mConnector.MakeDir(Name);

		/// <summary>
		/// upload a local file to the server
		/// </summary>
		/// <param name="Source">the local file to upload</param>
		/// <param name="Destination">the name of the file as displayed on the external server</param>
		public void UploadFile(string Source, string Destination) => mConnector.Put(Source, Destination, false);

		/// <summary>
		/// download a remote file to a local destination
		/// </summary>
		/// <param name="Source">the remote file</param>
		/// <param name="Destination">the local file</param>
		public void DownloadFile(string Source, string Destination) => mConnector.Get(Source, Destination, true, false);

		/// <summary>
		/// delete a remote file on the external server
		/// </summary>
		/// <param name="Name">the remote file on the external server</param>
		public void DeleteFile(string Name) => mConnector.Delete(Name);

		/// <summary>
		/// delete a remote directory on the external server
		/// </summary>
		/// <param name="Name">the remote directory on the external server</param>
		public void DeleteDirectory(string Name) => mConnector.RemoveDir(Name);

		/// <summary>
		/// start the connection
		/// </summary>
		public void Connect()
		{
			// The root directory is entered right after connecting, so RootDirectory must be set
			// before Connect.
			mConnector.Connect();
			ChangeDirectory(RootDirectory);
		}

		/// <summary>
		/// stop the connection
		/// </summary>
		public void Disconnect() => mConnector.Disconnect();

		/// <summary>
		/// rename a file on the server
		/// </summary>
		/// <param name="Name">the actual file name</param>
		/// <param name="NewName">the new file name</param>
		public void RenameFile(string Name, string NewName) => mConnector.Rename(Name, NewName);

		/// <summary>
		/// actually connected to a server
		/// </summary>
		public bool Connected => mConnector.Connected();

		/// <summary>
		/// server identification message
		/// </summary>
		public string MessageGreeting => mConnector.Greeting.Text.Text;

		/// <summary>
		/// login message
		/// </summary>
		public string MessageLogin => mConnector.LoginMsg.Text.Text;

		/// <summary>
		/// server address
		/// </summary>
		public string ServerName
		{
			get => mConnector.Host;
			set => mConnector.Host = value;
		}

		/// <summary>
		/// server port
		/// </summary>
		public int ServerPort
		{
			get => mConnector.Port;
			set => mConnector.Port = value;
		}

		/// <summary>
		/// login user name
		/// </summary>
		public string UserName
		{
			get => mConnector.Username;
			set => mConnector.Username = value;
		}

		/// <summary>
		/// login user password
		/// </summary>
		public string UserPassword
		{
			get => mConnector.Password;
			set => mConnector.Password = value;
		}
	}
}
