// Temporary: stands in for the declarations that src/Module1.cs's helper owns (native types that
// src/ModulMachineHs100/Module1.cs names too, and the members of src/Module1.cs it reaches through
// its forwards), only so src/ModulMachineHs100/Module1.cs builds on its own. Dropped at the merge.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 456)]
internal struct CCoordinateSystem
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 536)]
internal struct CGeoCurveElement
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 96)]
internal struct CMachiningSetting
{
}

[NativeCppClass]
internal struct COldMacroData
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct CPresetting
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct fq
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct em
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct fc
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct fg
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct fh
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct fi
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct fo
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CObArray
{
}

[NativeCppClass]
internal struct CObject
{
}

namespace std
{
	[NativeCppClass]
	internal struct di
	{
	}

	[NativeCppClass]
	internal struct dj
	{
	}

	[NativeCppClass]
	internal struct jz
	{
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct kd
	{
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct kg
	{
	}

	[NativeCppClass]
	internal struct kl
	{
	}

	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct km
	{
	}

	[NativeCppClass]
	internal struct kn
	{
	}
}

internal unsafe partial class Module1
{
	internal static void dpd(int hr)
	{
		throw new COMException("OLE error", hr);
	}

	internal static void dph(void* p)
	{
		delete(p);
	}

	internal static CPresetting* dun(CPresetting* e, CPresetting* Presetting)
	{
		return CopyRecord(e, Presetting, 64);
	}

	internal static CGeoCurveElement* dvq(CGeoCurveElement* e, CGeoCurveElement* GeoCurveElement)
	{
		return CopyRecord(e, GeoCurveElement, 536);
	}
}
