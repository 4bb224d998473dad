// Stand-in for Unity's input, physics, camera, animation, audio, scene and application modules: not Unity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // The host presses keys and the mouse button for one frame, and holds the axes.
    public static class Input
    {
        public static HashSet<string> keysDown = new HashSet<string>();
        public static Dictionary<string, float> axes = new Dictionary<string, float>();
        public static bool mouseDown;
        public static Vector3 mousePosition;

        public static bool GetKeyDown(string name) => keysDown.Contains(name);
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0f;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
    }

    public class Collider2D : Behaviour
    {
        public float radius = 0.5f;
    }

    public class Collider : Component
    {
        public float radius = 0.5f;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 position => transform.position;
        public void MovePosition(Vector2 position) { transform.position = position; }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        // The nearest shown Collider whose sphere the ray meets within maxDistance, on a layer in the mask.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            float best = float.MaxValue;
            Vector3 d = ray.direction;
            foreach (Collider c in Engine.scene.Where(g => g.activeInHierarchy && (layerMask & (1 << g.layer)) != 0).SelectMany(g => g.components.OfType<Collider>()))
            {
                Vector3 to = c.transform.position - ray.origin;
                float along = to.x * d.x + to.y * d.y + to.z * d.z;
                Vector3 off = to - d * along;
                if (along < 0f || along > maxDistance || off.x * off.x + off.y * off.y + off.z * off.z > c.radius * c.radius || along >= best) continue;
                best = along;
                hitInfo.collider = c;
            }
            return hitInfo.collider != null;
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        // Looks straight into the scene (along z) from the screen point.
        public Ray ScreenPointToRay(Vector3 pos) => new Ray(new Vector3(pos.x, pos.y, transform.position.z), new Vector3(0f, 0f, 1f));
    }

    // Keeps its bools and every trigger set on it.
    public class Animator : Behaviour
    {
        public Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public List<string> triggers = new List<string>();

        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
        public void SetTrigger(string name) { triggers.Add(name); }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Pause() { isPlaying = false; }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; }
    }

    public class Canvas : Behaviour
    {
        public float scaleFactor = 1f;
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1f;
        public bool blocksRaycasts = true;
    }

    public static class Application
    {
        public static event Action quitting;
        public static void Quit() { quitting?.Invoke(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        // The scene ends and the next is built at the end of this frame.
        public static void LoadScene(int sceneBuildIndex) { Engine.pendingScene = sceneBuildIndex; }
        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.activeScene };
    }
}
