using Google.Protobuf;
using Google.Protobuf.Reflection;

/// <summary>
/// The protobuf plumbing of the VirtualAdapter messages, written once: each message only writes,
/// sizes, reads, merges, compares and hashes its own fields.
/// </summary>
public abstract class ProtoMessage<T> : IMessage<T>, IBufferMessage, IEquatable<T>, IDeepCloneable<T>
    where T : ProtoMessage<T>, new()
{
    private UnknownFieldSet _unknownFields;

    public static MessageParser<T> Parser { get; } = new MessageParser<T>(() => new T());

    public static MessageDescriptor Descriptor => VirtualAdapterReflection.Descriptor.FindTypeByName<MessageDescriptor>(typeof(T).Name);

    MessageDescriptor IMessage.Descriptor => Descriptor;

    protected abstract void WriteFields(ref WriteContext output);

    protected abstract int FieldsSize();

    /// <summary>Reads the field of <paramref name="tag" />; false when the message has no such field.</summary>
    protected abstract bool ReadField(ref ParseContext input, uint tag);

    protected abstract void MergeFields(T other);

    protected abstract bool FieldsEqual(T other);

    protected abstract int FieldsHash();

    public T Clone()
    {
        T clone = new T();
        clone.MergeFrom((T)this);
        return clone;
    }

    public bool Equals(T other) => other != null && (ReferenceEquals(this, other) || FieldsEqual(other) && Equals(_unknownFields, other._unknownFields));

    public override bool Equals(object other) => Equals(other as T);

    public override int GetHashCode() => FieldsHash() ^ (_unknownFields?.GetHashCode() ?? 0);

    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    public int CalculateSize() => FieldsSize() + (_unknownFields?.CalculateSize() ?? 0);

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    public void MergeFrom(T other)
    {
        if (other != null)
        {
            MergeFields(other);
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }
    }

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        WriteFields(ref output);
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input) => ProtoFields.Read(ref input, ref _unknownFields, ReadField);
}

internal delegate bool FieldReader(ref ParseContext input, uint tag);

internal static class ProtoFields
{
    /// <summary>Reads fields up to the end of the message; those <paramref name="reader" /> does not know are kept as unknown fields.</summary>
    public static void Read(ref ParseContext input, ref UnknownFieldSet unknownFields, FieldReader reader)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0 && (tag & 7) != 4)
        {
            if (!reader(ref input, tag))
            {
                unknownFields = UnknownFieldSet.MergeFieldFrom(unknownFields, ref input);
            }
        }
    }

    /// <summary>Reads a message whose only field is the one of <paramref name="tag" />.</summary>
    public static void ReadSingle<TValue>(ref ParseContext input, ref UnknownFieldSet unknownFields, uint tag, FieldCodec<TValue> codec, Action<TValue> set)
    {
        Read(ref input, ref unknownFields, (ref ParseContext field, uint fieldTag) =>
        {
            if (fieldTag != tag)
            {
                return false;
            }

            set(codec.Read(ref field));
            return true;
        });
    }

    public static void WriteString(ref WriteContext output, byte tag, string value)
    {
        if (value.Length != 0)
        {
            output.WriteRawTag(tag);
            output.WriteString(value);
        }
    }

    public static int StringSize(string value) => value.Length != 0 ? 1 + CodedOutputStream.ComputeStringSize(value) : 0;
}
