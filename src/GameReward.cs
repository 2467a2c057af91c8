using UnityEngine;

public class GameReward
{
	/// <summary>
	/// x is the minimum and y is the maximum, and both are cut to int.
	/// </summary>
	private Vector2 quantityRange = Vector2.zero;

	public GameReward(string id, Vector2 quantityRange)
	{
		this.Id = id;
		this.quantityRange = quantityRange;
	}

	public string Id { get; private set; }
	/// <summary>
	/// Each read rolls a new value. The int Range excludes its upper bound, hence max + 1. For
	/// example, a range of (2,5) gives a value from 2 to 5.
	/// </summary>
	public int Quantity
	{
		get
		{
			int min = (int)quantityRange.x;
			int max = (int)quantityRange.y;
			return UnityEngine.Random.Range(min, max + 1);
		}
	}

	public override string ToString()
	{
		// ToString rolls its own quantity, which can differ from one read earlier.
		return string.Format("[Reward:{0} ({1})]", Id, Quantity);
	}
}
