// Stand-in for the namespaces LitJson and UnityEngine.UI (uGUI): the project imports them and uses nothing from them,
// so each holds one placeholder type for its `using` directives to compile.
namespace LitJson
{
    internal static class ImportedNamespace { }
}

namespace UnityEngine.UI
{
    internal static class ImportedNamespace { }
}
