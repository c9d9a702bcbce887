internal enum EventKind
{
}
