// A stand-in for the game engine's API (UnityEngine), written for the scripts in src/: the engine
// is not on this machine. It holds only what those scripts call, and what example/ needs to drive
// them. This file: the engine's static services, which the example sets and carries out.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Saved values, kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        private static readonly SortedDictionary<string, int> saved = new SortedDictionary<string, int>();

        public static IEnumerable<KeyValuePair<string, int>> all => saved;

        public static int GetInt(string key) => saved.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
        }

        public static bool HasKey(string key) => saved.ContainsKey(key);

        public static void DeleteAll()
        {
            saved.Clear();
        }
    }

    public static class Time
    {
        /// <summary>Set by the example at the start of each step: 0.02 seconds times timeScale.</summary>
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class Screen
    {
        public static int width;
        public static int height;
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        /// <summary>Set by the example for each step.</summary>
        public static Touch[] touches = new Touch[0];

        public static int touchCount => touches.Length;

        public static Touch GetTouch(int index) => touches[index];
    }

    /// <summary>Scene loads and quitting are asked for here and carried out by the example.</summary>
    public static class Application
    {
        /// <summary>The scenes in build order.</summary>
        public static string[] levels = new string[0];
        public static int loadedLevel;
        public static string loadedLevelName;
        /// <summary>The scene asked for in this step, or null.</summary>
        public static string levelToLoad;
        public static bool quitting;

        public static void LoadLevel(string name)
        {
            levelToLoad = name;
        }

        public static void LoadLevel(int index)
        {
            levelToLoad = levels[index];
        }

        public static void Quit()
        {
            quitting = true;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    /// <summary>No physics engine: the only thing a ray can hit is flat ground at y = 0.</summary>
    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 along = direction.normalized;
            if (along.y >= 0 || origin.y < 0)
                return false;
            float distance = origin.y / -along.y;
            if (distance > maxDistance)
                return false;
            hitInfo.point = origin + along * distance;
            return true;
        }
    }

    /// <summary>No renderer: it keeps what OnGUI drew in the step, for the example to print.</summary>
    public static class GUI
    {
        public static readonly List<(Texture image, Rect position, float angle)> drawn = new List<(Texture, Rect, float)>();

        /// <summary>The turn, in degrees, that RotateAroundPivot put on what is drawn next.</summary>
        public static float angle;

        public static void DrawTexture(Rect position, Texture image)
        {
            drawn.Add((image, position, angle));
        }
    }

    public static class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
            GUI.angle += angle;
        }
    }
}
