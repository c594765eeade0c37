/*
 * Calls the course membership web service of the test server that Harness starts on a loopback
 * port. Each test builds a new client against the Harness URL. The tests check that memberships
 * saved or deleted through the service change what Proxy reports as students. They also cover
 * filtering of group memberships, role lookup, and the event-based asynchronous call.
 */
using System.Linq;
using System.Threading;
using Lorvator.Plugin.BlackBoard.BbCourseMembership;
using Xunit;

namespace Lorvator.Plugin.BlackBoard.Tests
{
	public class CourseMembershipTests : Harness
	{
		private CourseMembershipWS client()
		{
			// Each call builds a new client, so handlers attached to one client do not carry over
			// to the next.
			return new CourseMembershipWS { Url = url + "CourseMembership.WS" };
		}

		[Fact]
		public void AMembershipSavedOrDeletedHereChangesTheClassStudents()
		{
			Proxy proxy = new Proxy();
			// Role "S" is the one described as "Student" below. The returned array holds one id
			// per saved membership.
			string id = client().saveCourseMembership("_1_1", new[] { new CourseMembershipVO { userId = "_5_1", roleId = "S" } })[0];
			Assert.Contains("_5_1", proxy.getStudents("_1_1").Participants.Select(p => p.GetProperty("BbId")));

			// Deletion returns the ids it removed.
			Assert.Equal(new[] { id }, client().deleteCourseMembership("_1_1", new[] { id }));
			Assert.DoesNotContain("_5_1", proxy.getStudents("_1_1").Participants.Select(p => p.GetProperty("BbId")));
		}

		[Fact]
		public void KeepsGroupMembershipsAndAnswersRolesAndVersion()
		{
			CourseMembershipWS ws = client();
			string id = ws.saveGroupMembership("_1_1", new[] { new GroupMembershipVO { courseMembershipId = "_3_1", groupId = "_1_1" } })[0];
			// The unfiltered list holds the sample group membership first and the new one second.
			Assert.Equal(new[] { "_1_1 _2_1", id + " _3_1" }, ws.getGroupMembership("_1_1", new MembershipFilter()).Select(g => g.groupMembershipId + " " + g.courseMembershipId));
			// Filtering by user _2_1 leaves only that user's membership.
			Assert.Equal(new[] { "_1_1" }, ws.getGroupMembership("_1_1", new MembershipFilter { userIds = new[] { "_2_1" } }).Select(g => g.groupMembershipId));
			Assert.Equal(new[] { id }, ws.deleteGroupMembership("_1_1", new[] { id }));
			Assert.Single(ws.getGroupMembership("_1_1", new MembershipFilter()));

			Assert.Equal(new[] { "Student" }, ws.getCourseRoles(new[] { "S" }).Select(r => r.courseRoleDescription));
			// An empty role list returns every role, two in the sample data.
			Assert.Equal(2, ws.getCourseRoles(new string[0]).Length);
			Assert.True(ws.getServerVersion(new VersionVO()).version > 0);
		}

		[Fact]
		public void GetsTheMembershipsAsynchronously()
		{
			// With no synchronization context, the completed event is raised on a pool thread
			// rather than posted back to this blocked thread, which would make Wait time out.
			SynchronizationContext.SetSynchronizationContext(null);
			CourseMembershipVO[] result = null;
			using (ManualResetEventSlim completed = new ManualResetEventSlim())
			{
				CourseMembershipWS ws = client();
				ws.getCourseMembershipCompleted += (sender, e) => { result = e.Result; completed.Set(); };
				ws.getCourseMembershipAsync("_2_1", new MembershipFilter());
				// Wait returns false after ten seconds without the event, which fails the test.
				Assert.True(completed.Wait(10000));
			}
			Assert.Equal(new[] { "_1_1 P", "_5_1 S" }, result.Select(m => m.userId + " " + m.roleId));
		}
	}
}
