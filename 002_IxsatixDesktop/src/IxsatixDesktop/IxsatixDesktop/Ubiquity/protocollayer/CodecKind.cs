internal enum CodecKind
{
}
