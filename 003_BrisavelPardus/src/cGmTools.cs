/*
 * Form-side helpers for the manager. They fill and react to the universe combo, size the left
 * panel, toggle the chat, head, messenger and tools frames, and disable the form during an account
 * switch.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Brisavel.Pardus.Data;

namespace Brisavel.Pardus {
	/// <summary>
	/// Gamizer Tools.
	/// </summary>
	[DebuggerStepThrough()]
	public class cGmTools {
		public cUniverse Universe;
		public string UniverseName;
		public readonly cGmManager Manager;

		public cGmTools(cGmManager Manager) {
			this.Manager= Manager;
		}

		public void DisplayUniverses() {
			ComboBox L= Manager.Form.eUniverse;
			// Adds each account's universe in the order of Accounts.Names, then selects the first
			// and starts the switch to it.
			string[] l= Manager.Accounts.Names;
			for (int i= 0; i< l.Length; i++)
				L.Items.Add(Manager.Accounts[l[i]].Universe);
			L.SelectedIndex= 0;
			DoUniverseChange();
		}

		public void DoBeforeSwitchAccount() {
			DoSwitchAccount(Complete: false);
		}

		public void DoLeftResize() {
			int tLeft= 0;
			if (Manager.Form.pTools.Visible)
				tLeft+= Manager.Form.pTools.Width + 3;
			if (Manager.Form.pMessenger.Visible)
				tLeft+= Manager.Form.pMessenger.Width;
			Manager.Form.pLeft.Width= tLeft;
		}

		public void DoSwitchAccountComplete() {
			DoSwitchAccount(Complete: true);
		}

		public void DoUniverseChange() {
			Universe= (cUniverse)Manager.Form.eUniverse.SelectedItem;
			// Lowercased for EncodeUrl's host names; SwitchAccount does nothing until logon has
			// succeeded.
			UniverseName= Universe.Name.ToLower();
			Manager.SwitchAccount();
		}

		public void ShowChatFrame(bool Visible) {
			Manager.Form.nVieChatWindow.Checked= Visible;
			Manager.Form.pChat.Visible= Visible;
			Manager.Form.pChat.Width= 128;
			// Each Show* method sets the menu check, the visibility and a fixed size, then
			// refreshes the other frames so their pages lay out again.
			Manager.RefreshHead();
			Manager.RefreshMain();
		}

		public void ShowHeadFrame(bool Visible) {
			Manager.Form.nVieHeadWindow.Checked= Visible;
			Manager.Form.pHead.Visible= Visible;
			Manager.Form.pHead.Height= 40;
			Manager.RefreshChat();
			Manager.RefreshMain();
		}

		public void ShowMessengerBar(bool Visible) {
			Manager.Form.nVieMessengerBar.Checked= Visible;
			Manager.Form.pMessenger.Visible= Visible;
			Manager.Form.pMessenger.Width= 196;
			DoLeftResize();
			Manager.RefreshChat();
			Manager.RefreshHead();
			Manager.RefreshMain();
		}

		public void ShowToolsBar(bool Visible) {
			Manager.Form.nVieToolsBar.Checked= Visible;
			Manager.Form.pTools.Visible= Visible;
			Manager.Form.pTools.Width= 125;
			DoLeftResize();
			Manager.RefreshChat();
			Manager.RefreshHead();
			Manager.RefreshMain();
		}

		public void DoSwitchAccount(bool Complete) {
			// Complete false shows a wait cursor and disables the form; true restores both.
			Manager.Form.Cursor= Complete? Cursors.Default: Cursors.WaitCursor;
			Manager.Form.Enabled= Complete;
		}
	}
}
