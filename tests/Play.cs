using System.IO;
using Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, as in the engine, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Drives the game through the example, as the program does.</summary>
    public static class Play
    {
        /// <summary>A fresh install; the caller may save values before it loads a scene.</summary>
        public static Game Fresh(int width = 1280, int height = 720, int frameRate = 50) => new Game(width, height, TextWriter.Null, frameRate);

        /// <summary>A fresh install in that scene, after its first step (which lays it out at 50 steps a second).</summary>
        public static Game Start(string scene, int width = 1280, int height = 720, int frameRate = 50)
        {
            Game game = Fresh(width, height, frameRate);
            game.Enter(scene);
            return game;
        }

        public static void Enter(this Game game, string scene)
        {
            game.Load(scene);
            game.Step();
        }

        public static Touch Finger(float x, float y) => new Touch { position = new Vector2(x, y), phase = TouchPhase.Stationary };

        public static string Texture(this Game game, string name) => game.Find(name).GetComponent<GUITexture>().texture?.name;

        public static Rect Inset(this Game game, string name) => game.Find(name).GetComponent<GUITexture>().pixelInset;

        public static string Text(this Game game, string name) => game.Find(name).GetComponent<Text>().text;

        public static bool Shown(this Game game, string name) => game.Find(name).activeInHierarchy;

        public static bool Played(this Game game, string name) => game.Find(name).GetComponent<AudioSource>().isPlaying;

        public static WheelCollider Wheel(this Game game, string name) => game.Find(name).GetComponent<WheelCollider>();

        public static Color Colour(byte r, byte g, byte b, byte a) => new Color32(r, g, b, a);

        /// <summary>The body and wheel colours of choices 1 to 5.</summary>
        public static readonly Color[] Bodies = { Colour(240, 160, 0, 0), Colour(130, 80, 240, 0), Colour(220, 220, 130, 0), Colour(220, 30, 30, 0), Colour(100, 100, 100, 0) };
        public static readonly Color[] Wheels = { Colour(255, 0, 0, 255), Colour(0, 0, 255, 255), Colour(0, 255, 0, 255), Colour(255, 200, 0, 255), Colour(0, 150, 255, 255) };
    }
}
