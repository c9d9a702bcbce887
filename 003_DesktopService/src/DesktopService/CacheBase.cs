public abstract class CacheBase
{
}
