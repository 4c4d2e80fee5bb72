// A stand-in for the Unity engine: rendering types. They hold their values; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Rendering types that only hold values. Textures keep an in-memory pixel array that PNG or
    /// JPG bytes can be decoded into, sprites and meshes compute bounds from their data, materials
    /// keep properties in dictionaries, and renderers combine local bounds with their transform,
    /// but nothing is uploaded or drawn.
    /// </summary>
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGBAFloat = 20 }
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureWrapMode { Repeat, Clamp, Mirror, MirrorOnce }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, Default = 7 }
    public enum SpriteDrawMode { Simple, Sliced, Tiled }
    public enum SpriteMeshType { FullRect, Tight }
    public enum LineTextureMode { Stretch, Tile }
    public enum LineAlignment { View, TransformZ }
    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

    public class Texture : Object
    {
        public virtual int width { get; protected set; }
        public virtual int height { get; protected set; }
        public FilterMode filterMode = FilterMode.Bilinear;
        public TextureWrapMode wrapMode = TextureWrapMode.Repeat;
        public int anisoLevel = 1;
    }

    public class Texture2D : Texture
    {
        Color[] pixels;
        public TextureFormat format { get; }
        public bool isReadable { get; private set; } = true;
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height, format, mipChain, false) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain, bool linear)
        {
            this.width = width;
            this.height = height;
            this.format = format;
            pixels = new Color[width * height];
        }
        static Texture2D white;
        public static Texture2D whiteTexture
        {
            get
            {
                if (white == null) { white = new Texture2D(4, 4); white.Fill(Color.white); }
                return white;
            }
        }
        void Fill(Color c) { for (int i = 0; i < pixels.Length; i++) pixels[i] = c; }
        void Readable() { if (!isReadable) throw new InvalidOperationException($"Texture '{name}' is not readable."); }
        /// <summary>
        /// Out-of-range coordinates are always clamped, whatever wrapMode holds, unlike Unity,
        /// which repeats them when the wrap mode is Repeat.
        /// </summary>
        public Color GetPixel(int x, int y) { Readable(); return pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)]; }
        /// <summary>
        /// Takes the nearest pixel without interpolation, unlike Unity's bilinear filtering; a u of
        /// 1 clamps to the last column.
        /// </summary>
        public Color GetPixelBilinear(float u, float v) => GetPixel((int)(u * width), (int)(v * height));
        public void SetPixel(int x, int y, Color c) { Readable(); if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = c; }
        public Color[] GetPixels() { Readable(); return (Color[])pixels.Clone(); }
        public Color32[] GetPixels32() { Readable(); return Array.ConvertAll(pixels, c => (Color32)c); }
        public void SetPixels(Color[] colors) { Readable(); Array.Copy(colors, pixels, Math.Min(colors.Length, pixels.Length)); }
        public void SetPixels32(Color32[] colors) { Readable(); for (int i = 0; i < Math.Min(colors.Length, pixels.Length); i++) pixels[i] = colors[i]; }
        /// <summary>
        /// Uploads nothing; of the three Apply forms, only the one with makeNoLongerReadable has
        /// any effect, and that effect is to turn off reads.
        /// </summary>
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { if (makeNoLongerReadable) isReadable = false; }
        public bool Reinitialize(int w, int h) { width = w; height = h; pixels = new Color[w * h]; return true; }
        public void Resize(int w, int h) => Reinitialize(w, h);

        /// <summary>Decodes a PNG or JPG into the texture's pixels (rows bottom-up, as Unity keeps them).</summary>
        public bool LoadImage(byte[] data)
        {
            try
            {
                var img = StbImageSharp.ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
                Reinitialize(img.Width, img.Height);
                for (int y = 0; y < img.Height; y++)
                    for (int x = 0; x < img.Width; x++)
                    {
                        int i = ((img.Height - 1 - y) * img.Width + x) * 4;
                        pixels[y * width + x] = new Color32(img.Data[i], img.Data[i + 1], img.Data[i + 2], img.Data[i + 3]);
                    }
                return true;
            }
            catch (Exception) { return false; }
        }
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture active;
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth) { }
        public bool Create() => true;
        public void Release() { }
        public bool IsCreated() => true;
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; }
        /// <summary>As in Unity, 0.2 deep (extents.z 0.1).</summary>
        public Bounds bounds => new Bounds(new Vector3((rect.width / 2 - pivot.x) / pixelsPerUnit, (rect.height / 2 - pivot.y) / pixelsPerUnit, 0),
                                           new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0.2f));
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => Create(texture, rect, pivot, 100f);
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude = 0, SpriteMeshType meshType = SpriteMeshType.Tight) =>
            new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), pixelsPerUnit = pixelsPerUnit, name = texture?.name };
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        /// <summary>
        /// Always returns a new shader with the requested name, unlike Unity, which returns null
        /// for a name it cannot find.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
        public static int PropertyToID(string name) { if (!ids.TryGetValue(name, out int id)) ids[name] = id = ids.Count + 1; return id; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public Shader shader;
        public int renderQueue = 3000;
        public Material(Shader shader) { this.shader = shader; name = shader?.name; }
        public Material(Material source) { shader = source.shader; foreach (var kv in source.values) values[kv.Key] = kv.Value; color = source.color; mainTexture = source.mainTexture; }
        public Color color = Color.white;
        public Texture mainTexture;
        public void SetColor(string n, Color c) => values[n] = c;
        /// <summary>
        /// The id is stored as its decimal text, so GetColor with the property name does not see
        /// it, unlike Unity, where the id and the name address one property.
        /// </summary>
        public void SetColor(int id, Color c) => values[id.ToString()] = c;
        public Color GetColor(string n) => values.TryGetValue(n, out var v) ? (Color)v : Color.white;
        public void SetFloat(string n, float f) => values[n] = f;
        public void SetFloat(int id, float f) => values[id.ToString()] = f;
        public float GetFloat(string n) => values.TryGetValue(n, out var v) ? (float)v : 0;
        public void SetTexture(string n, Texture t) => values[n] = t;
        public void SetTexture(int id, Texture t) => values[id.ToString()] = t;
        public void SetVector(string n, Vector4 v) => values[n] = v;
        public void SetInt(string n, int i) => values[n] = i;
        /// <summary>
        /// Always true, unlike Unity, which answers false for a property the shader lacks.
        /// </summary>
        public bool HasProperty(string n) => true;
        public bool SetPass(int pass) => true;
        public void EnableKeyword(string k) { }
        public void DisableKeyword(string k) { }
    }

    public sealed class MaterialPropertyBlock
    {
        readonly Dictionary<int, object> values = new Dictionary<int, object>();
        public void SetColor(string n, Color c) => values[Shader.PropertyToID(n)] = c;
        public void SetColor(int id, Color c) => values[id] = c;
        public void SetFloat(string n, float f) => values[Shader.PropertyToID(n)] = f;
        public void SetFloat(int id, float f) => values[id] = f;
        public void SetTexture(string n, Texture t) => values[Shader.PropertyToID(n)] = t;
        public void SetTexture(int id, Texture t) => values[id] = t;
        public Color GetColor(string n) => values.TryGetValue(Shader.PropertyToID(n), out var v) ? (Color)v : default;
        public float GetFloat(string n) => values.TryGetValue(Shader.PropertyToID(n), out var v) ? (float)v : 0;
        public void Clear() => values.Clear();
        internal void CopyFrom(MaterialPropertyBlock o) { values.Clear(); foreach (var kv in o.values) values[kv.Key] = kv.Value; }
    }

    public class Renderer : Component
    {
        bool isEnabled = true;
        Material mat;
        readonly MaterialPropertyBlock block = new MaterialPropertyBlock();
        public bool enabled { get => isEnabled; set => isEnabled = value; }
        public int sortingOrder;
        public string sortingLayerName = "Default";
        public int sortingLayerID;
        public bool isVisible => isEnabled && gameObject.activeInHierarchy;
        /// <summary>
        /// The material is created on first read and is the same object as sharedMaterial, unlike
        /// Unity, where reading material makes a per-renderer copy.
        /// </summary>
        public Material material { get => mat ??= new Material(Shader.Find("Sprites/Default")); set => mat = value; }
        public Material sharedMaterial { get => material; set => material = value; }
        public Material[] materials { get => new[] { material }; set => material = value.Length > 0 ? value[0] : null; }
        public Material[] sharedMaterials { get => materials; set => materials = value; }
        public virtual Bounds localBounds => new Bounds(Vector3.zero, Vector3.one);
        public virtual Bounds bounds
        {
            get
            {
                var local = localBounds;
                var b = new Bounds(transform.TransformPoint(local.center), Vector3.zero);
                foreach (var corner in new[] { local.min, local.max, new Vector3(local.min.x, local.max.y), new Vector3(local.max.x, local.min.y) })
                    b.Encapsulate(transform.TransformPoint(corner));
                return b;
            }
        }
        public void SetPropertyBlock(MaterialPropertyBlock properties) => block.CopyFrom(properties);
        public void GetPropertyBlock(MaterialPropertyBlock properties) => properties.CopyFrom(block);
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX, flipY;
        public SpriteDrawMode drawMode;
        public Vector2 size = Vector2.one;
        public SpriteMaskInteraction maskInteraction;
        public override Bounds localBounds => sprite != null ? sprite.bounds : new Bounds();
    }
    public enum SpriteMaskInteraction { None, VisibleInsideMask, VisibleOutsideMask }

    public class MeshRenderer : Renderer { }
    public class MeshFilter : Component { public Mesh mesh; public Mesh sharedMesh { get => mesh; set => mesh = value; } }

    public class LineRenderer : Renderer
    {
        Vector3[] points = new Vector3[0];
        public float startWidth = 1, endWidth = 1, widthMultiplier = 1;
        public Color startColor = Color.white, endColor = Color.white;
        public bool useWorldSpace = true, loop;
        public int numCapVertices, numCornerVertices;
        public LineTextureMode textureMode;
        public LineAlignment alignment;
        public Gradient colorGradient = new Gradient();
        public AnimationCurve widthCurve;
        public int positionCount { get => points.Length; set => Array.Resize(ref points, value); }
        public void SetPosition(int index, Vector3 p) => points[index] = p;
        public Vector3 GetPosition(int index) => points[index];
        public void SetPositions(Vector3[] positions) { positionCount = positions.Length; Array.Copy(positions, points, positions.Length); }
        public int GetPositions(Vector3[] positions) { Array.Copy(points, positions, Math.Min(points.Length, positions.Length)); return points.Length; }
    }

    [Serializable]
    public class AnimationCurve
    {
        /// <summary>
        /// The curve keeps no keys: both factories ignore their arguments and Evaluate returns the
        /// time it is given, unlike Unity, which interpolates keyframes.
        /// </summary>
        public static AnimationCurve Linear(float t0, float v0, float t1, float v1) => new AnimationCurve();
        public static AnimationCurve Constant(float t0, float t1, float v) => new AnimationCurve();
        public float Evaluate(float time) => time;
    }

    public enum MeshTopology { Triangles = 0, Quads = 2, Lines = 3, Points = 5 }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public Vector2[] uv = new Vector2[0];
        public int[] triangles = new int[0];
        public Color[] colors = new Color[0];
        public Color32[] colors32 = new Color32[0];
        public Vector3[] normals = new Vector3[0];
        public Bounds bounds;
        public Rendering.IndexFormat indexFormat;
        public int vertexCount => vertices.Length;
        public void Clear() { vertices = new Vector3[0]; uv = new Vector2[0]; triangles = new int[0]; colors = new Color[0]; }
        public void SetVertices(List<Vector3> v) => vertices = v.ToArray();
        public void SetUVs(int channel, List<Vector2> v) => uv = v.ToArray();
        public void SetTriangles(int[] t, int submesh) => triangles = t;
        public void SetTriangles(List<int> t, int submesh) => triangles = t.ToArray();
        public void SetColors(List<Color> c) => colors = c.ToArray();
        public void SetIndices(int[] indices, MeshTopology topology, int submesh) => triangles = indices;
        public void RecalculateBounds()
        {
            if (vertices.Length == 0) { bounds = default; return; }
            var b = new Bounds(vertices[0], Vector3.zero);
            foreach (var v in vertices) b.Encapsulate(v);
            bounds = b;
        }
        /// <summary>
        /// Leaves normals unchanged, unlike Unity, which computes them from the triangles.
        /// </summary>
        public void RecalculateNormals() { }
        public void MarkDynamic() { }
        public void UploadMeshData(bool markNoLongerReadable) { }
    }

    public static class GL
    {
        public static void PushMatrix() { }
        public static void PopMatrix() { }
        public static void LoadOrtho() { }
        public static void Begin(int mode) { }
        public static void End() { }
        public static void Color(Color c) { }
        public static void Vertex3(float x, float y, float z) { }
        public static void TexCoord2(float x, float y) { }
        public const int QUADS = 7, LINES = 1, TRIANGLES = 4;
    }

    public static class Graphics
    {
        public static void DrawMeshNow(Mesh mesh, Vector3 position, Quaternion rotation) { }
        public static void DrawMeshNow(Mesh mesh, Matrix4x4 matrix) { }
        public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer) { }
        public static void DrawTexture(Rect rect, Texture texture) { }
        public static void Blit(Texture source, RenderTexture dest) { }
    }

    public class Canvas : Behaviour
    {
        public RenderMode renderMode;
        public Camera worldCamera;
        public int sortingOrder;
        public bool overrideSorting;
        public float scaleFactor = 1;
        public string sortingLayerName = "Default";
        /// <summary>
        /// GetComponentInParent gives the nearest canvas, this one included, while Unity's
        /// rootCanvas is the topmost canvas of the hierarchy.
        /// </summary>
        public Canvas rootCanvas => GetComponentInParent<Canvas>();
        public static void ForceUpdateCanvases() { }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
        public bool interactable = true, blocksRaycasts = true, ignoreParentGroups;
    }

    public class AudioClip : Object { }
    public class Font : Object { }
}

