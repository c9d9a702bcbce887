internal enum CompressionKind
{
}
