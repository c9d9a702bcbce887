/// <summary>
/// Is a two-state result, and Ok is zero and so the default value.
/// </summary>
internal enum AuthResult
{
	Ok,
	Unauthorized
}
