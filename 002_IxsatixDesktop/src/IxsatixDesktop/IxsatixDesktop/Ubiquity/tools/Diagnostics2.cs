/// <summary>
/// Is a static holder for a nested Sample struct that records long start and end ticks with a
/// label.
/// </summary>
internal static class Diagnostics2
{
	public struct Sample
	{
		public long StartTicks;

		public long EndTicks;

		public string Label;
	}
}
