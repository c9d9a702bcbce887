using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;

[InternalUse]
internal struct SessionRecord
{
   [Order(0)] public int Number0;
   [Order(1)] public string Text1;
   [Order(2)] public int Number2;
   [Order(3)] public int Number3;
   [Order(4)] public byte[] Data4;
   [Order(5)] public byte[] Data5;
   [Order(6)] public int Number6;
   [Order(7)] public int Number7;
   [Order(8)] public int Number8;
   [Order(9)] public long LongValue9;
   [Order(10)] public string Text10;
   [Order(11)] public string Text11;
   [Order(12)] public string Text12;
   [Order(13)] public string Text13;
   [Order(14)] public int Number14;
   [Order(15)] public int Number15;
   [Order(16)] public int Number16;
   [Order(17)] public int Number17;
   [Order(18)] public int Number18;
   [Order(19)] public int Number19;
   [Order(20)] public int Number20;
   [Order(21)] public DateTime Time21;
   [Order(22)] public DateTime Time22;
   [Order(23)] public int Number23;
   [Order(24)] public byte[] Data24;
   [Order(25)] public int Number25;
   [Order(26)] public int Number26;
   [Order(27)] public bool Flag27;
   [Order(28)] public ChecksumKind ChecksumKind;
   [Order(29)] public int Number29;
   [Order(30)] public string Text30;
   [Order(31)] public DateTimeOffset Timestamp31;
   [Order(32)] public DateTimeOffset Timestamp32;
   [Order(33)] public bool Flag33;
   [Order(34)] public CopyOptions CopyOptions;
   [Order(35)] public DateTimeOffset Timestamp35;
   [Order(36)] public DateTimeOffset Timestamp36;
   [Order(37)] public string Text37;
   [Order(38)] public int Number38;
   [Order(39)] public int Number39;
   [Order(40)] public int Number40;
   [Order(41)] public List<Attribute2> Attributes;
   [Order(42)] public long LongValue42;
   [Order(43)] public DateTimeOffset Timestamp43;
}

[InternalUse]
internal struct Bounds
{
   [Order(0)] public int Number0;
   [Order(1)] public int Number1;
   [Order(2)] public int Number2;
   [Order(3)] public int Number3;
}

[InternalUse]
internal struct Pagination
{
	[Order(0)] public int Number0;
	[Order(1)] public int Number1;
}

[InternalUse]
internal struct Credentials
{
   [Order(0)] public string Text0;
   [Order(1)] public string Text1;
   [Order(2)] public string Text2;
}

[InternalUse]
internal struct Blob2
{
   [Order(0)] public byte[] Value;
}

[InternalUse]
internal struct TokenWrapper
{
   [Order(0)] public et Value;
}

internal interface IToggleable2
{
   bool IsEnabled();
   void SetEnabled(bool enabled);
   bool TryHandle(DeviceMessageKind source, object state);
}

[InternalUse]
internal struct GroupEntry
{
   [Order(0)] public int Number0;
   [Order(1)] public AccountInfo AccountInfo;
   [Order(2)] public DateTimeOffset Timestamp2;
   [Order(3)] public List<string> Texts3;
}

[InternalUse]
internal struct KeyMaterial
{
   [Order(0)] public uint UnsignedNumber0;
   [Order(1)] public uint UnsignedNumber1;
   [Order(2)] public uint UnsignedNumber2;
   [Order(3)] public byte[] Data3;
   [Order(4)] public string Text4;
   [Order(5)] public string Text5;
}

[InternalUse]
internal struct IndexRange
{
   [Order(0)] public int Number0;
   [Order(1)] public int Number1;
}

[InternalUse]
internal struct NameWrapper
{
   [Order(0)] public string Value;
}

internal enum ResultCode3 : int
{
   Success = 0,
   Unauthorized = 1,
}

[InternalUse]
internal struct HandleWrapper
{
   [Order(0)] public fc Value;
}

[InternalUse]
internal struct SignedPayload
{
   [Order(0)] public byte[] Data0;
   [Order(1)] public abw Item1;
}

