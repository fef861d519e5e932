// Stand-in for Unity's scene manager (UnityEngine.SceneManagement), not Unity itself: the load
// takes effect at the next frame of Engine, which lets the host build the named scene.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		public static void LoadScene (string sceneName)
		{
			Engine.pendingScene = sceneName;
		}

		public static Scene GetActiveScene ()
		{
			return new Scene { name = Engine.ActiveScene };
		}
	}
}
