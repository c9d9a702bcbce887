internal sealed class BatchQueue
{
}
