// Stand-in: the framework namespace Test.Bench.ServiceInterface, which the module imports but takes nothing from.
namespace Agilent.B1500.Test.Bench.ServiceInterface
{
	internal static class NamespaceMarker { }
}
