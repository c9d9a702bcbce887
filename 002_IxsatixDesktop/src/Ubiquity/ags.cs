internal sealed class ags
{
}
