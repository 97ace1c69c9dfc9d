/*
 * Copies arrays between memory and an archive as raw bytes, and resets list-like structures. Each
 * SerializeElements overload picks its direction from bit 0 of the archive's mode field and walks
 * the array in chunks whose byte count stays within int.MaxValue. It writes each chunk when
 * storing and reads it when loading, and a short read raises an archive exception. The 208- and
 * 200-byte overloads move whole elements, and the others move 4-byte pointer slots. The
 * RemoveAllNodes methods zero a list's bookkeeping fields and free its block chain.
 */
using System.Runtime.CompilerServices;

internal partial class Module1
{
    /// <summary>
    /// Writes or reads 208-byte elements as raw bytes. nCount may be 0 with a null pointer;
    /// otherwise a null pointer throws an invalid-argument error.
    /// </summary>
    internal static unsafe void SerializeElements(CArchive* ar, CGeoLineElement* pElements, int nCount)
    {
        // The null check applies only to a nonzero count; a zero count with a null pointer skips
        // the loop, so nothing is touched.
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        // remaining counts down by one chunk per pass until it reaches zero, and current moves
        // forward by the bytes just handled, so each chunk starts where the previous one ended.
        uint remaining = (uint)nCount;
        byte* current = (byte*)pElements;
        // Bit 0 of the archive mode at offset 24 marks loading, so a clear bit means storing.
        bool isStoring = (*(int*)((byte*)ar + 24) & 1) == 0;
        while (remaining > 0u)
        {
            // 10324440 elements of 208 bytes is 2147483520 bytes, which is at most int.MaxValue.
            // Chunking keeps each byte count within the range the archive read and write can take.
            uint chunk = remaining >= 10324440u ? 10324440u : remaining;
            // For example, 3 elements give a single pass of 3 * 208 = 624 bytes.
            uint byteCount = chunk * 208u;
            if (isStoring)
            {
                // Storing writes the chunk's bytes from current to the archive; only the loading
                // branch compares a byte count.
                CArchive_Write(ar, current, byteCount);
            }
            else if (CArchive_Read(ar, current, byteCount) != byteCount)
            {
                // A read that returns fewer bytes than asked stops the copy with an archive
                // exception; the return ends the method if that call comes back.
                AfxThrowArchiveException(3, 0);
                return;
            }
            // For example, 10324441 elements take two passes: 10324440 elements, then 1 element of
            // 208 bytes.
            remaining -= chunk;
            current += byteCount;
        }
    }

    /// <summary>
    /// Uses the same chunked copy as the 208-byte overload, for elements of 200 bytes.
    /// </summary>
    internal static unsafe void SerializeElements(CArchive* ar, CFlaeche* pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint remaining = (uint)nCount;
        byte* current = (byte*)pElements;
        bool isStoring = (*(int*)((byte*)ar + 24) & 1) == 0;
        while (remaining > 0u)
        {
            // 10737418 elements of 200 bytes is 2147483600 bytes, which stays at or below
            // int.MaxValue.
            uint chunk = remaining >= 10737418u ? 10737418u : remaining;
            // For example, 10737419 elements run as a chunk of 10737418 elements followed by one
            // of a single element, 200 bytes.
            uint byteCount = chunk * 200u;
            if (isStoring)
            {
                CArchive_Write(ar, current, byteCount);
            }
            else if (CArchive_Read(ar, current, byteCount) != byteCount)
            {
                AfxThrowArchiveException(3, 0);
                return;
            }
            remaining -= chunk;
            current += byteCount;
        }
    }

