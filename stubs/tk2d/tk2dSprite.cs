// Stand-in for 2D Toolkit (tk2d): sprites, sprite collections and attach points. A sprite is its name (blank art).
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class tk2dSpriteDefinition
{
	public string name = "";
}

/// <summary>The sprites of a collection, listed by name; a sprite's id is its index.</summary>
public class tk2dSpriteCollectionData : MonoBehaviour
{
	public tk2dSpriteDefinition[] spriteDefinitions = new tk2dSpriteDefinition[0];

	/// <summary>Data may list the collection as plain names.</summary>
	public string[] spriteNames
	{
		get { return Array.ConvertAll(spriteDefinitions, d => d.name); }
		set { spriteDefinitions = Array.ConvertAll(value, n => new tk2dSpriteDefinition { name = n }); }
	}

	internal int IndexOf(string name)
	{
		return Array.FindIndex(spriteDefinitions, d => d.name == name);
	}

	internal string NameOf(int id)
	{
		return id >= 0 && id < spriteDefinitions.Length ? spriteDefinitions[id].name : null;
	}

	public int GetSpriteIdByName(string name)
	{
		return Math.Max(IndexOf(name), 0);
	}
}

[RequireComponent(typeof(MeshRenderer))]
public class tk2dBaseSprite : MonoBehaviour
{
	public enum Anchor
	{
		LowerLeft,
		LowerCenter,
		LowerRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		UpperLeft,
		UpperCenter,
		UpperRight
	}

	public tk2dSpriteCollectionData collection;
	public string spriteName = "";
	public Color color = Color.white;
	public Vector3 scale = Vector3.one;

	public tk2dSpriteCollectionData Collection
	{
		get { return collection; }
		set { collection = value; }
	}

	public bool FlipX
	{
		get { return scale.x < 0f; }
		set { scale.x = Math.Abs(scale.x) * (value ? -1f : 1f); }
	}

	public int SortingOrder
	{
		get { return GetComponent<Renderer>().sortingOrder; }
		set { GetComponent<Renderer>().sortingOrder = value; }
	}

	/// <summary>The index of the sprite's name in its collection (0 when not listed).</summary>
	public int spriteId
	{
		get { return GetSpriteIdByName(spriteName); }
		set { SetSprite(value); }
	}

	public tk2dSpriteDefinition CurrentSprite
	{
		get { return new tk2dSpriteDefinition { name = spriteName }; }
	}

	public int GetSpriteIdByName(string name)
	{
		return collection != null ? collection.GetSpriteIdByName(name) : 0;
	}

	/// <summary>Shows the named sprite; false when the collection does not list it (the name is shown anyway).</summary>
	public bool SetSprite(string name)
	{
		spriteName = name;
		return collection == null || collection.IndexOf(name) >= 0;
	}

	public bool SetSprite(int id)
	{
		string name = collection != null ? collection.NameOf(id) : null;
		if (name == null)
		{
			return false;
		}
		spriteName = name;
		return true;
	}

	public bool SetSprite(tk2dSpriteCollectionData newCollection, string name)
	{
		collection = newCollection;
		return SetSprite(name);
	}

	public bool SetSprite(tk2dSpriteCollectionData newCollection, int id)
	{
		collection = newCollection;
		return SetSprite(id);
	}

	/// <summary>The size in world units before the transform: a 1x1 box times scale.</summary>
	protected virtual Vector2 UnitSize
	{
		get { return new Vector2(1f, 1f); }
	}

	/// <summary>Local-space bounds, centred on the object.</summary>
	public Bounds GetBounds()
	{
		Vector2 unit = UnitSize;
		return new Bounds(Vector3.zero, new Vector3(Math.Abs(unit.x * scale.x), Math.Abs(unit.y * scale.y), 0f));
	}

	public Bounds GetUntrimmedBounds()
	{
		return GetBounds();
	}
}

public class tk2dSprite : tk2dBaseSprite
{
}

public class tk2dSlicedSprite : tk2dBaseSprite
{
	/// <summary>The size in pixels (of the camera's pixels per meter).</summary>
	public Vector2 dimensions = new Vector2(100f, 100f);
	public Anchor anchor = Anchor.MiddleCenter;

	protected override Vector2 UnitSize
	{
		get { return dimensions / tk2dCamera.PixelsPerMeter(null); }
	}
}

/// <summary>Shows only the part of the sprite between clipBottomLeft and clipTopRight (0..1 each way).</summary>
public class tk2dClippedSprite : tk2dBaseSprite
{
	public Vector2 clipBottomLeft = new Vector2(0f, 0f);
	public Vector2 clipTopRight = new Vector2(1f, 1f);
}

public class tk2dSpriteAttachPoint : MonoBehaviour
{
	public List<Transform> attachPoints = new List<Transform>();
}
