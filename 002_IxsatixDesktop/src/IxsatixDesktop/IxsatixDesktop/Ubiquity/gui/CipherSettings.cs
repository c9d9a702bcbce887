/// <summary>
/// Groups cipher parameters: Key, Iv, Salt and Tag byte arrays, Name, Algorithm and Provider
/// strings, and Version, Rounds, Iterations and Memory integers, ordered 0 to 10.
/// </summary>
[InternalUse]
internal struct CipherSettings
{
	[Order(0)]
	public byte[] Key;

	[Order(1)]
	public string Name;

	[Order(2)]
	public int Version;

	[Order(3)]
	public byte[] Iv;

	[Order(4)]
	public int Rounds;

	[Order(5)]
	public byte[] Salt;

	[Order(6)]
	public byte[] Tag;

	[Order(7)]
	public int Iterations;

	[Order(8)]
	public int Memory;

	[Order(9)]
	public string Algorithm;

	[Order(10)]
	public string Provider;
}
