// Stand-in for Lorvator Connect's own data library (the host program's, not to be had here):
// only the members that the BlackBoard plug-in and the example call.
using System.Collections.Generic;
using System.Linq;

namespace Lorvator.Data
{
	public class Participant
	{
		private readonly Dictionary<string, string> properties = new Dictionary<string, string>();

		public Participant(string remoteNumber, int participantID, string firstName, string lastName)
		{
			RemoteNumber = remoteNumber;
			ParticipantID = participantID;
			FirstName = firstName;
			LastName = lastName;
		}

		public string RemoteNumber { get; }
		public int ParticipantID { get; }
		public string FirstName { get; }
		public string LastName { get; }

		public void SetProperty(string name, string value) { properties[name] = value; }
		public string GetProperty(string name) { return properties.TryGetValue(name, out string value) ? value : null; }
	}

	//The points that each participant earned on one question, by participant id
	public class Question
	{
		public Dictionary<int, double> Points { get; } = new Dictionary<int, double>();
	}

	public class ParticipantList
	{
		private readonly Dictionary<string, string> properties = new Dictionary<string, string>();
		private readonly Dictionary<int, double> participantPoints = new Dictionary<int, double>();

		public List<Participant> Participants { get; } = new List<Participant>();
		public List<Question> Questions { get; } = new List<Question>();
		public List<Question> SpontaneousQuestions { get; } = new List<Question>();

		public Participant CreateParticipant(string remoteNumber, int participantID, string firstName, string lastName)
		{
			Participant p = new Participant(remoteNumber, participantID, firstName, lastName);
			Participants.Add(p);
			return p;
		}

		//Sums a participant's points over the given questions and records the total
		public double GetTotalScore(List<Question> questions, List<Question> spontaneous, int participantID)
		{
			double total = questions.Concat(spontaneous).Sum(q => q.Points.TryGetValue(participantID, out double points) ? points : 0);
			participantPoints[participantID] = total;
			return total;
		}

		public double GetParticipantPoints(int participantID)
		{
			return participantPoints.TryGetValue(participantID, out double points) ? points : 0;
		}

		public void SetProperty(string name, string value) { properties[name] = value; }
		public string GetProperty(string name) { return properties.TryGetValue(name, out string value) ? value : null; }
	}
}
