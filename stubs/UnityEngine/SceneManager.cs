// Stand-in for the Unity engine: a scene request, which the host loads after the frame.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadSceneAsync(string sceneName) { Engine.RequestedScene = sceneName; }
	}
}
