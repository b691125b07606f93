// Stand-in: the framework namespace Scripting.Program, which the module imports but takes nothing from.
namespace Agilent.B1500.Scripting.Program
{
	internal static class NamespaceMarker { }
}
