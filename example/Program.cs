// The short host example: does Lorvator Connect's part and no more. It creates the plug-in's Proxy, logs in
// (through the Settings dialog with the argument "settings", or when no login is saved), runs one verb, logs out.
using System;
using System.Collections.Generic;
using System.Linq;
using Lorvator.Data;
using Lorvator.Plugin.BlackBoard.BbCourseMembership;

namespace Lorvator.Plugin.BlackBoard.Example
{
	static class Program
	{
		/// <summary>
		/// The Settings dialog that setLogin can show needs a single-threaded apartment, which this
		/// attribute gives the main thread.
		/// </summary>
		[STAThread]
		static int Main(string[] args)
		{
			Proxy proxy = new Proxy();
			bool settings = args.FirstOrDefault() == "settings";
			// The Settings dialog runs when the first argument is settings or no login is saved;
			// otherwise the saved login is used. A false return from either call ends the program
			// with exit code 1 before any verb runs.
			if (!(settings || !proxy.CanLogIn ? proxy.setLogin() : proxy.login()))
			{
				Console.WriteLine("Not logged in to BlackBoard.");
				return 1;
			}
			// Dropping the settings argument keeps each verb's arguments at the same indexes, so
			// settings grades C1 COL reads like grades C1 COL. Arguments are read by index, so a
			// verb given too few of them throws at that read.
			string[] verb = settings ? args.Skip(1).ToArray() : args;
			switch (verb.FirstOrDefault())
			{
				case "register":
					proxy.register();
					break;
				case "classes":
					print(proxy.getClasses());
					break;
				case "students":
					ParticipantList students = proxy.getStudents(verb[1]);
					foreach (Participant p in students.Participants)
						Console.WriteLine(p.RemoteNumber + "\t" + p.FirstName + " " + p.LastName + "\t" + p.GetProperty("BbId"));
					Console.WriteLine("idChange: " + students.GetProperty("idChange"));
					break;
				case "assignments":
					print(proxy.getAssignments(verb[1]));
					break;
				case "grades":
					print(proxy.getGrades(verb[1], verb[2]));
					break;
				case "create":
					Console.WriteLine(proxy.createNewAssignment(verb[1], verb[2], double.Parse(verb[3])));
					break;
				case "delete":
					Console.WriteLine(proxy.deleteAssignment(verb[1], verb[2]));
					break;
				case "upload":
					//Each ID=POINTS records a student's (by remote number) points on one question
					ParticipantList results = proxy.getStudents(verb[1]);
					Question question = new Question();
					// Each pair is split on the equals sign, and its remote number is looked up
					// among the course's students. upload C1 COL 123=7.5 sets the question's
					// points for the participant with remote number 123 to 7.5. First throws when
					// no student has that number.
					foreach (string[] pair in verb.Skip(3).Select(a => a.Split('=')))
						question.Points[results.Participants.First(p => p.RemoteNumber == pair[0]).ParticipantID] = double.Parse(pair[1]);
					results.Questions.Add(question);
					Console.WriteLine(proxy.uploadResults(verb[1], verb[2], results));
					break;
				case "members":
					foreach (CourseMembershipVO m in membership().getCourseMembership(verb[1], new MembershipFilter()) ?? new CourseMembershipVO[0])
						Console.WriteLine(m.id + "\t" + m.userId + "\t" + m.roleId);
					break;
				case "enrol":
					Console.WriteLine(membership().saveCourseMembership(verb[1], new[] { new CourseMembershipVO { userId = verb[2], roleId = verb[3] } })[0]);
					break;
				default:
					Console.WriteLine("Verbs: register, classes, students COURSE, assignments COURSE, grades COURSE COLUMN, create COURSE NAME POINTS, "
						+ "delete COURSE COLUMN, upload COURSE COLUMN ID=POINTS..., members COURSE, enrol COURSE USER ROLE");
					break;
			}
			proxy.logout();
			return 0;
		}

		static void print(Dictionary<string, string> d)
		{
			foreach (KeyValuePair<string, string> pair in d)
				Console.WriteLine(pair.Key + "\t" + pair.Value);
		}

		static CourseMembershipWS membership()
		{
			return new CourseMembershipWS { Url = Properties.Settings.Default.serverURL + "CourseMembership.WS" };
		}
	}
}
