// Stand-in for Unity's UnityEngine.SceneManagement: loads a scene by its build index.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene (int sceneBuildIndex)
		{
			Engine.LoadScene (sceneBuildIndex);
		}
	}
}
