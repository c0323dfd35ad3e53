// Stand-in for the Unity engine's UI namespace (UnityEngine.UI): four scripts import it and call nothing in it.
namespace UnityEngine.UI {
	class Placeholder { }
}
