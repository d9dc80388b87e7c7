// Stand-in for the Unity engine's renderer side (UnityEngine): renderers, meshes, text meshes, materials, textures,
// sprites, fonts and cameras. Nothing is drawn; values are only kept. Written for this project; not Unity's code.
namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}

namespace UnityEngine
{
    public class Renderer : Component
    {
        private Material _material;
        private bool ownMaterial;

        public bool enabled { get; set; } = true;

        // As in Unity, reading .material gives this renderer its own copy of the assigned material.
        public Material material
        {
            get
            {
                if (!ownMaterial)
                {
                    _material = _material != null ? _material.Copy() : new Material(Shader.Find("Default-Material"));
                    ownMaterial = true;
                }
                return _material;
            }
            set { _material = value; ownMaterial = false; }
        }

        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
        public Rendering.ShadowCastingMode shadowCastingMode { get; set; } = Rendering.ShadowCastingMode.On;
        public bool receiveShadows { get; set; } = true;

        // A plain estimate: for a TextMesh, characters x fontSize x 0.1 x scale (one line high); otherwise zero.
        public Bounds bounds
        {
            get
            {
                TextMesh tm = GetComponent<TextMesh>();
                if (tm == null) return new Bounds(new Vector3(0, 0, 0));
                int chars = tm.text != null ? tm.text.Length : 0;
                Vector3 s = transform != null ? transform.localScale : new Vector3(1, 1, 1);
                return new Bounds(new Vector3(chars * tm.fontSize * 0.1f * s.x, tm.fontSize * 0.1f * s.y, 0));
            }
        }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }

    public class MeshRenderer : Renderer { }

    public sealed class MeshFilter : Component
    {
        public Mesh mesh { get; set; }
    }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; }
        public Vector2[] uv { get; set; }
        public int[] triangles { get; set; }
    }

    public class LineRenderer : Renderer
    {
        private Vector3[] positions = new Vector3[0];
        internal Color startColor = new Color(1, 1, 1, 1), endColor = new Color(1, 1, 1, 1);
        internal float startWidth = 1, endWidth = 1;

        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        public void SetVertexCount(int count) { System.Array.Resize(ref positions, count < 0 ? 0 : count); }
        public void SetPosition(int index, Vector3 position)
        {
            if (index < 0 || index >= positions.Length) throw new System.IndexOutOfRangeException("SetPosition index out of bounds");
            positions[index] = position;
        }
    }

    public sealed class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Font font { get; set; }
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAlignment alignment { get; set; }
        public TextAnchor anchor { get; set; }
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }

    public class Material : Object
    {
        private Shader shader;
        public Material(Shader shader) { this.shader = shader; }
        public Color color { get; set; } = new Color(1, 1, 1, 1);
        public Texture mainTexture { get; set; }

        internal Material Copy()
        {
            Material m = new Material(shader);
            m.color = color;
            m.mainTexture = mainTexture;
            m.name = name + " (Instance)";
            return m;
        }
    }

    public sealed class Shader : Object
    {
        private Shader() { }
        /// <summary>
        /// Any name gives a new shader in this stub, while Unity returns null when no shader of
        /// that name exists.
        /// </summary>
        public static Shader Find(string name) { Shader s = new Shader(); s.name = name; return s; }
    }

    public class Texture : Object
    {
        private readonly int _w, _h;
        internal Texture(int width, int height) { _w = width; _h = height; }
        public int width { get { return _w; } }
        public int height { get { return _h; } }
    }

    public sealed class Texture2D : Texture
    {
        private static Texture2D white;
        public Texture2D(int width, int height) : base(width, height) { }
        public static Texture2D whiteTexture { get { return white ?? (white = new Texture2D(4, 4)); } }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) : base(width, height) { }
    }

    public sealed class Sprite : Object
    {
        private Texture2D _texture;
        private Rect _rect;
        private Sprite() { }

        /// <summary>
        /// Pivot and pixelsPerUnit are ignored here, unlike Unity, which keeps them on the sprite.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            Sprite s = new Sprite();
            s._texture = texture;
            s._rect = rect;
            return s;
        }

        public Texture2D texture { get { return _texture; } }
        public Rect rect { get { return _rect; } }
    }

    public class Font : Object
    {
        public Material material { get; set; } = new Material(Shader.Find("GUI/Text Shader"));
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.live)
                {
                    if (go.destroyed || go.tag != "MainCamera") continue;
                    foreach (Component c in go.components)
                        if (c is Camera && ((Camera)c).enabled && !c.destroyed) return (Camera)c;
                }
                return null;
            }
        }

        public RenderTexture targetTexture { get; set; }
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;

        /// <summary>
        /// This stub always maps as an orthographic camera and ignores rotation. Unity uses the
        /// camera's projection, so a perspective camera gives other points there.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 screen)
        {
            Vector3 cam = transform != null ? transform.position : new Vector3(0, 0, 0);
            float half = Screen.height / 2f;
            return new Vector3(
                cam.x + (screen.x - Screen.width / 2f) / half * orthographicSize,
                cam.y + (screen.y - Screen.height / 2f) / half * orthographicSize,
                cam.z + screen.z);
        }
    }
}