[InternalUse]
internal struct ItemBatch2
{
   [Order(0)] public gw Item0;
   [Order(1)] public List<NameItem> NameItems;
}

[InternalUse]
internal struct BatchResult
{
   [Order(0)] public gw Item0;
   [Order(1)] public List<TimedEntry> TimedEntries;
}

[InternalUse]
internal struct FilterSpec
{
   [Order(0)] public int Number0;
   [Order(1)] public int Number1;
   [Order(2)] public int Number2;
   [Order(3)] public string Text3;
   [Order(4)] public PermissionFlags PermissionFlags4;
   [Order(5)] public PermissionFlags PermissionFlags5;
   [Order(6)] public bool Flag6;
   [Order(7)] public PermissionFlags PermissionFlags7;
}

[InternalUse]
internal struct ChunkHeader
{
   [Order(0)] public int Number0;
   [Order(1)] public int Number1;
   [Order(2)] public int Number2;
   [Order(3)] public int Number3;
   [Order(4)] public byte[] Data4;
}

internal interface IMessageSink2
{
   ConnectFlags GetConnectFlags();
   void OnResult(JwtSessionClient.LoginResult result);
   void OnResult(JwtSessionClient.AuthState state);
}

[InternalUse]
internal struct SlotInfo
{
   [Order(0)] public MediaChunk MediaChunk;
   [Order(1)] public int Number1;
   [Order(2)] public int Number2;
}

[InternalUse]
internal struct ShareEntry
{
   [Order(0)] public string Name;
   [Order(1)] public string Folder;
   [Order(2)] public int Sequence;
   [Order(3)] public CopyResult Result;
   [Order(4)] public long Length;
}

[InternalUse]
internal struct ContentWrapper
{
   [Order(0)] public we Value;
}

[InternalUse]
internal struct SettingsPair
{
   [Order(0)] public RoutingRule RoutingRule;
   [Order(1)] public int Number1;
}

[InternalUse]
internal struct Marker3
{
   [Order(0)] public int Value;
}

internal enum StatusCode : int
{
   Success = 0,
   Unauthorized = 1,
}

[InternalUse]
internal struct ItemList
{
   [Order(0)] public ArrayList Items;
}

[InternalUse]
internal struct FolderGroup
{
   [Order(0)] public int Number0;
   [Order(1)] public List<LayerInfo> Layers;
}

[InternalUse]
internal struct AuditRecord
{
   [Order(0)] public int Number0;
   [Order(1)] public string Text1;
   [Order(2)] public int Number2;
   [Order(3)] public string Text3;
   [Order(4)] public DateTime Time4;
   [Order(5)] public DateTime Time5;
   [Order(6)] public int Number6;
   [Order(7)] public bool Flag7;
   [Order(8)] public string Text8;
}

[InternalUse]
internal struct Counter2
{
   [Order(0)] public int Value;
}

[InternalUse]
internal struct LabelHolder
{
   [Order(0)] public string Value;
}

internal interface IEventPublisher
{
   void Register(RemoteDeviceSession session);
}

[InternalUse]
internal struct CacheSlot
{
   [Order(0)] public int Number0;
   [Order(1)] public PermissionFlags PermissionFlags;
   [Order(2)] public ArrayList Items;
}

internal enum OperationStatus : int
{
   Success = 0,
   Unauthorized = 1,
   UnexpectedError = 2,
}

[InternalUse]
internal struct LookupKey
{
   [Order(0)] public int Number0;
   [Order(1)] public string Text1;
}

[InternalUse]
internal struct StoredPolicy
{
   [Order(0)] public int Number0;
   [Order(1)] public EntryRef EntryRef;
}

[InternalUse]
internal struct TimedEntry
{
   [Order(0)] public string Text0;
   [Order(1)] public DateTime Time1;
   [Order(2)] public adn Item2;
}

[InternalUse]
internal struct Flag2
{
   [Order(0)] public bool Value;
}

[InternalUse]
internal struct ContactInfo2
{
   [Order(0)] public int Number0;
   [Order(1)] public string Text1;
   [Order(2)] public string Text2;
   [Order(3)] public string Text3;
}

