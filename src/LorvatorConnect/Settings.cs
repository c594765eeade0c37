/*
 * Shows the login dialog, fills it from Properties.Settings.Default, and writes the fields back
 * when the user accepts. Only the OK path, by click or Enter, runs save; Cancel and Escape close
 * the dialog without touching the settings. The password that is saved can differ from the one
 * left in memory for the current session.
 */
using System;
using System.Windows.Forms;

namespace Lorvator.Plugin.BlackBoard
{
	//The dialog where the user enters the BlackBoard server and login, kept in Properties.Settings
	public class Settings : Form
	{
		/// <summary>
		/// The Name values let callers find each control by name, as the tests' fill helper does.
		/// </summary>
		private TextBox serverURL = new TextBox { Name = "serverURL", Width = 300 };
		private TextBox userName = new TextBox { Name = "userName", Width = 300 };
		private TextBox password = new TextBox { Name = "password", Width = 300, UseSystemPasswordChar = true };
		private CheckBox remember = new CheckBox { Name = "remember", Text = "Remember me", AutoSize = true };

		public Settings()
		{
			Text = "BlackBoard Settings";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			StartPosition = FormStartPosition.CenterScreen;

			// Each button's DialogResult closes a modal dialog with that result. Only OK has a
			// handler, so cancelling writes nothing.
			Button ok = new Button { Name = "ok", Text = "OK", DialogResult = DialogResult.OK };
			Button cancel = new Button { Name = "cancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
			ok.Click += save;
			// Pressing Enter clicks ok and so also runs save; Escape clicks cancel.
			AcceptButton = ok;
			CancelButton = cancel;

			// The two columns fill row by row, one label and one field per row. The empty Label
			// pushes the check box into the field column, and ok and cancel share the last row.
			TableLayoutPanel layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
			layout.Controls.AddRange(new Control[] {
				new Label { Text = "Server URL:", AutoSize = true }, serverURL,
				new Label { Text = "User name:", AutoSize = true }, userName,
				new Label { Text = "Password:", AutoSize = true }, password,
				new Label(), remember,
				ok, cancel });
			Controls.Add(layout);

			//Open with the current values
			serverURL.Text = Properties.Settings.Default.serverURL;
			userName.Text = Properties.Settings.Default.userName;
			password.Text = Properties.Settings.Default.password;
			remember.Checked = Properties.Settings.Default.remember;
		}

		private void save(object sender, EventArgs e)
		{
			Properties.Settings.Default.serverURL = serverURL.Text;
			Properties.Settings.Default.userName = userName.Text;
			//The password is saved only when the user asks to be remembered; this login uses it all the same
			Properties.Settings.Default.password = remember.Checked ? password.Text : "";
			Properties.Settings.Default.remember = remember.Checked;
			// Set on every OK, whether or not the entered login works.
			Properties.Settings.Default.isSetup = true;
			// Persists the values assigned above; when the box is unchecked, that includes the
			// empty password.
			Properties.Settings.Default.Save();
			// Restores the typed password in memory after the save, so the current session can log
			// in with it even though it was not stored.
			Properties.Settings.Default.password = password.Text;
		}
	}
}
