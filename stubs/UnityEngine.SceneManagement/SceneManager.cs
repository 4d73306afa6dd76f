// Stand-in for the Unity engine's scene manager. Scenes are not written: a load only destroys the
// old scene's objects at the end of the frame and names the new scene; what it holds is the host's
// to build.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name, int buildIndex)
        {
            this.name = name;
            this.buildIndex = buildIndex;
        }

        /// <summary>Null when the scene was loaded by build index.</summary>
        public string name { get; private set; }

        /// <summary>-1 when the scene was loaded by name.</summary>
        public int buildIndex { get; private set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene()
        {
            return Host.activeScene;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Host.pendingScene = new Scene(null, sceneBuildIndex);
        }

        public static void LoadScene(string sceneName)
        {
            Host.pendingScene = new Scene(sceneName, -1);
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            return new AsyncOperation(new Scene(null, sceneBuildIndex));
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return new AsyncOperation(new Scene(sceneName, -1));
        }
    }
}
