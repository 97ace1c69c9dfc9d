// Temporary: stands in for the two classes of src/ModCamWindowPosition.cs (brought into the build by
// another issue) that src/ModulMachineHs100/Module1.cs holds in GC handles. Dropped at the merge.
public class WindowResolution
{
}

public class CWindowPositioning
{
}
