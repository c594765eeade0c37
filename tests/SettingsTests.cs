/*
 * Saves user settings, writes an application-scoped value straight into the file, and then reloads
 * a new Settings instance. The check is that user values come back while the application-scoped
 * one still reads its default.
 */
using System.Xml.Linq;
using Xunit;
using SettingsProperties = Lorvator.Plugin.BlackBoard.Properties;

namespace Lorvator.Plugin.BlackBoard.Tests
{
	public class SettingsTests : Harness
	{
		[Fact]
		public void UserSettingsAreKeptAcrossRunsAndApplicationSettingsReadAsDefaults()
		{
			SettingsProperties.Settings.Default.userName = "someone";
			SettingsProperties.Settings.Default.remember = false;
			SettingsProperties.Settings.Default.Save();

			//An application-scoped value in the file is not read
			XElement saved = XElement.Load(SettingsFile);
			// This element matches an application-scoped property, which the provider does not
			// read.
			saved.SetElementValue("Lorvator_Plugin_BlackBoard_BbContext_Context_WS", "http://elsewhere.example/Context.WS");
			saved.Save(SettingsFile);

			// A new instance holds no cached values, so every value comes from the file or from
			// the defaults.
			SettingsProperties.Settings settings = new SettingsProperties.Settings();
			settings.Reload();
			Assert.Equal("someone", settings.userName);
			Assert.False(settings.remember);
			Assert.Equal(url, settings.serverURL);
			Assert.True(settings.isSetup);
			// The default from the settings definition, not the value written to the file.
			Assert.Equal("http://lms-server.example:80/webapps/ws/services/Context.WS", settings.Lorvator_Plugin_BlackBoard_BbContext_Context_WS);
		}
	}
}
