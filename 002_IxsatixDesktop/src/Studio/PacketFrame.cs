/*
 * Copies a slice of a raw buffer into its own array and takes the timestamp, sizes and a copy flag
 * from a frame descriptor.
 */
using System;

internal sealed partial class PacketFrame
{
    private byte[] _Pdu;
    private ushort _Width;
    private ushort _Height;
    private ushort _Location;
    private bool _Copyable;
    public PacketFrame(byte[] pdu, int iPdu, int iLen, FrameProtocol.FrameDescriptor record)
    {
        Pdu = new byte[iLen];
        Buffer.BlockCopy(pdu, iPdu, Pdu, 0, iLen);
        Location = record.Timestamp;
        // Width is the captured length minus the offset; for example, 1500 captured at offset 14
        // gives 1486.
        Width = (ushort)(record.CaptureLength - record.Offset);
        Height = record.OriginalLength;
        // Copyable only when the Truncated flag is clear and the original length is nonzero.
        Copyable = (record.Flags & FrameProtocol.FrameFlags.Truncated) == 0 && record.OriginalLength != 0;
    }
}