namespace UnityEngine.Rendering
{
    public enum IndexFormat { UInt16, UInt32 }
    public enum ShadowCastingMode { Off, On }
    public enum BlendMode { Zero = 0, One = 1, SrcAlpha = 5, OneMinusSrcAlpha = 10 }
    public class SortingGroup : Behaviour { public int sortingOrder; public string sortingLayerName; }
}

namespace UnityEngine.Rendering.Universal
{
    public enum CameraOverrideOption { Off, On, UsePipelineSettings }
    public class UniversalAdditionalCameraData : Behaviour
    {
        public bool renderShadows = true, renderPostProcessing;
        public CameraOverrideOption requiresColorOption, requiresDepthOption;
    }
    public static class CameraExtensions
    {
        public static UniversalAdditionalCameraData GetUniversalAdditionalCameraData(this Camera camera) =>
            camera.GetComponent<UniversalAdditionalCameraData>() ?? camera.gameObject.AddComponent<UniversalAdditionalCameraData>();
    }
    public class Light2D : Behaviour
    {
        public enum LightType { Parametric, Freeform, Sprite, Point, Global }
        public LightType lightType = LightType.Point;
        public Color color = Color.white;
        public float intensity = 1, pointLightOuterRadius = 1, pointLightInnerRadius, falloffIntensity = 0.5f;
        public float shadowIntensity;
        public bool shadowsEnabled;
    }
}
