/// <summary>
/// Outcome of one step of a file transfer, as acknowledged by the receiving side.
/// </summary>
internal enum CopyResult
{
	None,
	Success,
	CannotAccessDirectory,
	CannotCreateDirectory,
	CannotCreateDirectoryForUnauthorizedAccess,
	CannotOverwrite,
	CannotOverwriteForUnauthorizedAccess,
	CannotReadFile,
	CannotWrite,
	CannotWriteForUnauthorizedAccess,
	DirectoryAlreadyExists,
	DirectoryDoesNotExist,
	ExistingFile,
	FileDoesntExist,
	SkipCopy,
}
