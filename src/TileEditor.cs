/*
 * Builds and resizes a grid of tile prefabs under a target object, from the editor. Update runs in
 * edit mode and uses two inspector checkboxes as one-shot buttons. The current grid extent is
 * found again on each run from the highest row and column of the existing Tile children. Rows are
 * added or removed first, then columns, until the grid matches rowColumnSize. Rows and columns are
 * 1-based, and each tile sits at column times width and minus row times height.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TileEditor : MonoSingleton<TileEditor> {

    #region Inspector

    /// <summary>
    /// Once this checkbox is ticked, the next Update rebuilds the grid and clears it again.
    /// </summary>
    public bool createTilesNow = false;

    public bool updateTilesSizeNow = false;

    public GameObject tilePrefab = null;
    public GameObject target = null;

    public Vector2 tileSize = Vector2.one;
    /// <summary>
    /// x is the target row count and y the target column count.
    /// </summary>
    public Vector2 rowColumnSize = Vector2.one;

    #endregion //Inspector

    #region Unity Method

    /// <summary>
    /// ExecuteInEditMode lets this run in the editor, so ticking a checkbox acts like a button
    /// press.
    /// </summary>
    void Update()
    {
        if (createTilesNow)
        {
            SetupTiles();
            createTilesNow = false;
        }

        if (updateTilesSizeNow)
        {
            UpdateTilesSize(tileSize);
            // Positions are recomputed after resizing so that spacing follows the new tile size.
            UpdateTilesPosition();

            updateTilesSizeNow = false;
        }
    }
    #endregion //Unity Method


    void SetupTiles()
    {
        if (target == null)
        {
            target = this.gameObject;
        }

        // Becomes true when the row count or the column count is unchanged, and then the colliders
        // are resized.
        bool isTileSizeChanged = false;
        Vector2 currentRowColumn = GetCurrentRowColumn();

        // For example, with current (2,3) and target (4,3), rows 3 and 4 are created, each with
        // columns 1 to 3.
        if (rowColumnSize.x > currentRowColumn.x)
        {
            // Add row
            for (int row = (int)currentRowColumn.x; row < rowColumnSize.x; row ++)
            {
                for (int column = 0; column < rowColumnSize.y; column ++)
                {
                    GameObject tile = CreateTile(tileSize, row+1, column+1);
                    tile.transform.parent = target.transform;
                    tile.name = string.Format("[{0},{1}]", row + 1, column + 1);
                    // Indexes are 0-based here but 1-based in the name, so tile [3,1] sits at (0,
                    // -2 × height).
                    tile.transform.localPosition = new Vector3(column * tileSize.x, -row * tileSize.y, 0);
                    tile.layer = target.layer;
                }
            }
        }
        else if(rowColumnSize.x < currentRowColumn.x)
        {
            // Remove row
            Debug.Log("remove");
            // Uses the current column count so that every column of a removed row is destroyed.
            for (int row = (int)rowColumnSize.x; row < currentRowColumn.x; row ++)
            {
                for (int column = 0; column < currentRowColumn.y; column ++)
                {
                    Tile tile = GetTileByRelativePosition(row+1, column+1);
                    if (tile != null)
                    {
                        // Destroy cannot be used in edit mode, so DestroyImmediate is used.
                        DestroyImmediate(tile.gameObject);
                    }
                }
            }
        }
        else
        {
            isTileSizeChanged = true;
        }


        // Column growth only fills rows that existed before and remain, as rows just added already
        // hold all columns and rows just removed are gone.
        if (rowColumnSize.y > currentRowColumn.y && rowColumnSize != Vector2.one)
        {
            // For example, with current (3,2) and target (5,4), rows 1 to 3 gain columns 3 and 4,
            // while rows 4 and 5 were already built with 4 columns.
            for (int row = 0; row < Mathf.Min(currentRowColumn.x, rowColumnSize.x); row ++)
            {
                for (int column = (int)currentRowColumn.y; column < rowColumnSize.y; column ++)
                {
                    GameObject tile = CreateTile(tileSize, row+1, column+1);
                    tile.transform.parent = target.transform;
                    tile.name = string.Format("[{0},{1}]", row + 1, column + 1);
                    tile.transform.localPosition = new Vector3(column * tileSize.x, -row * tileSize.y, 0);
                    tile.layer = target.layer;
                }
            }
        }
        else if(rowColumnSize.y < currentRowColumn.y)
        {
            // Loops only over the target rows, since any rows beyond them were destroyed above.
            for(int row = 0; row < rowColumnSize.x; row ++)
            {
                for(int column = (int)rowColumnSize.y; column < currentRowColumn.y; column ++)
                {
                    Tile tile = GetTileByRelativePosition(row+1, column+1);
                    if (tile != null)
                    {
                        DestroyImmediate(tile.gameObject);
                    }
                }
            }
        }
        else
        {
            isTileSizeChanged = true;
        }

        if (isTileSizeChanged)
        {
            UpdateTilesSize(tileSize);
        }

        currentRowColumn = rowColumnSize;
    }

    /// <summary>
    /// Derives the grid extent from the highest row and column found under the target, e.g. tiles
    /// up to [3,4] give (3,4); an empty grid gives (0,0).
    /// </summary>
    Vector2 GetCurrentRowColumn()
    {
        Vector2 result = Vector2.zero;
        // GetComponentsInChildren skips inactive tiles by default, so they do not count toward the
        // extent.
        foreach(var tile in target.transform.GetComponentsInChildren<Tile>())
        {
            if(result.x < tile.row)
            {
                result.x = tile.row;
            }

            if(result.y < tile.column)
            {
                result.y = tile.column;
            }
        }

        return result;
    }

    void UpdateTilesSize(Vector2 newTileSize)
    {
        if (target == null)
        {
            target = this.gameObject;
        }

        // Covers every BoxCollider2D under the target, including one on the target itself.
        foreach (var tileCollider in target.transform.GetComponentsInChildren<BoxCollider2D>())
        {
            // Skips a collider already at the new size; the later ones are still checked.
            if (tileCollider.size == newTileSize)
            {
                continue;
            }

            tileCollider.size = newTileSize;
        }
    }

    void UpdateTilesPosition()
    {
        // For example, tile [2,3] with size (1, 0.5) is placed at (2, -0.5).
        foreach (var tile in target.transform.GetComponentsInChildren<Tile>())
        {
            float x = tile.column - 1;
            float y = tile.row - 1;

            tile.transform.localPosition = new Vector3(x * tileSize.x, -y * tileSize.y, 0);
        }
    }

    GameObject CreateTile(Vector2 tileSize, int row, int column)
    {
        GameObject tileClone = Instantiate(tilePrefab);
        Tile tile = tileClone.GetComponent<Tile>();

        tile.row = row;
        tile.column = column;
        // Only Tile.size is set here; Tile.OnInitStart later copies it into the collider.
        tile.size = tileSize;

        return tileClone;
    }

    /// <summary>
    /// Returns the first child tile that matches, or null.
    /// </summary>
    Tile GetTileByRelativePosition(int row, int column)
    {
        foreach(var tile in target.transform.GetComponentsInChildren<Tile>())
        {
            if(tile.row == row && tile.column == column)
            {
                return tile;
            }
        }

        return null;
    }

    void RemoveAllChilds(GameObject go)
    {
        if (go != null)
        {
            // Iterates backwards so that destroying a child does not shift the indexes still to
            // visit.
            for (int index = go.transform.childCount - 1; index >= 0; index --)
            {
                DestroyImmediate(go.transform.GetChild(index).gameObject);
            }
        }
    }
}
