// The start: does the engine host's part (placeholder entry point until the host is written).
public static class Program
{
	public static int Main(string[] args)
	{
		return 0;
	}
}
