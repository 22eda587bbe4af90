// Stand-in for the FTP client of the Indy.Sockets library, which no package registry serves.
// Only the members that Brisavel.MX.Web.cFtp and Brisavel.Pardus.cFtpSite call; the FluentFTP
// package does the real work against a real FTP server.
using System;
using System.Collections.Generic;
using FluentFTP;

namespace Indy.Sockets
{
	/// <summary>Lines of text, as a server reply holds them.</summary>
	public class TIdStrings
	{
		public string Text = "";
	}

	/// <summary>A server reply: its text.</summary>
	public class TIdReply
	{
		public readonly TIdStrings Text = new TIdStrings();
	}

	public class FTP
	{
		public bool AutoLogin;
		public string Host = "";
		public int Port = 21;
		public string Username = "";
		public string Password = "";
		public readonly TIdReply Greeting = new TIdReply();
		public readonly TIdReply LoginMsg = new TIdReply();

		private cClient mClient;

		/// <summary>FluentFTP's client, showing the server's first reply (the greeting).</summary>
		private class cClient : FtpClient
		{
			public cClient(string Host, string User, string Pass, int Port) : base(Host, User, Pass, Port) { }
			public FtpReply Welcome { get { return HandshakeReply; } }
		}

		public void Connect()
		{
			mClient = new cClient(Host, Username, Password, Port);
			mClient.Config.DataConnectionType = FtpDataConnectionType.AutoPassive;
			// Paths go to the server as given, ".." too, as Indy sends them.
			mClient.Config.SanitizeTraversal = false;
			mClient.Connect();
			Greeting.Text.Text = mClient.Welcome.Message;
			foreach (FtpReply Reply in mClient.LastReplies)
				if (Reply.Code == "230")
					LoginMsg.Text.Text = Reply.Message;
		}

		public void Disconnect()
		{
			if (mClient != null)
				mClient.Disconnect();
		}

		public bool Connected()
		{
			return mClient != null && mClient.IsConnected;
		}

		public void ChangeDir(string Name) { mClient.SetWorkingDirectory(Name); }
		public void ChangeDirUp() { mClient.SetWorkingDirectory(".."); }
		public void MakeDir(string Name) { mClient.CreateDirectory(Name); }
		public void RemoveDir(string Name) { mClient.DeleteDirectory(Name); }
		public void Delete(string Name) { mClient.DeleteFile(Name); }
		public void Rename(string Name, string NewName) { mClient.Rename(Name, NewName); }

		/// <summary>Uploads a local file; Append adds to the remote file instead of replacing it.</summary>
		public void Put(string Source, string Destination, bool Append)
		{
			FtpStatus Status = mClient.UploadFile(Source, Destination, Append ? FtpRemoteExists.AddToEndNoCheck : FtpRemoteExists.NoCheck);
			if (Status == FtpStatus.Failed)
				throw new Exception("Upload failed: " + Destination);
		}

		/// <summary>Downloads a remote file; Resume goes on with a partial local file.</summary>
		public void Get(string Source, string Destination, bool CanOverwrite, bool Resume)
		{
			if (!CanOverwrite && !Resume && System.IO.File.Exists(Destination))
				throw new Exception("File exists: " + Destination);
			FtpStatus Status = mClient.DownloadFile(Destination, Source, Resume ? FtpLocalExists.Resume : FtpLocalExists.Overwrite);
			if (Status == FtpStatus.Failed)
				throw new Exception("Download failed: " + Source);
		}
	}
}
