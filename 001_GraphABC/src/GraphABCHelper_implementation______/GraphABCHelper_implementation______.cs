namespace GraphABCHelper_implementation______
{
	/// <summary>
	/// The helper module has nothing to start.
	/// </summary>
	public static class GraphABCHelper_implementation______
	{
		public static void __InitLib()
		{
		}
	}
}
