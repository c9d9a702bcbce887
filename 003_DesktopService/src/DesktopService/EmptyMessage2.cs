using Google.Protobuf;

/// <summary>The VirtualAdapter message without fields.</summary>
public sealed class EmptyMessage2 : ProtoMessage<EmptyMessage2>
{
    protected override void WriteFields(ref WriteContext output) { }

    protected override int FieldsSize() => 0;

    protected override bool ReadField(ref ParseContext input, uint tag) => false;

    protected override void MergeFields(EmptyMessage2 other) { }

    protected override bool FieldsEqual(EmptyMessage2 other) => true;

    protected override int FieldsHash() => 1;
}
