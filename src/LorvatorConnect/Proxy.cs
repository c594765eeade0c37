using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Services;
using System.Windows.Forms;
using Lorvator.Data;
using Lorvator.Logging;
using Microsoft.Web.Services2.Security;
using Microsoft.Web.Services2.Security.Tokens;
using Lorvator.Plugin.BlackBoard.Properties;
using Lorvator.Plugin.BlackBoard.BbCourse;
using Lorvator.Plugin.BlackBoard.BbContext;
using Lorvator.Plugin.BlackBoard.BbUser;
using Lorvator.Plugin.BlackBoard.BbGradebook;
using SettingsProperties = Lorvator.Plugin.BlackBoard.Properties;


namespace Lorvator.Plugin.BlackBoard
{
	/// <summary>
	/// Wraps the Blackboard SOAP services. Each call builds a fresh service client and attaches the
	/// one session token set up by login, so login (or register) must have run first.
	/// </summary>
	public class Proxy
	{
		ContextWS context;
		CourseWS course;
		UserWS user;
		GradebookWS grades;

		//Cache course information in the proxy for speed.
		private CourseVO[] classes;
		/// <summary>
		/// Both caches are overwritten on every getClasses or getAssignments call, including with
		/// null.
		/// </summary>
		private ColumnVO[] assignments;
		
		private bool loggedIn;
		/// <summary>
		/// Holds the session token. Before initialize it carries "nosession"; afterwards it carries
		/// the session id returned by the server. Every service client reuses this same instance.
		/// </summary>
		private UsernameToken usernametoken;
		private initializeResponse resp;
		private bool canLogIn;

		public bool IsLoggedIn { get { return loggedIn; } }
		public bool CanLogIn { get { return canLogIn; } }

		//Declaring the tool methods
		private string[] toolMethods = {
										"Context.WS:initialize",         
										"Context.WS:registerTool",
										"Context.WS:login",          
										"Context.WS:logout",              
										"Course.WS:initializeCourseWS",   
										"Course.WS:getCourse",           
										"User.WS:initializeUserWS",       
										"User.WS:getUser",           
										"Gradebook.WS:initializeGradebookWS",
										"Gradebook.WS:getGradebookColumns",  
										"Gradebook.WS:getGrades",         
										"Gradebook.WS:saveColumns",       
										"Gradebook.WS:deleteColumns",     
										"Gradebook.WS:saveGrades"};  

		public Proxy()
		{
			loggedIn = false;
			canLogIn = true;
			// Login is only offered automatically when the settings are both set up and
			// remembered. A later successful login sets this back to true.
			if (!SettingsProperties.Settings.Default.isSetup || !SettingsProperties.Settings.Default.remember)
			{
				canLogIn = false;
			}
		}

		public void register()
		{
			try
			{
				//Create a reference to the object
				context = new ContextWS();
				context.Url = SettingsProperties.Settings.Default.serverURL + "Context.WS";
				//To get the session cookies, we set the Cookie Container
				context.CookieContainer = new CookieContainer();
				//Next, set the WS-Security header, with a know username and "session" as password option
				usernametoken = new UsernameToken("session", "nosession", PasswordOption.SendPlainText);
				//and then add that to the outgoing SOAP reference
				context.RequestSoapContext.Security.Tokens.Add(usernametoken);
				Trace.WriteLine("Running BlackBoard plug-in version " + GetType().Assembly.GetName().Version.ToString());

				//Call the establish session method -The webservice is stateful through the use of the session cookie
				resp = context.initialize();
				//We have the answer, clear out the old token
				context.RequestSoapContext.Security.Tokens.Remove(usernametoken);
				//setup the new use name token with the sessionID
				usernametoken = new UsernameToken("session", resp.@return, PasswordOption.SendPlainText);
				//And attach it to the proxy again
				context.RequestSoapContext.Security.Tokens.Add(usernametoken);
				//Register the tool
				String toolpw = "";
				String[] toolErrors = { };
				context.registerTool("Lorvator", "BlackBoard Proxy", toolpw, "Lorvator BlackBoard Proxy Tool", "", toolMethods, toolErrors);
				// This client is only used for registration. login builds its own context.
				context.Dispose();
			}
			catch (Exception e)
			{
				MessageBox.Show("There was an error logging in.");
				Trace.WriteLine("A general exception occured while logging in to BlackBoard.");
				Trace.WriteLine(e.Message);
				Trace.WriteLine(e.StackTrace);
				if (e.InnerException != null)
					Trace.WriteLine(e.InnerException.ToString());
			}
		}

