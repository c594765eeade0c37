// Stand-in for Microsoft Web Services Enhancements (WSE) 2.0, which no package registry serves.
// Only the members that the plug-in calls: a SOAP client whose every request carries a
// wsse:Security header with a wsse:UsernameToken for each token in RequestSoapContext.Security.Tokens.
using System.Collections.Generic;
using System.Web.Services.Protocols;
using System.Xml;
using Microsoft.Web.Services2.Security.Tokens;

namespace Microsoft.Web.Services2
{
	public class WebServicesClientProtocol : SoapHttpClientProtocol
	{
		public const string WsseNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";

		public SoapContext RequestSoapContext { get; } = new SoapContext();

		protected override XmlWriter GetWriterForMessage(SoapClientMessage message, int bufferSize)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement security = doc.CreateElement("wsse", "Security", WsseNamespace);
			foreach (UsernameToken token in RequestSoapContext.Security.Tokens)
			{
				XmlElement usernameToken = doc.CreateElement("wsse", "UsernameToken", WsseNamespace);
				usernameToken.AppendChild(doc.CreateElement("wsse", "Username", WsseNamespace)).InnerText = token.Username;
				usernameToken.AppendChild(doc.CreateElement("wsse", "Password", WsseNamespace)).InnerText = token.Password;
				security.AppendChild(usernameToken);
			}
			message.Headers.Add(new SoapUnknownHeader { Element = security });
			return base.GetWriterForMessage(message, bufferSize);
		}
	}

	public class SoapContext
	{
		public Security.Security Security { get; } = new Security.Security();
	}
}

namespace Microsoft.Web.Services2.Security
{
	public class Security
	{
		public List<UsernameToken> Tokens { get; } = new List<UsernameToken>();
	}
}

namespace Microsoft.Web.Services2.Security.Tokens
{
	public enum PasswordOption { SendPlainText }

	public class UsernameToken
	{
		/// <summary>
		/// The password option argument is ignored and the password is always written as plain
		/// text; in WSE 2.0 this option chooses how the password is sent, and SendPlainText, the
		/// only value offered here, also sends it as plain text.
		/// </summary>
		public UsernameToken(string username, string password, PasswordOption passwordOption)
		{
			Username = username;
			Password = password;
		}

		public string Username { get; }
		public string Password { get; }
	}
}
