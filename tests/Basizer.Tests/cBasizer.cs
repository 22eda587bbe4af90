using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Brisavel.Pardus;
using Brisavel.Pardus.Data;
using Brisavel.Pardus.Forms;

namespace Brisavel.Pardus.Basizer.Tests
{
	/// <summary>
	/// A starbase in a work folder of its own, started behind the key check as cMain goes on after
	/// it (new cSbManager, Load, new fMain with the manager), and the means to drive fMain's
	/// handlers and the dialogs they open.
	/// </summary>
	public class cBasizer : IDisposable
	{
		public readonly string Root;
		public cSbManager Manager;
		public fMain Main;
		/// <summary>
		/// Text of the last message box answered by Answer.
		/// </summary>
		public string Message;

		class cCatalogues : cSbManager
		{
			public void LoadCatalogues() { int Progress; Load("Basizer", false, 0, out Progress); }
		}

		/// <summary>
		/// With Configured, the base already has owner, type and field, so fMain opens without the
		/// basic settings dialog.
		/// </summary>
		public cBasizer(bool Configured = true)
		{
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			Root = Path.Combine(Path.GetTempPath(), "basizer-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Root);
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Root);
			Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
			cConfig.SdkDataPath = Path.GetFullPath("Data");
			cConfig.SdkAccountPath = Root;
			cConfig.BasizerWorkPath = Directory.CreateDirectory(Root + "/Basizer").FullName;
			// Without an account Load opens the settings dialog, so one is stored first.
			cCatalogues C = new cCatalogues();
			C.LoadCatalogues();
			cAccount A = C.Accounts.Add();
			A.Name = "Pilot";
			A.Universe = (cUniverse)C.Universes.GetByKey("orion");
			A.Default = true;
			C.Accounts.Save();

			Manager = Start();
			if (Configured)
			{
				Manager.SbConfig.Account = Manager.Accounts["Pilot"];
				Manager.SbConfig.Name = "Ceres Yard";
				Manager.SbConfig.Type = Manager.Starbases[1];
				Manager.SbConfig.Field = Manager.Fields[4];
			}
		}

		/// <summary>
		/// A manager loaded from the work folder, as cMain makes it.
		/// </summary>
		public static cSbManager Start()
		{
			cSbManager M = new cSbManager();
			M.Load("Basizer", false);
			return M;
		}

		/// <summary>
		/// Opens the main form on Manager (its Load runs) and selects the tab page named.
		/// </summary>
		public fMain Open(string Page = null)
		{
			Main = new fMain();
			Main.Manager = Manager;
			Main.Show();
			Application.DoEvents();
			if (Page != null) Tab(Page);
			return Main;
		}

		public void Tab(string Page)
		{
			Get<TabControl>(Main, "eTabs").SelectedTab = Get<TabPage>(Main, Page);
			Application.DoEvents();
		}

		public static T Get<T>(object Form, string Name)
		{
			return (T)Form.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
		}

		public static string Text(object Form, string Name, string Value = null)
		{
			Control C = Get<Control>(Form, Name);
			if (Value != null) C.Text = Value;
			return C.Text;
		}

		/// <summary>
		/// Runs a handler of a form (Name_Click etc.) with the arguments given, or (null, Empty).
		/// </summary>
		public static void Call(object Form, string Handler, params object[] Args)
		{
			MethodInfo M = Form.GetType().GetMethod(Handler, BindingFlags.Instance | BindingFlags.NonPublic);
			try
			{
				M.Invoke(Form, Args.Length == 0 ? new object[] { null, EventArgs.Empty } : Args);
			}
			catch (TargetInvocationException E)
			{
				throw new Exception(Handler + " threw", E.InnerException);
			}
		}

		public void Call(string Handler, params object[] Args)
		{
			Call(Main, Handler, Args);
		}

		public ListView List(string Name)
		{
			return Get<ListView>(Main, Name);
		}

		public static void Select(ListView List, params int[] Rows)
		{
			foreach (ListViewItem Item in List.Items)
				Item.Selected = Array.IndexOf(Rows, Item.Index) >= 0;
			Application.DoEvents();
		}

		public static void Pick(ComboBox Box, string Text)
		{
			for (int i = 0; i < Box.Items.Count; i++)
				if (Box.Items[i].ToString() == Text) Box.SelectedIndex = i;
		}

		/// <summary>
		/// Runs Action on the dialog of the type named once it shows (from inside its modal loop);
		/// failures are kept and thrown by Check.
		/// </summary>
		public void OnDialog(string Type, Action<Form> Action)
		{
			System.Windows.Forms.Timer T = new System.Windows.Forms.Timer { Interval = 50 };
			mTimers.Add(T);
			T.Tick += delegate {
				foreach (Form F in Application.OpenForms)
					if (F.GetType().Name == Type && F.Visible)
					{
						T.Stop();
						try { Action(F); }
						catch (Exception E) { mFailure = E; F.Close(); }
						return;
					}
			};
			T.Start();
		}
		private Exception mFailure;
		/// <summary>
		/// Stopped at Dispose, so a dialog action that a failed test left waiting acts on no later test.
		/// </summary>
		private readonly System.Collections.Generic.List<System.Windows.Forms.Timer> mTimers = new System.Collections.Generic.List<System.Windows.Forms.Timer>();

		public void Check()
		{
			if (mFailure != null) throw new Exception("dialog action failed", mFailure);
		}

		/// <summary>
		/// Answers the next message box with Result and keeps its text in Message.
		/// </summary>
		public void Answer(DialogResult Result = DialogResult.OK)
		{
			OnDialog("MessageBoxForm", delegate(Form F) {
				Message = (string)F.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(F);
				F.DialogResult = Result;
			});
		}

		/// <summary>
		/// Chooses File in the next open file dialog, as a user types it and presses Open: first its
		/// folder, since Mono's dialog refuses Open with a message box while the folder it remembers
		/// in ~/.mono/mwf_config (or the Desktop it falls back to) is gone, then the file itself.
		/// </summary>
		public void ChooseFile(string File)
		{
			OnDialog("DialogForm", delegate(Form F) {
				Enter(F, Path.GetDirectoryName(File));
				OnDialog("DialogForm", delegate(Form G) { Enter(G, File); });
			});
		}

		static void Enter(Form Dialog, string Text)
		{
			ComboBox Name = null;
			Button Open = null;
			Walk(Dialog, delegate(Control C) {
				if (C.GetType() == typeof(ComboBox) && ((ComboBox)C).DropDownStyle == ComboBoxStyle.DropDown) Name = (ComboBox)C;
				if (C is Button && C.Text.Replace("&", "") == "Open") Open = (Button)C;
			});
			Name.Text = Text;
			Open.PerformClick();
		}

		static void Walk(Control C, Action<Control> Action)
		{
			Action(C);
			foreach (Control Child in C.Controls) Walk(Child, Action);
		}

		public void Dispose()
		{
			foreach (System.Windows.Forms.Timer T in mTimers) T.Stop();
			if (Main != null && !Main.IsDisposed) Main.Dispose();
			Directory.Delete(Root, true);
		}
	}
}
