// Stand-in for Unity's UI package (UnityEngine.UI), not Unity itself: the members that the game's
// scripts and the start call.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class InputField : Behaviour
	{
		public string text;
		/// <summary>Set by the host, which is the one that focuses the field and types.</summary>
		public bool isFocused;
	}
}
