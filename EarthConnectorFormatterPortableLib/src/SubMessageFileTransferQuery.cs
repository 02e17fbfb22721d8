/*
 * Holds a message with a file name, a 64-bit file length and a 32-bit chunk size, and converts it
 * to and from the protobuf binary format. WriteTo and CalculateSize skip any field at its default
 * (empty string or zero), so such a field takes no bytes and decodes back to the same default.
 * MergeFrom(CodedInputStream) reads tags until the input ends. The static Parser creates empty
 * instances, which parsing then fills through that method.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
/// <summary>
/// File transfer query
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed partial class SubMessageFileTransferQuery : pb::IMessage<SubMessageFileTransferQuery> {

  /// <summary>
  /// The factory creates an empty message. The library's parse methods then fill it by calling
  /// MergeFrom on the input.
  /// </summary>
  private static readonly pb::MessageParser<SubMessageFileTransferQuery> _parser = new pb::MessageParser<SubMessageFileTransferQuery>(() => new SubMessageFileTransferQuery());
  /// <summary>Field number for the "FileName" field.</summary>
  public const int FileNameFieldNumber = 1;
  /// <summary>
  /// Starts as empty rather than null, and the setter rejects null, so the .Length checks below
  /// never see null.
  /// </summary>
  private string fileName_ = "";
  /// <summary>Field number for the "FileLength" field.</summary>
  public const int FileLengthFieldNumber = 2;
  private long fileLength_;
  /// <summary>Field number for the "ChunkSize" field.</summary>
  public const int ChunkSizeFieldNumber = 3;
  private int chunkSize_;

  public static pb::MessageParser<SubMessageFileTransferQuery> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::SubMessageFileTransferQueryReflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SubMessageFileTransferQuery() {
  }

  public SubMessageFileTransferQuery(SubMessageFileTransferQuery other) : this() {
    fileName_ = other.fileName_;
    fileLength_ = other.fileLength_;
    chunkSize_ = other.chunkSize_;
  }

  public SubMessageFileTransferQuery Clone() {
    return new SubMessageFileTransferQuery(this);
  }

  public string FileName {
    get { return fileName_; }
    set {
      // CheckNotNull throws ArgumentNullException for null, which keeps fileName_ non-null.
      fileName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public long FileLength {
    get { return fileLength_; }
    set {
      fileLength_ = value;
    }
  }

  public int ChunkSize {
    get { return chunkSize_; }
    set {
      chunkSize_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as SubMessageFileTransferQuery);
  }

  public bool Equals(SubMessageFileTransferQuery other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (FileName != other.FileName) return false;
    if (FileLength != other.FileLength) return false;
    if (ChunkSize != other.ChunkSize) return false;
    return true;
  }

  /// <summary>
  /// Starts at 1 and XORs in only non-default fields, over the same fields Equals compares. Two
  /// messages that are equal under Equals therefore get the same hash.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (FileName.Length != 0) hash ^= FileName.GetHashCode();
    if (FileLength != 0L) hash ^= FileLength.GetHashCode();
    if (ChunkSize != 0) hash ^= ChunkSize.GetHashCode();
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    if (FileName.Length != 0) {
      // Tag 10 is the field number shifted left three bits, combined with wire type 2
      // (length-delimited): (1 << 3) | 2.
      output.WriteRawTag(10);
      output.WriteString(FileName);
    }
    if (FileLength != 0L) {
      // Tag 16 = (2 << 3) | 0, a varint. A negative value is sign-extended and takes ten bytes.
      output.WriteRawTag(16);
      output.WriteInt64(FileLength);
    }
    if (ChunkSize != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(ChunkSize);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (FileName.Length != 0) {
      // Every field number is below 16, so each tag is one byte. For FileName "abc": 1 tag byte +
      // 1 length byte + 3 bytes = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(FileName);
    }
    if (FileLength != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(FileLength);
    }
    if (ChunkSize != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChunkSize);
    }
    return size;
  }

  /// <summary>
  /// Only non-default values overwrite, so a merge cannot reset a field to empty or zero.
  /// </summary>
  public void MergeFrom(SubMessageFileTransferQuery other) {
    if (other == null) {
      return;
    }
    if (other.FileName.Length != 0) {
      FileName = other.FileName;
    }
    if (other.FileLength != 0L) {
      FileLength = other.FileLength;
    }
    if (other.ChunkSize != 0) {
      ChunkSize = other.ChunkSize;
    }
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop. A field that appears twice keeps
    // its last value.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown tags are skipped and not stored, and so is a known field sent with another
          // wire type. Such data is lost on re-serialization.
          input.SkipLastField();
          break;
        case 10: {
          FileName = input.ReadString();
          break;
        }
        case 16: {
          FileLength = input.ReadInt64();
          break;
        }
        case 24: {
          ChunkSize = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion
