/*
 * Carries a dataset transfer: a transfer type, a file name, a flag for the first message of a
 * series, and an ordered list of string key/value records. A static reflection holder decodes the
 * embedded descriptor once. It registers the EDataTransferType enum and the two message classes,
 * KeyValue at index 0 and SubMessageDatasetTransfer at index 1, and each class's Descriptor reads
 * its own index. Records are KeyValue messages held in a RepeatedField and written and read
 * through one shared codec as length-delimited entries under field 3. Strings and the list never
 * hold null, and default values are not written.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from SubMessageDatasetTransfer.proto</summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public static class SubMessageDatasetTransferReflection {

  #region Descriptor
  /// <summary>File descriptor for SubMessageDatasetTransfer.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  static SubMessageDatasetTransferReflection() {
    // Decodes the base64 text into the serialised descriptor bytes that FromGeneratedCode parses.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Ch9TdWJNZXNzYWdlRGF0YXNldFRyYW5zZmVyLnByb3RvIiYKCEtleVZhbHVl",
          "EgsKA0tleRgBIAEoCRINCgVWYWx1ZRgCIAEoCSKOAQoZU3ViTWVzc2FnZURh",
          "dGFzZXRUcmFuc2ZlchIsChBEYXRhVHJhbnNmZXJUeXBlGAEgASgOMhIuRURh",
          "dGFUcmFuc2ZlclR5cGUSEAoIRmlsZU5hbWUYAiABKAkSGgoHUmVjb3JkcxgD",
          "IAMoCzIJLktleVZhbHVlEhUKDUZpcnN0SW5TZXJpZXMYBCABKAgq2AEKEUVE",
          "YXRhVHJhbnNmZXJUeXBlEhIKDk5vRGF0YVRyYW5zZmVyEAASEwoPRGF0YVF1",
          "ZXJ5RmFpbGVkEAESFwoTRmxpZ2h0cGxhblRvU3RvcmFnZRACEhkKFUZsaWdo",
          "dHBsYW5Gcm9tU3RvcmFnZRADEhYKEk5hdmFpZHNGcm9tU3RvcmFnZRAEEhcK",
          "E0FpcnBvcnRzRnJvbVN0b3JhZ2UQBRIUChBBaXJjcmFmdFNldHRpbmdzEAcS",
          "HwobQWx0aXR1ZGVDb3JyZWN0aW9uUGFyYW1ldGVyEAhiBnByb3RvMw=="));
    // The first array registers the file-level enum, and the second registers the messages in
    // index order. Each message's property names are listed in field order and must match that
    // class's properties.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(new[] {typeof(global::EDataTransferType), }, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::KeyValue), global::KeyValue.Parser, new[]{ "Key", "Value" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::SubMessageDatasetTransfer), global::SubMessageDatasetTransfer.Parser, new[]{ "DataTransferType", "FileName", "Records", "FirstInSeries" }, null, null, null)
        }));
  }
  #endregion

}
#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class KeyValue : pb::IMessage<KeyValue> {
  private static readonly pb::MessageParser<KeyValue> _parser = new pb::MessageParser<KeyValue>(() => new KeyValue());
  public static pb::MessageParser<KeyValue> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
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

  /// <summary>Field number for the "Key" field.</summary>
  public const int KeyFieldNumber = 1;
  /// <summary>
  /// Starts as empty, never null; the setter rejects null through CheckNotNull with an
  /// ArgumentNullException, so the Length checks below never meet a null.
  /// </summary>
  private string key_ = "";
  public string Key {
    get { return key_; }
    set {
      key_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Value" field.</summary>
  public const int ValueFieldNumber = 2;
  private string value_ = "";
  public string Value {
    get { return value_; }
    set {
      value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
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
    // String == compares ordinally, character by character, so keys that differ only in case are
    // unequal.
    if (Key != other.Key) return false;
    if (Value != other.Value) return false;
    return true;
  }

  public override int GetHashCode() {
    int hash = 1;
    // Empty strings are skipped, matching WriteTo, so a KeyValue with both strings empty hashes to
    // 1.
    if (Key.Length != 0) hash ^= Key.GetHashCode();
    if (Value.Length != 0) hash ^= Value.GetHashCode();
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Tag 10 is field 1 with wire type 2 (length-delimited), 1 &lt;&lt; 3 | 2, and tag 18 is field 2
  /// the same way. Empty strings are not written.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (Key.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Key);
    }
    if (Value.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Value);
    }
  }

  /// <summary>
  /// Each non-empty string costs one tag byte plus ComputeStringSize, which counts the length
  /// prefix and the UTF-8 bytes; Key "ab" adds 1 + 1 + 2 = 4.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (Key.Length != 0) {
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
    // Only non-empty strings from other are copied, so an empty Key or Value in other leaves the
    // current one in place.
    if (other.Key.Length != 0) {
      Key = other.Key;
    }
    if (other.Value.Length != 0) {
      Value = other.Value;
    }
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0, at the end of this entry's length limit when the entry is
  /// read as a record. Unknown tags are skipped, and a repeated key or value tag keeps the last
  /// string.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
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

[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed partial class SubMessageDatasetTransfer : pb::IMessage<SubMessageDatasetTransfer> {
  private static readonly pb::MessageParser<SubMessageDatasetTransfer> _parser = new pb::MessageParser<SubMessageDatasetTransfer>(() => new SubMessageDatasetTransfer());
  public static pb::MessageParser<SubMessageDatasetTransfer> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::SubMessageDatasetTransferReflection.Descriptor.MessageTypes[1]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SubMessageDatasetTransfer() {
  }

  /// <summary>
  /// RepeatedField is a reference type, so it is cloned rather than shared, and adding to the
  /// copy's list leaves the source list unchanged. The other fields are value types or immutable
  /// strings.
  /// </summary>
  public SubMessageDatasetTransfer(SubMessageDatasetTransfer other) : this() {
    dataTransferType_ = other.dataTransferType_;
    fileName_ = other.fileName_;
    records_ = other.records_.Clone();
    firstInSeries_ = other.firstInSeries_;
  }

  public SubMessageDatasetTransfer Clone() {
    return new SubMessageDatasetTransfer(this);
  }

  /// <summary>Field number for the "DataTransferType" field.</summary>
  public const int DataTransferTypeFieldNumber = 1;
  /// <summary>
  /// Defaults to 0, which is not written; unlike Records, a merge cannot reset it to 0.
  /// </summary>
  private global::EDataTransferType dataTransferType_ = 0;
  public global::EDataTransferType DataTransferType {
    get { return dataTransferType_; }
    set {
      dataTransferType_ = value;
    }
  }

  /// <summary>Field number for the "FileName" field.</summary>
  public const int FileNameFieldNumber = 2;
  private string fileName_ = "";
  public string FileName {
    get { return fileName_; }
    set {
      fileName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Records" field.</summary>
  public const int RecordsFieldNumber = 3;
  /// <summary>
  /// Codec for the records. 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2), and KeyValue.Parser
  /// reads each entry's body. WriteTo, CalculateSize and MergeFrom all go through this codec, so
  /// its tag and theirs stay consistent.
  /// </summary>
  private static readonly pb::FieldCodec<global::KeyValue> _repeated_records_codec
      = pb::FieldCodec.ForMessage(26, global::KeyValue.Parser);
  /// <summary>
  /// Readonly and exposed without a setter, so callers can add or remove entries but cannot replace
  /// the list or set it to null.
  /// </summary>
  private readonly pbc::RepeatedField<global::KeyValue> records_ = new pbc::RepeatedField<global::KeyValue>();
  public pbc::RepeatedField<global::KeyValue> Records {
    get { return records_; }
  }

  /// <summary>Field number for the "FirstInSeries" field.</summary>
  public const int FirstInSeriesFieldNumber = 4;
  private bool firstInSeries_;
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
    // The lists are equal only if they have the same count and equal entries in the same order.
    if(!records_.Equals(other.records_)) return false;
    if (FirstInSeries != other.FirstInSeries) return false;
    return true;
  }

  public override int GetHashCode() {
    int hash = 1;
    if (DataTransferType != 0) hash ^= DataTransferType.GetHashCode();
    if (FileName.Length != 0) hash ^= FileName.GetHashCode();
    // The list hash is mixed in even when the list is empty, unlike the skipped default scalars.
    hash ^= records_.GetHashCode();
    if (FirstInSeries != false) hash ^= FirstInSeries.GetHashCode();
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Fields go out in number order, with the records between FileName and FirstInSeries. Each
  /// record is written as tag 26, a length, and the KeyValue bytes, and an empty list writes
  /// nothing.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (DataTransferType != 0) {
      output.WriteRawTag(8);
      output.WriteEnum((int) DataTransferType);
    }
    if (FileName.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(FileName);
    }
    records_.WriteTo(output, _repeated_records_codec);
    if (FirstInSeries != false) {
      output.WriteRawTag(32);
      output.WriteBool(FirstInSeries);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (DataTransferType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DataTransferType);
    }
    if (FileName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(FileName);
    }
    // For each record, this adds one tag byte plus the length prefix and body. One record with Key
    // "ab" and an empty Value has a 4-byte body, so it adds 1 + 1 + 4 = 6.
    size += records_.CalculateSize(_repeated_records_codec);
    if (FirstInSeries != false) {
      size += 1 + 1;
    }
    return size;
  }

  /// <summary>
  /// Scalars are overlaid only when they are non-default, but records are appended after the
  /// current ones. Merging from the same source twice therefore adds its records twice.
  /// </summary>
  public void MergeFrom(SubMessageDatasetTransfer other) {
    if (other == null) {
      return;
    }
    if (other.DataTransferType != 0) {
      DataTransferType = other.DataTransferType;
    }
    if (other.FileName.Length != 0) {
      FileName = other.FileName;
    }
    records_.Add(other.records_);
    if (other.FirstInSeries != false) {
      FirstInSeries = other.FirstInSeries;
    }
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          // The plain cast keeps a number with no EDataTransferType member as that integer instead
          // of rejecting it.
          DataTransferType = (global::EDataTransferType) input.ReadEnum();
          break;
        }
        case 18: {
          FileName = input.ReadString();
          break;
        }
        case 26: {
          // Each occurrence of tag 26 appends one record. Records spread across the input are
          // concatenated in the order they arrive, even with other fields between them.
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

}

#endregion


#endregion Designer generated code
