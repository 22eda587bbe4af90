/*
 * Groups the version records of all tools and the SDK, and loads and saves them together in one
 * node file under the SDK version path. It also regenerates the per-tool build files and the
 * installer script from these records. Confizer, Encyclopedia and Trayizer have no record of their
 * own and share the Sdk instance, so they always report the SDK version. Create depends on the
 * working directory: tool folders and Setup.iss are reached through ../../, and Setup.inf is read
 * from the directory itself.
 */
using System;
using System.Text;
using System.IO;

using Brisavel.MX.FileIo;

namespace Brisavel.Pardus
{
	public class cApplicationVersions
	{
		public readonly cApplicationVersion Basizer;
		public readonly cApplicationVersion Gamizer;
		public readonly cApplicationVersion Helpizer;
		public readonly cApplicationVersion Leadizer;
		public readonly cApplicationVersion Mapizer;
		public readonly cApplicationVersion Messagizer;
		public readonly cApplicationVersion Synchrizer;
		public readonly cApplicationVersion Sdk;

		public cApplicationVersions()
		{
			Basizer = new cApplicationVersion();
			Gamizer = new cApplicationVersion();
			Leadizer = new cApplicationVersion();
			Helpizer = new cApplicationVersion();
			Mapizer = new cApplicationVersion();
			Messagizer = new cApplicationVersion();
			Synchrizer = new cApplicationVersion();
			Sdk = new cApplicationVersion();
		}

		public void Clear()
		{
			Basizer.Clear();
			Gamizer.Clear();
			Helpizer.Clear();
			Leadizer.Clear();
			Mapizer.Clear();
			Messagizer.Clear();
			Synchrizer.Clear();
			Sdk.Clear();
		}

		/// <summary>
		/// Sdk gets only an AssemblyInfo and no manifest; Confizer and Trayizer then write their
		/// own files with the Sdk version, because their properties return the Sdk object.
		/// </summary>
		public void Create()
		{
			Basizer.Create( "Basizer", "../../Basizer" );
			Gamizer.Create( "Gamizer", "../../Gamizer" );
			Helpizer.Create( "Helpizer", "../../Helpizer" );
			Leadizer.Create( "Leadizer", "../../Leadizer" );
			Mapizer.Create( "Mapizer", "../../Mapizer" );
			Messagizer.Create( "Messagizer", "../../Messagizer" );
			Synchrizer.Create( "Synchrizer", "../../Synchrizer" );
			Sdk.CreateInfo( "Sdk", "../../SDK" );
			Confizer.Create( "Confizer", "../../Confizer" );
			Trayizer.Create( "Trayizer", "../../Trayizer" );

			CreateSetup();
		}

		public void Load()
		{
			Load( cConfig.SdkVersionPath + "/InstalledApplications.mxf" );
		}
		public void Load( string Filename )
		{
			// Clearing first means a missing file leaves every record at 2.0.0, and a record
			// absent from the file keeps that value.
			Clear();

			if ( File.Exists( Filename ) )
			{
				cNodeFile vNode = new cNodeFile( Filename );
				vNode.Load();

				Basizer.Load( vNode.Data["basizer"] );
				// Only gamizer, leadizer and messagizer are checked for existence first; the other
				// five sections are read unconditionally.
				if ( vNode.Data.Exists( "gamizer" ) )
					Gamizer.Load( vNode.Data["gamizer"] );
				Helpizer.Load( vNode.Data["helpizer"] );
				if ( vNode.Data.Exists( "leadizer" ) )
					Leadizer.Load( vNode.Data["leadizer"] );
				Mapizer.Load( vNode.Data["mapizer"] );
				if ( vNode.Data.Exists( "messagizer" ) )
					Messagizer.Load( vNode.Data["messagizer"] );
				Synchrizer.Load( vNode.Data["synchrizer"] );
				Sdk.Load( vNode.Data["sdk"] );
			}
		}

		public void Save()
		{
			Save( cConfig.SdkVersionPath + "/InstalledApplications.mxf" );
		}
		public void Save( string Filename )
		{
			cNodeFile vNode = new cNodeFile( Filename );
			vNode.Checksum = tFileChecksum.None;
			// All eight sections are always written, so a file loaded without the optional ones
			// gains them on save with the 2.0.0 default.
			vNode.Compression = tFileCompression.Default;

			Basizer.Save( vNode.Data.AddRoot( "basizer" ) );
			Gamizer.Save( vNode.Data.AddRoot( "gamizer" ) );
			Helpizer.Save( vNode.Data.AddRoot( "helpizer" ) );
			Leadizer.Save( vNode.Data.AddRoot( "leadizer" ) );
			Mapizer.Save( vNode.Data.AddRoot( "mapizer" ) );
			Messagizer.Save( vNode.Data.AddRoot( "messagizer" ) );
			Synchrizer.Save( vNode.Data.AddRoot( "synchrizer" ) );
			Sdk.Save( vNode.Data.AddRoot( "sdk" ) );

			vNode.Save();
		}

		public cApplicationVersion Confizer
		{
			get
			{
				return Sdk;
			}
		}
		public cApplicationVersion Encyclopedia
		{
			get
			{
				return Sdk;
			}
		}

		public cApplicationVersion Trayizer
		{
			get
			{
				return Sdk;
			}
		}

		private void CreateSetup()
		{
			StreamReader vReader = new StreamReader( "Setup.inf" );
			StreamWriter vWriter;
			StringBuilder vString;

			try
			{
				vString = new StringBuilder( vReader.ReadToEnd() );
			}
			finally
			{
				vReader.Close();
			}

			// Placeholders get the short three-part form, so an Sdk version of 2.1.15 replaces
			// {$version} with 2.1.15. Because of its closing brace, {$version} does not match
			// inside the longer {$version_xxx} tokens.
			vString = vString.Replace( "{$version}", Sdk.ToString( true ) );
			vString = vString.Replace( "{$version_bas}", Basizer.ToString( true ) );
			vString = vString.Replace( "{$version_gam}", Gamizer.ToString( true ) );
			vString = vString.Replace( "{$version_hlp}", Helpizer.ToString( true ) );
			vString = vString.Replace( "{$version_lea}", Leadizer.ToString( true ) );
			vString = vString.Replace( "{$version_map}", Mapizer.ToString( true ) );
			vString = vString.Replace( "{$version_msg}", Messagizer.ToString( true ) );
			vString = vString.Replace( "{$version_syn}", Synchrizer.ToString( true ) );

			vWriter = new StreamWriter( "../../Setup.iss" );
			try
			{
				vWriter.Write( vString.ToString() );
			}
			finally
			{
				vWriter.Close();
			}
		}
	}
}
