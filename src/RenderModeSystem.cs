using MapGen;
using UnityEngine;
using UnityEngine.Tilemaps;

public class RenderModeSystem : MonoBehaviour
{
    public Tilemap shortTilemap;     // Visible zoomed-in terrain
    public Tilemap oceanTilemap;     // Ocean infill
    public GameObject bitchballs;    // Sprite shown in far mode

    public GameObject treesRoot;
    public GameObject buildingsRoot;

    /// <summary>
    /// Switching uses the camera's current size, which Playa lerps toward its target.
    /// </summary>
    public float farModeZoom = 100f;  // When orthographicSize >= this → Far mode

    public GameObject CoolAssBackground;

    public bool testy;

    private Camera cam;
    private MapBox map;

    public static RenderModeSystem Instance { get; private set; }
    public GameRenderMode CurrentMode { get; private set; }

    private void Awake()
    {
        Instance = this;
        cam = Camera.main;
    }

    private void Start()
    {
        // Starting in far mode means SetMode needs every referenced tilemap and sprite assigned by
        // then.
        map = MapBox.instance;

        // force correct startup
        SetMode(GameRenderMode.FarMode);
    }

    private void Update()
    {
        if (cam == null) return;
        // Automatic switching runs only while testy is set. Otherwise the mode stays at its
        // startup value.
        if (testy == false) return;
        // automatic zoom switch
        if (cam.orthographicSize >= farModeZoom && CurrentMode != GameRenderMode.FarMode)
        {
            SetMode(GameRenderMode.FarMode);
        }
        else if (cam.orthographicSize < farModeZoom && CurrentMode != GameRenderMode.ShortMode)
        {
            SetMode(GameRenderMode.ShortMode);
        }
    }

    private void SetMode(GameRenderMode mode)
    {
        CurrentMode = mode;
        bool far = mode == GameRenderMode.FarMode;

        // Tilemaps
        shortTilemap.GetComponent<TilemapRenderer>().enabled = !far;
        oceanTilemap.GetComponent<TilemapRenderer>().enabled = !far;

        // Far-mode sprite is only visible in far mode
        bitchballs.GetComponent<SpriteRenderer>().enabled = far;

        // NationGrid region painting is rendered in far mode
        NationGrid.Instance.renderGrid = far;
        // The grid is told to re-render after its flag changes.
        NationGrid.Instance.UpdateRendering();

        // Structures should NOT show far
        if (treesRoot != null)
            treesRoot.SetActive(!far);

        if (buildingsRoot != null)
            buildingsRoot.SetActive(!far);

        if (CoolAssBackground != null)
            CoolAssBackground.SetActive(!far);
    }


}
