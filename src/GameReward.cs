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
		this.Quantity = UnityEngine.Random.Range((int)quantityRange.x, (int)quantityRange.y + 1);
	}

	public string Id { get; private set; }
	/// <summary>
	/// Rolled once, when the reward is made. The int Range excludes its upper bound, hence max + 1.
	/// For example, a range of (2,5) gives a value from 2 to 5.
	/// </summary>
	public int Quantity { get; private set; }

	public override string ToString()
	{
		return string.Format("[Reward:{0} ({1})]", Id, Quantity);
	}
}
