/*
 * Represents one grid cell, with a row and column, a buildable state, a 2D box collider for touch
 * hits and three child particle effects. Awake creates the shared static list, and OnInitStart
 * builds the particles, sizes the collider and registers the tile. IsShow and IsEnable depend on
 * fields set in OnInitStart, so they need it to have run first. Static helpers look tiles up by
 * coordinate or screen point, show or hide tiles as groups, and track one selected tile.
 */
using UnityEngine;
using System.Collections.Generic;

public class Tile : MonoBehaviourEx
{
    public enum TileState
    {
        Unknow = 0,
        Buildable = 1,
        Unbuildable = 2
    }
    public LocationType type;
    public TileState state = TileState.Unbuildable;
    public int row;
    public int column;

    public GameObject activeParticlePrefab;
    public GameObject deactiveParticlePrefab;
    public GameObject specialParticlePrefab;

    public Vector2 size = Vector2.zero;

    public static List<Tile> TileList { get; set; }

    ParticleSystem activeParticle = null;
    ParticleSystem deactiveParticle = null;
    ParticleSystem specialParticle = null;
    ParticleSystem currentParticle = null;

    BoxCollider2D collider2d = null;

    /// <summary>
    /// Shows or hides whichever particle SetActiveStatus last chose; it does not start or stop the
    /// particle.
    /// </summary>
    public bool IsShow 
    { 
        get { return this.currentParticle.gameObject.activeSelf; } 
        set { this.currentParticle.gameObject.SetActive(value); } 
    }

    public bool IsEnable 
    { 
        get { return this.collider2d.enabled; } 
        set { this.collider2d.enabled = value; } 
    }
    
    #region Mono
    /// <summary>
    /// The first tile to wake creates the list that all tiles share, and later tiles reuse it.
    /// </summary>
    void Awake()
    {
        if (TileList == null)
        {
            TileList = new List<Tile>();
        }
    }
        
    /// <summary>
    /// Removing the tile here keeps the static lookups from reaching destroyed tiles.
    /// </summary>
    void OnDestroy()
    {
        if (TileList != null)
        {
            TileList.Remove(this);
        }
    }
    #endregion //Mono

    #region API
    protected override void OnInitStart()
    {
        base.OnInitStart();

        activeParticle = CreateParticleSystem(activeParticlePrefab);
        deactiveParticle = CreateParticleSystem(deactiveParticlePrefab);
        specialParticle = CreateParticleSystem(specialParticlePrefab);

        // Only the active and deactive effects start hidden; the special effect keeps the state
        // set on its prefab.
        activeParticle.gameObject.SetActive(false); 
        deactiveParticle.gameObject.SetActive(false);

        collider2d = GetComponent<BoxCollider2D>();
        collider2d.size = size;

        // Makes the deactive effect the current one, so IsShow controls it from now on.
        SetActiveStatus(false);

        // A disabled collider is left out of Physics2D queries, so GetTileByPosition cannot return
        // a non-buildable tile.
        if (state != TileState.Buildable)
        {
            IsEnable = false;
        }

        TileList.Add(this);
    }

    /// <summary>
    /// Only a null assignment resets the old tile's status; assigning a tile marks that tile
    /// active.
    /// </summary>
    public static Tile SelectedTile 
    { 
        get { return _selectedTile; } 
        set 
        { 
            if (value == null && _selectedTile != null)
            {
                _selectedTile.SetActiveStatus(false);
            }

            _selectedTile = value;

            if (_selectedTile != null)
            {
                _selectedTile.SetActiveStatus(true);
            }
        }
    }
    static Tile _selectedTile = null;

    public bool CheckTouchable()
    {
        return state == TileState.Buildable;
    }

    /// <summary>
    /// Stops the current effect and its children, then swaps which effect IsShow controls, without
    /// playing the new one.
    /// </summary>
    public void SetActiveStatus(bool isActive)
    {
        if (currentParticle != null)
        {
            currentParticle.Stop(true);
        }

        currentParticle = isActive ? activeParticle : deactiveParticle;
    }

    public Vector2 GetRelativeCoordinate()
    {
        return new Vector2(row, column);
    }

    public void ShowSpecialEffect()
    {
        specialParticle.Play();
    }
    #endregion //API


    ParticleSystem CreateParticleSystem(GameObject particlePrefab)
    {
        GameObject go = Instantiate(particlePrefab);
        // Passing false keeps the prefab's local offsets relative to the tile.
        go.transform.SetParent(transform, false);

        return go.GetComponent<ParticleSystem>();
    }

    #region Static Method

    public static Tile GetTileByRelativeCoordinate(Vector2 relativeCoordinate)
    {
        // The casts truncate, so (2.7, 3.2) looks up row 2, column 3.
        return GetTileByRelativeCoordinate((int)relativeCoordinate.x, (int)relativeCoordinate.y);
    }

    /// <summary>
    /// Scans linearly and returns the first match, or null when no tile matches.
    /// </summary>
    public static Tile GetTileByRelativeCoordinate(int row, int column)
    {
        foreach (var tile in TileList)
        {
            var coord = tile.GetRelativeCoordinate();
            if(coord.x == row && coord.y == column)
            {
                return tile;
            }
        }

        return null;
    }

    public static Tile GetTileByPosition(Vector3 position)
    {
        // Expects screen coordinates, casts a ray 100 units long and checks only the layer named
        // Tile.
        RaycastHit2D hit = Physics2D.GetRayIntersection(Camera.main.ScreenPointToRay(position), 100, (1 << LayerMask.NameToLayer("Tile")));
        if (hit && hit.transform != null)
        {
            Tile tile = hit.collider.GetComponent<Tile>();
            if(tile != null)
            {
                return tile;
            }
        }

        return null;
    }

    /// <summary>
    /// Shows only tiles that are enabled, currently hidden and of the given type.
    /// </summary>
    public static void ShowTileCategoryByType(LocationType type)
    {
        foreach (var tile in TileList)
        {
            if (tile.type == type && tile.IsEnable && !tile.IsShow)
            {
                tile.IsShow = true;
            }
        }
    }

    public static void HideAllTiles()
    {
        foreach (var tile in TileList)
        {
            if (tile.IsShow)
            {
                tile.IsShow = false;
            }
        }
    }
    public static void EnableAllTiles()
    {
        foreach (var tile in TileList)
        {
            if (!tile.IsEnable)
            {
                tile.IsEnable = true;
            }
        }
    }
    #endregion //Static Method

    public override string ToString()
    {
        // For example, row 2 and column 3 give "[Tile:2,3]".
        return string.Format("[Tile:{0},{1}]", row, column);
    }

    void OnDrawGizmos()
    {
        // Draws the collider-sized area in the Scene view.
        Gizmos.DrawWireCube(transform.position, new Vector3(size.x, size.y, 1));
    }
}