    /// <summary>
    /// Stores or loads the raw 4-byte pointer values, not the objects they point to. Loaded
    /// pointers are only meaningful within the same process.
    /// </summary>
    internal static unsafe void SerializeElements(CArchive* ar, CXmlBarElement** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint remaining = (uint)nCount;
        byte* current = (byte*)pElements;
        bool isStoring = (*(int*)((byte*)ar + 24) & 1) == 0;
        while (remaining > 0u)
        {
            // 536870911 pointers of 4 bytes is 2147483644 bytes, which stays within int.MaxValue.
            uint chunk = remaining >= 536870911u ? 536870911u : remaining;
            // Each pointer takes 4 bytes, matching the 32-bit slots the native records use.
            uint byteCount = chunk * 4u;
            if (isStoring)
            {
                CArchive_Write(ar, current, byteCount);
            }
            else if (CArchive_Read(ar, current, byteCount) != byteCount)
            {
                // The loaded pointer values overwrite the array's slots as they were read, with no
                // check of what they point to.
                AfxThrowArchiveException(3, 0);
                return;
            }
            remaining -= chunk;
            current += byteCount;
        }
    }

    /// <summary>
    /// Zeroes the count and the head, tail and free fields, then frees the block chain at offset 20
    /// and nulls it. The nodes themselves are not destroyed, so element cleanup has to happen
    /// before this call.
    /// </summary>
    internal static unsafe void RemoveAllNodes(mg* list)
    {
        *(int*)((byte*)list + 12) = 0;
        *(int*)((byte*)list + 16) = 0;
        *(int*)((byte*)list + 8) = 0;
        *(int*)((byte*)list + 4) = 0;
        // The chain pointer is read from offset 20 before that field is zeroed; if the two steps
        // were swapped, 0 would be passed and the chain would not be freed.
        CPlex_FreeDataChain(*(int*)((byte*)list + 20));
        *(int*)((byte*)list + 20) = 0;
    }

    /// <summary>
    /// Copies 4-byte pointer slots in chunks of at most 536870911, like the CXmlBarElement
    /// overload.
    /// </summary>
    internal static unsafe void SerializeElements(CArchive* ar, CXml_McNew_Macro** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint remaining = (uint)nCount;
        byte* current = (byte*)pElements;
        bool isStoring = (*(int*)((byte*)ar + 24) & 1) == 0;
        while (remaining > 0u)
        {
            uint chunk = remaining >= 536870911u ? 536870911u : remaining;
            // For example, 5 pointers make one pass of 20 bytes.
            uint byteCount = chunk * 4u;
            if (isStoring)
            {
                CArchive_Write(ar, current, byteCount);
            }
            else if (CArchive_Read(ar, current, byteCount) != byteCount)
            {
                AfxThrowArchiveException(3, 0);
                return;
            }
            remaining -= chunk;
            current += byteCount;
        }
    }

    /// <summary>
    /// Uses the same pointer-slot copy for arrays of CNewBasicElement_pArray pointers; only the
    /// slot values go to or come from the archive.
    /// </summary>
    internal static unsafe void SerializeElements(CArchive* ar, CNewBasicElement_pArray** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint remaining = (uint)nCount;
        byte* current = (byte*)pElements;
        bool isStoring = (*(int*)((byte*)ar + 24) & 1) == 0;
        while (remaining > 0u)
        {
            uint chunk = remaining >= 536870911u ? 536870911u : remaining;
            // Most pointer counts finish in one pass, and only counts above 536870911 need a
            // second chunk.
            uint byteCount = chunk * 4u;
            if (isStoring)
            {
                CArchive_Write(ar, current, byteCount);
            }
            else if (CArchive_Read(ar, current, byteCount) != byteCount)
            {
                AfxThrowArchiveException(3, 0);
                return;
            }
            remaining -= chunk;
            current += byteCount;
        }
    }

    /// <summary>
    /// Uses the same pointer-slot copy for md pointers.
    /// </summary>
    internal static unsafe void SerializeElements(CArchive* ar, md** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint remaining = (uint)nCount;
        byte* current = (byte*)pElements;
        bool isStoring = (*(int*)((byte*)ar + 24) & 1) == 0;
        while (remaining > 0u)
        {
            uint chunk = remaining >= 536870911u ? 536870911u : remaining;
            // For example, 536870912 pointers run as two passes: 2147483644 bytes, then 4 bytes.
            uint byteCount = chunk * 4u;
            if (isStoring)
            {
                CArchive_Write(ar, current, byteCount);
            }
            else if (CArchive_Read(ar, current, byteCount) != byteCount)
            {
                AfxThrowArchiveException(3, 0);
                return;
            }
            remaining -= chunk;
            current += byteCount;
        }
    }

