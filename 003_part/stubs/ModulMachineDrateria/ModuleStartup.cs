// Stand-in for the C++/CLI runtime's start-up and exit of this module (its module constructor and exit
// callbacks): on first use it sets up the module's and the domain's atexit lists and their lock and runs
// the module's initializer (RegisterDynamicAtexitDestructor); when the domain unloads or the process
// exits it calls the registered functions last-in first-out (the lists keep them in 4-byte slots), frees
// the lists and releases the lock references.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	private static bool exited;

	static Module1()
	{
		_initatexit_m();
		_initatexit_app_domain();
		RegisterDynamicAtexitDestructor();
		AppDomain.CurrentDomain.DomainUnload += OnModuleExit;
		AppDomain.CurrentDomain.ProcessExit += OnModuleExit;
	}

	private static void OnModuleExit(object sender, EventArgs e)
	{
		if (exited)
		{
			return;
		}
		exited = true;
		RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
		RunExitList(ref __onexitbegin_m, ref __onexitend_m);
	}

	private static void RunExitList(ref int* encodedBegin, ref int* encodedEnd)
	{
		int* begin = (int*)DecodePointer(encodedBegin);
		int* end = (int*)DecodePointer(encodedEnd);
		if (begin == null)
		{
			return;
		}
		while (--end >= begin)
		{
			delegate*<void> func = exitFunctions.TryGetValue(*end, out IntPtr full) ? (delegate*<void>)full : (delegate*<void>)(uint)*end;
			*end = 0;
			if (func != null)
			{
				func();
			}
		}
		Marshal.FreeHGlobal(new IntPtr(begin));
		encodedBegin = null;
		encodedEnd = null;
		CleanupLock();
	}
}
