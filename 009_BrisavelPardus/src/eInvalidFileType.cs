/*
 * Exception for a data file whose root header differs from the one expected. The message names the
 * file and both header strings.
 */
using System;
using Brisavel.MX.Core;
namespace Brisavel.Pardus
{
	[CLSCompliant( true )]
	public class eInvalidFileType : cException
	{
		public readonly string  Filehead;
		public readonly string  Filename;
		public readonly string  Head;
		//
		public eInvalidFileType( string Filename,string Filehead,string Head) :
		                         base( "Invalid file type (Filename='"+Filename+"', Filehead='"+Filehead+"', Head='"+Head+"') !" )
		{
			// As called from cPardusItems.Load, Filehead receives the expected header and Head
			// receives the name actually read from the file.
			this.Filename  =Filename;
			this.Filehead  =Filehead;
			this.Head      =Head;
		}
	}
}