    /// <summary>
    /// Uses the same pointer-slot copy for CNewBasicElement pointers; loading fills the slots with
    /// the stored addresses unchanged.
    /// </summary>
    internal static unsafe void SerializeElements(CArchive* ar, CNewBasicElement** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint remaining = (uint)nCount;
        byte* current = (byte*)pElements;
        bool isStoring = (*(int*)((byte*)ar + 24) & 1) == 0;
        while (remaining > 0u)
        {
            uint chunk = remaining >= 536870911u ? 536870911u : remaining;
            uint byteCount = chunk * 4u;
            if (isStoring)
            {
                CArchive_Write(ar, current, byteCount);
            }
            else if (CArchive_Read(ar, current, byteCount) != byteCount)
            {
                // As in every overload, a short read raises exception code 3 with 0, and nothing
                // of the remaining elements is read after it.
                AfxThrowArchiveException(3, 0);
                return;
            }
            remaining -= chunk;
            current += byteCount;
        }
    }

    /// <summary>
    /// Uses the same pointer-slot copy for mn pointers.
    /// </summary>
    internal static unsafe void SerializeElements(CArchive* ar, mn** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint remaining = (uint)nCount;
        byte* current = (byte*)pElements;
        bool isStoring = (*(int*)((byte*)ar + 24) & 1) == 0;
        while (remaining > 0u)
        {
            uint chunk = remaining >= 536870911u ? 536870911u : remaining;
            uint byteCount = chunk * 4u;
            if (isStoring)
            {
                CArchive_Write(ar, current, byteCount);
            }
            else if (CArchive_Read(ar, current, byteCount) != byteCount)
            {
                AfxThrowArchiveException(3, 0);
                return;
            }
            remaining -= chunk;
            current += byteCount;
        }
    }

    /// <summary>
    /// Same reset as the other RemoveAllNodes. The block chain at offset 20 is freed once and then
    /// set to 0, so a repeated call frees nothing.
    /// </summary>
    internal static unsafe void RemoveAllNodes(mn* list)
    {
        *(int*)((byte*)list + 12) = 0;
        *(int*)((byte*)list + 16) = 0;
        *(int*)((byte*)list + 8) = 0;
        *(int*)((byte*)list + 4) = 0;
        // As in the other RemoveAllNodes, the chain is freed from the field's current value before
        // the field is cleared.
        CPlex_FreeDataChain(*(int*)((byte*)list + 20));
        *(int*)((byte*)list + 20) = 0;
    }

    /// <summary>
    /// Uses the same pointer-slot copy for mp pointers.
    /// </summary>
    internal static unsafe void SerializeElements(CArchive* ar, mp** pElements, int nCount)
    {
        if (nCount != 0 && pElements == null)
        {
            AfxThrowInvalidArgException();
        }
        uint remaining = (uint)nCount;
        byte* current = (byte*)pElements;
        bool isStoring = (*(int*)((byte*)ar + 24) & 1) == 0;
        while (remaining > 0u)
        {
            uint chunk = remaining >= 536870911u ? 536870911u : remaining;
            uint byteCount = chunk * 4u;
            if (isStoring)
            {
                CArchive_Write(ar, current, byteCount);
            }
            else if (CArchive_Read(ar, current, byteCount) != byteCount)
            {
                AfxThrowArchiveException(3, 0);
                return;
            }
            remaining -= chunk;
            // Advancing by byteCount rather than by chunk keeps the byte pointer correct, because
            // current is a byte pointer and the slots are 4 bytes wide.
            current += byteCount;
        }
    }
}
