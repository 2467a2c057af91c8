using UnityEngine;

public class GameReward
{
	public GameReward(string id, Vector2 quantityRange)
	{
		this.Id = id;
		this.Quantity = UnityEngine.Random.Range((int)quantityRange.x, (int)quantityRange.y + 1);
	}

	public string Id { get; private set; }
	/// <summary>
	/// Rolled once, when the reward is made, from the range's x (minimum) to y (maximum), both cut
	/// to int. The int Range excludes its upper bound, hence max + 1. For example, a range of (2,5)
	/// gives a value from 2 to 5.
	/// </summary>
	public int Quantity { get; private set; }

	public override string ToString()
	{
		return string.Format("[Reward:{0} ({1})]", Id, Quantity);
	}
}
