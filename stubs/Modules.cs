// Stand-in for Unity's scene manager, navigation agent, UI widgets and the post-processing helper
// that the game's scripts call, written from those calls.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The scene asked for; the host loads it after the frame, as Unity does.
        /// </summary>
        public static string sceneToLoad;

        public static void LoadScene(string sceneName)
        {
            sceneToLoad = sceneName;
        }
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        Vector3? target;

        public float speed = 3.5f;
        public float stoppingDistance;

        public Vector3 destination
        {
            get => target ?? transform.position;
            set => target = value;
        }

        public float remainingDistance => (destination - transform.position).magnitude;

        /// <summary>
        /// Moves straight to the destination at its speed; the host calls this each frame.
        /// </summary>
        public void Step(float deltaTime)
        {
            float distance = remainingDistance;
            transform.position = distance <= speed * deltaTime ? destination
                : transform.position + (destination - transform.position) * (speed * deltaTime / distance);
        }
    }
}

namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        float current;

        public float minValue;
        public float maxValue = 1;

        public float value
        {
            get => current;
            set => current = Mathf.Clamp(value, minValue, maxValue);
        }
    }

    public class InputField : MonoBehaviour
    {
        public string text = "";
    }

    public class Text : MonoBehaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.PostProcessing
{
    public static class GraphicsUtils
    {
        public static void Destroy(Object obj)
        {
            Object.Destroy(obj);
        }
    }
}

// Imported by scripts that use nothing from them.
namespace UnityEngine.Serialization
{
}

namespace UnityEngine.Rendering
{
}

namespace UnityStandardAssets.CinematicEffects
{
}
