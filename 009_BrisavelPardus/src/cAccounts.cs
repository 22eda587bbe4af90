/*
 * Keeps the accounts in a hashtable keyed by account name, reads and writes them as one node file
 * under the SDK account path, and fills WinForms combo boxes and list views from them. Load
 * replaces the whole set, Add and ChangeName edit it, and Save writes the set back. The current
 * account is either set through Change or found on first read as the first account flagged
 * Default.
 */
using System.Windows.Forms;
using System.Collections;
using System.IO;

using Brisavel.MX.FileIo;

namespace Brisavel.Pardus
{
	// Akkounts laden / speichern
	public class cAccounts
	{
		public readonly cManager Manager;
		private cAccount mCurrent;
		/// <summary>
		/// Keys are account names, and Hashtable.Add throws on a duplicate key, so two accounts
		/// with the same name cannot both be stored.
		/// </summary>
		private Hashtable mItems;

		public cAccounts( cManager Manager )
		{
			this.Manager = Manager;

			mItems = new Hashtable();
		}

		public cAccount Add()
		{
			cAccount vAccount = new cAccount( Manager );
			mItems.Add( vAccount.Name, vAccount );

			return vAccount;
		}

		public void Change( string Name )
		{
			// An unknown name yields null here, so Current falls back to searching for a Default
			// account the next time it is read.
			mCurrent = ( cAccount )mItems[Name];
		}

		public void Display( ComboBox Box, cAccount Selected )
		{
			Box.BeginUpdate();

			try
			{
				Box.Items.Clear();
				IDictionaryEnumerator vEnumerator;

				vEnumerator = mItems.GetEnumerator();

				while ( vEnumerator.MoveNext() )
				{
					Box.Items.Add( vEnumerator.Value );

					// This is a reference comparison, and the selected index follows the
					// hashtable's enumeration order, not insertion or alphabetical order.
					if ( vEnumerator.Value == Selected )
						Box.SelectedIndex = Box.Items.Count - 1;
				}
			}
			finally
			{
				Box.EndUpdate();
			}
		}

		public void Display( ListView View )
		{
			View.BeginUpdate();

			try
			{
				View.Items.Clear();
				IDictionaryEnumerator vEnumerator;

				vEnumerator = mItems.GetEnumerator();

				while ( vEnumerator.MoveNext() )
					( ( cAccount )vEnumerator.Value ).Display( View.Items.Add( "" ) );
			}
			finally
			{
				View.EndUpdate();
			}
		}

		public void Load()
		{
			// The set is cleared before the existence check, so a missing file leaves it empty
			// rather than keeping stale accounts.
			mItems.Clear();

			string account = cConfig.SdkAccountPath + "/Accounts.mxf";

			if ( !File.Exists( account ) )
				return;

			cNodeFile file = new cNodeFile( account );
			file.Load();

			// Two root names are accepted, but Save writes only the sdk one, so a file with the
			// basizer root is rewritten under the sdk name on the next save.
			if ( !( ( file.Data.Name == "brisavel.pardus.sdk.accounts" ) || ( file.Data.Name == "brisavel.pardus.basizer.accounts" ) ) )
				throw ( new eInvalidFileType( file.Name, "brisavel.pardus.sdk.accounts", file.Data.Name ) );

			for ( int i = 0; i < file.Data.Count; i++ )
			{
				cAccount vAccount = new cAccount( Manager );
				vAccount.Load( file.Data[i] );
				mItems.Add( vAccount.Name, vAccount );
			}
		}
		public void Save()
		{
			cNodeFile vNodeFile = new cNodeFile(cConfig.SdkAccountPath + "/Accounts.mxf");
			vNodeFile.Compression = tFileCompression.None;
			vNodeFile.Checksum = tFileChecksum.None;
			vNodeFile.Data.Name = "brisavel.pardus.sdk.accounts";

			IDictionaryEnumerator vEnumerator = mItems.GetEnumerator();
			while (vEnumerator.MoveNext())
				(( cAccount )vEnumerator.Value).Save(vNodeFile.Data.AddRoot("item"));

			vNodeFile.Save();
		}

		public cAccount this[ string Name ]
		{
			get
			{
				return ( cAccount )mItems[Name];
			}
		}
		public int Count
		{
			get
			{
				return mItems.Count;
			}
		}
		public cAccount Current
		{
			get
			{
				// If no account is flagged Default, mCurrent stays null and every read scans the
				// table again.
				if ( mCurrent == null )
					RefreshCurrent();

				return mCurrent;
			}
		}
		public string[] Names
		{
			get
			{
				return GetNames();
			}
		}

		/// <summary>
		/// Returns the name the account ends up under: Old when New is already a key (including New
		/// equal to Old) or when rekeying throws, New otherwise.
		/// </summary>
		internal string ChangeName( string Old, string New )
		{
			if ( mItems.ContainsKey( New ) )
				return Old;

			try
			{
				cAccount vAccount = ( cAccount )mItems[Old];
				mItems.Remove( Old );
				mItems.Add( New, vAccount );

				return New;
			}
			catch
			{
				return Old;
			}
		}

		private string[] GetNames()
		{
			string[] vNames = new string[mItems.Count];
			IDictionaryEnumerator vEnumerator;

			int i = 0;
			vEnumerator = mItems.GetEnumerator();
			while ( vEnumerator.MoveNext() )
				vNames[i++] = ( ( cAccount )vEnumerator.Value ).Name;

			return vNames;
		}
		private void RefreshCurrent()
		{
			IDictionaryEnumerator vEnumerator = mItems.GetEnumerator();

			while ( vEnumerator.MoveNext() )
			{
				cAccount vAccount = ( cAccount )vEnumerator.Value;
				if ( vAccount.Default )
				{
					mCurrent = vAccount;
					break;
				}
			}
		}
	}
}
