/// <summary>
/// Carries the stage chosen on the map into the stage scene; the one instance outlives scene loads.
/// </summary>
public class Level {

	static Level instance;

	public static Level Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new Level ();
			}
			return instance;
		}
	}

	public int levelCnt;
}