[InternalUse]
internal struct CodeLabel
{
   [Order(0)] public int ProcessId;
   [Order(1)] public string ProcessName;
}

[InternalUse]
internal struct Attachment3
{
   [Order(0)] public byte[] Data0;
   [Order(1)] public string Text1;
   [Order(2)] public int Number2;
}

[InternalUse]
internal struct AccountState
{
   [Order(0)] public int Number0;
   [Order(1)] public string Text1;
   [Order(2)] public bool Flag2;
   [Order(3)] public bool Flag3;
   [Order(4)] public bool Flag4;
   [Order(5)] public CopyOptions CopyOptions;
}

[InternalUse]
internal struct VersionTriplet
{
   [Order(0)] public int Number0;
   [Order(1)] public int Number1;
   [Order(2)] public int Number2;
}

[InternalUse]
internal struct ServerInfo2
{
   [Order(0)] public string Text0;
   [Order(1)] public string Text1;
   [Order(2)] public int Number2;
}

[InternalUse]
internal struct PreferenceRecord
{
   [Order(0)] public int Number0;
   [Order(1)] public Permissions Permissions;
}

[InternalUse]
internal struct AddressInfo
{
   [Order(0)] public string TapIP;
   [Order(1)] public string TapMask;
   [Order(2)] public string RoutingRules;
   [Order(3)] public int Number3;
}

[InternalUse]
internal struct SchedulePlan
{
   [Order(0)] public int Number0;
   [Order(1)] public int Number1;
   [Order(2)] public int Number2;
   [Order(3)] public int Number3;
   [Order(4)] public int Number4;
   [Order(5)] public EntryRef EntryRef;
   [Order(6)] public string Text6;
}

[InternalUse]
internal struct ExpiringToken
{
   [Order(0)] public string Jwt;
   [Order(1)] public bool Refreshing;
   [Order(2)] public long LongValue2;
   [Order(3)] public DateTime SentAtUtc;
}

[InternalUse]
internal struct Toggle3
{
   [Order(0)] public int Number0;
   [Order(1)] public bool Flag1;
}

[InternalUse]
internal struct Sequence2
{
   [Order(0)] public int Value;
}

[InternalUse]
internal struct TimeWindow
{
   [Order(0)] public DateTimeOffset Timestamp0;
   [Order(1)] public DateTimeOffset Timestamp1;
}

[InternalUse]
internal struct ChunkedData
{
   [Order(0)] public int Number0;
   [Order(1)] public byte[] Data1;
   [Order(2)] public byte[] Data2;
   [Order(3)] public byte[] Data3;
   [Order(4)] public int Number4;
   [Order(5)] public int Number5;
   [Order(6)] public string Text6;
   [Order(7)] public string Text7;
}

[InternalUse]
internal struct FileMetadata2
{
   [Order(0)] public string Name;
   [Order(1)] public int Number1;
   [Order(2)] public byte[] Data2;
   [Order(3)] public uint UnsignedNumber3;
   [Order(4)] public uint UnsignedNumber4;
   [Order(5)] public long Size;
   [Order(6)] public string Text6;
   [Order(7)] public string Text7;
   [Order(8)] public string Text8;
   [Order(9)] public string Text9;
   [Order(10)] public ChecksumKind ChecksumKind;
   [Order(11)] public bool IsDirectory;
   [Order(12)] public DateTimeOffset CreationTime;
   [Order(13)] public DateTimeOffset LastWriteTime;
}

[InternalUse]
internal struct LinkRecord
{
   [Order(0)] public string Text0;
   [Order(1)] public zm Item1;
   [Order(2)] public byte[] Data2;
   [Order(3)] public int Number3;
}

