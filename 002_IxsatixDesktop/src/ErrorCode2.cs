internal enum ErrorCode2
{
   ServiceUnreachable,
   SetVirtualAdapterIPError,
   VirtualAdapterNotInstalled
}
