[Flags]
internal enum TransferFlags
{
	None = 0,
	First = 1,
	Last = 2,
	Data = 4,
	Query = 8,
	Overwrite = 16,
	Resume = 32,
	End = 64
}
