/// <summary>
/// What a file transfer does with a target that already exists.
/// </summary>
internal enum OverwriteDecision
{
	Ask,
	Overwrite,
	OverwriteAll,
	Resume,
	ResumeAll,
	Skip,
	SkipAll,
	Cancel,
}
