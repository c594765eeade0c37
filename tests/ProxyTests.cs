/*
 * Exercises Proxy against the test server, which Harness starts fresh with the sample data for
 * each test. Most tests use loggedIn to obtain a proxy that has already logged in. The setLogin
 * tests drive the real Settings dialog through AsUser, which hands each window that opens to the
 * next answer in order; the fill helper types into the dialog's controls by name. After each
 * dialog run, the tests reload the settings to check what actually reached the file.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Lorvator.Data;
using Xunit;
using SettingsProperties = Lorvator.Plugin.BlackBoard.Properties;

namespace Lorvator.Plugin.BlackBoard.Tests
{
	public class ProxyTests : Harness
	{
		/// <summary>
		/// Asserts the login here, so a later failure points at the call under test.
		/// </summary>
		private Proxy loggedIn()
		{
			Proxy proxy = new Proxy();
			Assert.True(proxy.login());
			return proxy;
		}

		[Fact]
		public void RegistersLogsInAndOut()
		{
			Proxy proxy = new Proxy();
			Assert.True(proxy.CanLogIn);
			// The server records the registration; its method list is space-separated.
			proxy.register();
			XElement registration = server.Data.Element("registration");
			Assert.Equal("Lorvator", (string)registration.Attribute("clientVendorId"));
			Assert.Contains("Gradebook.WS:saveGrades", ((string)registration.Attribute("methods")).Split(' '));

			Assert.True(proxy.login());
			Assert.True(proxy.IsLoggedIn);
			// Logout returns false here, yet the proxy reports itself as logged out.
			Assert.False(proxy.logout());
			Assert.False(proxy.IsLoggedIn);
		}

		[Fact]
		public void ListsOnlyTheClassesThatTheUserTeaches()
		{
			Assert.Equal(new Dictionary<string, string> { { "_1_1", "Physics 101" }, { "_2_1", "Chemistry 201" } }, loggedIn().getClasses());
		}

		[Fact]
		public void GetsOnlyStudentsAndNumbersThoseWithoutStudentId()
		{
			ParticipantList students = loggedIn().getStudents("_1_1");
			// The first two keep their student ids as remote numbers. The third gets "3", and the
			// list is flagged with idChange.
			Assert.Equal(new[] { "1001 Alan Turing _2_1", "1002 Ada Lovelace _3_1", "3 Edsger Dijkstra _4_1" },
				students.Participants.Select(p => p.RemoteNumber + " " + p.FirstName + " " + p.LastName + " " + p.GetProperty("BbId")));
			Assert.Equal("True", students.GetProperty("idChange"));
		}

		[Fact]
		public void ListsOnlyGradableAssignments()
		{
			Assert.Equal(new Dictionary<string, string> { { "_1_1", "Quiz 1" } }, loggedIn().getAssignments("_1_1"));
		}

		[Fact]
		public void CreatesAndDeletesAnAssignment()
		{
			Proxy proxy = loggedIn();
			// Creates an assignment worth 5 points and returns its id, which becomes the key in
			// getAssignments.
			string id = proxy.createNewAssignment("_1_1", "Poll", 5);
			Assert.Equal("Poll", proxy.getAssignments("_1_1")[id]);
			Assert.True(proxy.deleteAssignment("_1_1", id));
			Assert.False(proxy.getAssignments("_1_1").ContainsKey(id));
		}

		[Fact]
		public void UploadsEachStudentsTotalPointsAsGrades()
		{
			Proxy proxy = loggedIn();
			string id = proxy.createNewAssignment("_1_1", "Poll", 5);
			ParticipantList results = proxy.getStudents("_1_1");
			Question question = new Question(), spontaneous = new Question();
			foreach (Participant p in results.Participants)
				question.Points[p.ParticipantID] = p.ParticipantID;
			spontaneous.Points[1] = 2;
			results.Questions.Add(question);
			results.SpontaneousQuestions.Add(spontaneous);

			Assert.True(proxy.uploadResults("_1_1", id, results));
			Assert.Equal("True", results.GetProperty("Submitted"));
			// Totals add both question lists. With ids 1, 2 and 3, participant 1 gets 1 + 2 = 3,
			// participant 2 gets 2, and participant 3 gets 3.
			Assert.Equal(new Dictionary<string, string> { { "Alan Turing", "3" }, { "Ada Lovelace", "2" }, { "Edsger Dijkstra", "3" } },
				proxy.getGrades("_1_1", id));
		}

		[Fact]
		public void SetLoginAsksAgainUntilTheLoginWorksAndKeepsTheSettings()
		{
			// Cleared so the test can show that setLogin sets it again.
			SettingsProperties.Settings.Default.isSetup = false;
			string message = null;
			bool set = false;
			// Answers are used in order: the dialog with a wrong password, the message box that
			// follows, then the dialog with the right password. Any extra window fails the test.
			AsUser(() => set = new Proxy().setLogin(),
				dialog => fill(dialog, "wrong"),
				box => { message = MessageText(box); box.Close(); },
				dialog => fill(dialog, "proxy-secret"));

			Assert.True(set);
			Assert.StartsWith("Cannot log in to BlackBoard.", message);
			// Reload rereads the file, so the checks that follow see what was saved rather than
			// the values in memory.
			SettingsProperties.Settings.Default.Reload();
			Assert.Equal("proxy-secret", SettingsProperties.Settings.Default.password);
			// The provider stores the password protected, so the plain text never appears in the
			// file.
			Assert.DoesNotContain("proxy-secret", File.ReadAllText(SettingsFile));
			Assert.Equal(url, SettingsProperties.Settings.Default.serverURL);
			Assert.True(SettingsProperties.Settings.Default.isSetup);
			// A new Proxy can log in from the saved settings alone.
			Assert.True(new Proxy().CanLogIn);
		}

		[Fact]
		public void SetLoginWithoutRememberLogsInButSavesNoPassword()
		{
			bool set = false;
			// The box is left unchecked, so the login succeeds but no password is stored.
			AsUser(() => set = new Proxy().setLogin(), dialog => fill(dialog, "proxy-secret", false));
			Assert.True(set);
			SettingsProperties.Settings.Default.Reload();
			Assert.Equal("", SettingsProperties.Settings.Default.password);
		}

		[Fact]
		public void SetLoginCancelledLeavesTheSettings()
		{
			// Set in memory only, without saving.
			SettingsProperties.Settings.Default.password = "unchanged";
			bool set = true;
			AsUser(() => set = new Proxy().setLogin(), dialog =>
			{
				// Typed and then cancelled; cancel has no handler, so the setting stays as it was.
				dialog.Controls.Find("password", true)[0].Text = "typed";
				((Button)dialog.Controls.Find("cancel", true)[0]).PerformClick();
			});
			Assert.False(set);
			Assert.Equal("unchanged", SettingsProperties.Settings.Default.password);
		}

		private void fill(Form dialog, string password, bool remember = true)
		{
			// Fills the dialog by control name, then clicks OK, which runs save.
			dialog.Controls.Find("serverURL", true)[0].Text = url;
			dialog.Controls.Find("userName", true)[0].Text = "instructor";
			dialog.Controls.Find("password", true)[0].Text = password;
			((CheckBox)dialog.Controls.Find("remember", true)[0]).Checked = remember;
			((Button)dialog.Controls.Find("ok", true)[0]).PerformClick();
		}
	}
}
