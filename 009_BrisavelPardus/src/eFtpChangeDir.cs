/*
 * Exception for a failed FTP directory change. The message lists server, port and directory, then
 * a blank line and the underlying error text. Each part is also kept in a read-only field, so
 * handlers can read it without parsing Message.
 */
using System;
namespace Brisavel.Pardus
{
	[CLSCompliant( true )]
	public class  eFtpChangeDir : Exception
	{
		public readonly string  Directory;
		public readonly string  Error;
		public readonly string  ServerName;
		public readonly int     ServerPort;
		//
		public eFtpChangeDir( string ServerName,int ServerPort,string Directory,string Error ) :
		                      base( "FTP directory change failed (ServerName='"+ServerName+"', ServerPort="+(int) ServerPort+", Directory='"+Directory+"') !\n\n"+Error )
		{
			this.ServerName  =ServerName;
			this.ServerPort  =ServerPort;
			this.Directory   =Directory;
			this.Error       =Error;
		}
	}
}
