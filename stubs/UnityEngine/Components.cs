// Stand-in for Unity (UnityEngine): camera, renderers, textures, webcam, audio, animator, particles and assets.
// Plain: each keeps the state it is given (sprite, order, colour, clip playing, state played) so that it can be shown.
using System.Collections.Generic;

namespace UnityEngine
{
    // Orthographic, looking down z, over the whole Screen.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public float nearClipPlane = 0.3f;
        public RenderTexture targetTexture;

        public static Camera main
        {
            get
            {
                foreach (GameObject go in EngineLoop.objects)
                {
                    Camera camera = go.GetComponent<Camera>();
                    if (camera != null && camera.enabled && go.activeInHierarchy && go.CompareTag("MainCamera"))
                    {
                        return camera;
                    }
                }
                return null;
            }
        }

        private float HalfWidth { get { return orthographicSize * Screen.width / Screen.height; } }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 at = transform.position;
            return new Vector3(at.x + (position.x / Screen.width * 2f - 1f) * HalfWidth,
                at.y + (position.y / Screen.height * 2f - 1f) * orthographicSize, at.z + position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 at = transform.position;
            return new Vector3(((position.x - at.x) / HalfWidth + 1f) / 2f * Screen.width,
                ((position.y - at.y) / orthographicSize + 1f) / 2f * Screen.height, position.z - at.z);
        }

        /// <summary>
        /// Draws nothing in this stub; Unity renders the camera's view into targetTexture or the
        /// screen.
        /// </summary>
        public void Render()
        {
        }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class TrailRenderer : Renderer
    {
    }

    public class Sprite : Object
    {
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; private set; }
    }

    public enum TextureFormat
    {
        RGB24 = 3
    }

    public enum TextureWrapMode
    {
        Repeat
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public TextureWrapMode wrapMode { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height)
        {
        }

        /// <summary>
        /// Copies no pixels in this stub, whereas Unity reads them from the active render target.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
        }

        public void Apply()
        {
        }
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture active { get; set; }

        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
        }

        public void Release()
        {
        }
    }

    public class Material : Object
    {
        public Material()
        {
        }

        /// <summary>
        /// Only mainTexture is carried over in this stub; Unity's copy constructor also copies the
        /// shader and all properties.
        /// </summary>
        public Material(Material source)
        {
            mainTexture = source.mainTexture;
        }

        public Texture mainTexture { get; set; }
    }

    public struct WebCamDevice
    {
        public string name { get; internal set; }
        public bool isFrontFacing { get; internal set; }
    }

    // One front-facing stand-in camera.
    public class WebCamTexture : Texture
    {
        /// <summary>
        /// This stub always lists one front-facing camera; Unity lists the devices present, which
        /// can be none.
        /// </summary>
        public static WebCamDevice[] devices
        {
            get { return new[] { new WebCamDevice { name = "Front Camera", isFrontFacing = true } }; }
        }

        public WebCamTexture() : this(devices[0].name, 640, 480, 30)
        {
        }

        public WebCamTexture(string deviceName) : this(deviceName, 640, 480, 30)
        {
        }

        public WebCamTexture(string deviceName, int requestedWidth, int requestedHeight, int requestedFPS)
        {
            this.deviceName = deviceName;
            width = requestedWidth;
            height = requestedHeight;
        }

        public string deviceName { get; set; }
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class AudioClip : Object
    {
        public float length { get; set; } = 1f;
    }

    // Playing from Play until Stop or until the clip's length has passed.
    public class AudioSource : Behaviour
    {
        private bool m_playing;
        private float m_startTime;

        public AudioClip clip { get; set; }
        public bool isPlaying { get { return m_playing && (clip == null || Time.time - m_startTime < clip.length); } }

        public void Play()
        {
            m_playing = true;
            m_startTime = Time.time;
        }

        public void Stop()
        {
            m_playing = false;
        }
    }

    public class Animator : Behaviour
    {
        public string playingState { get; private set; }

        public void Play(string stateName)
        {
            playingState = stateName;
        }

        public void Play(string stateName, int layer, float normalizedTime)
        {
            playingState = stateName;
        }
    }

    public class ParticleSystem : Component
    {
        public float emissionRate { get; set; }
        public Color startColor { get; set; } = Color.white;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public struct Keyframe
    {
        public float time;
        public float value;

        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
        }
    }

    // Evaluated linearly between its keys, held beyond them.
    public class AnimationCurve
    {
        private readonly List<Keyframe> m_keys;

        public AnimationCurve(params Keyframe[] keys)
        {
            m_keys = new List<Keyframe>(keys);
            m_keys.Sort((a, b) => a.time.CompareTo(b.time));
        }

        public float Evaluate(float time)
        {
            if (m_keys.Count == 0)
            {
                return 0f;
            }
            if (time <= m_keys[0].time)
            {
                return m_keys[0].value;
            }
            for (int i = 1; i < m_keys.Count; i++)
            {
                if (time <= m_keys[i].time)
                {
                    Keyframe a = m_keys[i - 1], b = m_keys[i];
                    return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
                }
            }
            return m_keys[m_keys.Count - 1].value;
        }
    }
}
