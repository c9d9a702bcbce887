/// <summary>
/// The system family a device reports (its OS major number).
/// </summary>
internal enum SystemFamily
{
	donner = 1,
	cheyenne,
	shasta,
	dixon,
}
