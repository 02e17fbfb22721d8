#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
/// <summary>
/// A single string pair carried in SubMessageDatasetTransfer.Records. Both fields default to empty
/// and never hold null.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class KeyValue : pb::IMessage<KeyValue> {
  private static readonly pb::MessageParser<KeyValue> _parser = new pb::MessageParser<KeyValue>(() => new KeyValue());

  public const int KeyFieldNumber = 1;
  private string key_ = "";

  public const int ValueFieldNumber = 2;
  private string value_ = "";

  public static pb::MessageParser<KeyValue> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 0 is this message's position among the messages of its .proto file. Reordering them
    // there shifts the index.
    get { return global::SubMessageDatasetTransferReflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public KeyValue() {
  }

  public KeyValue(KeyValue other) : this() {
    key_ = other.key_;
    value_ = other.value_;
  }

  public KeyValue Clone() {
    return new KeyValue(this);
  }

  public string Key {
    get { return key_; }
    set {
      // CheckNotNull throws ArgumentNullException on null, so the field is never null. The Length
      // checks in WriteTo, CalculateSize and GetHashCode depend on this.
      key_ = pb::Preconditions.CheckNotNull(value, "value");
    }
  }

  public string Value {
    get { return value_; }
    set {
      value_ = pb::Preconditions.CheckNotNull(value, "value");
    }
  }

  public override bool Equals(object other) {
    return Equals(other as KeyValue);
  }

  public bool Equals(KeyValue other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Key != other.Key) return false;
    if (Value != other.Value) return false;
    return true;
  }

  public override int GetHashCode() {
    // Starts at 1 and XORs in only the non-default fields, so equal messages always hash equal.
    int hash = 1;
    if (Key.Length != 0) hash ^= Key.GetHashCode();
    if (Value.Length != 0) hash ^= Value.GetHashCode();
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    // Proto3 omits fields that hold their default. An empty string is never written and reads back
    // the same as an absent field.
    if (Key.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Key);
    }
    if (Value.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Value);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (Key.Length != 0) {
      // One tag byte is enough for field numbers below 16. ComputeStringSize includes the length
      // prefix, so "abc" costs 1 + 1 + 3 = 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Key);
    }
    if (Value.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Value);
    }
    return size;
  }

  public void MergeFrom(KeyValue other) {
    if (other == null) {
      return;
    }
    // Empty strings count as unset, so a merge can never clear a field back to empty.
    if (other.Key.Length != 0) {
      Key = other.Key;
    }
    if (other.Value.Length != 0) {
      Value = other.Value;
    }
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // A tag is the field number shifted left by 3, ORed with the wire type. 10 is field 1
    // length-delimited and 18 is field 2 length-delimited. ReadTag returns 0 at the end of input,
    // which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch (tag) {
        default:
          // Unknown fields are skipped instead of rejected, so messages carrying extra fields
          // still parse.
          input.SkipLastField();
          break;
        case 10: {
          Key = input.ReadString();
          break;
        }
        case 18: {
          Value = input.ReadString();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Dataset reply made up of a type, a file name and a list of key-value records. DataQueryFailed in
/// the type marks a failed query.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class SubMessageDatasetTransfer : pb::IMessage<SubMessageDatasetTransfer> {
  private static readonly pb::MessageParser<SubMessageDatasetTransfer> _parser = new pb::MessageParser<SubMessageDatasetTransfer>(() => new SubMessageDatasetTransfer());

  public const int DataTransferTypeFieldNumber = 1;
  private global::EDataTransferType dataTransferType_ = global::EDataTransferType.DataUnknown;

  public const int FileNameFieldNumber = 2;
  private string fileName_ = "";

  public const int RecordsFieldNumber = 3;
  private static readonly pb::FieldCodec<global::KeyValue> _repeated_records_codec
      = pb::FieldCodec.ForMessage(26, global::KeyValue.Parser);
  private readonly pbc::RepeatedField<global::KeyValue> records_ = new pbc::RepeatedField<global::KeyValue>();

  public const int FirstInSeriesFieldNumber = 4;
  private bool firstInSeries_;

  public static pb::MessageParser<SubMessageDatasetTransfer> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Position 1 in the same file descriptor as KeyValue.
    get { return global::SubMessageDatasetTransferReflection.Descriptor.MessageTypes[1]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
  public SubMessageDatasetTransfer() {
  }

  public SubMessageDatasetTransfer(SubMessageDatasetTransfer other) : this() {
    dataTransferType_ = other.dataTransferType_;
    fileName_ = other.fileName_;
    // The records list is cloned element by element, so edits to the copy's records do not reach
    // the original.
    records_ = other.records_.Clone();
    firstInSeries_ = other.firstInSeries_;
  }

  public SubMessageDatasetTransfer Clone() {
    return new SubMessageDatasetTransfer(this);
  }

  public global::EDataTransferType DataTransferType {
    get { return dataTransferType_; }
    set {
      dataTransferType_ = value;
    }
  }

  public string FileName {
    get { return fileName_; }
    set {
      fileName_ = pb::Preconditions.CheckNotNull(value, "value");
    }
  }

  public pbc::RepeatedField<global::KeyValue> Records {
    get { return records_; }
  }

  public bool FirstInSeries {
    get { return firstInSeries_; }
    set {
      firstInSeries_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as SubMessageDatasetTransfer);
  }

  public bool Equals(SubMessageDatasetTransfer other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (DataTransferType != other.DataTransferType) return false;
    if (FileName != other.FileName) return false;
    if(!records_.Equals(other.records_)) return false;
    if (FirstInSeries != other.FirstInSeries) return false;
    return true;
  }

  public override int GetHashCode() {
    int hash = 1;
    if (DataTransferType != global::EDataTransferType.DataUnknown) hash ^= DataTransferType.GetHashCode();
    if (FileName.Length != 0) hash ^= FileName.GetHashCode();
    hash ^= records_.GetHashCode();
    if (FirstInSeries != false) hash ^= FirstInSeries.GetHashCode();
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 8 is field 1 with varint wire type. DataUnknown is the default and is not sent.
    if (DataTransferType != global::EDataTransferType.DataUnknown) {
      output.WriteRawTag(8);
      output.WriteEnum((int) DataTransferType);
    }
    if (FileName.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(FileName);
    }
    records_.WriteTo(output, _repeated_records_codec);
    // Only true is written, since false is the default.
    if (FirstInSeries != false) {
      output.WriteRawTag(32);
      output.WriteBool(FirstInSeries);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (DataTransferType != global::EDataTransferType.DataUnknown) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DataTransferType);
    }
    if (FileName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(FileName);
    }
    size += records_.CalculateSize(_repeated_records_codec);
    if (FirstInSeries != false) {
      // One tag byte plus one byte for the bool value.
      size += 1 + 1;
    }
    return size;
  }

  public void MergeFrom(SubMessageDatasetTransfer other) {
    if (other == null) {
      return;
    }
    if (other.DataTransferType != global::EDataTransferType.DataUnknown) {
      DataTransferType = other.DataTransferType;
    }
    if (other.FileName.Length != 0) {
      FileName = other.FileName;
    }
    // Repeated fields concatenate on merge, with the other message's records appended after this
    // one's. Scalar fields are overwritten only when the other value is non-default.
    records_.Add(other.records_);
    if (other.FirstInSeries != false) {
      FirstInSeries = other.FirstInSeries;
    }
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch (tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          // The raw number is cast without a range check, so a value EDataTransferType does not
          // name is kept as is.
          dataTransferType_ = (global::EDataTransferType) input.ReadEnum();
          break;
        }
        case 18: {
          FileName = input.ReadString();
          break;
        }
        case 26: {
          records_.AddEntriesFrom(input, _repeated_records_codec);
          break;
        }
        case 32: {
          FirstInSeries = input.ReadBool();
          break;
        }
      }
    }
  }

    /// <summary>
    /// Appends to Records without clearing them, so two calls give both lists back to back. A null
    /// key or value throws from the KeyValue setter partway through. The pairs before it stay added
    /// and DataTransferType keeps its old value.
    /// </summary>
    public void AddRecords(scg.List<scg.KeyValuePair<string, string>> dataPairs, global::EDataTransferType eTypeIn)
    {
        if (dataPairs == null)
        {
            // A null list marks the query as failed. The caller's type is replaced by
            // DataQueryFailed and no records are added.
            eTypeIn = global::EDataTransferType.DataQueryFailed;
        }
        else
        {
            foreach (var dataSourcePair in dataPairs)
            {
                var kvp = new KeyValue();
                kvp.Key = dataSourcePair.Key;
                kvp.Value = dataSourcePair.Value;
                Records.Add(kvp);
            }
        }
        
        // Assigned after the loop, so the type only changes once every pair has been added.
        DataTransferType = eTypeIn;
    }

    /// <summary>
    /// Follows the same rules as the list overload. Each element is copied into a new KeyValue, so
    /// the message never shares the caller's instances.
    /// </summary>
    public void AddRecords(KeyValue[] dataPairs, global::EDataTransferType eTypeIn)
    {
        if (dataPairs == null)
        {
            eTypeIn = global::EDataTransferType.DataQueryFailed;
        }
        else
        {
            foreach (var dataSourcePair in dataPairs)
            {
                var kvp = new KeyValue();
                kvp.Key = dataSourcePair.Key;
                kvp.Value = dataSourcePair.Value;
                Records.Add(kvp);
            }
        }

        DataTransferType = eTypeIn;
    }
}

