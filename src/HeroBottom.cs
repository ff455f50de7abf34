/// <summary>
/// The hero's lower half: the moves of the top, and two down moves.
/// </summary>
public class HeroBottom : HeroTop {

	public void Down1()
	{
		Show("down1");
	}

	public void Down2()
	{
		Show("down2");
	}
}
