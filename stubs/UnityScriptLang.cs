// Stand-in for UnityScript.Lang, the runtime of Unity's JavaScript: the scripts only import it, so
// the namespace holds nothing that they use.
namespace UnityScript.Lang
{
	static class Imported { }
}
