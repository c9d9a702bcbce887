internal enum ChecksumKind
{
	Pro,
	Business,
	Enterprise,
	ProTrial
}