/// <summary>
/// Request for a dataset or file by name. QueryType and DataTransferType go on the wire only when
/// they are not their Unknown defaults.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class SubMessageDatasetTransferQuery : pb::IMessage<SubMessageDatasetTransferQuery> {
  private static readonly pb::MessageParser<SubMessageDatasetTransferQuery> _parser = new pb::MessageParser<SubMessageDatasetTransferQuery>(() => new SubMessageDatasetTransferQuery());

  public const int QueriedFileNameFieldNumber = 1;
  private string queriedFileName_ = "";

  public const int QueryTypeFieldNumber = 2;
  private global::EDataTransferQueryType queryType_ = global::EDataTransferQueryType.Unknown;

  public const int DataTransferTypeFieldNumber = 3;
  private global::EDataTransferType dataTransferType_ = global::EDataTransferType.DataUnknown;

  public static pb::MessageParser<SubMessageDatasetTransferQuery> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::SubMessageDatasetTransferQueryReflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
  public SubMessageDatasetTransferQuery() {
  }

  public SubMessageDatasetTransferQuery(SubMessageDatasetTransferQuery other) : this() {
    queriedFileName_ = other.queriedFileName_;
    queryType_ = other.queryType_;
    dataTransferType_ = other.dataTransferType_;
  }

  public SubMessageDatasetTransferQuery Clone() {
    return new SubMessageDatasetTransferQuery(this);
  }

  public string QueriedFileName {
    get { return queriedFileName_; }
    set {
      queriedFileName_ = pb::Preconditions.CheckNotNull(value, "value");
    }
  }

  public global::EDataTransferQueryType QueryType {
    get { return queryType_; }
    set {
      queryType_ = value;
    }
  }

  public global::EDataTransferType DataTransferType {
    get { return dataTransferType_; }
    set {
      dataTransferType_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as SubMessageDatasetTransferQuery);
  }

  public bool Equals(SubMessageDatasetTransferQuery other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (QueriedFileName != other.QueriedFileName) return false;
    if (QueryType != other.QueryType) return false;
    if (DataTransferType != other.DataTransferType) return false;
    return true;
  }

  public override int GetHashCode() {
    int hash = 1;
    if (QueriedFileName.Length != 0) hash ^= QueriedFileName.GetHashCode();
    if (QueryType != global::EDataTransferQueryType.Unknown) hash ^= QueryType.GetHashCode();
    if (DataTransferType != global::EDataTransferType.DataUnknown) hash ^= DataTransferType.GetHashCode();
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    if (QueriedFileName.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(QueriedFileName);
    }
    if (QueryType != global::EDataTransferQueryType.Unknown) {
      output.WriteRawTag(16);
      output.WriteEnum((int) QueryType);
    }
    if (DataTransferType != global::EDataTransferType.DataUnknown) {
      output.WriteRawTag(24);
      output.WriteEnum((int) DataTransferType);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (QueriedFileName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(QueriedFileName);
    }
    if (QueryType != global::EDataTransferQueryType.Unknown) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) QueryType);
    }
    if (DataTransferType != global::EDataTransferType.DataUnknown) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DataTransferType);
    }
    return size;
  }

  public void MergeFrom(SubMessageDatasetTransferQuery other) {
    if (other == null) {
      return;
    }
    if (other.QueriedFileName.Length != 0) {
      QueriedFileName = other.QueriedFileName;
    }
    if (other.QueryType != global::EDataTransferQueryType.Unknown) {
      QueryType = other.QueryType;
    }
    if (other.DataTransferType != global::EDataTransferType.DataUnknown) {
      DataTransferType = other.DataTransferType;
    }
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch (tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          QueriedFileName = input.ReadString();
          break;
        }
        case 16: {
          // Cast without a range check, as with the other enum fields.
          queryType_ = (global::EDataTransferQueryType) input.ReadEnum();
          break;
        }
        case 24: {
          dataTransferType_ = (global::EDataTransferType) input.ReadEnum();
          break;
        }
      }
    }
  }
}

