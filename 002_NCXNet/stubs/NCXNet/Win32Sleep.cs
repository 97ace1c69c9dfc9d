// Stand-in for the Win32 Sleep function (kernel32), which the code calls as Module1.Sleep.
using System.Threading;

internal partial class Module1
{
	/// <summary>
	/// Suspends the calling thread for the given number of milliseconds.
	/// </summary>
	internal static void Sleep(uint dwMilliseconds)
	{
		Thread.Sleep((int)dwMilliseconds);
	}
}
