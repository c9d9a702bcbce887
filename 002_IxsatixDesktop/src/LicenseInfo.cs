/// <summary>
/// A licence assigned to a device.
/// </summary>
internal sealed class LicenseInfo
{
	public ChecksumKind Kind { get; init; }

	public bool IsUbiquityLicense { get; init; }

	public bool IsSoftwareLicense { get; init; }
}
