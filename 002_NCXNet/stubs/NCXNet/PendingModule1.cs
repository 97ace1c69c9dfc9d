// Transitional: the members of src/Module1.cs that the files already in the build call, until
// src/Module1.cs itself builds (then this file goes).
internal unsafe partial class Module1
{
	internal static uint dpx(_bstr_t.Data_t* e)
	{
		uint num = (uint)System.Threading.Interlocked.Decrement(ref *(int*)((byte*)e + 8));
		if (num == 0)
		{
			SysFreeString(*(uint*)e);
			delete(e);
		}
		return num;
	}
}
