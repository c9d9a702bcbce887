/// <summary>
/// Describes a message template: Title, Subject, Sender, Recipient, Cc, Bcc, ReplyTo, Body,
/// Signature, Footer, Header, Category, Url and Notes strings, an IsDefault flag, and integer
/// Priority and Sequence. Tags is held as a single string, not a list.
/// </summary>
[InternalUse]
internal struct MessageTemplate
{
	[Order(0)]
	public string Title;

	[Order(1)]
	public bool IsDefault;

	[Order(2)]
	public string Subject;

	[Order(3)]
	public string Sender;

	[Order(4)]
	public string Recipient;

	[Order(5)]
	public string Cc;

	[Order(6)]
	public string Bcc;

	[Order(7)]
	public string ReplyTo;

	[Order(8)]
	public string Body;

	[Order(9)]
	public string Signature;

	[Order(10)]
	public string Footer;

	[Order(11)]
	public string Header;

	[Order(12)]
	public string Category;

	[Order(13)]
	public string Tags;

	[Order(14)]
	public string Url;

	[Order(15)]
	public string Notes;

	[Order(16)]
	public int Priority;

	[Order(17)]
	public int Sequence;
}
