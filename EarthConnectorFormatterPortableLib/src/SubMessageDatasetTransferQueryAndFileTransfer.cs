/*
 * Protocol Buffers message classes for asking for a dataset or file by name and for carrying a
 * file as indexed chunks, plus helpers that fill a dataset transfer's records from key/value
 * pairs. Each message keeps its fields in private backing fields behind properties. WriteTo and
 * CalculateSize skip the same default-valued fields, so the computed size matches the bytes
 * written. MergeFrom(CodedInputStream) reads tags until the input ends, and MergeFrom(other)
 * copies only non-default fields. Clone goes through the copy constructor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
public sealed partial class SubMessageDatasetTransfer : pb::IMessage<SubMessageDatasetTransfer> {
    /// <summary>
    /// Appends one new KeyValue per pair to Records, then sets DataTransferType. Records is never
    /// cleared, so repeated calls accumulate entries. A null list adds nothing and marks the
    /// transfer DataQueryFailed, whatever eTypeIn was.
    /// </summary>
    public void AddRecords(scg.List<scg.KeyValuePair<string, string>> dataPairs, global::EDataTransferType eTypeIn)
    {
        if (dataPairs == null)
        {
            // The parameter is overwritten rather than returning early, so the shared assignment
            // at the end records the failure type.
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

    /// <summary>
    /// Array overload with the same null rule. Each element's Key and Value go into a fresh
    /// KeyValue, so Records never holds the caller's own instances.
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
/// they are not their value-0 defaults (NoDataTansferQuery, NoDataTransfer).
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class SubMessageDatasetTransferQuery : pb::IMessage<SubMessageDatasetTransferQuery> {
  /// <summary>
  /// The parser's factory builds an empty instance, which MergeFrom(CodedInputStream) then fills
  /// for each parse.
  /// </summary>
  private static readonly pb::MessageParser<SubMessageDatasetTransferQuery> _parser = new pb::MessageParser<SubMessageDatasetTransferQuery>(() => new SubMessageDatasetTransferQuery());

  /// <summary>
  /// A wire tag is the field number shifted left 3, ORed with the wire type. Field 1 as a
  /// length-delimited string gives 10, field 2 as a varint enum gives 16, and field 3 gives 24.
  /// </summary>
  public const int QueriedFileNameFieldNumber = 1;
  private string queriedFileName_ = "";

  public const int QueryTypeFieldNumber = 2;
  private global::EDataTransferQueryType queryType_ = global::EDataTransferQueryType.NoDataTansferQuery;

  public const int DataTransferTypeFieldNumber = 3;
  private global::EDataTransferType dataTransferType_ = global::EDataTransferType.NoDataTransfer;

  public static pb::MessageParser<SubMessageDatasetTransferQuery> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is the first message type in this message's reflection file descriptor. JSON
    // formatting and reflection depend on it.
    get { return global::SubMessageDatasetTransferQueryReflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
  public SubMessageDatasetTransferQuery() {
  }

  /// <summary>
  /// All three fields are strings or enums, which are immutable, so the copy does not depend on the
  /// source afterwards.
  /// </summary>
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
      // CheckNotNull throws ArgumentNullException on null. To clear the name, assign the empty
      // string, which also keeps it off the wire.
      queriedFileName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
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
    // Hashing starts at 1 and XORs in only non-default fields. Equal messages therefore always
    // hash alike, and this agrees with the wire format's omission of defaults.
    if (QueriedFileName.Length != 0) hash ^= QueriedFileName.GetHashCode();
    if (QueryType != global::EDataTransferQueryType.NoDataTansferQuery) hash ^= QueryType.GetHashCode();
    if (DataTransferType != global::EDataTransferType.NoDataTransfer) hash ^= DataTransferType.GetHashCode();
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    if (QueriedFileName.Length != 0) {
      // Tag 10 means field 1, length-delimited. WriteString adds the UTF-8 length prefix before
      // the bytes.
      output.WriteRawTag(10);
      output.WriteString(QueriedFileName);
    }
    if (QueryType != global::EDataTransferQueryType.NoDataTansferQuery) {
      // Tag 16 means field 2 as a varint. The enum is written as its integer value.
      output.WriteRawTag(16);
      output.WriteEnum((int) QueryType);
    }
    if (DataTransferType != global::EDataTransferType.NoDataTransfer) {
      output.WriteRawTag(24);
      output.WriteEnum((int) DataTransferType);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (QueriedFileName.Length != 0) {
      // Each field adds 1 byte for its tag because all field numbers here are below 16.
      // ComputeStringSize already counts the length prefix.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(QueriedFileName);
    }
    if (QueryType != global::EDataTransferQueryType.NoDataTansferQuery) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) QueryType);
    }
    if (DataTransferType != global::EDataTransferType.NoDataTransfer) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DataTransferType);
    }
    return size;
  }

  /// <summary>
  /// Only non-default fields of other overwrite this one. A default value in other can therefore
  /// never reset a field that is set here.
  /// </summary>
  public void MergeFrom(SubMessageDatasetTransferQuery other) {
    if (other == null) {
      return;
    }
    if (other.QueriedFileName.Length != 0) {
      QueriedFileName = other.QueriedFileName;
    }
    if (other.QueryType != global::EDataTransferQueryType.NoDataTansferQuery) {
      QueryType = other.QueryType;
    }
    if (other.DataTransferType != global::EDataTransferType.NoDataTransfer) {
      DataTransferType = other.DataTransferType;
    }
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch (tag) {
        default:
          // Unknown tags are skipped and not kept, so they are dropped if this message is written
          // out again.
          input.SkipLastField();
          break;
        case 10: {
          QueriedFileName = input.ReadString();
          break;
        }
        case 16: {
          // The backing field is set directly. An integer with no matching enum member is kept as
          // the cast value.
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
/// Carries one chunk of a file, along with the file name, the chunk's index and the file's total
/// length. The fields use tags 8, 18, 26, 32 and 40 for fields 1 to 5.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class SubMessageFileTransfer : pb::IMessage<SubMessageFileTransfer> {
  private static readonly pb::MessageParser<SubMessageFileTransfer> _parser = new pb::MessageParser<SubMessageFileTransfer>(() => new SubMessageFileTransfer());

  public const int FileTransferTypeFieldNumber = 1;
  private global::EFileTransferType fileTransferType_ = global::EFileTransferType.NoFileTransfer;

  public const int FileNameFieldNumber = 2;
  private string fileName_ = "" ;

  public const int ChunkFieldNumber = 3;
  private pb::ByteString chunk_ = pb::ByteString.Empty ;
  private byte[] m_aChunk = new byte[m_nDefaultChunkSize];

  public const int ChunkIndexFieldNumber = 4;
  private int chunkIndex_;

  public const int FileLengthFieldNumber = 5;
  private long fileLength_;
  private static short m_nDefaultChunkSize = 1000;
  public static pb::MessageParser<SubMessageFileTransfer> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::SubMessageFileTransferReflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
   /// <summary>
   /// Exposes the static chunk size of 1000 bytes without a setter.
   /// </summary>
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
    // Sharing the chunk reference is enough because Google.Protobuf's ByteString is immutable.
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
      fileName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public pb::ByteString Chunk {
    get { return chunk_; }
    set {
      chunk_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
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
    // ByteString's operators compare contents, not references.
    if (Chunk != other.Chunk) return false;
    if (ChunkIndex != other.ChunkIndex) return false;
    if (FileLength != other.FileLength) return false;
    return true;
  }

  public override int GetHashCode() {
    int hash = 1;
    if (FileTransferType != global::EFileTransferType.NoFileTransfer) hash ^= FileTransferType.GetHashCode();
    if (FileName.Length != 0) hash ^= FileName.GetHashCode();
    // ByteString hashes by content, which matches the content-based equality above.
    if (Chunk.Length != 0) hash ^= Chunk.GetHashCode();
    if (ChunkIndex != 0) hash ^= ChunkIndex.GetHashCode();
    if (FileLength != 0L) hash ^= FileLength.GetHashCode();
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    if (FileTransferType != global::EFileTransferType.NoFileTransfer) {
      output.WriteRawTag(8);
      output.WriteEnum((int) FileTransferType);
    }
    if (FileName.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(FileName);
    }
    // An empty chunk is not written, so the receiver sees an empty Chunk. Likewise, a ChunkIndex
    // or FileLength of 0 reads back as 0.
    if (Chunk.Length != 0) {
      output.WriteRawTag(26);
      output.WriteBytes(Chunk);
    }
    if (ChunkIndex != 0) {
      output.WriteRawTag(32);
      // A negative index is sign-extended and always takes 10 bytes as a varint.
      output.WriteInt32(ChunkIndex);
    }
    if (FileLength != 0L) {
      output.WriteRawTag(40);
      output.WriteInt64(FileLength);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (FileTransferType != global::EFileTransferType.NoFileTransfer) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) FileTransferType);
    }
    if (FileName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(FileName);
    }
    if (Chunk.Length != 0) {
      // The count is tag, length prefix, then data. A 1000-byte chunk needs a 2-byte length varint
      // because 1000 is at least 128, so the field takes 1 + 2 + 1000 = 1003 bytes.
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
    if (other.FileTransferType != global::EFileTransferType.NoFileTransfer) {
      FileTransferType = other.FileTransferType;
    }
    if (other.FileName.Length != 0) {
      FileName = other.FileName;
    }
    if (other.Chunk.Length != 0) {
      // Merging replaces the chunk instead of appending to it. Reassembling a file takes separate
      // handling of each index.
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
          // Written to the backing field directly, like the query's enums, so unknown enum numbers
          // survive as cast integers.
          fileTransferType_ = (global::EFileTransferType) input.ReadEnum();
          break;
        }
        case 18: {
          FileName = input.ReadString();
          break;
        }
        case 26: {
          // A repeated tag 26 in one input overwrites the chunk, so only the last one read
          // remains.
          Chunk = input.ReadBytes();
          break;
        }
        case 32: {
          ChunkIndex = input.ReadInt32();
          break;
        }
        case 40: {
          FileLength = input.ReadInt64();
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
