/// <summary>
/// The host's file service of a session; the same service as <see cref="IDocumentService2"/>.
/// </summary>
internal interface IDocumentService : IDocumentService2
{
}