internal interface IDocumentService2
{
   internal Task CreateFolderAsync(string path);
   internal Task<FileServiceResults.DeleteResultCode> DeleteAsync(string path);
   internal Task<bool> ExistsAsync(string path);
   internal Task<IReadOnlyCollection<FolderContentItem>> GetFolderContentAsync(string path);
   internal Task<string> GetTemporaryFolderAsync();
   internal Task<int> GetAvailableSpaceOnOSDiskAsync();
   internal Task<FileServiceResults.OperationResult> DownloadFileAsync(string source, string target, OverwriteDecision overwrite);
   internal Task<FileServiceResults.OperationResult> UploadFileAsync(string source, string target, OverwriteDecision overwrite);
   internal Task<FileServiceResults.RenameResultCode> RenameAsync(string source, string target);
   internal void Handle(RemoteDeviceSession session);
   internal void Handle(RemoteDeviceSession.TransferReportKind kind, CopyResult result, string source, string target);
   internal void Handle(IReadOnlyCollection<FolderItem> items);
}

[InternalUse]
internal struct Version4
{
   [Order(0)] public int Number0;
   [Order(1)] public int Number1;
   [Order(2)] public int Number2;
}

[InternalUse]
internal struct IdWrapper
{
   [Order(0)] public AccessResult Value;
}

[InternalUse]
internal struct OwnedItem
{
   [Order(0)] public gw Item0;
   [Order(1)] public string Text1;
}

internal interface IRenderer
{
   IEventSource Render(RemoteDeviceSession session, ClientModel model, string name);
   IEventSource Render(RemoteDeviceSession session, IDataSource2 source, string name);
}

[InternalUse]
internal struct UserProfile
{
   [Order(0)] public int Number0;
   [Order(1)] public string Text1;
   [Order(2)] public int Number2;
   [Order(3)] public int Number3;
   [Order(4)] public byte[] Data4;
   [Order(5)] public byte[] Data5;
   [Order(6)] public int Number6;
   [Order(7)] public int Number7;
   [Order(8)] public int Number8;
   [Order(9)] public long LongValue9;
   [Order(10)] public string Text10;
   [Order(11)] public string Text11;
   [Order(12)] public string Text12;
   [Order(13)] public string Text13;
   [Order(14)] public int Number14;
   [Order(15)] public int Number15;
   [Order(16)] public int Number16;
   [Order(17)] public int Number17;
   [Order(18)] public int Number18;
   [Order(19)] public int Number19;
   [Order(20)] public int Number20;
   [Order(21)] public DateTime Time21;
   [Order(22)] public DateTime Time22;
   [Order(23)] public int Number23;
   [Order(24)] public byte[] Data24;
   [Order(25)] public int Number25;
   [Order(26)] public int Number26;
   [Order(27)] public bool Flag27;
   [Order(28)] public ChecksumKind ChecksumKind;
   [Order(29)] public int Number29;
   [Order(30)] public string Text30;
   [Order(31)] public DateTimeOffset Timestamp31;
   [Order(32)] public DateTimeOffset Timestamp32;
   [Order(33)] public bool Flag33;
   [Order(34)] public CopyOptions CopyOptions;
   [Order(35)] public DateTimeOffset Timestamp35;
   [Order(36)] public DateTimeOffset Timestamp36;
   [Order(37)] public string Text37;
   [Order(38)] public int Number38;
   [Order(39)] public int Number39;
   [Order(40)] public int Number40;
   [Order(41)] public List<Attribute2> Attributes;
   [Order(42)] public string Text42;
   [Order(43)] public int Number43;
   [Order(44)] public int Number44;
   [Order(45)] public long LongValue45;
   [Order(46)] public bool Flag46;
   [Order(47)] public bool Flag47;
   [Order(48)] public DateTime Time48;
   [Order(49)] public DateTimeOffset Timestamp49;
   [Order(50)] public string Text50;
   [Order(51)] public string Text51;
   [Order(52)] public string Text52;
}

[InternalUse]
internal struct HostEntry
{
   [Order(0)] public string Text0;
   [Order(1)] public int Number1;
   [Order(2)] public int Number2;
   [Order(3)] public int Number3;
}

[InternalUse]
internal struct NamePair
{
   [Order(0)] public string Source;
   [Order(1)] public string Target;
}

[InternalUse]
internal struct LevelHolder
{
   [Order(0)] public int Value;
}

