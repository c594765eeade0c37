// Stand-in for the Blackboard Learn web services (Context.WS, Course.WS, User.WS, Gradebook.WS and
// CourseMembership.WS), which can't be had here. It answers the SOAP calls that the plug-in's clients make,
// from an XML data file, and keeps its state in memory, so that what one call saves the next one reads.
// Usage: mono BlackBoardServer.exe http://127.0.0.1:8080/webapps/ws/services/ sample.xml
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace BlackBoardServer
{
	public class Server
	{
		static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
		static readonly XNamespace Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
		//The course role that makes a member the course's instructor
		const string InstructorRole = "P";

		readonly HttpListener listener = new HttpListener();
		//Session id -> whether a tool has logged in with it
		readonly Dictionary<string, bool> sessions = new Dictionary<string, bool>();
		int nextId;

		public XElement Data { get; }

		public Server(string prefix, string dataFile)
		{
			Data = XElement.Load(dataFile);
			listener.Prefixes.Add(prefix);
		}

		public static void Main(string[] args)
		{
			new Server(args[0], args[1]).Start();
			Console.WriteLine("Blackboard stand-in listening at " + args[0]);
			Thread.Sleep(Timeout.Infinite);
		}

		public void Start()
		{
			listener.Start();
			new Thread(() =>
			{
				while (listener.IsListening)
				{
					try { Answer(listener.GetContext()); }
					catch (Exception) { }
				}
			}) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			listener.Close();
		}

		void Answer(HttpListenerContext http)
		{
			string service = http.Request.Url.Segments.Last();
			string op = (http.Request.Headers["SOAPAction"] ?? "").Trim('"');
			XNamespace ns = "http://" + service.Replace(".WS", "").ToLowerInvariant() + ".ws.blackboard";
			XNamespace xsd = ns.NamespaceName + "/xsd";
			XElement body;
			try
			{
				XElement envelope = XElement.Load(http.Request.InputStream);
				XElement request = envelope.Element(Soap + "Body").Elements().FirstOrDefault() ?? new XElement("none");
				string session = (string)envelope.Descendants(Wsse + "Password").FirstOrDefault();
				body = new XElement(ns + (op + "Response"), Call(service, op, request, session).Select(r =>
					r is XElement item ? Vo(ns + "return", item, xsd) : new XElement(ns + "return", r)));
				http.Response.StatusCode = 200;
			}
			catch (Exception e)
			{
				body = new XElement(Soap + "Fault", new XElement("faultcode", "soapenv:Server"), new XElement("faultstring", e.Message));
				http.Response.StatusCode = 500;
			}
			XElement reply = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soapenv", Soap), new XElement(Soap + "Body", body));
			byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString(SaveOptions.DisableFormatting));
			http.Response.ContentType = "text/xml; charset=utf-8";
			http.Response.OutputStream.Write(bytes, 0, bytes.Length);
			http.Response.Close();
		}

		List<object> Call(string service, string op, XElement request, string session)
		{
			// Course membership calls pass here with no session at all, while the checks below
			// cover the other services. Blackboard's web services require a logged-in session for
			// every call except Context.WS initialize.
			if (service != "CourseMembership.WS" && op != "initialize")
			{
				if (session == null || !sessions.ContainsKey(session))
					throw new Exception("Invalid session: call Context.WS initialize first");
				if (service != "Context.WS" && !sessions[session])
					throw new Exception("The session is not logged in");
			}
			string courseId = Arg(request, "courseId");
			XElement filter = request.Elements().FirstOrDefault(e => e.Name.LocalName == "filter" || e.Name.LocalName == "f");
			switch (service + ":" + op)
			{
				case "Context.WS:initialize":
					session = Guid.NewGuid().ToString("N");
					sessions[session] = false;
					return new List<object> { session };
				case "Context.WS:registerTool":
					Data.Add(new XElement("registration",
						new XAttribute("clientVendorId", Arg(request, "clientVendorId")),
						new XAttribute("clientProgramId", Arg(request, "clientProgramId")),
						new XAttribute("description", Arg(request, "description")),
						new XAttribute("methods", string.Join(" ", Values(request, "requiredToolMethods")))));
					return new List<object>();
				case "Context.WS:loginTool":
					if (!Items("tool").Any(t => Attr(t, "clientVendorId") == Arg(request, "clientVendorId")
							&& Attr(t, "clientProgramId") == Arg(request, "clientProgramId") && Attr(t, "password") == Arg(request, "password")))
						throw new Exception("[Context.WS001]Invalid user/password or session does not exist");
					sessions[session] = true;
					return new List<object> { true };
				case "Context.WS:logout":
					sessions.Remove(session);
					return new List<object>();
				case "Course.WS:initializeCourseWS":
				case "User.WS:initializeUserWS":
				case "Gradebook.WS:initializeGradebookWS":
				case "CourseMembership.WS:initializeCourseMembershipWS":
					return new List<object> { true };
				case "Course.WS:getCourse":
					// Only this one course search is answered. Blackboard's Course.WS also takes
					// other filter types, which fault here.
					Expect(filter, "5");
					if (Arg(filter, "searchKey") != "CourseInstructor" || Arg(filter, "searchOperator") != "Equals")
						throw new Exception("Unsupported course search " + Arg(filter, "searchKey") + " " + Arg(filter, "searchOperator"));
					IEnumerable<string> instructorIds = Items("user").Where(u => Attr(u, "name") == Arg(filter, "searchValue")).Select(u => Attr(u, "id"));
					IEnumerable<string> taught = Items("courseMembership").Where(m => Attr(m, "roleId") == InstructorRole && instructorIds.Contains(Attr(m, "userId"))).Select(m => Attr(m, "courseId"));
					return Items("course").Where(c => taught.Contains(Attr(c, "id"))).ToList<object>();
				case "User.WS:getUser":
					Expect(filter, "4");
					IEnumerable<string> memberIds = Items("courseMembership").Where(m => Values(filter, "courseId").Contains(Attr(m, "courseId"))).Select(m => Attr(m, "userId"));
					return Items("user").Where(u => memberIds.Contains(Attr(u, "id"))).ToList<object>();
				case "Gradebook.WS:getGradebookColumns":
					Expect(filter, "1");
					return Items("column").Where(c => Attr(c, "courseId") == courseId).ToList<object>();
				case "Gradebook.WS:saveColumns":
					return Save("column", "id", All(request, "columns"), courseId);
				case "Gradebook.WS:deleteColumns":
					List<object> removed = Delete(Items("column").Where(c => Attr(c, "courseId") == courseId), "id", Values(request, "ids"));
					Items("score").Where(s => removed.Contains(Attr(s, "columnId"))).Remove();
					return removed;
				case "Gradebook.WS:saveGrades":
					foreach (XElement grade in All(request, "grades"))
					{
						if (!Items("column").Any(c => Attr(c, "courseId") == courseId && Attr(c, "id") == Arg(grade, "columnId")))
							throw new Exception("No column " + Arg(grade, "columnId") + " in course " + courseId);
						Items("score").Where(s => Attr(s, "columnId") == Arg(grade, "columnId") && Attr(s, "userId") == Arg(grade, "userId")).Remove();
					}
					return Save("score", "id", All(request, "grades"), courseId);
				case "Gradebook.WS:getGrades":
					Expect(filter, "2");
					return Items("score").Where(s => Attr(s, "courseId") == courseId && Attr(s, "columnId") == Arg(filter, "columnId")
						&& Values(filter, "userIds").Contains(Attr(s, "userId"))).ToList<object>();
				case "CourseMembership.WS:saveCourseMembership":
					return Save("courseMembership", "id", All(request, "cmArray"), courseId);
				case "CourseMembership.WS:getCourseMembership":
					return Memberships(courseId, filter).ToList<object>();
				case "CourseMembership.WS:deleteCourseMembership":
					return Delete(Memberships(courseId, null), "id", Values(request, "ids"));
				case "CourseMembership.WS:saveGroupMembership":
					return Save("groupMembership", "groupMembershipId", All(request, "g"), null);
				case "CourseMembership.WS:getGroupMembership":
					return GroupMemberships(courseId, filter).ToList<object>();
				case "CourseMembership.WS:deleteGroupMembership":
					return Delete(GroupMemberships(courseId, null), "groupMembershipId", Values(request, "ids"));
				case "CourseMembership.WS:getCourseRoles":
					string[] roleIds = Values(request, "roleIds");
					return Items("courseRole").Where(r => roleIds.Length == 0 || roleIds.Contains(Attr(r, "roleIdentifier"))).ToList<object>();
				case "CourseMembership.WS:getServerVersion":
					// The version reported is this program's own assembly major version. The real
					// service reports the Blackboard server's version instead.
					return new List<object> { new XElement("version", new XAttribute("version", GetType().Assembly.GetName().Version.Major)) };
				default:
					throw new Exception("The Blackboard stand-in does not answer " + service + ":" + op);
			}
		}

		//The course's memberships, only those of the filter's users where it names any
		IEnumerable<XElement> Memberships(string courseId, XElement filter)
		{
			string[] userIds = Values(filter, "userIds");
			return Items("courseMembership").Where(m => Attr(m, "courseId") == courseId && (userIds.Length == 0 || userIds.Contains(Attr(m, "userId"))));
		}

		//The group memberships of the course's memberships
		IEnumerable<XElement> GroupMemberships(string courseId, XElement filter)
		{
			List<string> membershipIds = Memberships(courseId, filter).Select(m => Attr(m, "id")).ToList();
			return Items("groupMembership").Where(g => membershipIds.Contains(Attr(g, "courseMembershipId")));
		}

		//Adds each value object as an item of the given kind, or replaces the one whose id it names; returns the ids
		List<object> Save(string kind, string idName, IEnumerable<XElement> vos, string courseId)
		{
			List<object> ids = new List<object>();
			foreach (XElement vo in vos.ToList())
			{
				XElement item = new XElement(kind, vo.Elements().Select(e => new XAttribute(e.Name.LocalName, e.Value)));
				if (courseId != null)
					item.SetAttributeValue("courseId", courseId);
				string id = Attr(item, idName);
				XElement old = Items(kind).FirstOrDefault(e => id != null && Attr(e, idName) == id);
				if (old != null)
					old.ReplaceWith(item);
				else
				{
					do
						id = "_" + (++nextId) + "_1";
					while (Data.Descendants().Any(e => Attr(e, idName) == id));
					item.SetAttributeValue(idName, id);
					Data.Add(item);
				}
				ids.Add(id);
			}
			return ids;
		}

		//Removes those of the items whose ids are given; returns the ids removed
		static List<object> Delete(IEnumerable<XElement> items, string idName, string[] ids)
		{
			List<XElement> removed = items.Where(e => ids.Contains(Attr(e, idName))).ToList();
			removed.Remove();
			return removed.Select(e => Attr(e, idName)).ToList<object>();
		}

		/// <summary>
		/// Each read that calls this accepts a single filter type and faults on any other, whereas
		/// the Blackboard services accept several filter types for these operations.
		/// </summary>
		static void Expect(XElement filter, string filterType)
		{
			if (Arg(filter, "filterType") != filterType)
				throw new Exception("Unsupported filter type " + Arg(filter, "filterType"));
		}

		//A data item as a value object: attributes and child elements become elements of the xsd namespace
		static XElement Vo(XName name, XElement item, XNamespace xsd)
		{
			return new XElement(name,
				item.Attributes().Select(a => new XElement(xsd + a.Name.LocalName, a.Value)),
				item.Elements().Select(e => e.HasAttributes ? Vo(xsd + e.Name.LocalName, e, xsd) : new XElement(xsd + e.Name.LocalName, e.Value)));
		}

		IEnumerable<XElement> Items(string kind) { return Data.Elements(kind); }
		static string Attr(XElement e, string name) { return (string)e.Attribute(name); }
		static string Arg(XElement e, string name) { return (string)e?.Elements().FirstOrDefault(c => c.Name.LocalName == name); }
		static IEnumerable<XElement> All(XElement e, string name) { return e?.Descendants().Where(c => c.Name.LocalName == name) ?? Enumerable.Empty<XElement>(); }
		static string[] Values(XElement e, string name) { return All(e, name).Select(c => c.Value).ToArray(); }
	}
}
