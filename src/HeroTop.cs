using UnityEngine;

/// <summary>
/// A half of the hero: each move shows its sprite.
/// </summary>
public class HeroTop : MonoBehaviour {

	public void Sit()
	{
		Show("sit");
	}

	public void Jump1()
	{
		Show("jump1");
	}

	public void Jump2()
	{
		Show("jump2");
	}

	public void Ninja()
	{
		Show("ninja");
	}

	protected void Show(string move)
	{
		string part = this is HeroBottom ? "bottom_" : "top_";
		GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Image/Hero/" + part + move);
	}
}
