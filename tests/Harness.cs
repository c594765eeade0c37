using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using BlackBoardServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lorvator.Plugin.BlackBoard.Tests
{
	//Each test gets the Blackboard stand-in with the sample data on a free loopback port, and settings that point
	//the plug-in at it; the settings file lives in a temporary folder, never in the user's own.
	public abstract class Harness : IDisposable
	{
		protected readonly Server server;
		protected readonly string url;
		/// <summary>
		/// The provider computes this same path, so the tests read the file it writes.
		/// </summary>
		protected static string SettingsFile { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Lorvator", "BlackBoard.config"); } }

		static Harness()
		{
			// This runs before any settings are read, so the file goes to a new temporary folder
			// for each run.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "lorvator-tests-" + Guid.NewGuid().ToString("N")));
		}

		protected Harness()
		{
			// Port 0 lets the system pick a free port; the listener only finds the number and is
			// stopped before the server binds it.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/webapps/ws/services/";
			free.Stop();
			server = new Server(url, Path.Combine(Path.GetDirectoryName(typeof(Harness).Assembly.Location), "sample.xml"));
			server.Start();
			// These are set in memory only. All tests share Settings.Default, which is why the
			// assembly turns off parallel runs.
			Properties.Settings.Default.serverURL = url;
			Properties.Settings.Default.userName = "instructor";
			Properties.Settings.Default.password = "proxy-secret";
			Properties.Settings.Default.isSetup = true;
			Properties.Settings.Default.remember = true;
		}

		public void Dispose()
		{
			server.Stop();
		}

		//Runs the action and hands each window that it opens to the user, who answers it
		protected static void AsUser(Action action, params Action<Form>[] user)
		{
			Queue<Action<Form>> answers = new Queue<Action<Form>>(user);
			HashSet<Form> seen = new HashSet<Form>();
			List<string> unexpected = new List<string>();
			// A Forms timer ticks only while a message loop runs, which is inside the dialogs that
			// the action opens.
			using (Timer timer = new Timer { Interval = 50 })
			{
				timer.Tick += (sender, e) =>
				{
					// seen.Add hands each window over once, although it stays open across ticks;
					// ToList comes first because closing a form changes OpenForms.
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && seen.Add(f)).ToList())
						(answers.Count > 0 ? answers.Dequeue() : f => { unexpected.Add(f.Text); f.Close(); })(form);
				};
				timer.Start();
				action();
			}
			Assert.Empty(unexpected);
			Assert.Empty(answers);
		}

		//What a message box says
		protected static string MessageText(Form box)
		{
			// The private field is read by name; where the message box has no field of that name,
			// GetField gives null and this throws.
			return (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box);
		}
	}
}
