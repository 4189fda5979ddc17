// Stand-in for Unity's engine, which is the host and is not on these machines: scene loading.
// There are no scene files: after a load, the host creates the new scene's objects.
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static string active = "";

        public static Scene GetActiveScene() => new Scene { name = active };

        /// <summary>Every object not kept by DontDestroyOnLoad goes with the old scene.</summary>
        public static void LoadScene(string sceneName)
        {
            active = sceneName;
            foreach (GameObject gameObject in GameObject.all.Where(g => !g.kept && g.transform.parent == null).ToList())
            {
                Object.Destroy(gameObject);
            }
        }
    }
}

namespace UnityEngine.UI { }
