/*
 * Holds a three-part program version and stores it in node files under the keys major, minor and
 * release. It also writes that version into generated build files: an AssemblyInfo.cs under
 * Path/Resources and a Windows side-by-side manifest under Path/Install. Both generated files use
 * the four-part form of ToString, so their version always ends in .0.
 */
using System.Text;
using System.IO;

using Brisavel.MX.FileIo;
using Brisavel.MX.Data;

namespace Brisavel.Pardus
{
	// Verwaltet Versionsnummern
	public class cApplicationVersion
	{
		public byte					Major;
		public byte					Minor;
		public ushort			Build;

		public void Clear()
		{
			// Clear resets to 2.0.0 rather than zero, and cApplicationVersions uses this as the
			// default for any record it does not load from its file.
			this.Major = 2;
			this.Minor = 0;
			this.Build = 0;
		}

		public void Create( string Name, string Path )
		{
			this.CreateInfo( Name, Path );
			this.CreateManifest( Name, Path );
		}
		public void CreateInfo( string Name, string Path )
		{
			// StreamWriter creates or overwrites the file and throws if the Resources folder does
			// not exist; the finally block closes it even when a write fails.
			StreamWriter vStream = new StreamWriter( Path + "/Resources/AssemblyInfo.cs" );
			try
			{
				vStream.WriteLine( "using System.Reflection;" );
				vStream.WriteLine( "using System.Runtime.CompilerServices;" );
				vStream.WriteLine();
				vStream.Write( "[assembly: AssemblyTitle(\"Brisavel.PardusTools." );
				vStream.Write( Name );
				vStream.WriteLine( "\")]" );
				vStream.WriteLine( "[assembly: AssemblyDescription(\"Tools for the popular online game Pardus.\")]" );
				vStream.WriteLine( "[assembly: AssemblyConfiguration(\"\")]" );
				vStream.WriteLine( "[assembly: AssemblyCompany(\"Brisavel\")]" );
				vStream.Write( "[assembly: AssemblyProduct(\"" );
				vStream.Write( Name );
				vStream.WriteLine( " - Brisavel PardusTools\")]" );
				vStream.WriteLine( "[assembly: AssemblyCopyright(\"Copyright (c)2005-2007 by Jane Doe.\")]" );
				vStream.WriteLine( "[assembly: AssemblyTrademark(\"\")]" );
				vStream.WriteLine( "[assembly: AssemblyCulture(\"\")]" );
				vStream.Write( "[assembly: AssemblyVersion(\"" );
				vStream.Write( ToString() );
				vStream.WriteLine( "\")]" );
				vStream.WriteLine( "[assembly: AssemblyDelaySign(false)]" );
				vStream.WriteLine( "[assembly: AssemblyKeyFile(\"\")]" );
				vStream.WriteLine( "[assembly: AssemblyKeyName(\"\")]" );
			}
			finally
			{
				vStream.Close();
			}
		}
		public void CreateManifest( string Name, string Path )
		{
			StreamWriter vStream = new StreamWriter( Path + "/Install/" + Name + ".exe.manifest" );
			try
			{
				vStream.WriteLine( "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" );
				vStream.WriteLine( "<assembly xmlns=\"urn:schemas-microsoft-com:asm.v1\" manifestVersion=\"1.0\">" );
				vStream.Write( "  <assemblyIdentity version=\"" );
				vStream.Write( ToString() );
				vStream.Write( "\" processorArchitecture=\"X86\" name=\"Brisavel.Pardus." );
				vStream.Write( Name );
				vStream.WriteLine( "\" type=\"win32\" />" );
				vStream.WriteLine( "  <description></description>" );
				vStream.WriteLine( "  <dependency>" );
				vStream.WriteLine( "    <dependentAssembly>" );
				vStream.WriteLine( "      <assemblyIdentity type=\"win32\" name=\"Microsoft.Windows.Common-Controls\" version=\"6.0.0.0\" processorArchitecture=\"X86\" publicKeyToken=\"6595b64144ccf1df\" language=\"*\" />" );
				vStream.WriteLine( "    </dependentAssembly>" );
				vStream.WriteLine( "  </dependency>" );
				vStream.WriteLine( "</assembly>" );
			}
			finally
			{
				vStream.Close();
			}
		}

		public override string ToString()
		{
			return this.ToString( false );
		}
		public string ToString( bool Short )
		{
			StringBuilder vString = new StringBuilder( 32 );

			vString.Append( this.Major );
			vString.Append( '.' );
			vString.Append( this.Minor );
			vString.Append( '.' );
			vString.Append( this.Build );

			if ( !Short )
				vString.Append( ".0" );

			return vString.ToString();
		}

		internal void Load( cNode Node )
		{
			// Mirrors Save by reading the same three keys, with Build read as an unsigned 16-bit
			// value from the release key.
			this.Major = Node["major"].ToByte();
			this.Minor = Node["minor"].ToByte();
			this.Build = Node["release"].ToUshort();
		}
		internal void Save( cNode Node )
		{
			Node.AddData( "major", this.Major );
			Node.AddData( "minor", this.Minor );
			Node.AddData( "release", this.Build );
		}
	}
}
