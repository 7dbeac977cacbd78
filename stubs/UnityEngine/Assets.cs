// Stand-in for UnityEngine's assets and renderers: Camera, Canvas, ParticleSystem, Material, Shader, textures, sprites, audio.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using Headless;

namespace UnityEngine {
    public class Camera : Behaviour {
        public static Camera main {
            get {
                foreach (var o in Engine.FindActive(typeof(Camera)))
                    if (o is Camera c && c.enabled && c.go.tag == "MainCamera") return c;
                return null;
            }
        }
    }

    public class Canvas : Behaviour {
        public Camera worldCamera { get; set; }
    }

    public class ParticleSystem : Component {
        /// <summary>
        /// Play and Stop do nothing here, while in Unity they start and stop the emission of
        /// particles.
        /// </summary>
        public void Play() { }
        public void Stop() { }
    }

    public class Shader : Object {
        /// <summary>
        /// Always true here, while Unity reports whether the shader can run on the current graphics
        /// device.
        /// </summary>
        public bool isSupported { get { return true; } }
    }

    public class Material : Object {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public Material(Shader shader) { this.shader = shader; }
        internal Shader shader;
        public void SetFloat(string name, float value) { floats[name] = value; }
    }

    public class Texture : Object { }

    public class Texture2D : Texture {
        // A blank image: a real 1x1 transparent PNG.
        public byte[] EncodeToPNG() {
            // Unlike Unity, the texture's own size and pixels are ignored, so every call gives the
            // same bytes.
            var ms = new MemoryStream();
            ms.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
            WriteChunk(ms, "IHDR", new byte[] { 0, 0, 0, 1, 0, 0, 0, 1, 8, 6, 0, 0, 0 });
            var raw = new MemoryStream();
            using (var z = new ZLibStream(raw, CompressionLevel.Optimal, true)) z.Write(new byte[5]);
            WriteChunk(ms, "IDAT", raw.ToArray());
            WriteChunk(ms, "IEND", new byte[0]);
            return ms.ToArray();
        }

        static void WriteChunk(MemoryStream ms, string type, byte[] data) {
            var body = new byte[4 + data.Length];
            for (int i = 0; i < 4; i++) body[i] = (byte)type[i];
            Array.Copy(data, 0, body, 4, data.Length);
            WriteUInt(ms, (uint)data.Length);
            ms.Write(body);
            WriteUInt(ms, Crc(body));
        }

        static void WriteUInt(MemoryStream ms, uint v) {
            ms.Write(new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v });
        }

        static uint Crc(byte[] data) {
            uint c = 0xFFFFFFFF;
            foreach (var b in data) {
                c ^= b;
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
            }
            return ~c;
        }
    }

    public class Sprite : Object {
        Texture2D _texture;
        /// <summary>
        /// Unity returns the texture the sprite was made from, but here a new empty Texture2D,
        /// named after the sprite, is created on first read.
        /// </summary>
        public Texture2D texture { get { return _texture ?? (_texture = new Texture2D { name = name }); } }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour {
        bool playing;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        /// <summary>
        /// Stays true until Stop, even for a non-looping clip, while Unity turns it false once the
        /// clip ends.
        /// </summary>
        public bool isPlaying { get { return playing; } }

        public void Play() {
            if (!CanPlay() || clip == null) return;
            playing = true;
            Record(clip);
        }
        public void Stop() { playing = false; }
        public void PlayOneShot(AudioClip clip) {
            if (!CanPlay() || clip == null) return;
            Record(clip);
        }
        void Record(AudioClip clip) { Engine.Record("sound: " + clip.name + (volume == 1f ? "" : " (volume " + volume + ")")); }
        bool CanPlay() { return enabled && go != null && go.activeInHierarchy; }
    }
}