/// <summary>
/// One numbered chunk of a file, sent with the file's total length. Every field is omitted from the
/// wire while it holds its default.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class SubMessageFileTransfer : pb::IMessage<SubMessageFileTransfer> {
  private static readonly pb::MessageParser<SubMessageFileTransfer> _parser = new pb::MessageParser<SubMessageFileTransfer>(() => new SubMessageFileTransfer());

  public const int FileTransferTypeFieldNumber = 1;
  private global::EFileTransferType fileTransferType_ = global::EFileTransferType.None;

  public const int FileNameFieldNumber = 2;
  private string fileName_ = "" ;

  public const int ChunkFieldNumber = 3;
  private pb::ByteString chunk_ = pb::ByteString.Empty ;
  private byte[] m_aChunk = new byte[m_nDefaultChunkSize];

  public const int ChunkIndexFieldNumber = 4;
  private int chunkIndex_;

  public const int FileLengthFieldNumber = 5;
  private long fileLength_;
  /// <summary>
  /// Chunk size in bytes. At this size a 2500-byte file spans 3 chunks.
  /// </summary>
  private static short m_nDefaultChunkSize = 1000;
  public static pb::MessageParser<SubMessageFileTransfer> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::SubMessageFileTransferReflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
   public static short DefaultChunkSize
    {
        get
        {
            return m_nDefaultChunkSize;
        }
    }
  public SubMessageFileTransfer() {
  }

  public SubMessageFileTransfer(SubMessageFileTransfer other) : this() {
    fileTransferType_ = other.fileTransferType_;
    fileName_ = other.fileName_;
    // ByteString is immutable, so the copy and the original can share the chunk.
    chunk_ = other.chunk_;
    chunkIndex_ = other.chunkIndex_;
    fileLength_ = other.fileLength_;
  }

  public SubMessageFileTransfer Clone() {
    return new SubMessageFileTransfer(this);
  }

  public global::EFileTransferType FileTransferType {
    get { return fileTransferType_; }
    set {
      fileTransferType_ = value;
    }
  }

  public string FileName {
    get { return fileName_; }
    set {
      fileName_ = pb::Preconditions.CheckNotNull(value, "value");
    }
  }

  public pb::ByteString Chunk {
    get { return chunk_; }
    set {
      chunk_ = pb::Preconditions.CheckNotNull(value, "value");
    }
  }

  public int ChunkIndex {
    get { return chunkIndex_; }
    set {
      chunkIndex_ = value;
    }
  }

  public long FileLength {
    get { return fileLength_; }
    set {
        fileLength_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as SubMessageFileTransfer);
  }

  public bool Equals(SubMessageFileTransfer other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (FileTransferType != other.FileTransferType) return false;
    if (FileName != other.FileName) return false;
    // ByteString equality compares contents, not references.
    if (Chunk != other.Chunk) return false;
    if (ChunkIndex != other.ChunkIndex) return false;
    if (FileLength != other.FileLength) return false;
    return true;
  }

  public override int GetHashCode() {
    int hash = 1;
    if (FileTransferType != global::EFileTransferType.None) hash ^= FileTransferType.GetHashCode();
    if (FileName.Length != 0) hash ^= FileName.GetHashCode();
    if (Chunk.Length != 0) hash ^= Chunk.GetHashCode();
    if (ChunkIndex != 0) hash ^= ChunkIndex.GetHashCode();
    if (FileLength != 0L) hash ^= FileLength.GetHashCode();
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    if (FileTransferType != global::EFileTransferType.None) {
      output.WriteRawTag(8);
      output.WriteEnum((int) FileTransferType);
    }
    if (FileName.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(FileName);
    }
    if (Chunk.Length != 0) {
      output.WriteRawTag(26);
      output.WriteBytes(Chunk);
    }
    // Index 0 is the default and is not written, so the first chunk arrives without this field and
    // reads back as 0.
    if (ChunkIndex != 0) {
      output.WriteRawTag(32);
      // A negative index takes 10 bytes on the wire, because int32 values are sign-extended to 64
      // bits before varint encoding.
      output.WriteInt32(ChunkIndex);
    }
    if (FileLength != 0L) {
      output.WriteRawTag(40);
      output.WriteInt64(FileLength);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (FileTransferType != global::EFileTransferType.None) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) FileTransferType);
    }
    if (FileName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(FileName);
    }
    if (Chunk.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(Chunk);
    }
    if (ChunkIndex != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChunkIndex);
    }
    if (FileLength != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(FileLength);
    }
    return size;
  }

  public void MergeFrom(SubMessageFileTransfer other) {
    if (other == null) {
      return;
    }
    if (other.FileTransferType != global::EFileTransferType.None) {
      FileTransferType = other.FileTransferType;
    }
    if (other.FileName.Length != 0) {
      FileName = other.FileName;
    }
    if (other.Chunk.Length != 0) {
      Chunk = other.Chunk;
    }
    if (other.ChunkIndex != 0) {
      ChunkIndex = other.ChunkIndex;
    }
    if (other.FileLength != 0L) {
      FileLength = other.FileLength;
    }
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch (tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          fileTransferType_ = (global::EFileTransferType) input.ReadEnum();
          break;
        }
        case 18: {
          FileName = input.ReadString();
          break;
        }
        case 26: {
          Chunk = input.ReadBytes();
          break;
        }
        case 32: {
          ChunkIndex = input.ReadInt32();
          break;
        }
        case 40: {
          // Stored as int64, so lengths above int.MaxValue (2,147,483,647 bytes) fit.
          FileLength = input.ReadInt64();
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
