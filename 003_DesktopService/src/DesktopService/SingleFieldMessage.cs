using Google.Protobuf;

/// <summary>A VirtualAdapter message whose only field is field 1, written and read by its codec.</summary>
public abstract class SingleFieldMessage<T, TValue> : ProtoMessage<T>
    where T : SingleFieldMessage<T, TValue>, new()
{
    private readonly uint _tag;
    private readonly FieldCodec<TValue> _codec;
    private readonly TValue _defaultValue;

    protected SingleFieldMessage(uint tag, FieldCodec<TValue> codec, TValue defaultValue)
    {
        _tag = tag;
        _codec = codec;
        _defaultValue = defaultValue;
        Value = defaultValue;
    }

    protected TValue Value { get; set; }

    protected override void WriteFields(ref WriteContext output) => _codec.WriteTagAndValue(ref output, Value);

    protected override int FieldsSize() => _codec.CalculateSizeWithTag(Value);

    protected override bool ReadField(ref ParseContext input, uint tag)
    {
        if (tag != _tag)
        {
            return false;
        }

        Value = _codec.Read(ref input);
        return true;
    }

    protected override void MergeFields(T other)
    {
        if (!EqualityComparer<TValue>.Default.Equals(other.Value, _defaultValue))
        {
            Value = other.Value;
        }
    }

    protected override bool FieldsEqual(T other) => EqualityComparer<TValue>.Default.Equals(Value, other.Value);

    protected override int FieldsHash() => Value.GetHashCode();
}
