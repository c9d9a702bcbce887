/// <summary>
/// Container for the result enum of the VirtualAdapter responses.
/// </summary>
public static partial class ResultHolder
{
    /// <summary>Writes and reads a result as field 1, where every reply holds it.</summary>
    internal static readonly Google.Protobuf.FieldCodec<ResultValue> Codec = Google.Protobuf.FieldCodec.ForEnum(8, (ResultValue result) => (int)result, value => (ResultValue)value);

    public enum ResultValue
    {
        [Google.Protobuf.Reflection.OriginalName("RESULT_VALUE_SUCCESS")]
        Success = 0,

        [Google.Protobuf.Reflection.OriginalName("RESULT_VALUE_ERROR")]
        Error = 1,

        [Google.Protobuf.Reflection.OriginalName("RESULT_VALUE_ADAPTER_NOT_FOUND")]
        AdapterNotFound = 2,
    }
}
