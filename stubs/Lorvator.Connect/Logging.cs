// Stand-in for Lorvator Connect's own logging library (the host program's): hands on to System.Diagnostics.Trace.
namespace Lorvator.Logging
{
	public static class Trace
	{
		public static void WriteLine(string message)
		{
			System.Diagnostics.Trace.WriteLine(message);
		}
	}
}
