internal static class SDKResources
{
    public const string UnknownFileSystemErrorCode = "Unknown file system error code";
}
