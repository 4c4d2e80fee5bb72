/*
 * An orthographic camera controller. Update turns mouse scroll, movement axes and right-button
 * drags into a target zoom and a target position. LateUpdate eases the real camera size and
 * position toward those targets and clamps the target to the world bounds of the tilemap. The
 * bounds are measured one frame after Start from a tilemap taken from MapBox, or from any Tilemap
 * in the scene; until then no clamping happens. All input and easing pause while Globals.IsActive
 * is false.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Tilemaps;

[RequireComponent(typeof(Camera))]
public class Playa : MonoBehaviour
{
    /// <summary>
    /// Can be assigned in the inspector; otherwise TryFindTilemap searches for one.
    /// </summary>
    public Tilemap tilemap;

    public float moveSpeed = 15f;
    public float positionSmoothSpeed = 15f;

    public float zoomSpeed = 8f;
    public float zoomSmoothSpeed = 10f;
    public float minOrthographicSize = 3f;
    public float maxOrthographicSize = 40f;

    /// <summary>
    /// World units trimmed from each side of the map bounds before the camera center is clamped.
    /// </summary>
    public Vector2 padding = new Vector2(0.1f, 0.1f);
    public bool centerOnSmallMap = true;

    private Camera _camera;
    private Bounds _mapWorldBounds;
    private bool _boundsValid;

    /// <summary>
    /// Written by the input handlers and the public setters; applied gradually in LateUpdate.
    /// </summary>
    private float _targetOrtho;
    private Vector3 _targetPosition;
    private Vector3 _lastMouseScreenPos;
    private bool _dragging;

    void Awake()
    {
        _camera = GetComponent<Camera>();
        _camera.orthographic = true;
        // Targets start at the current state so the first frames don't jump.
        _targetOrtho = _camera.orthographicSize;
        _targetPosition = transform.position;
    }

    void Start()
    {
        TryFindTilemap();
        StartCoroutine(InitCameraAfterTilemap());
    }

    private IEnumerator InitCameraAfterTilemap()
    {
        // Wait one frame for tilemap to initialize
        yield return null;

        RecalculateMapBounds();
        _targetPosition = GetClampedPosition(_targetPosition);
        // The first placement snaps straight to the clamped position instead of easing.
        transform.position = _targetPosition;
    }

    void Update()
    {
        if (!Globals.IsActive) return;

        // Retries every frame until a tilemap is found; bounds stay invalid until
        // RecalculateMapBounds runs.
        if (tilemap == null)
            TryFindTilemap();

        HandleZoom();
        HandleMovement();
        HandleDrag();
    }

    void LateUpdate()
    {
        // Each Lerp covers speed × deltaTime of the remaining gap: 10 × 0.016 = 0.16 per frame.
        // The target is re-clamped every frame, so values from SetTargetPosition are bounded too.
        if (!Globals.IsActive) return;

        // Smooth zoom
        _camera.orthographicSize = Mathf.Lerp(
            _camera.orthographicSize,
            _targetOrtho,
            zoomSmoothSpeed * Time.deltaTime
        );

        // Clamp desired position to bounds
        _targetPosition = GetClampedPosition(_targetPosition);

        // Smooth position toward target
        transform.position = Vector3.Lerp(
            transform.position,
            _targetPosition,
            positionSmoothSpeed * Time.deltaTime
        );
    }

    private void HandleZoom()
    {
        float scroll = Input.mouseScrollDelta.y;
        // Ignores scroll values too small to matter.
        if (Mathf.Abs(scroll) > 0.001f)
        {
            Vector3 mouseWorldBefore = _camera.ScreenToWorldPoint(Input.mousePosition);
            // The step scales with the current zoom. Scroll 1, zoomSpeed 8 and ortho 10 give a
            // step of 8, so 10 - 8 = 2, which is clamped up to 3.
            float zoomDelta = scroll * zoomSpeed * (_targetOrtho * 0.1f);
            float newOrtho = Mathf.Clamp(
                _targetOrtho - zoomDelta,
                minOrthographicSize,
                maxOrthographicSize
            );

            // At a zoom limit the size doesn't change, so the position is left alone.
            if (newOrtho != _targetOrtho)
            {
                // Calculate where the mouse pointer points to after zooming:
                // The world offset between camera and mouse scales with zoom size.
                float scaleFactor = newOrtho / _targetOrtho;
                // Keeps the world point under the cursor fixed. Zooming 10→6 gives a scale of 0.6.
                // A mouse offset of (5,0) moves the target by 5 - 3 = 2, so the new offset is 3.
                Vector3 currentOffsetToMouse = mouseWorldBefore - _targetPosition;

                // Adjust target position so mouseWorldBefore projects to the exact same mouse pixel
                _targetPosition += currentOffsetToMouse - (currentOffsetToMouse * scaleFactor);
                _targetOrtho = newOrtho;
            }
        }
    }

    private void HandleMovement()
    {
        Vector2 input = new Vector2(
            Input.GetAxisRaw("Horizontal"),
            Input.GetAxisRaw("Vertical")
        );

        // A diagonal input has magnitude √2; normalizing keeps it at moveSpeed.
        if (input.sqrMagnitude > 1f)
            input.Normalize();

        if (input.sqrMagnitude > 0.001f)
        {
            // Frame-rate independent; the move is applied to the target and eased later.
            Vector3 move = new Vector3(input.x, input.y, 0f) * moveSpeed * Time.deltaTime;
            _targetPosition += move;
        }
    }

    private void HandleDrag()
    {
        // Right mouse button drag
        if (Input.GetMouseButtonDown(1))
        {
            _dragging = true;
            // Records the start point so the first drag frame has no jump.
            _lastMouseScreenPos = Input.mousePosition;
        }

        if (Input.GetMouseButtonUp(1))
        {
            _dragging = false;
        }

        if (_dragging)
        {
            // Pixels moved since the last frame.
            Vector3 deltaScreen = Input.mousePosition - _lastMouseScreenPos;
            _lastMouseScreenPos = Input.mousePosition;

            // Convert screen pixels to world units using current camera size
            float worldUnitsPerPixel =
                (_targetOrtho * 2f) / Screen.height;

            // The view height is 2 × ortho, so ortho 10 on a 1000-pixel screen gives 0.02 units
            // per pixel. The negation makes the map follow the cursor.
            Vector3 delta = new Vector3(
                -deltaScreen.x * worldUnitsPerPixel,
                -deltaScreen.y * worldUnitsPerPixel,
                0f
            );

            _targetPosition += delta;
        }
    }

    private void TryFindTilemap()
    {
        // Keeps an inspector assignment.
        if (tilemap != null) return;

        // Prefer MapGen.MapBox if it exists
        var mapBox = FindObjectOfType<MapGen.MapBox>();
        if (mapBox != null)
        {
            // MapBox's tilemap takes precedence; any scene Tilemap is the fallback.
            tilemap = mapBox.tilemap;
        }

        if (tilemap == null)
            tilemap = FindObjectOfType<Tilemap>();
    }

    /// <summary>
    /// Call this if the map changes size or tilemap moves.
    /// </summary>
    public void RecalculateMapBounds()
    {
        if (tilemap == null) return;

        // Converts the local min and max corners to world space through the tilemap's transform.
        Bounds localBounds = tilemap.localBounds;
        _mapWorldBounds.SetMinMax(
            tilemap.transform.TransformPoint(localBounds.min),
            tilemap.transform.TransformPoint(localBounds.max)
        );

        _boundsValid = true;
    }

    private Vector3 GetClampedPosition(Vector3 desired)
    {
        // Before the bounds are known, the position passes through unchanged.
        if (!_boundsValid) return desired;

        float aspect = _camera.aspect;
        // Uses the target zoom, so clamping matches the zoom the camera is easing toward.
        float halfHeight = _targetOrtho;
        float halfWidth = halfHeight * aspect;

        // The Vector2-to-Vector3 cast sets z to 0, so padding affects only x and y.
        Vector3 min = _mapWorldBounds.min + (Vector3)padding;
        Vector3 max = _mapWorldBounds.max - (Vector3)padding;

        // Only the camera center is clamped, so the view edges can extend past the map by up to
        // half the view size.
        float clampedX = Mathf.Clamp(desired.x, min.x, max.x);
        float clampedY = Mathf.Clamp(desired.y, min.y, max.y);

        // If map is smaller than view, center it
        if (centerOnSmallMap)
        {
            // Each axis is checked separately; on an axis where the padded map is narrower than
            // the view, the camera centers on the unpadded map center.
            bool mapSmallerX = (max.x - min.x) < (halfWidth * 2f);
            bool mapSmallerY = (max.y - min.y) < (halfHeight * 2f);

            if (mapSmallerX)
                clampedX = _mapWorldBounds.center.x;

            if (mapSmallerY)
                clampedY = _mapWorldBounds.center.y;
        }

        // Keeps the camera's z depth.
        return new Vector3(clampedX, clampedY, desired.z);
    }

    public void SetTargetPosition(Vector3 worldPos)
    {
        // Clamped on the next LateUpdate.
        _targetPosition = worldPos;
    }

    public void SetZoomTarget(float zoom)
    {
        // Not limited to the min/max size here; HandleZoom clamps it on the next scroll.
        _targetOrtho = zoom;
    }
}
