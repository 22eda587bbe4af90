/*
 * Exception for a failed FTP upload. The message names server, port, the source file and the
 * destination file, then adds a blank line and the underlying error text. Each of these values is
 * also stored in a read-only field, so code that catches it can report or retry without parsing
 * Message.
 */
using System;
namespace Brisavel.Pardus
{
	[CLSCompliant( true )]
	public class  eFtpUploadFile : Exception
	{
		public readonly string  DestinationFile;
		public readonly string  Error;
		public readonly string  ServerName;
		public readonly int     ServerPort;
		public readonly string  SourceFile;
		//
		public eFtpUploadFile( string ServerName,int ServerPort,string SourceFile,string DestinationFile,string Error ) :
		                       base( "FTP upload file failed (ServerName='"+ServerName+"', ServerPort="+(int) ServerPort+", SourceFile='"+SourceFile+"', DestinationFile='"+DestinationFile+"') !\n\n"+Error )
		{
			this.ServerName    =ServerName;
			this.ServerPort    =ServerPort;
			this.SourceFile    =SourceFile;
			this.DestinationFile=DestinationFile;
			this.Error         =Error;
		}
	}
}
