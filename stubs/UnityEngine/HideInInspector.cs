// Stand-in for the Unity engine's HideInInspector attribute: it only marks a field.
namespace UnityEngine
{
	public class HideInInspector : System.Attribute
	{
	}
}
