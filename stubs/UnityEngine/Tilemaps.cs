// A stand-in for the Unity engine: tilemaps as a cell dictionary (1 cell = 1 world unit).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GridLayout : Behaviour
    {
        /// <summary>
        /// cellSize is a settable field on each layout in this stub, so a Tilemap keeps its own
        /// value; in Unity, GridLayout.cellSize is read-only, and a Tilemap takes its cell size
        /// from its parent Grid.
        /// </summary>
        public Vector3 cellSize = Vector3.one;
    }
    public class Grid : GridLayout { }
}

namespace UnityEngine.Tilemaps
{
    [Flags] public enum TileFlags { None = 0, LockColor = 1, LockTransform = 2, InstantiateGameObjectRuntimeOnly = 4, LockAll = 3 }

    public class TileBase : ScriptableObject { }

    public class Tile : TileBase
    {
        public Sprite sprite;
        public Color color = Color.white;
        public TileFlags flags = TileFlags.LockColor;
        public GameObject gameObject;
        public Matrix4x4 transform = Matrix4x4.identity;
    }

    public class Tilemap : GridLayout
    {
        class Cell { public TileBase tile; public Color color = Color.white; public TileFlags flags; }
        readonly Dictionary<Vector3Int, Cell> cells = new Dictionary<Vector3Int, Cell>();
        public Color color = Color.white;
        public Vector3 tileAnchor = new Vector3(0.5f, 0.5f, 0);
        public Vector3Int origin => cellBounds.min;
        public Vector3Int size => cellBounds.size;

        public void SetTile(Vector3Int position, TileBase tile)
        {
            if (tile == null) { cells.Remove(position); return; }
            var flags = tile is Tile t ? t.flags : TileFlags.LockColor;
            var colour = tile is Tile t2 ? t2.color : Color.white;
            cells[position] = new Cell { tile = tile, flags = flags, color = colour };
        }
        public void SetTiles(Vector3Int[] positions, TileBase[] tiles) { for (int i = 0; i < positions.Length; i++) SetTile(positions[i], tiles[i]); }
        public TileBase GetTile(Vector3Int position) => cells.TryGetValue(position, out var c) ? c.tile : null;
        public T GetTile<T>(Vector3Int position) where T : TileBase => GetTile(position) as T;
        public bool HasTile(Vector3Int position) => cells.ContainsKey(position);
        public Sprite GetSprite(Vector3Int position) => (GetTile(position) as Tile)?.sprite;
        public void ClearAllTiles() => cells.Clear();
        /// <summary>
        /// Refreshing does nothing in this stub, while Unity asks the tile for its data again and
        /// redraws the cell.
        /// </summary>
        public void RefreshTile(Vector3Int position) { }
        public void RefreshAllTiles() { }
        /// <summary>
        /// Does nothing here because cellBounds in this stub is always recomputed from the filled
        /// cells; in Unity the bounds keep the space of removed tiles until CompressBounds shrinks
        /// them.
        /// </summary>
        public void CompressBounds() { }
        public int GetUsedTilesCount() => cells.Count;

        /// <summary>As in Unity: a tile's colour changes only when its LockColor flag is off.</summary>
        public void SetColor(Vector3Int position, Color colour)
        {
            if (cells.TryGetValue(position, out var c) && (c.flags & TileFlags.LockColor) == 0) c.color = colour;
        }
        public Color GetColor(Vector3Int position) => cells.TryGetValue(position, out var c) ? c.color : Color.white;
        public void SetTileFlags(Vector3Int position, TileFlags flags) { if (cells.TryGetValue(position, out var c)) c.flags = flags; }
        public void RemoveTileFlags(Vector3Int position, TileFlags flags) { if (cells.TryGetValue(position, out var c)) c.flags &= ~flags; }
        public TileFlags GetTileFlags(Vector3Int position) => cells.TryGetValue(position, out var c) ? c.flags : TileFlags.None;

        public Vector3Int WorldToCell(Vector3 world)
        {
            var local = transform.InverseTransformPoint(world);
            return new Vector3Int(Mathf.FloorToInt(local.x / cellSize.x), Mathf.FloorToInt(local.y / cellSize.y), 0);
        }
        public Vector3 CellToWorld(Vector3Int cell) => transform.TransformPoint(new Vector3(cell.x * cellSize.x, cell.y * cellSize.y, cell.z));
        public Vector3 CellToLocal(Vector3Int cell) => new Vector3(cell.x * cellSize.x, cell.y * cellSize.y, cell.z);
        public Vector3 GetCellCenterWorld(Vector3Int cell) => transform.TransformPoint(new Vector3((cell.x + tileAnchor.x) * cellSize.x, (cell.y + tileAnchor.y) * cellSize.y, cell.z));
        public Vector3 GetCellCenterLocal(Vector3Int cell) => new Vector3((cell.x + tileAnchor.x) * cellSize.x, (cell.y + tileAnchor.y) * cellSize.y, cell.z);

        public BoundsInt cellBounds
        {
            get
            {
                if (cells.Count == 0) return new BoundsInt(Vector3Int.zero, Vector3Int.zero);
                int minX = int.MaxValue, minY = int.MaxValue, maxX = int.MinValue, maxY = int.MinValue;
                foreach (var p in cells.Keys) { minX = Math.Min(minX, p.x); minY = Math.Min(minY, p.y); maxX = Math.Max(maxX, p.x); maxY = Math.Max(maxY, p.y); }
                return new BoundsInt(new Vector3Int(minX, minY, 0), new Vector3Int(maxX - minX + 1, maxY - minY + 1, 1));
            }
        }
        public Bounds localBounds
        {
            get
            {
                var b = cellBounds;
                var b2 = new Bounds();
                b2.SetMinMax(new Vector3(b.min.x * cellSize.x, b.min.y * cellSize.y, 0), new Vector3(b.max.x * cellSize.x, b.max.y * cellSize.y, 0));
                return b2;
            }
        }
    }

    public class TilemapRenderer : Renderer
    {
        public enum Mode { Chunk, Individual }
        public Mode mode;
    }
}

namespace UnityEngine
{
    public struct BoundsInt
    {
        public Vector3Int position, size;
        public BoundsInt(Vector3Int position, Vector3Int size) { this.position = position; this.size = size; }
        public Vector3Int min => position;
        public Vector3Int max => position + size;
        public int xMin => position.x;
        public int yMin => position.y;
        public int xMax => position.x + size.x;
        public int yMax => position.y + size.y;
        public bool Contains(Vector3Int p) => p.x >= xMin && p.x < xMax && p.y >= yMin && p.y < yMax;
    }
}
