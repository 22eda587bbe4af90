/*
 * Exception for a failed FTP connection. The message lists server, port and user name, then a
 * blank line and the underlying error text. Each part is also kept in a read-only field for
 * handlers to inspect.
 */
using System;
namespace Brisavel.Pardus
{
	[CLSCompliant( true )]
	public class  eFtpConnection : Exception
	{
		public readonly string  Error;
		public readonly string  ServerName;
		public readonly int     ServerPort;
		public readonly string  UserName;
		//
		public eFtpConnection( string ServerName,int ServerPort,string UserName,string Error ) :
		                       base( "FTP connection failed (ServerName='"+ServerName+"', ServerPort="+(int) ServerPort+", UserName='"+UserName+"') !\n\n"+Error )
		{
			this.ServerName  =ServerName;
			this.ServerPort  =ServerPort;
			this.UserName    =UserName;
			this.Error       =Error;
		}
	}
}
