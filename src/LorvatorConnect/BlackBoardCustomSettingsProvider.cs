using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Xml.Linq;

namespace Lorvator.Plugin.BlackBoard
{
	//Keeps the user-scoped settings in a file in the user's own application data folder.
	//Application-scoped settings are not stored, so they read as their defaults.
	public class BlackBoardCustomSettingsProvider : SettingsProvider
	{
		public override string ApplicationName { get { return "Lorvator.Plugin.BlackBoard"; } set { } }

		private static string FilePath
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Lorvator", "BlackBoard.config"); }
		}

		public override void Initialize(string name, NameValueCollection config)
		{
			base.Initialize(name ?? GetType().Name, config);
		}

		public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection properties)
		{
			XElement saved = load();
			SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
			foreach (SettingsProperty property in properties)
			{
				SettingsPropertyValue value = new SettingsPropertyValue(property);
				XElement stored = saved.Element(property.Name);
				if (stored != null && isUserScoped(property))
					value.SerializedValue = stored.Value;
				value.IsDirty = false;
				values.Add(value);
			}
			return values;
		}

		public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection values)
		{
			XElement saved = load();
			foreach (SettingsPropertyValue value in values)
			{
				if (isUserScoped(value.Property))
					saved.SetElementValue(value.Name, value.SerializedValue);
			}
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			saved.Save(FilePath);
		}

		private static XElement load()
		{
			return File.Exists(FilePath) ? XElement.Load(FilePath) : new XElement("settings");
		}

		private static bool isUserScoped(SettingsProperty property)
		{
			return property.Attributes[typeof(UserScopedSettingAttribute)] != null;
		}
	}
}
