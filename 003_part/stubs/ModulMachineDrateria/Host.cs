// Stand-in for the namespaces of the program's managed host that Module1.ViewsElementsAndTasks.cs
// imports (_1.CsProgramErsteller, ApplicationWide, Visualisierung.HilfeFunktionen,
// Visualisierung.Maschine.Ladevorgang, WorkaroundLibraries): the file uses nothing of them by name.
namespace _1.CsProgramErsteller
{
}

namespace ApplicationWide
{
}

namespace Visualisierung.HilfeFunktionen
{
}

namespace Visualisierung.Maschine.Ladevorgang
{
}

namespace WorkaroundLibraries
{
}