		public bool login()
		{
			// The default session life is 3600 seconds, which is one hour.
			return login(3600);
		}

		//Method to login to BlackBoard web Service, requires an expected life for the Session ID, in seconds
		public bool login(long expectedLife)
		{
			try
			{

				//Create a reference to the object
				context = new ContextWS();
				context.Url = SettingsProperties.Settings.Default.serverURL + "Context.WS";

				//To get the session cookies, we set the Cookie Container
				context.CookieContainer = new CookieContainer();

				//Next, set the WS-Security header, with a know username and "session" as password option
				usernametoken = new UsernameToken("session", "nosession", PasswordOption.SendPlainText);

				//and then add that to the outgoing SOAP references
				context.RequestSoapContext.Security.Tokens.Add(usernametoken);
				// The token swap below must stay in this order. The old token is removed before
				// the new one is added, so only the session token goes out on later calls.
				Trace.WriteLine("Running BlackBoard plug-in version " + GetType().Assembly.GetName().Version.ToString());

				//Call the establish session method -The webservice is stateful through the use of the session cookie
				resp = context.initialize();

				//We have the answer, clear out the old token
				context.RequestSoapContext.Security.Tokens.Remove(usernametoken);
				
				//Setup the new user name token with the sessionID
				usernametoken = new UsernameToken("session", resp.@return, PasswordOption.SendPlainText);
				
				//And attach it to the proxy again
				context.RequestSoapContext.Security.Tokens.Add(usernametoken);

				//Login the tool, and capture the response
				bool loginSucceeded;
				bool forceluiLogin;
				// Authenticates with the stored password under the session token. expectedLife is
				// in seconds. Only loginSucceeded is carried forward.
				context.loginTool(SettingsProperties.Settings.Default.password, "Lorvator", "BlackBoard Proxy", "", expectedLife, true, out loginSucceeded, out forceluiLogin);

				// Only reached when no exception is thrown. After a failure, loggedIn keeps its
				// previous value.
				loggedIn = loginSucceeded;
			}
			catch (System.Web.Services.Protocols.SoapException soape)
			{
				// Matches on the fault text. Only faults containing this phrase get the
				// credentials message; all others get the generic one.
				if (soape.Message.Contains("Invalid user/password"))
				{
					MessageBox.Show("Cannot log in to BlackBoard.\nPlease enter a valid username and password.");
					Trace.WriteLine("The user " + SettingsProperties.Settings.Default.userName + "entered an incorrect BlackBoard username or password.");
				}
				else
				{
					MessageBox.Show("There was an error logging in.");
					Trace.WriteLine("There was an error with the SOAP Protocol logging in to BlackBoard.");
					Trace.WriteLine(soape.Message);
					Trace.WriteLine(soape.StackTrace);
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("There was an error logging in.");
				Trace.WriteLine("A general exception occured while logging in to BlackBoard.");
				Trace.WriteLine(e.Message);
				Trace.WriteLine(e.StackTrace);
				if (e.InnerException != null)
					Trace.WriteLine(e.InnerException.ToString());
			}
			// Login can only raise canLogIn, never lower it.
			if(loggedIn)
             canLogIn=true;
			return loggedIn;
		}

		public bool setLogin()
		{
			bool set = false;
            try
			{
                using (Settings settings = new Settings())
				{
					settings.TopMost = true;
					DialogResult result = settings.ShowDialog();
                    if (result == System.Windows.Forms.DialogResult.OK)
					{
						// A failed login after OK reopens the dialog by recursion. This repeats
						// until a login succeeds or the user cancels. Each failure also shows
						// login's own message box first.
						if (login())
							set = true;
						else
							set = setLogin();
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("There may have been a problem saving your settings.\nPlease check to make sure everything is correct.");
				Trace.WriteLine("A general exception occured in setLogin.");
				Trace.WriteLine(e.Message);
				Trace.WriteLine(e.StackTrace);
			}
			// A cancelled dialog or an exception leaves set false, which turns off automatic
			// login.
			canLogIn = set;
			return set;
		}

		public bool logout()
		{
			try
			{
				// The server is only contacted when a session exists. If logout throws, loggedIn
				// stays true.
				if (loggedIn)
					context.logout();
				loggedIn = false;
			}
			catch (Exception e)
			{
				Trace.WriteLine("A general exception occured while logging out of BlackBoard.");
				Trace.WriteLine(e.Message);
				Trace.WriteLine(e.StackTrace);
			}
			//return result of logging out
			return loggedIn;
		}

		public Dictionary<string, string> getClasses()
		{
			//Ensure we are properly logged in to the Blackboard Server. If not, attempt to log in again.
			if (!loggedIn)
				login();

			bool invalidUser;
			bool invalidSession = true;
			course = new CourseWS();
			course.Url = SettingsProperties.Settings.Default.serverURL + "Course.WS";
			Dictionary<string, string> results = new Dictionary<string, string>();
			
			try
			{
				//Attach authentication to the outgoing soap message
				course.RequestSoapContext.Security.Tokens.Add(usernametoken);

				//Setup the ability to use the context you were just handed
				course.initializeCourseWS(true, true, out invalidUser, out invalidSession);

				//Setup the filter to return only the courses where the username is the instructor
				CourseFilter classFilter = new CourseFilter();
				classFilter.filterType = 5;
				classFilter.searchKey = "CourseInstructor";
				classFilter.searchOperator = "Equals";
				classFilter.searchValue = SettingsProperties.Settings.Default.userName;
				classFilter.searchDate = 0;
				classFilter.searchDateOperator = "GreaterThan";
				classFilter.searchDateSpecified = true;
				classFilter.filterTypeSpecified = true;
				//Call and get the results
				classes = course.getCourse(classFilter);

				//Add the classIDs and names to the dictionary
				if (classes != null)
				{
					foreach (CourseVO courseVO in classes)
					{
						// Classes are keyed by course id; addKey handles repeated ids.
						addKey(courseVO.id, courseVO.name, results);
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("There was an error getting the classes from BlackBoard.");
				Trace.WriteLine("An error occured in the BlackBoard plugin while getting the classes.");
				Trace.WriteLine(e.Message);
				Trace.WriteLine(e.StackTrace);
			}
			//Return dictionary
			return results;
		}

		public ParticipantList getStudents(string courseID)
		{
			//Ensure we are properly logged in to the Blackboard Server. If not, attempt to log in again.
			if (!loggedIn)
				login();

			bool invalidUser;
			bool invalidSession = true;
			bool changedID = false;
			user = new UserWS();
			user.Url = SettingsProperties.Settings.Default.serverURL + "User.WS";
			ParticipantList results = new ParticipantList();

			try
			{
				//Attach authentication to the outgoing soap message
				user.RequestSoapContext.Security.Tokens.Add(usernametoken);

				//Activate functionality to return the list of attendees
				user.initializeUserWS(true, true, out invalidUser, out invalidSession);

				//Set the filter to return only the attendees
				UserFilter filter = new UserFilter { filterType = 4, filterTypeSpecified = true, courseId = new[] { courseID } };
                UserVO[] users = user.getUser(filter);

				string firstName;
				string lastName;
				string remoteNumber;

				//Cycle through the users and make a new participant for each.
				if (users != null)
				{
					// Every student uses up one number in list order, whether or not they have a
					// studentId. A third student without a studentId gets remote number and ID
					// "3".
					int remote = 1;
					foreach (UserVO u in users)
					{
						// Only users whose institution roles include "STUDENT" become
						// participants.
						if (u.insRoles.Contains("STUDENT"))
						{
							firstName = u.extendedInfo.givenName;
							lastName = u.extendedInfo.familyName;
							// Missing names become empty strings, so participants never get null
							// names.
							if (firstName == null)
								firstName = "";
							if (lastName == null)
								lastName = "";
							if (u.studentId == null)
							{
								remoteNumber = remote.ToString();
								Trace.WriteLine(firstName + " " + lastName + " was assigned ID and remote number " + remote + ".");
								changedID = true;
							}
							else
							{
								remoteNumber = u.studentId;
							}
							Participant p = results.CreateParticipant(remoteNumber, remote++, firstName, lastName);
							// Keeps the Blackboard user id on the participant; uploadResults reads
							// it back as the ScoreVO userId.
							p.SetProperty("BbId", u.id);
						}
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("Connect encountered a problem while contacting BlackBoard.");
				Trace.WriteLine("Connect could not access the BlackBoard student list.");
				Trace.WriteLine(e.Message);
				Trace.WriteLine(e.StackTrace);
			}
			// Always written, even after a failure. It is "True" only when at least one student
			// was given a generated ID.
			results.SetProperty("idChange",Convert.ToString(changedID));
			//Return participantlist
			return results;
		}

		public Dictionary<string, string> getAssignments(string courseID)
		{
			//Ensure we are properly logged in to the Blackboard Server. If not, attempt to log in again.
			if (!loggedIn)
				login();

			bool invalidUser;
			bool invalidSession = true;
			grades = new GradebookWS();
			grades.Url = SettingsProperties.Settings.Default.serverURL + "Gradebook.WS";
			Dictionary<string, string> results = new Dictionary<string, string>();
			
			try
			{
				//Attach authentication to the outgoing soap message
				grades.RequestSoapContext.Security.Tokens.Add(usernametoken);

				//Activate functionality to return grades for tests/assignments
				grades.initializeGradebookWS(true, true, out invalidUser, out invalidSession);

				//Set the filter to return only the tests/assignments in a class
				ColumnFilter filter = new ColumnFilter();
				filter.filterType = 1;
				filter.filterTypeSpecified = true;
				filter.ids = new[] { courseID };
				assignments = grades.getGradebookColumns(courseID, filter);

				//Add the assignment info to the dictionary
				if (assignments != null)
				{
					foreach (ColumnVO column in assignments)
					{
						//Only add an assignment if it is not calculated from the grades of other assignments
						if(column.calculationType.Equals("NON_CALCULATED")){
							addKey(column.id, column.columnName, results);
						}
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("Connect encountered a problem while contacting BlackBoard.");
				Trace.WriteLine("Connect could not access the BlackBoard assignments for the given class.");
				Trace.WriteLine(e.Message);
				Trace.WriteLine(e.StackTrace);			
			}
			//return assignments
			return results;
		}

		public Dictionary<string, string> getGrades(string courseID, string assignmentID)
		{
			//Ensure we are properly logged in to the Blackboard Server. If not, attempt to log in again.
			if (!loggedIn)
				login();

			bool invalidUser;
			bool invalidSession = true;
			grades = new GradebookWS();
			grades.Url = SettingsProperties.Settings.Default.serverURL + "Gradebook.WS";
			Dictionary<string, string> results = new Dictionary<string, string>();

			try
			{
				//Attach authentication to the outgoing soap message
				grades.RequestSoapContext.Security.Tokens.Add(usernametoken);

				//Activate functionality to return grades for tests/assignments
				grades.initializeGradebookWS(true, true, out invalidUser, out invalidSession);

				//Set the filter to return only the grades if a specified assignment
				ScoreFilter filter = new ScoreFilter();
				filter.filterType = 2;
				filter.filterTypeSpecified = true;
				filter.columnId = assignmentID;
				UserVO[] users = getUsers(courseID);

				//For each user, check for first name, then last name, then id
				//If the full name already exists, add the id at the end
				string firstName;
				string lastName;
				string fullName;
				foreach (UserVO user in users)
				{
					firstName = "null";
					lastName = "null";
					if (user != null)
					{
						firstName = user.extendedInfo.givenName;
						lastName = user.extendedInfo.familyName;
					}
					// Results are keyed by "given family". A second user with the same name gets
					// their id appended. If that key also exists, their score is skipped.
					fullName = firstName + " " + lastName;
					if (results.ContainsKey(fullName))
					{
						fullName += user.id;
					}

					//Get the score for the given user for the given assignment
					filter.userIds = new[] { user.id };
					// Makes one getGrades request per user, so the number of calls grows with
					// class size.
					ScoreVO[] score = grades.getGrades(courseID, filter);

					//Add the scores to the dictionary
					if (!results.ContainsKey(fullName) && score != null && score.Length > 0 && score[0] != null)
					{
						// Only the first returned score is used for each user.
						results.Add(fullName, score[0].manualScore.ToString());
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("Connect encountered a problem while contacting BlackBoard.");
				Trace.WriteLine("Connect could not access the BlackBoard grades for the given assignment.");
				Trace.WriteLine(e.Message);
				Trace.WriteLine(e.StackTrace);
			}
			//Return grades map
			return results;
		}

		public string createNewAssignment(string courseID,string assignmentName,double pointsPossible)
		{
			String[] colIDs = new String[1];
			try
			{
				if (!loggedIn)
					login();

				bool invalidUser;
				bool invalidSession = true;
				//Create a reference to the object
				grades = new GradebookWS();
				grades.Url = SettingsProperties.Settings.Default.serverURL + "Gradebook.WS";

				//Attach some security if you will
				grades.RequestSoapContext.Security.Tokens.Add(usernametoken);

				//Use the given context
				grades.initializeGradebookWS(true, true, out invalidUser, out invalidSession);

				//Setup the data for the new column
				ColumnVO column = new ColumnVO();

				//Assingnment name
				column.columnName = assignmentName;

				//Set max score to the total points in the poll
				column.possible = pointsPossible;
				column.possibleSpecified = true;

				//Set to be visible in the gradebook
				column.visible = true;
				column.visibleSpecified = true;

				//Set to be visible in the book
				column.visibleInBook = true;
				column.visibleInBookSpecified = true;

				//Set it to a course
				column.courseId = courseID;

				//Define its calculation type
				column.calculationType = "NON_CALCULATED";
				colIDs = grades.saveColumns(courseID, new ColumnVO[1] { column });
			}
			catch (Exception e)
			{
				MessageBox.Show("There was an error adding " + assignmentName + " to  BlackBoard.");
				Trace.WriteLine("An error occured creating the BlackBoard assignment" + assignmentName + ".");
				Trace.WriteLine(e.Message);
				Trace.WriteLine(e.StackTrace);
			}
			// On failure colIDs is still the one-element array made above, so null is returned.
			return colIDs[0];
		}

		public bool deleteAssignment(string courseID, string assignmentID)
		{
			bool success = false;
			try
			{
				if (!loggedIn)
					login();

				bool invalidUser;
				bool invalidSession = true;
				//Create a reference to the object
				grades = new GradebookWS();
				grades.Url = SettingsProperties.Settings.Default.serverURL + "Gradebook.WS";

				//Attach some security if you will
				grades.RequestSoapContext.Security.Tokens.Add(usernametoken);

				//Use the given context
				grades.initializeGradebookWS(true, true, out invalidUser, out invalidSession);

				//Delete the column and check for success - returns an element with the column ID if success
				string[] idList;
				idList = grades.deleteColumns(courseID, new[] { assignmentID }, true, true);
				// Counts as deleted only when the first returned id is non-null.
				if (idList != null && idList[0] != null)
					success = true;
			}
			catch (Exception e)
			{
				success = false;
				MessageBox.Show("There was an error deleting a BlackBoard assignment.");
				Trace.WriteLine("An error occured while removing a BlackBoard assignment.");
				Trace.WriteLine(e.Message);
				Trace.WriteLine(e.StackTrace);
			}
			return success;
		}

		public bool uploadResults(string courseID, string assignmentID, ParticipantList results)
		{
			bool success = false;
			try
			{
				if (!loggedIn)
					login();

				//Prepare a few things
				bool invalidUser;
				bool invalidSession = true;
				grades = new GradebookWS();
				grades.Url = SettingsProperties.Settings.Default.serverURL + "Gradebook.WS";
				grades.RequestSoapContext.Security.Tokens.Add(usernametoken);

				grades.initializeGradebookWS(true, true, out invalidUser, out invalidSession);

				//Setup the columns we need to update
				ScoreFilter filter = new ScoreFilter();
				filter.filterType = 3;
				filter.filterTypeSpecified = true;
				filter.columnId = assignmentID;
				// Holds one score per participant, filled in the same order as
				// results.Participants.
				ScoreVO[] buffer = new ScoreVO[results.Participants.Count];
				List<Question> questions = results.Questions;
				List<Question> spontaneous = results.SpontaneousQuestions;
				int bufCount = 0;
				foreach (Participant p in results.Participants)
				{
					results.GetTotalScore(questions, spontaneous, p.ParticipantID);
					
					buffer[bufCount] = new ScoreVO();
					// The same text fills both grade fields and is parsed back for manualScore, so
					// all three carry one value.
					String score = results.GetParticipantPoints(p.ParticipantID).ToString();
					buffer[bufCount].manualGrade = score;
					buffer[bufCount].grade = score;
					buffer[bufCount].manualScore = Convert.ToDouble(score);
					buffer[bufCount].manualScoreSpecified = true;
					buffer[bufCount].status = 1;
					buffer[bufCount].statusSpecified = true;
					buffer[bufCount].userId = p.GetProperty("BbId");
					buffer[bufCount].columnId = assignmentID;
					buffer[bufCount].courseId = courseID;
					buffer[bufCount].exempt = false;
					buffer[bufCount].exemptSpecified = true;
					bufCount++;
				}

				//Save the grades in the column
				string[] savedIDs;
				savedIDs = grades.saveGrades(courseID, buffer, false, true);
				// Succeeds only when the server returns one saved id per participant.
				if (savedIDs.Length == results.Participants.Count)
					success = true;
			}
			catch (Exception e)
			{
				success = false;
				MessageBox.Show("There was an error uploading the grades to BlackBoard.");
				Trace.WriteLine("An error occured while uploading scores to BlackBoard.");
				Trace.WriteLine(e.Message);
				Trace.WriteLine(e.StackTrace);
			}
			// Records the outcome as "True" or "False" on the list, whether or not an exception
			// occurred.
			results.SetProperty("Submitted", Convert.ToString(success));
			return success;
		}

		//Adds the name and id to the dictionary, but prevents duplicate class/assignment names
		private void addKey(string key, string value, Dictionary<string, string> d)
		{
			// A repeated key is stored as key + "___" + value, so a second entry "_12"/"Math"
			// becomes "_12___Math". A third identical key and name collides again and is silently
			// dropped.
			if (d.ContainsKey(key))
			{
				try
				{
					d.Add(key + "___" + value, value);
				}
				catch (Exception)
				{
					//do nothing...this key already exists, and has already been renamed
				}
			}
			else
				d.Add(key, value);
		}

		/// <summary>
		/// Returns null when the request fails; a message has already been shown to the user.
		/// </summary>
		private UserVO[] getUsers(string courseID)
		{
			bool invalidUser;
			bool invalidSession = true;
			user = new UserWS();
			user.Url = SettingsProperties.Settings.Default.serverURL + "User.WS";
			UserVO[] users = null;
			
			try
			{
				//Attach authentication to the outgoing soap message
				user.RequestSoapContext.Security.Tokens.Add(usernametoken);

				//Activate functionality to return the list of attendees
				user.initializeUserWS(true, true, out invalidUser, out invalidSession);

				//Set the filter to return only the users of the given class
				UserFilter filter = new UserFilter();
				filter.filterType = 4;
				filter.filterTypeSpecified = true;
				filter.courseId = new[] { courseID };
				users = user.getUser(filter);
			}
			catch (Exception e)
			{
				MessageBox.Show("Connect encountered a problem while contacting BlackBoard.");
				Trace.WriteLine("Connect could not access the BlackBoard users for the given class.");
				Trace.WriteLine(e.Message);
				Trace.WriteLine(e.StackTrace);
			}
			//return users
			return users;
		}

	}
}
