/*
 * Keeps one reference-counted lock object behind a GCHandle, uses it to guard appends to native
 * exit-callback lists, and provides fixed-offset accessors and archive serializers for native
 * arrays and linked lists. InitializeLock and CleanupLock move the shared count in lockReferences:
 * the lock object is created on the first acquire, and FreeLockHandle runs when the count drops
 * back to zero. The _initatexit functions allocate a 32-entry block, and _atexit_helper appends
 * function pointers to such a block under the lock, growing it when it is full. The array helpers
 * read a data pointer at offset 4 and a count at offset 8 of the array header, and each
 * Serialize*Array handles the count before passing the element block to a chunked
 * Serialize*Elements routine. Every serializer picks its direction from bit 0 of the word at
 * offset 24 of the archive.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
	/// <summary>
	/// Reads the first 32-bit word of self as the IntPtr form of a GCHandle and returns its target
	/// cast to string; a target of any other type makes the cast throw InvalidCastException.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static string GetStringFromHandle(my* self)
	{
		IntPtr handlePointer = new IntPtr(*(int*)self);
		GCHandle gchandle = (GCHandle)handlePointer;
		return (string)gchandle.Target;
	}

	/// <summary>
	/// When lockHandle is set, the GCHandle is rebuilt from it and returned boxed as a ValueType;
	/// otherwise null comes back, so a caller must test for null before unboxing.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ValueType GetLockHandle()
	{
		if (Module1.lockHandle != null)
		{
			IntPtr handlePointer = new IntPtr(Module1.lockHandle);
			return GCHandle.FromIntPtr(handlePointer);
		}
		return null;
	}

	/// <summary>
	/// AcquireLockReference calls this with a fresh object whenever no lock object exists yet.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void SetLockObject(object value)
	{
		// The stored handle field is cleared before the new object is passed on to AllocLockHandle.
		Module1.lockHandle = null;
		Module1.AllocLockHandle(value);
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLockInitialized()
	{
		int initialized;
		// The lock counts as initialized exactly when GetLockObject returns a non-null object.
		if (Module1.GetLockObject() == null)
		{
			initialized = 0;
		}
		else
		{
			initialized = 1;
		}
		// The 0 or 1 held in initialized is narrowed to a byte and compared with zero, so the
		// result is exactly the null test above.
		return (byte)initialized != 0;
	}

	/// <summary>
	/// Takes one reference on the shared lock. When GetLockObject returns null, a new object is
	/// installed and lockReferences is reset to zero before the increment, so the count reads 1
	/// after the first acquire.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void AcquireLockReference()
	{
		if (!Module1.IsLockInitialized())
		{
			Module1.SetLockObject(new object());
			Module1.lockReferences = 0;
		}
		Module1.lockReferences++;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ReleaseLockReference()
	{
		// Each call lowers lockReferences by one. A call that takes it from 1 to 0 frees the
		// handle, and any further call takes it below zero without freeing it again.
		Module1.lockReferences--;
		// When the last reference is released, FreeLockHandle is called.
		if (Module1.lockReferences == 0)
		{
			Module1.FreeLockHandle();
		}
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void EnterLock()
	{
		// Must be paired with ExitLock on the same thread, because Monitor.Exit throws
		// SynchronizationLockException when the calling thread does not own the monitor.
		Monitor.Enter(Module1.GetLockObject());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ExitLock()
	{
		Monitor.Exit(Module1.GetLockObject());
	}

	/// <summary>
	/// Enters only when a lock object exists. Otherwise it returns false without entering, so
	/// callers can skip their work instead of passing null to Monitor.Enter.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool result = false;
		if (Module1.IsLockInitialized())
		{
			Module1.EnterLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Mirrors TryEnterLock: the monitor is exited only when a lock object exists, and the return
	/// value reports whether that happened.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		bool result = false;
		if (Module1.IsLockInitialized())
		{
			Module1.ExitLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Adds one reference and reports whether a lock object exists afterwards. _initatexit_m only
	/// allocates its list when this returns true.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitializeLock()
	{
		Module1.AcquireLockReference();
		return Module1.IsLockInitialized();
	}

	/// <summary>
	/// Gives back one reference taken by InitializeLock. The handle is freed once the count reaches
	/// zero.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void CleanupLock()
	{
		Module1.ReleaseLockReference();
	}

	/// <summary>
	/// Appends func to a native exit list. The list's begin and end pointers are stored encoded,
	/// and its capacity in 4-byte entries is *__pexit_list_size. Returns 0 when func was stored,
	/// and -1 when func is null, no lock object exists, or growing the block fails.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, int** __ponexitend_e, int** __ponexitbegin_e)
	{
		bool locked = true;
		delegate*<void> registered = null;
		if (func == null)
		{
			return -1;
		}
		// Every read and write of the list happens while the monitor is held. The finally block
		// exits it on every path, including an allocation failure caught below.
		if (Module1.TryEnterLock() == locked)
		{
			try
			{
				int* begin = (int*)Module1.DecodePointer(*__ponexitbegin_e);
				int* end = (int*)Module1.DecodePointer(*__ponexitend_e);
				// usedBytes is the byte distance from begin to end; shifted right by 2 it gives
				// the number of stored entries.
				int usedBytes = (int)((long)end - (long)begin);
				// The block counts as full once entries reach capacity. With a capacity of 32 and
				// 32 entries stored, 31 < 32, so the block grows before the append.
				if (*__pexit_list_size - 1U < (uint)usedBytes >> 2)
				{
					try
					{
						// The byte size doubles until the added amount reaches 2048 bytes. For
						// example, 32 entries (128 bytes) grow to 256 bytes, while a 1024-entry
						// block (4096 bytes) gains only 2048. The capacity rises by the matching
						// min(size, 512) entries.
						uint currentBytes = *__pexit_list_size * 4U;
						uint growBytes;
						if (currentBytes < 2048U)
						{
							growBytes = currentBytes;
						}
						else
						{
							growBytes = 2048U;
						}
						IntPtr newSize = new IntPtr((int)(currentBytes + growBytes));
						IntPtr oldBlock = new IntPtr(begin);
						// ReAllocHGlobal may move the block, so end is rebuilt from the new base
						// plus the saved byte offset before begin is replaced.
						IntPtr newBlock = Marshal.ReAllocHGlobal(oldBlock, newSize);
						end = (int*)((byte*)newBlock.ToPointer() + usedBytes);
						begin = (int*)newBlock.ToPointer();
						uint listSize = *__pexit_list_size;
						uint growEntries;
						if (512U < listSize)
						{
							growEntries = 512U;
						}
						else
						{
							growEntries = listSize;
						}
						*__pexit_list_size = listSize + growEntries;
					}
					catch (OutOfMemoryException)
					{
						// The fallback grows the block by the four entries that the capacity gains.
						IntPtr newSize = new IntPtr((int)(*__pexit_list_size * 4U + 16U));
						IntPtr oldBlock = new IntPtr(begin);
						// If this smaller reallocation throws as well, the outer catch absorbs it,
						// registered stays null, and the helper returns -1.
						IntPtr newBlock = Marshal.ReAllocHGlobal(oldBlock, newSize);
						end = (int*)((byte*)newBlock.ToPointer() + ((byte*)end - (byte*)begin));
						begin = (int*)newBlock.ToPointer();
						*__pexit_list_size += 4U;
					}
				}
				*end = (int)func;
				end = (int*)((byte*)end + 4);
				// registered is set only after the store, and it is the only success signal read
				// once the lock is released. Both pointers are then written back through
				// EncodePointer, matching the DecodePointer reads above.
				registered = func;
				*__ponexitbegin_e = (int*)Module1.EncodePointer(begin);
				*__ponexitend_e = (int*)Module1.EncodePointer(end);
			}
			catch (OutOfMemoryException)
			{
			}
			finally
			{
				Module1.TryExitLock();
			}
			if (registered != null)
			{
				return 0;
			}
		}
		return -1;
	}

	/// <summary>
	/// Sets up the module exit list. The 128 bytes from AllocHGlobal hold 32 four-byte entries, and
	/// begin and end share one encoded pointer so the list starts empty. Returns 1 only when
	/// InitializeLock succeeded, and 0 otherwise.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_m()
	{
		bool initialized = true;
		int result = 0;
		if (Module1.InitializeLock() == initialized)
		{
			IntPtr block = Marshal.AllocHGlobal(128);
			int* encoded = (int*)Module1.EncodePointer(block.ToPointer());
			Module1.__onexitbegin_m = encoded;
			Module1.__onexitend_m = encoded;
			Module1.__exit_list_size_m = 32U;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Performs the same setup for the application-domain list, but returns 1 whether or not the
	/// lock was initialized. In the failing case the list fields are left untouched.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_app_domain()
	{
		if (Module1.InitializeLock() != true)
		{
			return 1;
		}
		IntPtr block = Marshal.AllocHGlobal(128);
		int* encoded = (int*)Module1.EncodePointer(block.ToPointer());
		Module1.__onexitbegin_app_domain = encoded;
		Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
		Module1.__exit_list_size_app_domain = 32U;
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		// The handle comes from the module that declares b.ThisModule, and ResolveFunctionPointer
		// resolves method tokens against it.
		return typeof(b.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the numeric value of methodToken as a metadata token, resolves it to a method of this
	/// module, and returns that method's native entry point from GetFunctionPointer.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = Module1.GetThisModuleHandle();
		RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
		return (delegate*<void*>)runtimeMethodHandle.GetFunctionPointer().ToPointer();
	}

	internal unsafe static CVericutWrapper* GetVericutWrapper(CVericutWrapper* self)
	{
		return self;
	}

	internal unsafe static int GetObArrayCount(CObArray* self)
	{
		// The element count sits at offset 8 of the array header.
		return *(int*)((byte*)self + 8);
	}

	internal static double abs(double _X)
	{
		return Math.Abs(_X);
	}

	/// <summary>
	/// Reads the 32-bit pointer stored at offset 12 of self and returns it as a pointer into the
	/// existing data.
	/// </summary>
	internal unsafe static VericutXmlWrapper.MACHINEDATASET* GetMachineDataSet(CVericut* self)
	{
		return (VericutXmlWrapper.MACHINEDATASET*)(*(int*)((byte*)self + 12));
	}

	/// <summary>
	/// Resets the list header in place without visiting any node, so node payloads receive no
	/// per-element cleanup, unlike ClearNeList.
	/// </summary>
	internal unsafe static void ClearNcList(nc* self)
	{
		*(int*)((byte*)self + 12) = 0;
		*(int*)((byte*)self + 16) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 4) = 0;
		// The head, the count and the other fields are zeroed, and the block pointer at offset 20
		// is handed to CPlex_FreeDataChain and then cleared, so the list reads as empty and holds
		// no stale block.
		Module1.CPlex_FreeDataChain(*(int*)((byte*)self + 20));
		*(int*)((byte*)self + 20) = 0;
	}

	/// <summary>
	/// Writes or reads the pointer values themselves, 4 bytes per element, not the structures they
	/// point to. A null pElements is accepted only when nCount is zero.
	/// </summary>
	internal unsafe static void SerializeSweepElements(CArchive* ar, CVericut.SWEEPSTRUCT** pElements, int nCount)
	{
		if (0 != nCount && pElements == null)
		{
			Module1.AfxThrowInvalidArgException();
		}
		// Bit 0 of the archive's mode word chooses the direction. When it is clear, elements are
		// passed to CArchive_Write. When it is set, they are filled by CArchive_Read, and the byte
		// count it returns is checked.
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			uint remaining = (uint)nCount;
			CVericut.SWEEPSTRUCT** pElement = pElements;
			if (remaining > 0U)
			{
				do
				{
					int chunk;
					// Chunks are capped at 536870911 elements because 536870911 × 4 = 2147483644
					// bytes, the largest multiple of 4 that fits in a signed 32-bit count.
					if (remaining >= 536870911U)
					{
						chunk = 536870911;
					}
					else
					{
						chunk = (int)remaining;
					}
					uint count = (uint)chunk;
					Module1.CArchive_Write(ar, (void*)pElement, count * 4U);
					remaining -= count;
					pElement = (CVericut.SWEEPSTRUCT**)((byte*)pElement + count * 4U);
				}
				while (remaining > 0U);
				return;
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			CVericut.SWEEPSTRUCT** pElement = pElements;
			if (remaining > 0U)
			{
				while (true)
				{
					int chunk;
					if (remaining >= 536870911U)
					{
						chunk = 536870911;
					}
					else
					{
						chunk = (int)remaining;
					}
					uint count = (uint)chunk;
					uint bytes = count * 4U;
					// A short read ends the loop and raises AfxThrowArchiveException(3, 0). Only a
					// run of full reads that uses up the count returns normally.
					if (Module1.CArchive_Read(ar, (void*)pElement, bytes) != bytes)
					{
						break;
					}
					remaining -= count;
					pElement = (CVericut.SWEEPSTRUCT**)((byte*)pElement + bytes);
					if (remaining <= 0U)
					{
						return;
					}
				}
				Module1.AfxThrowArchiveException(3, 0);
				return;
			}
		}
	}

	/// <summary>
	/// Before resetting the header, walks the nodes from the head at offset 4, following the next
	/// pointer kept in each node's first word, and destroys the string at node offset 8. The header
	/// reset and the block-chain free then match ClearNcList.
	/// </summary>
	internal unsafe static void ClearNeList(ne* self)
	{
		for (ne.CNode* node = (ne.CNode*)*(int*)((byte*)self + 4); node != null; node = (ne.CNode*)*(int*)node)
		{
			Module1.CStringT_Destroy((ATL.CStringT*)((byte*)node + 8));
		}
		*(int*)((byte*)self + 12) = 0;
		*(int*)((byte*)self + 16) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 4) = 0;
		Module1.CPlex_FreeDataChain(*(int*)((byte*)self + 20));
		*(int*)((byte*)self + 20) = 0;
	}

	internal unsafe static void ReleaseXmlWrapper(VericutXmlWrapper* self)
	{
		// Destroys the string that starts at the beginning of the wrapper.
		Module1.CStringT_Destroy((ATL.CStringT*)self);
	}

	/// <summary>
	/// Stores the flag at offset 36 first, so the following inv call sees the new value.
	/// </summary>
	internal unsafe static void SetRightHandSystem(CCoordinateSystem* self, [MarshalAs(UnmanagedType.U1)] bool bRightHand_System)
	{
		*(bool*)((byte*)self + 36) = bRightHand_System;
		Module1.inv(self);
	}

	/// <summary>
	/// Delegates to the coordinate system embedded at offset 480 of the twin system;
	/// TransformBackInTwinSystem uses the same embedded system.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TransformInTwinSystem(CTwinCoordinateSystem* self, CVektor* Vector, [MarshalAs(UnmanagedType.U1)] bool bIsPoint, CCoordinateSystem* pMainCoordinateSystem)
	{
		return Module1.CCoordinateSystem_Transform((CCoordinateSystem*)((byte*)self + 480), Vector, bIsPoint, pMainCoordinateSystem);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TransformBackInTwinSystem(CTwinCoordinateSystem* self, CVektor* Vector, [MarshalAs(UnmanagedType.U1)] bool bIsPoint, CCoordinateSystem* pMainCoordinateSystem)
	{
		return Module1.CCoordinateSystem_TransformBack((CCoordinateSystem*)((byte*)self + 480), Vector, bIsPoint, pMainCoordinateSystem);
	}

	/// <summary>
	/// The key is the int at offset 8 times ten plus the int at offset 4, so values 3 and 7 give
	/// 37. Keys stay distinct only while the offset-4 value lies between 0 and 9.
	/// </summary>
	internal unsafe static uint GetStabKey(CStab* self)
	{
		return (uint)(*(int*)((byte*)self + 8) * 10 + *(int*)((byte*)self + 4));
	}

	internal unsafe static double GetMachineManagerValue(CGlobalMachineManager* self)
	{
		// Reads the double stored at offset 616.
		return *(double*)((byte*)self + 616);
	}

	/// <summary>
	/// Writes the value at offset 392 without checking it and always returns true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool SetMachineType(CBarElement* self, int nMachineTyp)
	{
		*(int*)((byte*)self + 392) = nMachineTyp;
		return true;
	}

	/// <summary>
	/// Returns the address of the array embedded at offset 24, so changes through it affect the
	/// element itself.
	/// </summary>
	internal unsafe static CStabPtrArray* GetStabArray(CXml_McNew_ProfileListElement* self)
	{
		return (CStabPtrArray*)((byte*)self + 24);
	}

	internal unsafe static V25Funktionen* GetV25Functions(V25Funktionen* self)
	{
		return self;
	}

	internal unsafe static void ReleaseV25Functions(V25Funktionen* self)
	{
	}

	/// <summary>
	/// Appends the elements of the first three list nodes to the end of arr, using the current
	/// count at offset 8 as each new index. Each next pointer is read without a null check, so the
	/// list must hold at least three nodes.
	/// </summary>
	internal unsafe static void AppendFirstThreeLines(V25Funktionen* self, LineList* list, LineArray* arr)
	{
		LineList.CNode* first = (LineList.CNode*)*(int*)((byte*)list + 4);
		__POSITION* secondPosition = (__POSITION*)*(int*)first;
		// The element sits 8 bytes into each node, after the link words; the third node is reached
		// through thirdPosition.
		Module1.SetLineAtGrow(arr, *(int*)((byte*)arr + 8), (CGeoLineElement*)((byte*)first + 8));
		LineList.CNode* second = (LineList.CNode*)secondPosition;
		__POSITION* thirdPosition = (__POSITION*)*(int*)secondPosition;
		Module1.SetLineAtGrow(arr, *(int*)((byte*)arr + 8), (CGeoLineElement*)((byte*)second + 8));
		Module1.SetLineAtGrow(arr, *(int*)((byte*)arr + 8), (CGeoLineElement*)((byte*)thirdPosition + 8));
	}

	internal unsafe static void ReleaseSplash(CSplash* self)
	{
		Module1.CDialog_Destruct((CDialog*)self);
	}

	internal unsafe static int GetDyCount(dy* self)
	{
		return *(int*)((byte*)self + 8);
	}

	internal unsafe static int GetLineCount(LineArray* self)
	{
		return *(int*)((byte*)self + 8);
	}

	internal unsafe static void RemoveAllLines(LineArray* self)
	{
		// Setting the size to 0 empties the array through LineArray_SetSize.
		Module1.LineArray_SetSize(self, 0, -1);
	}

	/// <summary>
	/// Elements are 208 bytes each, so index 2 sits at the data pointer plus 416. A negative index,
	/// or one at or past the count, goes to AfxThrowInvalidArgException.
	/// </summary>
	internal unsafe static CGeoLineElement* GetLineAt(LineArray* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((byte*)self + 8))
		{
			return (CGeoLineElement*)(nIndex * 208 + *(int*)((byte*)self + 4));
		}
		Module1.AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// The new element goes at the index equal to the current count, and SetLineAtGrow enlarges the
	/// array by one. With 5 lines, this returns 5 and the count becomes 6.
	/// </summary>
	internal unsafe static int AddLine(LineArray* self, CGeoLineElement* newElement)
	{
		int index = *(int*)((byte*)self + 8);
		Module1.SetLineAtGrow(self, index, newElement);
		return index;
	}

	/// <summary>
	/// Uses the same bounds check and 208-byte stride as GetLineAt.
	/// </summary>
	internal unsafe static CGeoLineElement* GetLineElementAt(LineArray* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((byte*)self + 8))
		{
			return (CGeoLineElement*)(nIndex * 208 + *(int*)((byte*)self + 4));
		}
		Module1.AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// When storing, the count is written first. When loading, the count read is applied with
	/// LineArray_SetSize before the elements, and the count passed on is read again from offset 8,
	/// so reading fills the resized storage.
	/// </summary>
	internal unsafe static void SerializeLineArray(LineArray* self, CArchive* ar)
	{
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			Module1.CArchive_WriteCount(ar, (uint)(*(int*)((byte*)self + 8)));
		}
		else
		{
			uint count = Module1.CArchive_ReadCount(ar);
			Module1.LineArray_SetSize(self, (int)count, -1);
		}
		Module1.SerializeLineElements(ar, (CGeoLineElement*)*(int*)((byte*)self + 4), *(int*)((byte*)self + 8));
	}

	/// <summary>
	/// The head node pointer at offset 4 is the starting position; null means the list is empty.
	/// </summary>
	internal unsafe static __POSITION* GetLineListHead(LineList* self)
	{
		return (__POSITION*)*(int*)((byte*)self + 4);
	}

	/// <summary>
	/// Returns the element 8 bytes into the current node and moves *rPosition on to that node's
	/// next pointer. Iteration ends when the position becomes null, and the position passed in must
	/// not be null.
	/// </summary>
	internal unsafe static CGeoLineElement* GetNextLine(LineList* self, __POSITION** rPosition)
	{
		LineList.CNode* node = (LineList.CNode*)*(int*)rPosition;
		*(int*)rPosition = *(int*)node;
		return (CGeoLineElement*)((byte*)node + 8);
	}

	internal unsafe static int GetFaceCount(FaceArray* self)
	{
		// The face count sits at offset 8 of the header.
		return *(int*)((byte*)self + 8);
	}

	internal unsafe static void RemoveAllFaces(FaceArray* self)
	{
		Module1.FaceArray_SetSize(self, 0, -1);
	}

	/// <summary>
	/// Faces are 200 bytes each, so index 3 sits at the data pointer plus 600. An out-of-range
	/// index goes to AfxThrowInvalidArgException.
	/// </summary>
	internal unsafe static CFlaeche* GetFaceAt(FaceArray* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((byte*)self + 8))
		{
			return (CFlaeche*)(nIndex * 200 + *(int*)((byte*)self + 4));
		}
		Module1.AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Same store-or-load order as SerializeLineArray, with FaceArray_SetSize doing the resize.
	/// </summary>
	internal unsafe static void SerializeFaceArray(FaceArray* self, CArchive* ar)
	{
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			Module1.CArchive_WriteCount(ar, (uint)(*(int*)((byte*)self + 8)));
		}
		else
		{
			uint count = Module1.CArchive_ReadCount(ar);
			Module1.FaceArray_SetSize(self, (int)count, -1);
		}
		Module1.SerializeFaceElements(ar, (CFlaeche*)*(int*)((byte*)self + 4), *(int*)((byte*)self + 8));
	}

	internal unsafe static int GetBarCount(BarArray* self)
	{
		return *(int*)((byte*)self + 8);
	}

	internal unsafe static void RemoveAllBars(BarArray* self)
	{
		Module1.BarArray_SetSize(self, 0, -1);
	}

	/// <summary>
	/// Entries are 4-byte pointers, so the returned address is data plus index × 4.
	/// </summary>
	internal unsafe static CXmlBarElement** GetBarAt(BarArray* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((byte*)self + 8))
		{
			return (CXmlBarElement**)(nIndex * 4 + *(int*)((byte*)self + 4));
		}
		Module1.AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Same count-then-elements order as SerializeLineArray; on load, BarArray_SetSize sizes the
	/// pointer block before it is filled.
	/// </summary>
	internal unsafe static void SerializeBarArray(BarArray* self, CArchive* ar)
	{
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			Module1.CArchive_WriteCount(ar, (uint)(*(int*)((byte*)self + 8)));
		}
		else
		{
			uint count = Module1.CArchive_ReadCount(ar);
			Module1.BarArray_SetSize(self, (int)count, -1);
		}
		Module1.SerializeBarElements(ar, (CXmlBarElement**)*(int*)((byte*)self + 4), *(int*)((byte*)self + 8));
	}

	internal unsafe static int GetNmListCount(nm* self)
	{
		// For this list the count sits at offset 12, not at offset 8 as in the arrays.
		return *(int*)((byte*)self + 12);
	}

	/// <summary>
	/// Same count-then-elements order; the count read on load is applied with MacroArray_SetSize.
	/// </summary>
	internal unsafe static void SerializeMacroArray(MacroArray* self, CArchive* ar)
	{
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			Module1.CArchive_WriteCount(ar, (uint)(*(int*)((byte*)self + 8)));
		}
		else
		{
			uint count = Module1.CArchive_ReadCount(ar);
			Module1.MacroArray_SetSize(self, (int)count, -1);
		}
		Module1.SerializeMacroElements(ar, (CXml_McNew_Macro**)*(int*)((byte*)self + 4), *(int*)((byte*)self + 8));
	}

	internal unsafe static int GetBasicArrayCount(BasicArrayList* self)
	{
		return *(int*)((byte*)self + 8);
	}

	/// <summary>
	/// Pointer entries are 4 bytes apart; out-of-range indexes go to AfxThrowInvalidArgException.
	/// </summary>
	internal unsafe static CNewBasicElement_pArray** GetBasicArrayAt(BasicArrayList* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((byte*)self + 8))
		{
			return (CNewBasicElement_pArray**)(nIndex * 4 + *(int*)((byte*)self + 4));
		}
		Module1.AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Same count-then-elements order; on load, BasicArrayList_SetSize sizes the block before
	/// BasicArrayList_SerializeElements fills it.
	/// </summary>
	internal unsafe static void SerializeBasicArrayList(BasicArrayList* self, CArchive* ar)
	{
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			Module1.CArchive_WriteCount(ar, (uint)(*(int*)((byte*)self + 8)));
		}
		else
		{
			uint count = Module1.CArchive_ReadCount(ar);
			Module1.BasicArrayList_SetSize(self, (int)count, -1);
		}
		Module1.BasicArrayList_SerializeElements(ar, (CNewBasicElement_pArray**)*(int*)((byte*)self + 4), *(int*)((byte*)self + 8));
	}

	internal unsafe static int GetLineListCount(LineListArray* self)
	{
		return *(int*)((byte*)self + 8);
	}

	/// <summary>
	/// Pointer entries are 4 bytes apart; out-of-range indexes go to AfxThrowInvalidArgException.
	/// </summary>
	internal unsafe static LineList** GetLineListAt(LineListArray* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((byte*)self + 8))
		{
			return (LineList**)(nIndex * 4 + *(int*)((byte*)self + 4));
		}
		Module1.AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Same count-then-elements order; on load, LineListArray_SetSize runs before the elements are
	/// read.
	/// </summary>
	internal unsafe static void SerializeLineListArray(LineListArray* self, CArchive* ar)
	{
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			Module1.CArchive_WriteCount(ar, (uint)(*(int*)((byte*)self + 8)));
		}
		else
		{
			uint count = Module1.CArchive_ReadCount(ar);
			Module1.LineListArray_SetSize(self, (int)count, -1);
		}
		Module1.LineListArray_SerializeElements(ar, (LineList**)*(int*)((byte*)self + 4), *(int*)((byte*)self + 8));
	}

	internal unsafe static int GetBasicElementCount(BasicElementArray* self)
	{
		return *(int*)((byte*)self + 8);
	}

	internal unsafe static CNewBasicElement** GetBasicElementAt(BasicElementArray* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((byte*)self + 8))
		{
			return (CNewBasicElement**)(nIndex * 4 + *(int*)((byte*)self + 4));
		}
		Module1.AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Identical to GetBasicElementAt: same bounds check and 4-byte stride.
	/// </summary>
	internal unsafe static CNewBasicElement** GetBasicElementRefAt(BasicElementArray* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((byte*)self + 8))
		{
			return (CNewBasicElement**)(nIndex * 4 + *(int*)((byte*)self + 4));
		}
		Module1.AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Same count-then-elements order; on load, BasicElementArray_SetSize runs before the elements
	/// are read.
	/// </summary>
	internal unsafe static void SerializeBasicElementArray(BasicElementArray* self, CArchive* ar)
	{
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			Module1.CArchive_WriteCount(ar, (uint)(*(int*)((byte*)self + 8)));
		}
		else
		{
			uint count = Module1.CArchive_ReadCount(ar);
			Module1.BasicElementArray_SetSize(self, (int)count, -1);
		}
		Module1.BasicElementArray_SerializeElements(ar, (CNewBasicElement**)*(int*)((byte*)self + 4), *(int*)((byte*)self + 8));
	}

	internal unsafe static int GetVectorCount(ns* self)
	{
		return *(int*)((byte*)self + 8);
	}

	/// <summary>
	/// Passes the array to hli with 0 and -1, the same arguments the other RemoveAll helpers give
	/// their SetSize calls.
	/// </summary>
	internal unsafe static void RemoveAllVectors(ns* self)
	{
		Module1.hli(self, 0, -1);
	}

	/// <summary>
	/// Vectors are 32 bytes each, so index 4 sits at the data pointer plus 128.
	/// </summary>
	internal unsafe static CVektor* GetVectorAt(ns* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((byte*)self + 8))
		{
			return (CVektor*)(nIndex * 32 + *(int*)((byte*)self + 4));
		}
		Module1.AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Identical to GetVectorAt: same bounds check and 32-byte stride.
	/// </summary>
	internal unsafe static CVektor* GetVectorRefAt(ns* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((byte*)self + 8))
		{
			return (CVektor*)(nIndex * 32 + *(int*)((byte*)self + 4));
		}
		Module1.AfxThrowInvalidArgException();
		return null;
	}

	internal unsafe static int GetIntListCount(IntListArray* self)
	{
		return *(int*)((byte*)self + 8);
	}

	internal unsafe static void RemoveAllIntLists(IntListArray* self)
	{
		// Empties the array by setting its size to 0.
		Module1.IntListArray_SetSize(self, 0, -1);
	}

	internal unsafe static IntList** GetIntListAt(IntListArray* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((byte*)self + 8))
		{
			return (IntList**)(nIndex * 4 + *(int*)((byte*)self + 4));
		}
		Module1.AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Identical to GetIntListAt: same bounds check and 4-byte stride.
	/// </summary>
	internal unsafe static IntList** GetIntListRefAt(IntListArray* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((byte*)self + 8))
		{
			return (IntList**)(nIndex * 4 + *(int*)((byte*)self + 4));
		}
		Module1.AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Same count-then-elements order; on load, IntListArray_SetSize runs before the elements are
	/// read.
	/// </summary>
	internal unsafe static void SerializeIntListArray(IntListArray* self, CArchive* ar)
	{
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			Module1.CArchive_WriteCount(ar, (uint)(*(int*)((byte*)self + 8)));
		}
		else
		{
			uint count = Module1.CArchive_ReadCount(ar);
			Module1.IntListArray_SetSize(self, (int)count, -1);
		}
		Module1.IntListArray_SerializeElements(ar, (IntList**)*(int*)((byte*)self + 4), *(int*)((byte*)self + 8));
	}

	internal unsafe static int GetIntListItemCount(IntList* self)
	{
		// The item count of this list sits at offset 12.
		return *(int*)((byte*)self + 12);
	}

	/// <summary>
	/// Returns the address of the int 8 bytes into the head node. An empty list, with a head of 0,
	/// goes to AfxThrowInvalidArgException.
	/// </summary>
	internal unsafe static int* GetIntListHeadValue(IntList* self)
	{
		uint head = (uint)(*(int*)((byte*)self + 4));
		if (head == 0U)
		{
			Module1.AfxThrowInvalidArgException();
		}
		return (int*)(head + 8U);
	}

	/// <summary>
	/// Starts at the head when startAfter is null, otherwise at the node after startAfter, and
	/// compares each node's int at offset 8 with *searchValue. Returns the first matching node, or
	/// null when the end is reached.
	/// </summary>
	internal unsafe static __POSITION* FindInIntList(IntList* self, int* searchValue, __POSITION* startAfter)
	{
		IntList.CNode* node;
		if (startAfter == null)
		{
			node = (IntList.CNode*)*(int*)((byte*)self + 4);
		}
		else
		{
			node = (IntList.CNode*)*(int*)startAfter;
		}
		while (node != null)
		{
			int* value = (int*)((byte*)node + 8);
			// A null searchValue on a non-empty list reaches AfxThrowInvalidArgException here.
			if (value == null || searchValue == null)
			{
				Module1.AfxThrowInvalidArgException();
				return (__POSITION*)node;
			}
			if (*value == *searchValue)
			{
				return (__POSITION*)node;
			}
			node = (IntList.CNode*)*(int*)node;
		}
		return null;
	}

	internal unsafe static int GetIntCount(nv* self)
	{
		return *(int*)((byte*)self + 8);
	}

	/// <summary>
	/// Ints are 4 bytes apart; out-of-range indexes go to AfxThrowInvalidArgException.
	/// </summary>
	internal unsafe static int* GetIntAt(nv* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((byte*)self + 8))
		{
			return (int*)(nIndex * 4 + *(int*)((byte*)self + 4));
		}
		Module1.AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// Same count-then-elements order; on load, the count read is passed to hln before the elements
	/// are read into the storage at offset 4.
	/// </summary>
	internal unsafe static void SerializeIntArray(nv* self, CArchive* ar)
	{
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			Module1.CArchive_WriteCount(ar, (uint)(*(int*)((byte*)self + 8)));
		}
		else
		{
			uint count = Module1.CArchive_ReadCount(ar);
			Module1.hln(self, (int)count, -1);
		}
		Module1.IntArray_SerializeElements(ar, (int*)*(int*)((byte*)self + 4), *(int*)((byte*)self + 8));
	}

	/// <summary>
	/// Performs the same header reset and block-chain free as ClearNcList.
	/// </summary>
	internal unsafe static void ClearNwList(nw* self)
	{
		*(int*)((byte*)self + 12) = 0;
		*(int*)((byte*)self + 16) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 4) = 0;
		Module1.CPlex_FreeDataChain(*(int*)((byte*)self + 20));
		*(int*)((byte*)self + 20) = 0;
	}

	/// <summary>
	/// Performs the same header reset and block-chain free as ClearNcList.
	/// </summary>
	internal unsafe static void ClearNxList(nx* self)
	{
		*(int*)((byte*)self + 12) = 0;
		*(int*)((byte*)self + 16) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 4) = 0;
		Module1.CPlex_FreeDataChain(*(int*)((byte*)self + 20));
		*(int*)((byte*)self + 20) = 0;
	}

	/// <summary>
	/// Uses the same bounds check and 208-byte stride as GetLineAt.
	/// </summary>
	internal unsafe static CGeoLineElement* GetLineRefAt(LineArray* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((byte*)self + 8))
		{
			return (CGeoLineElement*)(nIndex * 208 + *(int*)((byte*)self + 4));
		}
		Module1.AfxThrowInvalidArgException();
		return null;
	}

	/// <summary>
	/// A negative index goes to AfxThrowInvalidArgException. An index at or past the count grows
	/// the array to nIndex + 1 first, so writing index 7 into a 3-element array resizes it to 8 and
	/// fills slot 7.
	/// </summary>
	internal unsafe static void SetLineAtGrow(LineArray* self, int nIndex, CGeoLineElement* newElement)
	{
		if (nIndex < 0)
		{
			Module1.AfxThrowInvalidArgException();
		}
		if (nIndex >= *(int*)((byte*)self + 8))
		{
			Module1.LineArray_SetSize(self, nIndex + 1, -1);
		}
		CGeoLineElement* target = (CGeoLineElement*)(nIndex * 208 + *(int*)((byte*)self + 4));
		// A 208-byte element is copied as two CCamVector assignments, one at offset 0 and one at
		// offset 104 of both target and source.
		Module1.CCamVector_Assign((CCamVector*)target, (CCamVector*)newElement);
		Module1.CCamVector_Assign((CCamVector*)((byte*)target + 104), (CCamVector*)((byte*)newElement + 104));
	}

	/// <summary>
	/// Same chunked write and checked read as SerializeSweepElements, but for whole 208-byte
	/// elements.
	/// </summary>
	internal unsafe static void SerializeLineElements(CArchive* ar, CGeoLineElement* pElements, int nCount)
	{
		if (0 != nCount && pElements == null)
		{
			Module1.AfxThrowInvalidArgException();
		}
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			uint remaining = (uint)nCount;
			CGeoLineElement* pElement = pElements;
			if (remaining > 0U)
			{
				do
				{
					int chunk;
					// 10324440 × 208 = 2147483520 bytes still fits a signed 32-bit count, while
					// one more element would reach 2147483728 and exceed it.
					if (remaining >= 10324440U)
					{
						chunk = 10324440;
					}
					else
					{
						chunk = (int)remaining;
					}
					uint count = (uint)chunk;
					uint bytes = count * 208U;
					Module1.CArchive_Write(ar, (void*)pElement, bytes);
					remaining -= count;
					pElement = (CGeoLineElement*)((byte*)pElement + bytes);
				}
				while (remaining > 0U);
				return;
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			CGeoLineElement* pElement = pElements;
			if (remaining > 0U)
			{
				while (true)
				{
					int chunk;
					if (remaining >= 10324440U)
					{
						chunk = 10324440;
					}
					else
					{
						chunk = (int)remaining;
					}
					uint count = (uint)chunk;
					uint bytes = count * 208U;
					if (Module1.CArchive_Read(ar, (void*)pElement, bytes) != bytes)
					{
						break;
					}
					remaining -= count;
					pElement = (CGeoLineElement*)((byte*)pElement + bytes);
					if (remaining <= 0U)
					{
						return;
					}
				}
				Module1.AfxThrowArchiveException(3, 0);
				return;
			}
		}
	}

	/// <summary>
	/// Same chunked write and checked read, for 200-byte face elements.
	/// </summary>
	internal unsafe static void SerializeFaceElements(CArchive* ar, CFlaeche* pElements, int nCount)
	{
		if (0 != nCount && pElements == null)
		{
			Module1.AfxThrowInvalidArgException();
		}
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			uint remaining = (uint)nCount;
			CFlaeche* pElement = pElements;
			if (remaining > 0U)
			{
				do
				{
					int chunk;
					// 10737418 × 200 = 2147483600 bytes fits a signed 32-bit count, while 10737419
					// elements would need 2147483800.
					if (remaining >= 10737418U)
					{
						chunk = 10737418;
					}
					else
					{
						chunk = (int)remaining;
					}
					uint count = (uint)chunk;
					uint bytes = count * 200U;
					Module1.CArchive_Write(ar, (void*)pElement, bytes);
					remaining -= count;
					pElement = (CFlaeche*)((byte*)pElement + bytes);
				}
				while (remaining > 0U);
				return;
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			CFlaeche* pElement = pElements;
			if (remaining > 0U)
			{
				while (true)
				{
					int chunk;
					if (remaining >= 10737418U)
					{
						chunk = 10737418;
					}
					else
					{
						chunk = (int)remaining;
					}
					uint count = (uint)chunk;
					uint bytes = count * 200U;
					if (Module1.CArchive_Read(ar, (void*)pElement, bytes) != bytes)
					{
						break;
					}
					remaining -= count;
					pElement = (CFlaeche*)((byte*)pElement + bytes);
					if (remaining <= 0U)
					{
						return;
					}
				}
				Module1.AfxThrowArchiveException(3, 0);
				return;
			}
		}
	}

	/// <summary>
	/// Writes or reads the 4-byte pointer values themselves, capped at 536870911 per chunk as in
	/// SerializeSweepElements.
	/// </summary>
	internal unsafe static void SerializeBarElements(CArchive* ar, CXmlBarElement** pElements, int nCount)
	{
		if (0 != nCount && pElements == null)
		{
			Module1.AfxThrowInvalidArgException();
		}
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			uint remaining = (uint)nCount;
			CXmlBarElement** pElement = pElements;
			if (remaining > 0U)
			{
				do
				{
					int chunk;
					if (remaining >= 536870911U)
					{
						chunk = 536870911;
					}
					else
					{
						chunk = (int)remaining;
					}
					uint count = (uint)chunk;
					Module1.CArchive_Write(ar, (void*)pElement, count * 4U);
					remaining -= count;
					pElement = (CXmlBarElement**)((byte*)pElement + count * 4U);
				}
				while (remaining > 0U);
				return;
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			CXmlBarElement** pElement = pElements;
			if (remaining > 0U)
			{
				while (true)
				{
					int chunk;
					if (remaining >= 536870911U)
					{
						chunk = 536870911;
					}
					else
					{
						chunk = (int)remaining;
					}
					uint count = (uint)chunk;
					uint bytes = count * 4U;
					// A short read breaks out of the loop and raises AfxThrowArchiveException(3,
					// 0).
					if (Module1.CArchive_Read(ar, (void*)pElement, bytes) != bytes)
					{
						break;
					}
					remaining -= count;
					pElement = (CXmlBarElement**)((byte*)pElement + bytes);
					if (remaining <= 0U)
					{
						return;
					}
				}
				Module1.AfxThrowArchiveException(3, 0);
				return;
			}
		}
	}

	/// <summary>
	/// Performs the same header reset and block-chain free as ClearNcList.
	/// </summary>
	internal unsafe static void ClearNmList(nm* self)
	{
		*(int*)((byte*)self + 12) = 0;
		*(int*)((byte*)self + 16) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 4) = 0;
		Module1.CPlex_FreeDataChain(*(int*)((byte*)self + 20));
		*(int*)((byte*)self + 20) = 0;
	}

	/// <summary>
	/// Writes or reads 4-byte pointer values in chunks of at most 536870911. A short read raises
	/// AfxThrowArchiveException(3, 0).
	/// </summary>
	internal unsafe static void SerializeMacroElements(CArchive* ar, CXml_McNew_Macro** pElements, int nCount)
	{
		if (0 != nCount && pElements == null)
		{
			Module1.AfxThrowInvalidArgException();
		}
		if ((*(int*)((byte*)ar + 24) & 1) == 0)
		{
			uint remaining = (uint)nCount;
			CXml_McNew_Macro** pElement = pElements;
			if (remaining > 0U)
			{
				do
				{
					int chunk;
					if (remaining >= 536870911U)
					{
						chunk = 536870911;
					}
					else
					{
						chunk = (int)remaining;
					}
					uint count = (uint)chunk;
					Module1.CArchive_Write(ar, (void*)pElement, count * 4U);
					remaining -= count;
					pElement = (CXml_McNew_Macro**)((byte*)pElement + count * 4U);
				}
				while (remaining > 0U);
				return;
			}
		}
		else
		{
			uint remaining = (uint)nCount;
			CXml_McNew_Macro** pElement = pElements;
			if (remaining > 0U)
			{
				while (true)
				{
					int chunk;
					if (remaining >= 536870911U)
					{
						chunk = 536870911;
					}
					else
					{
						chunk = (int)remaining;
					}
					uint count = (uint)chunk;
					uint bytes = count * 4U;
					if (Module1.CArchive_Read(ar, (void*)pElement, bytes) != bytes)
					{
						break;
					}
					remaining -= count;
					pElement = (CXml_McNew_Macro**)((byte*)pElement + bytes);
					if (remaining <= 0U)
					{
						return;
					}
				}
				Module1.AfxThrowArchiveException(3, 0);
				return;
			}
		}
	}
}
