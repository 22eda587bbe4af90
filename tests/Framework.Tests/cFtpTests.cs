/*
 * Runs cFtp against a real pyftpdlib server, started on a free loopback port with a temp folder as
 * its root. The session creates a folder, then uploads, renames and downloads a file. The server
 * is killed in finally, so a failing assertion does not leave it running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Brisavel.MX.Web;
using Xunit;

public class cFtpTests
{
	[Fact]
	public void FileIsUploadedToARealServer()
	{
		string Root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		Directory.CreateDirectory(Root);
		// Port 0 lets the OS pick a free port, and the listener is stopped at once so the FTP
		// server can bind that port.
		TcpListener Free = new TcpListener(IPAddress.Loopback, 0);
		Free.Start();
		int Port = ((IPEndPoint)Free.LocalEndpoint).Port;
		Free.Stop();
		// Debian's pyftpdlib, installed for /usr/bin/python3.
		Process Server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
			"-m pyftpdlib -i 127.0.0.1 -p " + Port + " -w -d " + Root + " -u u -P p") { UseShellExecute = false, RedirectStandardError = true });
		try
		{
			Server.BeginErrorReadLine();
			// Polls up to 100 times, 100 ms apart, until the server accepts a TCP connection.
			for (int i = 0; i < 100; i++)
			{
				try { new TcpClient("127.0.0.1", Port).Close(); break; }
				catch (SocketException) { Thread.Sleep(100); }
			}
			// The local file sits in the root's parent folder, outside the served tree, so the
			// final listing of web holds only the uploaded file.
			string Local = Path.Combine(Root, "..", Guid.NewGuid() + ".html");
			File.WriteAllText(Local, "<p>news</p>");

			cFtp Ftp = new cFtp();
			Ftp.ServerPort = Port;
			Ftp.UserName = "u";
			Ftp.UserPassword = "p";
			Ftp.Connect();
			Assert.True(Ftp.Connected);
			Assert.Contains("ready", Ftp.MessageGreeting);
			Assert.Equal("Login successful.", Ftp.MessageLogin);
			Ftp.CreateDirectory("web");
			Ftp.ChangeDirectory("web");
			Ftp.UploadFile(Local, "index.html");
			Ftp.RenameFile("index.html", "news.html");
			Ftp.ChangeDirectory("../web");
			Ftp.DownloadFile("news.html", Local + ".back");
			Ftp.Disconnect();

			// Only news.html remains, so the rename left no index.html behind.
			Assert.Equal(new string[] { Path.Combine(Root, "web", "news.html") }, Directory.GetFiles(Path.Combine(Root, "web")));
			Assert.Equal("<p>news</p>", File.ReadAllText(Local + ".back"));
		}
		finally
		{
			Server.Kill();
			Server.WaitForExit();
		}
	}
}
