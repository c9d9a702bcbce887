using Google.Protobuf;

/// <summary>The VirtualAdapter message without fields.</summary>
public sealed partial class EmptyMessage : ProtoMessage<EmptyMessage>
{
    protected override void WriteFields(ref WriteContext output) { }

    protected override int FieldsSize() => 0;

    protected override bool ReadField(ref ParseContext input, uint tag) => false;

    protected override void MergeFields(EmptyMessage other) { }

    protected override bool FieldsEqual(EmptyMessage other) => true;

    protected override int FieldsHash() => 1;
}
