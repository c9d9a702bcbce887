internal sealed record ProfileKey
{
    private string name;

    private bool enable;

    private long frequency;
}



internal sealed class EmptyPlaceholder
{

}
