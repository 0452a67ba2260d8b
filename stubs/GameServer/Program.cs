// Stands in for the game server (placeholder entry point until the stand-in is written).
public static class Program
{
	public static int Main(string[] args)
	{
		return 0;
	}
}
