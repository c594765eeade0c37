/*
 * Stores the user-scoped settings as child elements of one XML file and reads them back as
 * serialized strings. GetPropertyValues and SetPropertyValues each reload the whole file through
 * load. Saving merges the given values into what was loaded and then rewrites the file, so entries
 * for properties not in the collection survive. The password alone passes through protect on the
 * way out and unprotect on the way in.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace Lorvator.Plugin.BlackBoard
{
	//Keeps the user-scoped settings in a file in the user's own application data folder.
	//Application-scoped settings are not stored, so they read as their defaults.
	//The password is stored protected for the user.
	public class BlackBoardCustomSettingsProvider : SettingsProvider
	{
		/// <summary>
		/// Fixed name; the setter ignores any value assigned to it.
		/// </summary>
		public override string ApplicationName { get { return "Lorvator.Plugin.BlackBoard"; } set { } }

		private static string FilePath
		{
			// Recomputed on every access, so a change to the user's application data folder is
			// picked up on the next read or write.
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Lorvator", "BlackBoard.config"); }
		}

		public override void Initialize(string name, NameValueCollection config)
		{
			// A null name falls back to the class name, because the base Initialize rejects a null
			// name.
			base.Initialize(name ?? GetType().Name, config);
		}

		public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection properties)
		{
			// A missing file yields an empty root, so every property keeps its default.
			XElement saved = load();
			SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
			foreach (SettingsProperty property in properties)
			{
				SettingsPropertyValue value = new SettingsPropertyValue(property);
				XElement stored = saved.Element(property.Name);
				// When SerializedValue is left unset, the property's default is used. Stored
				// application-scoped values fall into that case as well.
				if (stored != null && isUserScoped(property))
					value.SerializedValue = property.Name == "password" ? unprotect(stored.Value) : stored.Value;
				// Marks loaded values as unchanged so that reading alone does not flag them as
				// edits.
				value.IsDirty = false;
				values.Add(value);
			}
			return values;
		}

		public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection values)
		{
			// Loads the existing file first so that elements for properties not in this collection
			// are kept.
			XElement saved = load();
			foreach (SettingsPropertyValue value in values)
			{
				// Application-scoped values are skipped. SetElementValue with a null value removes
				// the element, so a null setting reads back as its default.
				if (isUserScoped(value.Property))
					saved.SetElementValue(value.Name, value.Name == "password" ? protect((string)value.SerializedValue) : value.SerializedValue);
			}
			// Creates the folder on first save; it does nothing when the folder already exists.
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			saved.Save(FilePath);
		}

		private static XElement load()
		{
			// A file that is not well-formed XML makes XElement.Load throw.
			return File.Exists(FilePath) ? XElement.Load(FilePath) : new XElement("settings");
		}

		private static string protect(string password)
		{
			// Encrypts with DPAPI for the current Windows user, with no extra entropy, and
			// Base64-encodes the result so it fits in XML text. A null password makes GetBytes
			// throw.
			return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser));
		}

		//A password saved before it was protected reads as it was stored
		private static string unprotect(string stored)
		{
			// Text that is not Base64 (for example "abc", whose length is not a multiple of four)
			// raises FormatException. Valid Base64 that is not this user's protected data raises
			// CryptographicException. Both cases return the text as stored.
			try { return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser)); }
			catch (FormatException) { return stored; }
			catch (CryptographicException) { return stored; }
		}

		private static bool isUserScoped(SettingsProperty property)
		{
			// A property without UserScopedSettingAttribute, such as an application-scoped one,
			// returns false.
			return property.Attributes[typeof(UserScopedSettingAttribute)] != null;
		}
	}
}
