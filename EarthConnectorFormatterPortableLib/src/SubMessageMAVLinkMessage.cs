/*
 * Holds one message made of a byte payload and an unsigned severity, and converts it to and from
 * the Protocol Buffers wire form. WriteTo and CalculateSize skip the same default values, so the
 * computed size matches the bytes written. Parsing goes through Parser, which fills a fresh
 * instance through MergeFrom(CodedInputStream).
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
/// <summary>
/// One raw MAVLink message with a severity.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed partial class SubMessageMAVLinkMessage : pb::IMessage<SubMessageMAVLinkMessage> {
  /// <summary>
  /// Each parse starts from an empty instance, so fields missing from the input stay as empty bytes
  /// and 0.
  /// </summary>
  private static readonly pb::MessageParser<SubMessageMAVLinkMessage> _parser = new pb::MessageParser<SubMessageMAVLinkMessage>(() => new SubMessageMAVLinkMessage());
  public static pb::MessageParser<SubMessageMAVLinkMessage> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Relies on this type being the first message type in its file descriptor.
    get { return global::SubMessageMAVLinkMessageReflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SubMessageMAVLinkMessage() {
  }

  public SubMessageMAVLinkMessage(SubMessageMAVLinkMessage other) : this() {
    // ByteString is immutable, so sharing the reference still gives an independent copy.
    rawMsg_ = other.rawMsg_;
    severity_ = other.severity_;
  }

  public SubMessageMAVLinkMessage Clone() {
    return new SubMessageMAVLinkMessage(this);
  }

  /// <summary>Field number for the "RawMsg" field.</summary>
  public const int RawMsgFieldNumber = 1;
  /// <summary>
  /// Never null: the setter rejects null, and empty bytes are the default that is left off the
  /// wire.
  /// </summary>
  private pb::ByteString rawMsg_ = pb::ByteString.Empty;
  public pb::ByteString RawMsg {
    get { return rawMsg_; }
    set {
      rawMsg_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Severity" field.</summary>
  public const int SeverityFieldNumber = 2;
  private uint severity_;
  public uint Severity {
    get { return severity_; }
    set {
      severity_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as SubMessageMAVLinkMessage);
  }

  public bool Equals(SubMessageMAVLinkMessage other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // ByteString equality compares contents, not references.
    if (RawMsg != other.RawMsg) return false;
    if (Severity != other.Severity) return false;
    return true;
  }

  public override int GetHashCode() {
    int hash = 1;
    if (RawMsg.Length != 0) hash ^= RawMsg.GetHashCode();
    if (Severity != 0) hash ^= Severity.GetHashCode();
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    if (RawMsg.Length != 0) {
      // Tag 10 is field 1, length-delimited, and 16 is field 2 as a varint.
      output.WriteRawTag(10);
      output.WriteBytes(RawMsg);
    }
    if (Severity != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(Severity);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (RawMsg.Length != 0) {
      // For example, a 5-byte payload costs 1 tag byte, 1 length byte and 5 data bytes, for 7 in
      // total, and a severity of 200 needs a two-byte varint, for 3.
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(RawMsg);
    }
    if (Severity != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Severity);
    }
    return size;
  }

  public void MergeFrom(SubMessageMAVLinkMessage other) {
    if (other == null) {
      return;
    }
    // Only non-default values overwrite, so a merge cannot reset a field to empty or 0.
    if (other.RawMsg.Length != 0) {
      RawMsg = other.RawMsg;
    }
    if (other.Severity != 0) {
      Severity = other.Severity;
    }
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown tags are skipped, so input carrying extra fields still parses.
          input.SkipLastField();
          break;
        case 10: {
          RawMsg = input.ReadBytes();
          break;
        }
        case 16: {
          Severity = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

#endregion

#endregion Designer generated code
