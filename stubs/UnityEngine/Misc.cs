// A stand-in for the Unity engine, which is not rebuilt here: console, application, sound, animation,
// sprites and 2D physics, as far as the game's scripts use them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static bool quitRequested { get; internal set; }
        public static void Quit() => quitRequested = true;
    }

    public static class Screen
    {
        public static bool fullScreen { get; set; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("sound: " + clip?.name);
    }

    public class Animator : Component
    {
        Dictionary<string, bool> bools;

        public void SetBool(string name, bool value) => (bools ??= new Dictionary<string, bool>())[name] = value;
        public bool GetBool(string name) => bools != null && bools.GetValueOrDefault(name);
    }

    public class SpriteRenderer : Component
    {
        public Color color = new Color(1, 1, 1);
    }

    // Mass 1: a force changes the velocity, and each frame moves the body by it.
    public class Rigidbody2D : Component
    {
        public Vector3 velocity;
        public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
    }
}