[InternalUse]
internal struct OrderHolder
{
   [Order(0)] public int Value;
}

[InternalUse]
internal struct CountHolder
{
   [Order(0)] public int Value;
}

[InternalUse]
internal struct PolicyFlags
{
   [Order(0)] public ju Item0;
   [Order(1)] public int Number1;
   [Order(2)] public bool Flag2;
   [Order(3)] public string Text3;
   [Order(4)] public bool Flag4;
   [Order(5)] public bool Flag5;
   [Order(6)] public DateTime Time6;
   [Order(7)] public bool Flag7;
   [Order(8)] public string Text8;
   [Order(9)] public bool Flag9;
   [Order(10)] public string Text10;
   [Order(11)] public bool Flag11;
   [Order(12)] public string Text12;
   [Order(13)] public bool Flag13;
   [Order(14)] public string Text14;
   [Order(15)] public bool Flag15;
   [Order(16)] public bool Flag16;
   [Order(17)] public bool Flag17;
   [Order(18)] public bool Flag18;
}

[InternalUse]
internal struct PartitionMap
{
   [Order(0)] public uint UnsignedNumber0;
   [Order(1)] public uint UnsignedNumber1;
   [Order(2)] public long LongValue2;
   [Order(3)] public byte[] Data3;
   [Order(4)] public byte[] Data4;
   [Order(5)] public List<Catalog> Catalogs5;
   [Order(6)] public List<Catalog> Catalogs6;
   [Order(7)] public int Number7;
   [Order(8)] public int Number8;
   [Order(9)] public int Number9;
   [Order(10)] public int Number10;
   [Order(11)] public int Number11;
   [Order(12)] public int Number12;
   [Order(13)] public int Number13;
   [Order(14)] public int Number14;
   [Order(15)] public int Number15;
   [Order(16)] public int Number16;
   [Order(17)] public string Text17;
   [Order(18)] public int Number18;
   [Order(19)] public int Number19;
   [Order(20)] public string Text20;
   [Order(21)] public int Number21;
   [Order(22)] public List<IndexRange> IndexRanges;
   [Order(23)] public long LongValue23;
}

[InternalUse]
internal struct PayloadChunk
{
   [Order(0)] public byte[] Data0;
   [Order(1)] public int Number1;
   [Order(2)] public string Text2;
}

internal delegate void ListCallback(List<string> items);

[InternalUse]
internal struct Buffer3
{
   [Order(0)] public byte[] Data0;
   [Order(1)] public int Number1;
}

[InternalUse]
internal struct MvWrapper
{
   [Order(0)] public TaggedPayload Value;
}

[InternalUse]
internal struct Ledger
{
   [Order(0)] public byte[] Data0;
   [Order(1)] public CopyOptions CopyOptions;
   [Order(2)] public List<DeviceState> DeviceStates2;
   [Order(3)] public List<DeviceState> DeviceStates3;
}

[InternalUse]
internal struct Cursor2
{
   [Order(0)] public Frame Frame;
   [Order(1)] public int Number1;
   [Order(2)] public int Number2;
   [Order(3)] public int Number3;
}

[InternalUse]
internal struct Coordinates
{
   [Order(0)] public int Number0;
   [Order(1)] public int Number1;
   [Order(2)] public int Number2;
}

[InternalUse]
internal struct Revision3
{
   [Order(0)] public int Value;
}

[InternalUse]
internal struct Envelope3
{
   [Order(0)] public byte[] Data0;
   [Order(1)] public string Text1;
   [Order(2)] public int Number2;
   [Order(3)] public CompressionKind CompressionKind;
   [Order(4)] public byte[] Data4;
}

[InternalUse]
internal struct TextHolder
{
   [Order(0)] public string Value;
}

[InternalUse]
internal struct OeWrapper
{
   [Order(0)] public oe Value;
}

[InternalUse]
internal struct SignedMessage
{
   [Order(0)] public og Item0;
   [Order(1)] public byte[] Data1;
   [Order(2)] public int Number2;
}

