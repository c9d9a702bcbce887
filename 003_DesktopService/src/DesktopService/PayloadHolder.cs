/// <summary>
/// Container for the enum of <see cref="ClearArpCacheResponse" />.
/// </summary>
public static partial class PayloadHolder
{
    public enum PayloadValue
    {
        [Google.Protobuf.Reflection.OriginalName("PAYLOAD_VALUE_SUCCESS")]
        Success = 0,

        [Google.Protobuf.Reflection.OriginalName("PAYLOAD_VALUE_ERROR")]
        Error = 1,
    }
}
