// Stand-in for the native heap of the program's native half (operator new/delete, malloc/free).
// The records are 32-bit: pointers are kept in 4-byte slots and cast to int, so every block lives in
// one region mapped below 2 GiB. Compiled into each assembly that needs it (linked from here).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal static unsafe class NativeHeap
{
	private const long RegionSize = 256L * 1024 * 1024;

	private static readonly object sync = new object();

	private static byte* region;

	private static long used;

	private static readonly Dictionary<uint, Stack<IntPtr>> freeBlocks = new Dictionary<uint, Stack<IntPtr>>();

	[DllImport("libc", SetLastError = true)]
	private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

	[DllImport("kernel32", SetLastError = true)]
	private static extern IntPtr VirtualAlloc(IntPtr address, UIntPtr size, uint allocationType, uint protect);

	private static byte* MapRegion()
	{
		// Hint addresses low in the address space; a region that lands above 2 GiB is not taken.
		for (long hint = 0x10000000; hint < 0x70000000; hint += 0x10000000)
		{
			IntPtr p;
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				p = VirtualAlloc(new IntPtr(hint), new UIntPtr((ulong)RegionSize), 0x3000, 0x04);
			}
			else
			{
				// PROT_READ|PROT_WRITE, MAP_PRIVATE|MAP_ANONYMOUS|MAP_NORESERVE|MAP_FIXED_NOREPLACE
				p = mmap(new IntPtr(hint), new UIntPtr((ulong)RegionSize), 3, 0x02 | 0x20 | 0x4000 | 0x100000, -1, IntPtr.Zero);
			}
			long a = p.ToInt64();
			if (a > 0 && a + RegionSize <= int.MaxValue)
			{
				return (byte*)p;
			}
		}
		throw new OutOfMemoryException("no native region below 2 GiB");
	}

	/// <summary>
	/// Zeroed block of at least size bytes, 8-byte aligned, below 2 GiB; the size sits in the 8
	/// bytes before it.
	/// </summary>
	public static void* Alloc(uint size)
	{
		uint rounded = (Math.Max(size, 1u) + 7u) & ~7u;
		lock (sync)
		{
			if (region == null)
			{
				region = MapRegion();
			}
			byte* block;
			if (freeBlocks.TryGetValue(rounded, out Stack<IntPtr> stack) && stack.Count > 0)
			{
				block = (byte*)stack.Pop();
			}
			else
			{
				if (used + rounded + 8 > RegionSize)
				{
					return null;
				}
				block = region + used + 8;
				used += rounded + 8;
				*(uint*)(block - 8) = rounded;
			}
			for (uint i = 0; i < rounded; i += 8)
			{
				*(ulong*)(block + i) = 0;
			}
			return block;
		}
	}

	public static void Free(void* p)
	{
		if (p == null)
		{
			return;
		}
		lock (sync)
		{
			uint rounded = *(uint*)((byte*)p - 8);
			if (!freeBlocks.TryGetValue(rounded, out Stack<IntPtr> stack))
			{
				freeBlocks[rounded] = stack = new Stack<IntPtr>();
			}
			stack.Push((IntPtr)p);
		}
	}

	public static uint SizeOf(void* p)
	{
		return *(uint*)((byte*)p - 8);
	}
}
