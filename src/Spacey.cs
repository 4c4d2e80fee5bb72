/*
 * Draws a fixed starfield on the camera's view. Start makes the camera clear to spaceColor, bakes
 * a soft round star texture into a material, and builds a single mesh of starCount random quads.
 * After the camera renders, OnPostRender draws that mesh in screen-space orthographic coordinates,
 * so the stars do not move with the camera. OnDestroy frees the assets made at runtime.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class Spacey : MonoBehaviour
{
    public int starCount = 800;
    public Color spaceColor = new Color(0.01f, 0.01f, 0.04f, 1f);

    [Range(0.5f, 3f)]
    public float sizeMultiplier = 1.5f; // Base size, caindo randomicamente entre pequeno e grande.
    public bool useColorVariety = true; // Variação estética Branca, Azulada e Dourada em vez de todas Brancas perfeitas.

    private Mesh starMesh;
    private Material starMat;
    private Camera cam;

    private void Start()
    {
        cam = GetComponent<Camera>();
        cam.clearFlags = CameraClearFlags.SolidColor;
        cam.backgroundColor = spaceColor;

        CreateMaterial();
        GenerateStars();
    }

    private void CreateMaterial()
    {
        // A 64x64 RGBA texture with no mipmaps, created in linear colour space.
        Texture2D starTex = new Texture2D(64, 64, TextureFormat.RGBA32, false, true);
        starTex.filterMode = FilterMode.Bilinear;
        starTex.wrapMode = TextureWrapMode.Clamp;

        for (int y = 0; y < 64; y++)
        {
            for (int x = 0; x < 64; x++)
            {
                float dist = Vector2.Distance(new Vector2(x, y), new Vector2(32, 32));
                // Alpha falls linearly from 1 at the centre to 0 at 26 pixels out, and the 2.8
                // power sharpens the falloff: a pixel 13 pixels away gets 0.5^2.8, about 0.14.
                float alpha = Mathf.Clamp01(1f - (dist / 26f));
                starTex.SetPixel(x, y, new Color(1f, 1f, 1f, Mathf.Pow(alpha, 2.8f)));
            }
        }
        // Passing true frees the CPU copy of the pixels, so they cannot be read or changed
        // afterwards.
        starTex.Apply(false, true);

        // Sprites/Default multiplies the texture by the vertex colours that useColorVariety sets.
        // Shader.Find returns null when a shader is absent, so the unlit shaders are the fallback.
        Shader shader = Shader.Find("Sprites/Default") ?? Shader.Find("Universal Render Pipeline/Unlit") ?? Shader.Find("Unlit/Transparent");
        starMat = new Material(shader);
        starMat.mainTexture = starTex;
        starMat.renderQueue = 1000;
    }

    private void GenerateStars()
    {
        starMesh = new Mesh();

        // Four vertices and six indices per star; the default 800 stars give 3,200 vertices, under
        // the 65,535-vertex limit of the mesh's default 16-bit index format.
        Vector3[] vertices = new Vector3[starCount * 4];
        Vector2[] uv = new Vector2[starCount * 4];
        Color[] colors = new Color[starCount * 4];
        int[] triangles = new int[starCount * 6];

        for (int i = 0; i < starCount; i++)
        {
            int vIdx = i * 4;
            int tIdx = i * 6;

            // GL.LoadOrtho in OnPostRender maps 0..1 onto the screen.
            float rx = Random.value;
            float ry = Random.value;

            // This is a half-size in screen fractions: for example 0.004 × 1.5 = 0.006, so the
            // quad spans 1.2% of the screen.
            float starSize = Random.Range(0.002f, 0.006f) * sizeMultiplier;

            vertices[vIdx + 0] = new Vector3(rx - starSize, ry - starSize, 1f);
            vertices[vIdx + 1] = new Vector3(rx - starSize, ry + starSize, 1f);
            vertices[vIdx + 2] = new Vector3(rx + starSize, ry + starSize, 1f);
            vertices[vIdx + 3] = new Vector3(rx + starSize, ry - starSize, 1f);

            uv[vIdx + 0] = new Vector2(0f, 0f);
            uv[vIdx + 1] = new Vector2(0f, 1f);
            uv[vIdx + 2] = new Vector2(1f, 1f);
            uv[vIdx + 3] = new Vector2(1f, 0f);

            // Colors: 33% bluish, 33% warm, the rest white
            Color starColor = Color.white;
            if (useColorVariety)
            {
                float type = Random.value;
                if (type < 0.33f)
                    starColor = new Color(0.75f, 0.85f, 1f); // Blue star
                else if (type < 0.66f)
                    starColor = new Color(1f, 0.95f, 0.8f); // Warm star
            }
            colors[vIdx + 0] = colors[vIdx + 1] = colors[vIdx + 2] = colors[vIdx + 3] = starColor;

            // Two triangles per quad, 0-1-2 and 2-3-0, sharing the diagonal from the bottom-left
            // to the top-right corner.
            triangles[tIdx + 0] = vIdx;
            triangles[tIdx + 1] = vIdx + 1;
            triangles[tIdx + 2] = vIdx + 2;
            triangles[tIdx + 3] = vIdx + 2;
            triangles[tIdx + 4] = vIdx + 3;
            triangles[tIdx + 5] = vIdx;
        }

        // Vertices are assigned before triangles because Unity checks triangle indices against the
        // current vertex count.
        starMesh.vertices = vertices;
        starMesh.uv = uv;
        starMesh.colors = colors;
        starMesh.triangles = triangles;
    }

    private void OnPostRender()
    {
        // Nothing is drawn until Start has built both the mesh and the material.
        if (starMesh == null || starMat == null) return;

        // DrawMeshNow uses whichever pass is currently set, so the material must be bound first.
        starMat.SetPass(0);
        // Push and Pop restore the camera's matrices after the orthographic draw.
        GL.PushMatrix();
        GL.LoadOrtho();
        Graphics.DrawMeshNow(starMesh, Matrix4x4.identity);
        GL.PopMatrix();
    }

    private void OnDestroy()
    {
        // The texture, material and mesh made at runtime go with the component.
        if (starMat != null) { Destroy(starMat.mainTexture); Destroy(starMat); }
        if (starMesh != null) Destroy(starMesh);
    }
}
