// Stand-in for the Unity engine: art, sound and particles. The art and sound files are missing, so
// Resources.Load hands back a blank placeholder named by its path; playing a sound prints its name.
using System;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object { }

    public static class Resources
    {
        // 型の指定がないときはフォルダで決める (Sound/ は音、それ以外は画像)
        public static Object Load(string path)
        {
            Object asset = path.StartsWith("Sound/") ? new AudioClip() : new Sprite();
            asset.name = path;
            return asset;
        }

        /// <summary>
        /// Never null here: any path gives a new empty asset named by the path, whereas Unity
        /// returns null when nothing is at that path.
        /// </summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            return new T { name = path };
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; }
        public float volume { get; set; } = 1f;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("[sound] " + (clip == null ? "(none)" : clip.name));
        }

        public void Stop()
        {
            if (isPlaying)
            {
                Console.WriteLine("[sound stop] " + (clip == null ? "(none)" : clip.name));
            }
            isPlaying = false;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public Color startColor { get; private set; }

        public MainModule main { get { return new MainModule(this); } }

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }

        public struct MainModule
        {
            readonly ParticleSystem system;

            internal MainModule(ParticleSystem system) { this.system = system; }

            public Color startColor
            {
                get { return system.startColor; }
                set { system.startColor = value; }
            }
        }
    }
}