[InternalUse]
internal struct KeyBundle
{
   [Order(0)] public uint UnsignedNumber0;
   [Order(1)] public uint UnsignedNumber1;
   [Order(2)] public uint UnsignedNumber2;
   [Order(3)] public byte[] Data3;
   [Order(4)] public string Text4;
   [Order(5)] public string Text5;
   [Order(6)] public int Number6;
   [Order(7)] public int Number7;
   [Order(8)] public int Number8;
   [Order(9)] public int Number9;
   [Order(10)] public int Number10;
   [Order(11)] public int Number11;
   [Order(12)] public int Number12;
   [Order(13)] public int Number13;
   [Order(14)] public int Number14;
   [Order(15)] public int Number15;
   [Order(16)] public int Number16;
   [Order(17)] public int Number17;
   [Order(18)] public int Number18;
   [Order(19)] public byte[] Data19;
   [Order(20)] public byte[] Data20;
   [Order(21)] public byte[] Data21;
   [Order(22)] public byte[] Data22;
   [Order(23)] public string Text23;
   [Order(24)] public string Text24;
   [Order(25)] public string Text25;
   [Order(26)] public string Text26;
}

[InternalUse]
internal struct Credential
{
   [Order(0)] public uint UnsignedNumber0;
   [Order(1)] public uint UnsignedNumber1;
   [Order(2)] public byte[] Data2;
   [Order(3)] public string Text3;
   [Order(4)] public int Number4;
   [Order(5)] public int Number5;
   [Order(6)] public string Text6;
   [Order(7)] public string Text7;
   [Order(8)] public string Text8;
   [Order(9)] public string Text9;
   [Order(10)] public string Text10;
   [Order(11)] public string Text11;
   [Order(12)] public string Text12;
}

[InternalUse]
internal struct Subscription
{
   [Order(0)] public string Text0;
   [Order(1)] public string Text1;
   [Order(2)] public int Number2;
   [Order(3)] public TransferFlags TransferFlags;
   [Order(4)] public bool Flag4;
   [Order(5)] public int Number5;
   [Order(6)] public int Number6;
   [Order(7)] public int Number7;
   [Order(8)] public byte[] Data8;
}

[InternalUse]
internal struct Badge
{
   [Order(0)] public int Number0;
   [Order(1)] public string Text1;
}

[InternalUse]
internal struct Generation
{
   [Order(0)] public int Value;
}

[InternalUse]
internal struct RecordList
{
   [Order(0)] public ArrayList Items;
}

[InternalUse]
internal struct ErrorInfo2
{
   [Order(0)] public int Number0;
   [Order(1)] public string Text1;
   [Order(2)] public int Number2;
}

[InternalUse]
internal struct PermissionSet
{
   [Order(0)] public bool Flag0;
   [Order(1)] public bool Flag1;
   [Order(2)] public bool Flag2;
   [Order(3)] public bool Flag3;
   [Order(4)] public string Text4;
   [Order(5)] public bool Flag5;
   [Order(6)] public string Text6;
}

[InternalUse]
internal struct SWrapper
{
   [Order(0)] public s Value;
}

[InternalUse]
internal struct Index2
{
   [Order(0)] public int Value;
}

[InternalUse]
internal struct QsBatch
{
   [Order(0)] public int Number0;
   [Order(1)] public int Number1;
   [Order(2)] public List<FilterSpec> FilterSpecs;
}

[InternalUse]
internal struct Statistics3
{
   [Order(0)] public int Number0;
   [Order(1)] public int Number1;
   [Order(2)] public int Number2;
   [Order(3)] public int Number3;
   [Order(4)] public int Number4;
   [Order(5)] public uint UnsignedNumber5;
   [Order(6)] public byte[] Data6;
}

[InternalUse]
internal struct Segment2
{
   [Order(0)] public int Number0;
   [Order(1)] public int Number1;
   [Order(2)] public int Number2;
   [Order(3)] public string Text3;
}

internal enum ConnectionState3 : int
{
   Connected = 0,
   Unauthorized = 1,
}

