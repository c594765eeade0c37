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
			return new CourseMembershipWS { Url = url + "CourseMembership.WS" };
		}

		[Fact]
		public void AMembershipSavedOrDeletedHereChangesTheClassStudents()
		{
			Proxy proxy = new Proxy();
			string id = client().saveCourseMembership("_1_1", new[] { new CourseMembershipVO { userId = "_5_1", roleId = "S" } })[0];
			Assert.Contains("_5_1", proxy.getStudents("_1_1").Participants.Select(p => p.GetProperty("BbId")));

			Assert.Equal(new[] { id }, client().deleteCourseMembership("_1_1", new[] { id }));
			Assert.DoesNotContain("_5_1", proxy.getStudents("_1_1").Participants.Select(p => p.GetProperty("BbId")));
		}

		[Fact]
		public void GetsTheMembershipsAsynchronously()
		{
			SynchronizationContext.SetSynchronizationContext(null);
			CourseMembershipVO[] result = null;
			using (ManualResetEventSlim completed = new ManualResetEventSlim())
			{
				CourseMembershipWS ws = client();
				ws.getCourseMembershipCompleted += (sender, e) => { result = e.Result; completed.Set(); };
				ws.getCourseMembershipAsync("_2_1", new MembershipFilter());
				Assert.True(completed.Wait(10000));
			}
			Assert.Equal(new[] { "_1_1 P", "_5_1 S" }, result.Select(m => m.userId + " " + m.roleId));
		}
	}
}
