[InternalUse]
internal sealed class adn
{
}