[InternalUse]
internal struct MlWrapper
{
   [Order(0)] public ActiveLabel ActiveLabel;
   [Order(1)] public int Number1;
}

[InternalUse]
internal struct Session2
{
   [Order(0)] public BoundedTarget BoundedTarget;
   [Order(1)] public int Number1;
   [Order(2)] public Segment Segment;
}

[InternalUse]
internal struct Fingerprint
{
   [Order(0)] public uint UnsignedNumber0;
   [Order(1)] public uint UnsignedNumber1;
   [Order(2)] public uint UnsignedNumber2;
   [Order(3)] public byte[] Data3;
   [Order(4)] public byte[] Data4;
   [Order(5)] public byte[] Data5;
   [Order(6)] public string Text6;
   [Order(7)] public string Text7;
   [Order(8)] public string Text8;
}

[InternalUse]
internal struct CwWrapper
{
   [Order(0)] public cw Value;
}

internal interface IConnection : IDisposable
{
   void SetTransferActive(bool value);
   void RefreshDirectory(string directory);
   string GetCurrentDirectory();
}

[InternalUse]
internal struct Notice
{
   [Order(0)] public int Number0;
   [Order(1)] public string Text1;
   [Order(2)] public DateTime Time2;
}

[InternalUse]
internal struct DigestHolder
{
   [Order(0)] public byte[] Value;
}

[InternalUse]
internal struct TrackedItem
{
   [Order(0)] public uint UnsignedNumber0;
   [Order(1)] public int Number1;
   [Order(2)] public string Text2;
}

[InternalUse]
internal struct Frame3
{
   [Order(0)] public byte[] Data0;
   [Order(1)] public int Number1;
}

[InternalUse]
internal struct Availability
{
   [Order(0)] public bool Flag0;
   [Order(1)] public bool Flag1;
}

internal interface IRemoteStore : IDisposable, IAsyncDisposable
{
   Task<JwtSessionClient.LoginResult> LoginAsync(string jwt, bool refreshing);
   Task<JwtSessionClient.AuthState> ConnectDeviceAsync(Guid id);
}

[InternalUse]
internal struct Hash2
{
   [Order(0)] public byte[] Value;
}

[InternalUse]
internal struct RecordBatch
{
   [Order(0)] public int Number0;
   [Order(1)] public List<AuditRecord> AuditRecords;
}

[InternalUse]
internal struct Assignment
{
   [Order(0)] public int Number0;
   [Order(1)] public EntryRef EntryRef;
}

[InternalUse]
internal struct Window2
{
   [Order(0)] public int Number0;
   [Order(1)] public int Number1;
   [Order(2)] public DateTime Time2;
   [Order(3)] public DateTime Time3;
   [Order(4)] public List<int> Numbers4;
}

[InternalUse]
internal struct Profile2
{
   [Order(0)] public int Number0;
   [Order(1)] public string Text1;
   [Order(2)] public string Text2;
   [Order(3)] public string Text3;
   [Order(4)] public bool Flag4;
   [Order(5)] public bool Flag5;
}

[InternalUse]
internal struct LayoutInfo
{
   [Order(0)] public int Number0;
   [Order(1)] public int Number1;
   [Order(2)] public int Number2;
   [Order(3)] public int Number3;
   [Order(4)] public PermissionFlags PermissionFlags4;
   [Order(5)] public PermissionFlags PermissionFlags5;
}

[InternalUse]
internal struct Note
{
   [Order(0)] public int Number0;
   [Order(1)] public string Text1;
}

internal interface IWatcher
{
   void Watch(Action callback);
}

[InternalUse]
internal struct Switch
{
   [Order(0)] public bool Enabled;
   [Order(1)] public int SessionSeed;
}

