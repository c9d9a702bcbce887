/// <summary>
/// Abstract record with two sealed cases: ValueWrapper, whose equality compares its stored
/// PacketChannel, and EmptyValue, which holds nothing.
/// </summary>
internal abstract record ValueObject
{
    internal sealed record ValueWrapper : ValueObject
    {
        private readonly PacketChannel _channel;

        public ValueWrapper(PacketChannel channel)
        {
            _channel = channel;
        }
    }

    internal sealed record EmptyValue : ValueObject
    {
        public EmptyValue() { }
    }
}
