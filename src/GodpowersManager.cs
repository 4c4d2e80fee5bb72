/*
 * Lets the player pick a godpower and applies it to tilemap cells under the mouse.
 * ActivateGodpower toggles the selection by id. Each frame, Update turns the mouse position into a
 * cell and skips input while the pointer is over UI. Brush powers tint a disc of cells around the
 * cursor and fire on all of them at the power's interval while the button is held. Other powers
 * fire once per click, or repeatedly while Shift is held. ShelvePower and UnshelvePower move the
 * selection into and out of a single stored slot. All firing goes through OnTileClicked, which
 * calls the artifact's callback.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Tilemaps;

public class GodpowersManager : MonoBehaviour
{
    public static GodpowersManager Instance { get; private set; }
    /// <summary>
    /// Public and read elsewhere to show the selected power's name.
    /// </summary>
    public GodpowerArtifact _activeGodpower;
    private GodpowerArtifact _shelvedGodpower;
    private float repeatTimer;
    /// <summary>
    /// At 60 fps a frame lasts about 0.0167 s, which is longer than this interval, so a Shift-held
    /// power fires once every frame.
    /// </summary>
    private const float RepeatInterval = 0.01f;

    private float _brushTimer;
    /// <summary>
    /// Highlights are rebuilt only when the cursor enters a different cell, not on every frame.
    /// </summary>
    private Vector3Int _lastMouseCell;

    /// <summary>
    /// Radius of the brush disc, in cells.
    /// </summary>
    public int currentBrushSize = 2;

    // Brush highlighting
    private HashSet<Vector3Int> _highlightedTiles = new HashSet<Vector3Int>();

    private void Awake()
    {
        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }

        _activeGodpower = null;
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    // --- Selection ---
    public void ActivateGodpower(string id)
    {
        // Clears before switching, so tints from the previous power's brush don't stay on the map.
        ClearHighlights();

        // Selecting the active id again deselects it. Any other id replaces the selection.
        if (_activeGodpower != null && _activeGodpower.id == id)
            _activeGodpower = null;
        else
            _activeGodpower = ArtifactManager.Instance.Get<GodpowerArtifact>(id);

        GodPowerUI.Instance?.Refresh();
    }

    public bool IsActive(string id) => _activeGodpower != null && _activeGodpower.id == id;

    // --- Execution ---
    private void Update()
    {
        // With nothing selected, highlights are cleared and the UI is refreshed every frame.
        if (_activeGodpower == null) 
        {
            ClearHighlights();
            GodPowerUI.Instance?.Refresh();
            return;
        }

        // Returning before reading the mouse buttons keeps clicks on UI from reaching the map.
        if (UnityEngine.EventSystems.EventSystem.current != null && 
            UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
        {
            ClearHighlights();
            return;
        }

        var cam = Camera.main;
        if (cam == null) return;

        var mapBox = MapGen.MapBox.instance;
        if (mapBox == null || mapBox.tilemap == null) return;

        Vector3 worldPos = cam.ScreenToWorldPoint(Input.mousePosition);
        // Uses the tilemap's z instead of the camera-derived z, so the cell is taken on the map
        // plane.
        Vector3Int mousePos = mapBox.tilemap.WorldToCell(new Vector3(worldPos.x, worldPos.y, mapBox.tilemap.transform.position.z));

        if (_activeGodpower.isBrushBased)
        {
            // The empty check forces a rebuild after highlights were cleared, such as after
            // hovering UI, even when the cursor stays in the same cell.
            if (mousePos != _lastMouseCell || _highlightedTiles.Count == 0)
            {
                UpdateHighlights(mousePos, mapBox.tilemap);
                _lastMouseCell = mousePos;
            }
        }
        else
        {
            ClearHighlights();
        }

        bool isHolding = Input.GetMouseButton(0);
        bool clicked   = Input.GetMouseButtonDown(0);

        // Resetting both timers on release makes the next press fire at once, for Shift-repeat and
        // for the brush alike.
        if (!isHolding)
        {
            repeatTimer = 0f;
            if (_activeGodpower.isBrushBased) _brushTimer = 0f; // Reset brush timer on release
            return;
        }

        if (_activeGodpower.isBrushBased)
        {
            // --- Brush Logic ---
            _brushTimer -= Time.deltaTime;
            // A fresh click fires at once. While the button stays held, it fires again every
            // interval seconds of the artifact.
            if (clicked || _brushTimer <= 0f)
            {
                _brushTimer = _activeGodpower.interval;
                ExecuteBrushPower(mapBox);
            }
        }
        else
        {
            // --- Standard Power Logic ---
            bool shiftHeld = Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift);

            // With Shift held, holding the button repeats the power; without Shift, only the frame
            // of the click fires.
            if (shiftHeld)
            {
                repeatTimer -= Time.deltaTime;
                if (repeatTimer > 0f) return;
                repeatTimer = RepeatInterval;
            }
            else if (!clicked)
            {
                return;
            }

            // Fires only when a tile exists under the cursor. The handler is given the cell
            // computed above.
            TileBase tile = mapBox.GetTileAtWorldPosition(worldPos, out Vector3Int cellPos);
            if (tile != null)
            {
                OnTileClicked(mousePos, tile);
            }
        }
    }

    public void SetBrushSize(int size)
    {
        currentBrushSize = size;
    }

    private void ExecuteBrushPower(MapGen.MapBox map)
    {
        // Works on a snapshot of this frame's highlighted cells, so the loop is unaffected if a
        // handler changes the set.
        var tilesToProcess = new List<Vector3Int>(_highlightedTiles);
        foreach (var cellPos in tilesToProcess)
        {
            TileBase tile = map.GetTileAtCell(cellPos);
            if (tile != null) OnTileClicked(cellPos, tile);
        }
    }

    private void UpdateHighlights(Vector3Int centerCell, Tilemap tilemap)
    {
        ClearHighlights();
        int dist = currentBrushSize;

        for (int x = -dist; x <= dist; x++)
        {
            for (int y = -dist; y <= dist; y++)
            {
                // Keeps the cells inside a circle. With radius 2, the cells with x² + y² ≤ 4
                // number 13.
                if (x*x + y*y <= dist*dist)
                {
                    Vector3Int c = new Vector3Int(centerCell.x + x, centerCell.y + y, centerCell.z);
                    // Empty cells are neither highlighted nor processed by the brush.
                    if (tilemap.HasTile(c))
                    {
                        _highlightedTiles.Add(c);
                        // Clearing the tile flags removes the colour lock, without which SetColor
                        // has no effect on the tile.
                        tilemap.SetTileFlags(c, TileFlags.None);
                        tilemap.SetColor(c, new Color(1.2f, 1.2f, 0.0f, 0.8f));
                    }
                }
            }
        }
    }

    private void ClearHighlights()
    {
        if (_highlightedTiles.Count == 0) return;

        var map = MapGen.MapBox.instance;
        // If the map is gone, the set is still emptied but no tiles are recoloured.
        if (map != null && map.tilemap != null)
        {
            foreach (var cellPos in _highlightedTiles)
            {
                // Reset to white
                map.tilemap.SetColor(cellPos, Color.white);
            }
        }
        _highlightedTiles.Clear();
    }

    public void OnTileClicked(Vector3Int pos, TileBase tile)
    {
        // Passes the cell, the tile and the artifact itself to the artifact's callback. Nothing
        // happens if no power is selected or it has no callback.
        _activeGodpower?.onTileClicked?.Invoke(pos, tile, _activeGodpower);
    }

    // --- Shelve ---
    public void ShelvePower()
    {
        if (_activeGodpower == null) return;
        // There is only one slot, so shelving again overwrites the power shelved before.
        _shelvedGodpower = _activeGodpower;
        _activeGodpower  = null;
        ClearHighlights();
        GodPowerUI.Instance?.Refresh();
    }

    public void UnshelvePower()
    {
        if (_shelvedGodpower == null) return;
        _activeGodpower  = _shelvedGodpower;
        _shelvedGodpower = null;
        // A zero brush timer lets a held button fire at once after unshelving.
        _brushTimer      = 0f;
        _lastMouseCell   = Vector3Int.zero;
        GodPowerUI.Instance?.Refresh();
    }
}