[InternalUse]
internal struct Certificate
{
   [Order(0)] public ProfileSettings2 ProfileSettings;
   [Order(1)] public byte[] Data1;
   [Order(2)] public byte[] Data2;
   [Order(3)] public string Text3;
   [Order(4)] public string Text4;
   [Order(5)] public string Text5;
   [Order(6)] public int Number6;
   [Order(7)] public ChecksumKind ChecksumKind;
   [Order(8)] public int Number8;
   [Order(9)] public int Number9;
   [Order(10)] public int Number10;
   [Order(11)] public int Number11;
   [Order(12)] public string Text12;
   [Order(13)] public string Text13;
   [Order(14)] public string Text14;
   [Order(15)] public bool Flag15;
   [Order(16)] public bool Flag16;
   [Order(17)] public bool Flag17;
   [Order(18)] public bool Flag18;
   [Order(19)] public byte[] Data19;
   [Order(20)] public byte[] Data20;
}

[InternalUse]
internal struct Chunk3
{
   [Order(0)] public byte[] Payload;
   [Order(1)] public int Kind;
   [Order(2)] public int ConnectionId;
}

[InternalUse]
internal struct Group3
{
   [Order(0)] public List<Catalog> Catalogs0;
   [Order(1)] public List<Catalog> Catalogs1;
   [Order(2)] public int Number2;
}

[InternalUse]
internal struct Message
{
   [Order(0)] public DeviceConnectErrorCode ErrorCode;
   [Order(1)] public byte[] Data1;
   [Order(2)] public string Text2;
   [Order(3)] public uint UnsignedNumber3;
   [Order(4)] public uint UnsignedNumber4;
   [Order(5)] public uint UnsignedNumber5;
   [Order(6)] public string Text6;
   [Order(7)] public string Text7;
   [Order(8)] public string Text8;
   [Order(9)] public string Text9;
   [Order(10)] public ChecksumKind ChecksumKind;
   [Order(11)] public int Number11;
   [Order(12)] public bool Flag12;
   [Order(13)] public string Text13;
   [Order(14)] public string Text14;
   [Order(15)] public PermissionFlags PermissionFlags;
   [Order(16)] public int Number16;
   [Order(17)] public bool Flag17;
   [Order(18)] public bool Flag18;
}

[InternalUse]
internal struct Quota
{
   [Order(0)] public int Number0;
   [Order(1)] public string Text1;
   [Order(2)] public int Number2;
   [Order(3)] public int Number3;
   [Order(4)] public bool Flag4;
   [Order(5)] public CopyOptions CopyOptions;
}

[InternalUse]
internal struct Schedule3
{
   [Order(0)] public int Number0;
   [Order(1)] public int Number1;
   [Order(2)] public int Number2;
   [Order(3)] public int Number3;
   [Order(4)] public int Number4;
   [Order(5)] public EntryRef EntryRef;
   [Order(6)] public string Text6;
}

[InternalUse]
internal struct Bundle2
{
   [Order(0)] public string FailureReason;
   [Order(1)] public List<ExpiringToken> ExpiringTokens;
   [Order(2)] public AuthResult AuthResult;
}

internal interface IStream : IDisposable, IAsyncDisposable
{
   void Attach(EventHandler handler);
   void Detach(EventHandler handler);
   void AttachClosed(EventHandler handler);
   void DetachClosed(EventHandler handler);
   internal void Attach(RemoteDeviceSession session);
   IVpnClient CreateClient();
}

internal interface IMessageRouter
{
   void Read(DeviceMessageKind source, Action<byte[]> callback);
   void ReadAll(DeviceMessageKind source, Action<byte[]> callback);
   bool Read(DeviceMessageKind source, byte[] buffer);
}

[InternalUse]
internal struct NameItem
{
   [Order(0)] public string Value;
}

[InternalUse]
internal struct AccessBundle
{
   [Order(0)] public bo Item0;
   [Order(1)] public List<Log2> Logs;
   [Order(2)] public List<LookupKey> LookupKeys;
}

[InternalUse]
internal struct Pairing2
{
   [Order(0)] public Manifest Manifest;
   [Order(1)] public int Number1;
}

[InternalUse]
internal struct Tally2
{
   [Order(0)] public int Value;
}

[InternalUse]
internal struct KeyHolder2
{
   [Order(0)] public RouteInfo Value;
}

[InternalUse]
internal struct ListHolder
{
   [Order(0)] public List<string> Values;
}
