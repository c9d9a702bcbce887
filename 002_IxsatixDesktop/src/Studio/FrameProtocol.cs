using System;

/// <summary>
/// The record header of a captured frame.
/// </summary>
internal static class FrameProtocol
{
    [Flags]
    internal enum FrameFlags
    {
        Truncated = 1,
    }

    internal struct FrameDescriptor
    {
        public ushort Timestamp;
        public ushort CaptureLength;
        public ushort Offset;
        public ushort OriginalLength;
        public FrameFlags Flags;
    }
}
