namespace Tools.Supervisor.Abstractions.Branding;

/// <summary>
/// The brand the application runs under.
/// </summary>
internal interface IBrandingProvider
{
	bool IsFenlevioBrand { get; }
}
