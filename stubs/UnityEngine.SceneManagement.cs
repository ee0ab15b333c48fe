// Stand-in for UnityEngine.SceneManagement: scenes come from the build list that the player registers;
// a load takes effect at the start of the next frame.
using StandIn;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.RequestLoad(sceneBuildIndex);

        public static void LoadScene(string sceneName)
        {
            int index = Engine.IndexOf(sceneName);
            if (index < 0) Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build list");
            else Engine.RequestLoad(index);
        }

        public static void LoadSceneAsync(string sceneName) => LoadScene(sceneName);

        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.SceneIndex };
    }
}
