/*
 * Defines a Protocol Buffers message that carries an int32 reference number, an int64 identifier
 * and at most one of eight nested sub-message payloads held in a single oneof slot. Bytes come in
 * through Parser or MergeFrom(CodedInputStream), which dispatch on wire tags and store each
 * payload through its typed property. They go out through CalculateSize and WriteTo, which must
 * agree field for field. The oneof is one object field plus a case enum, and every typed property
 * reads and writes that pair, so equality, hashing, cloning and serialization all key off the case
 * value. A hand-added region adds a sending flag and a completion callback that take no part in
 * serialization, equality or copying.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>
/// Lets debuggers step over this class's members rather than into them.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class ReliableSubMessage : pb::IMessage<ReliableSubMessage> {
  /// <summary>
  /// Each parse creates a fresh instance through the factory lambda, so parsed messages start from
  /// the constructor state, including IsCurrentlyBeingSent set to false.
  /// </summary>
  private static readonly pb::MessageParser<ReliableSubMessage> _parser = new pb::MessageParser<ReliableSubMessage>(() => new ReliableSubMessage());
  public static pb::MessageParser<ReliableSubMessage> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is picked by position: entry 0 of the message types listed by
    // ReliableSubMessageReflection.
    get { return global::ReliableSubMessageReflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ReliableSubMessage() {
    // Sets only the transient flag; the protobuf fields keep their defaults of 0, 0L and no oneof
    // case.
    OnConstruction();
  }

  private void OnConstruction() {
    IsCurrentlyBeingSent = false;
  }

  /// <summary>
  /// Chains to this(), so the copy gets IsCurrentlyBeingSent false and no SendCompleted handler
  /// whatever the source holds. Only the two scalars and the active payload are copied, and the
  /// payload is cloned so the two messages share no nested object.
  /// </summary>
  public ReliableSubMessage(ReliableSubMessage other) : this() {
    firstSentRefID_ = other.firstSentRefID_;
    uniqueId_ = other.uniqueId_;
    // Only the active alternative is cloned; with case None nothing is assigned and the copy's
    // oneof stays empty.
    switch (other.ContentOneOfCase) {
      case ContentOneOfOneofCase.SubMsgCmd:
        SubMsgCmd = other.SubMsgCmd.Clone();
        break;
      case ContentOneOfOneofCase.SubMsgAPNavData:
        SubMsgAPNavData = other.SubMsgAPNavData.Clone();
        break;
      case ContentOneOfOneofCase.SubMsgAPRadioNavData:
        SubMsgAPRadioNavData = other.SubMsgAPRadioNavData.Clone();
        break;
      case ContentOneOfOneofCase.SubMsgDataTransfer:
        SubMsgDataTransfer = other.SubMsgDataTransfer.Clone();
        break;
      case ContentOneOfOneofCase.SubMsgDataTransferQuery:
        SubMsgDataTransferQuery = other.SubMsgDataTransferQuery.Clone();
        break;
      case ContentOneOfOneofCase.SubMsgFileTransfer:
        SubMsgFileTransfer = other.SubMsgFileTransfer.Clone();
        break;
      case ContentOneOfOneofCase.SubMsgFileTransferQuery:
        SubMsgFileTransferQuery = other.SubMsgFileTransferQuery.Clone();
        break;
      case ContentOneOfOneofCase.SubMsgMAVLinkMessage:
        SubMsgMAVLinkMessage = other.SubMsgMAVLinkMessage.Clone();
        break;
    }

  }

  /// <summary>
  /// Returns an independent copy through the copy constructor, so the same transient members are
  /// left behind.
  /// </summary>
  public ReliableSubMessage Clone() {
    return new ReliableSubMessage(this);
  }

  /// <summary>Field number for the "FirstSentRefID" field.</summary>
  public const int FirstSentRefIDFieldNumber = 2;
  /// <summary>
  /// Field 2 on the wire; a value of 0 counts as unset and is neither written, sized, hashed nor
  /// merged.
  /// </summary>
  private int firstSentRefID_;
  public int FirstSentRefID {
    get { return firstSentRefID_; }
    set {
      firstSentRefID_ = value;
    }
  }

  /// <summary>Field number for the "UniqueId" field.</summary>
  public const int UniqueIdFieldNumber = 3;
  /// <summary>
  /// Field 3; 0L counts as unset in WriteTo, CalculateSize, MergeFrom and GetHashCode.
  /// </summary>
  private long uniqueId_;
  public long UniqueId {
    get { return uniqueId_; }
    set {
      uniqueId_ = value;
    }
  }

  /// <summary>Field number for the "SubMsgCmd" field.</summary>
  public const int SubMsgCmdFieldNumber = 4;
  /// <summary>
  /// The getter returns null unless this alternative is active. The setter replaces whatever
  /// alternative was held, and assigning null clears the oneof to None even when a different
  /// alternative was active. Example: after SubMsgFileTransfer = f, setting SubMsgCmd = null leaves
  /// ContentOneOfCase at None and f is dropped.
  /// </summary>
  public SubMessageCommand SubMsgCmd {
    get { return contentOneOfCase_ == ContentOneOfOneofCase.SubMsgCmd ? (SubMessageCommand) contentOneOf_ : null; }
    set {
      contentOneOf_ = value;
      contentOneOfCase_ = value == null ? ContentOneOfOneofCase.None : ContentOneOfOneofCase.SubMsgCmd;
    }
  }

  /// <summary>Field number for the "SubMsgAPNavData" field.</summary>
  public const int SubMsgAPNavDataFieldNumber = 5;
  /// <summary>
  /// Same shared-slot pattern as SubMsgCmd, for field 5: reading it while another case is active
  /// yields null rather than an exception.
  /// </summary>
  public SubMessageAutopilotNavigationData SubMsgAPNavData {
    get { return contentOneOfCase_ == ContentOneOfOneofCase.SubMsgAPNavData ? (SubMessageAutopilotNavigationData) contentOneOf_ : null; }
    set {
      contentOneOf_ = value;
      contentOneOfCase_ = value == null ? ContentOneOfOneofCase.None : ContentOneOfOneofCase.SubMsgAPNavData;
    }
  }

  /// <summary>Field number for the "SubMsgAPRadioNavData" field.</summary>
  public const int SubMsgAPRadioNavDataFieldNumber = 6;
  public SubMessageAutopilotRadioNavigationData SubMsgAPRadioNavData {
    get { return contentOneOfCase_ == ContentOneOfOneofCase.SubMsgAPRadioNavData ? (SubMessageAutopilotRadioNavigationData) contentOneOf_ : null; }
    set {
      contentOneOf_ = value;
      contentOneOfCase_ = value == null ? ContentOneOfOneofCase.None : ContentOneOfOneofCase.SubMsgAPRadioNavData;
    }
  }

  /// <summary>Field number for the "SubMsgDataTransfer" field.</summary>
  public const int SubMsgDataTransferFieldNumber = 7;
  public SubMessageDatasetTransfer SubMsgDataTransfer {
    get { return contentOneOfCase_ == ContentOneOfOneofCase.SubMsgDataTransfer ? (SubMessageDatasetTransfer) contentOneOf_ : null; }
    set {
      contentOneOf_ = value;
      contentOneOfCase_ = value == null ? ContentOneOfOneofCase.None : ContentOneOfOneofCase.SubMsgDataTransfer;
    }
  }

  /// <summary>Field number for the "SubMsgDataTransferQuery" field.</summary>
  public const int SubMsgDataTransferQueryFieldNumber = 8;
  public SubMessageDatasetTransferQuery SubMsgDataTransferQuery {
    get { return contentOneOfCase_ == ContentOneOfOneofCase.SubMsgDataTransferQuery ? (SubMessageDatasetTransferQuery) contentOneOf_ : null; }
    set {
      contentOneOf_ = value;
      contentOneOfCase_ = value == null ? ContentOneOfOneofCase.None : ContentOneOfOneofCase.SubMsgDataTransferQuery;
    }
  }

  /// <summary>Field number for the "SubMsgFileTransfer" field.</summary>
  public const int SubMsgFileTransferFieldNumber = 9;
  public SubMessageFileTransfer SubMsgFileTransfer {
    get { return contentOneOfCase_ == ContentOneOfOneofCase.SubMsgFileTransfer ? (SubMessageFileTransfer) contentOneOf_ : null; }
    set {
      contentOneOf_ = value;
      contentOneOfCase_ = value == null ? ContentOneOfOneofCase.None : ContentOneOfOneofCase.SubMsgFileTransfer;
    }
  }

  /// <summary>Field number for the "SubMsgFileTransferQuery" field.</summary>
  public const int SubMsgFileTransferQueryFieldNumber = 10;
  public SubMessageFileTransferQuery SubMsgFileTransferQuery {
    get { return contentOneOfCase_ == ContentOneOfOneofCase.SubMsgFileTransferQuery ? (SubMessageFileTransferQuery) contentOneOf_ : null; }
    set {
      contentOneOf_ = value;
      contentOneOfCase_ = value == null ? ContentOneOfOneofCase.None : ContentOneOfOneofCase.SubMsgFileTransferQuery;
    }
  }

  /// <summary>Field number for the "SubMsgMAVLinkMessage" field.</summary>
  public const int SubMsgMAVLinkMessageFieldNumber = 11;
  /// <summary>
  /// Last alternative, field 11; like the others, setting it discards any payload already held in
  /// the slot.
  /// </summary>
  public SubMessageMAVLinkMessage SubMsgMAVLinkMessage {
    get { return contentOneOfCase_ == ContentOneOfOneofCase.SubMsgMAVLinkMessage ? (SubMessageMAVLinkMessage) contentOneOf_ : null; }
    set {
      contentOneOf_ = value;
      contentOneOfCase_ = value == null ? ContentOneOfOneofCase.None : ContentOneOfOneofCase.SubMsgMAVLinkMessage;
    }
  }

  /// <summary>
  /// Enum values equal the protobuf field numbers of the alternatives, with 0 meaning no payload;
  /// GetHashCode XORs the numeric value in directly.
  /// </summary>
  public enum ContentOneOfOneofCase {
    None = 0,
    SubMsgCmd = 4,
    SubMsgAPNavData = 5,
    SubMsgAPRadioNavData = 6,
    SubMsgDataTransfer = 7,
    SubMsgDataTransferQuery = 8,
    SubMsgFileTransfer = 9,
    SubMsgFileTransferQuery = 10,
    SubMsgMAVLinkMessage = 11,
  }
  /// <summary>
  /// Holds the single active payload typed as object. The typed getters cast it only after checking
  /// contentOneOfCase_, so the two fields must always be changed together.
  /// </summary>
  private object contentOneOf_;
  private ContentOneOfOneofCase contentOneOfCase_ = ContentOneOfOneofCase.None;
  public ContentOneOfOneofCase ContentOneOfCase {
    get { return contentOneOfCase_; }
  }

  /// <summary>
  /// Drops the payload and resets the case; FirstSentRefID and UniqueId are left untouched.
  /// </summary>
  public void ClearContentOneOf() {
    contentOneOfCase_ = ContentOneOfOneofCase.None;
    contentOneOf_ = null;
  }

  public override bool Equals(object other) {
    // An argument that is not a ReliableSubMessage becomes null through the as cast and so
    // compares unequal.
    return Equals(other as ReliableSubMessage);
  }

  public bool Equals(ReliableSubMessage other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // IsCurrentlyBeingSent and SendCompleted are not compared, so two messages differing only in
    // those are equal.
    if (FirstSentRefID != other.FirstSentRefID) return false;
    if (UniqueId != other.UniqueId) return false;
    // Inactive alternatives read as null on both sides and pass object.Equals, so in effect only
    // the active payload is compared, through that sub-message's own Equals.
    if (!object.Equals(SubMsgCmd, other.SubMsgCmd)) return false;
    if (!object.Equals(SubMsgAPNavData, other.SubMsgAPNavData)) return false;
    if (!object.Equals(SubMsgAPRadioNavData, other.SubMsgAPRadioNavData)) return false;
    if (!object.Equals(SubMsgDataTransfer, other.SubMsgDataTransfer)) return false;
    if (!object.Equals(SubMsgDataTransferQuery, other.SubMsgDataTransferQuery)) return false;
    if (!object.Equals(SubMsgFileTransfer, other.SubMsgFileTransfer)) return false;
    if (!object.Equals(SubMsgFileTransferQuery, other.SubMsgFileTransferQuery)) return false;
    if (!object.Equals(SubMsgMAVLinkMessage, other.SubMsgMAVLinkMessage)) return false;
    if (ContentOneOfCase != other.ContentOneOfCase) return false;
    return true;
  }

  public override int GetHashCode() {
    // Starts at 1 and XORs in each set field and then the case number. Example: with
    // FirstSentRefID 0, UniqueId 0 and no payload the result is 1, since case None contributes 0.
    int hash = 1;
    if (FirstSentRefID != 0) hash ^= FirstSentRefID.GetHashCode();
    if (UniqueId != 0L) hash ^= UniqueId.GetHashCode();
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgCmd) hash ^= SubMsgCmd.GetHashCode();
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgAPNavData) hash ^= SubMsgAPNavData.GetHashCode();
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgAPRadioNavData) hash ^= SubMsgAPRadioNavData.GetHashCode();
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgDataTransfer) hash ^= SubMsgDataTransfer.GetHashCode();
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgDataTransferQuery) hash ^= SubMsgDataTransferQuery.GetHashCode();
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgFileTransfer) hash ^= SubMsgFileTransfer.GetHashCode();
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgFileTransferQuery) hash ^= SubMsgFileTransferQuery.GetHashCode();
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgMAVLinkMessage) hash ^= SubMsgMAVLinkMessage.GetHashCode();
    // Mixing in the case number separately helps keep payloads that hash alike but sit in
    // different alternatives from colliding.
    hash ^= (int) contentOneOfCase_;
    return hash;
  }

  public override string ToString() {
    // Produces JSON through Google.Protobuf's diagnostic formatter; the transient members do not
    // appear in it.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes fields in ascending field-number order, skipping zero scalars and inactive
  /// alternatives, so at most one payload is emitted. CalculateSize must count exactly the bytes
  /// written here, so the two methods must change together.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (FirstSentRefID != 0) {
      // Tag 16 is field 2 shifted left three bits with wire type 0 (varint); tag 24 below encodes
      // field 3 the same way.
      output.WriteRawTag(16);
      output.WriteInt32(FirstSentRefID);
    }
    if (UniqueId != 0L) {
      output.WriteRawTag(24);
      output.WriteInt64(UniqueId);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgCmd) {
      // Tag 34 is (4 << 3) | 2: field 4 with wire type 2, length-delimited. Payload tags 42
      // through 90 follow the same rule for fields 5 to 11, and WriteMessage prefixes each payload
      // with its byte length.
      output.WriteRawTag(34);
      output.WriteMessage(SubMsgCmd);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgAPNavData) {
      output.WriteRawTag(42);
      output.WriteMessage(SubMsgAPNavData);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgAPRadioNavData) {
      output.WriteRawTag(50);
      output.WriteMessage(SubMsgAPRadioNavData);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgDataTransfer) {
      output.WriteRawTag(58);
      output.WriteMessage(SubMsgDataTransfer);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgDataTransferQuery) {
      output.WriteRawTag(66);
      output.WriteMessage(SubMsgDataTransferQuery);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgFileTransfer) {
      output.WriteRawTag(74);
      output.WriteMessage(SubMsgFileTransfer);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgFileTransferQuery) {
      output.WriteRawTag(82);
      output.WriteMessage(SubMsgFileTransferQuery);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgMAVLinkMessage) {
      output.WriteRawTag(90);
      output.WriteMessage(SubMsgMAVLinkMessage);
    }
  }

  public int CalculateSize() {
    // Each present field costs one tag byte, which is enough because every field number here is
    // below 16, plus its encoded value. Example: FirstSentRefID 300 encodes as a 2-byte varint,
    // giving 3 bytes. A negative FirstSentRefID is sign-extended to 64 bits and takes 10 value
    // bytes, 11 in all.
    int size = 0;
    if (FirstSentRefID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(FirstSentRefID);
    }
    if (UniqueId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(UniqueId);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgCmd) {
      // ComputeMessageSize counts the length prefix as well as the nested message's own bytes.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SubMsgCmd);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgAPNavData) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SubMsgAPNavData);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgAPRadioNavData) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SubMsgAPRadioNavData);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgDataTransfer) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SubMsgDataTransfer);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgDataTransferQuery) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SubMsgDataTransferQuery);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgFileTransfer) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SubMsgFileTransfer);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgFileTransferQuery) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SubMsgFileTransferQuery);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgMAVLinkMessage) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SubMsgMAVLinkMessage);
    }
    return size;
  }

  /// <summary>
  /// Follows protobuf merge rules: nonzero scalars from other overwrite these, zero ones leave
  /// these unchanged, and a null argument is ignored.
  /// </summary>
  public void MergeFrom(ReliableSubMessage other) {
    if (other == null) {
      return;
    }
    if (other.FirstSentRefID != 0) {
      FirstSentRefID = other.FirstSentRefID;
    }
    if (other.UniqueId != 0L) {
      UniqueId = other.UniqueId;
    }
    // An active alternative in other replaces whatever this message holds, even a different
    // alternative, while case None changes nothing. The nested object is assigned as the same
    // instance, not cloned or merged field by field, so later changes to it show through both
    // messages.
    switch (other.ContentOneOfCase) {
      case ContentOneOfOneofCase.SubMsgCmd:
        SubMsgCmd = other.SubMsgCmd;
        break;
      case ContentOneOfOneofCase.SubMsgAPNavData:
        SubMsgAPNavData = other.SubMsgAPNavData;
        break;
      case ContentOneOfOneofCase.SubMsgAPRadioNavData:
        SubMsgAPRadioNavData = other.SubMsgAPRadioNavData;
        break;
      case ContentOneOfOneofCase.SubMsgDataTransfer:
        SubMsgDataTransfer = other.SubMsgDataTransfer;
        break;
      case ContentOneOfOneofCase.SubMsgDataTransferQuery:
        SubMsgDataTransferQuery = other.SubMsgDataTransferQuery;
        break;
      case ContentOneOfOneofCase.SubMsgFileTransfer:
        SubMsgFileTransfer = other.SubMsgFileTransfer;
        break;
      case ContentOneOfOneofCase.SubMsgFileTransferQuery:
        SubMsgFileTransferQuery = other.SubMsgFileTransferQuery;
        break;
      case ContentOneOfOneofCase.SubMsgMAVLinkMessage:
        SubMsgMAVLinkMessage = other.SubMsgMAVLinkMessage;
        break;
    }

  }

  /// <summary>
  /// Reads tag after tag until ReadTag returns 0 at the end of input. Unrecognised tags are skipped
  /// by SkipLastField, including known field numbers arriving with an unexpected wire type, such as
  /// tag 18 for field 2.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 16: {
          // A repeated scalar field simply overwrites, so the last value in the stream wins.
          FirstSentRefID = input.ReadInt32();
          break;
        }
        case 24: {
          UniqueId = input.ReadInt64();
          break;
        }
        case 34: {
          // If this alternative is already active, its current content is first merged into the
          // new builder so the incoming bytes merge over it, as protobuf requires for a repeated
          // embedded message. If another alternative was active, the fresh builder replaces it.
          // The other payload cases below follow this same pattern.
          SubMessageCommand subBuilder = new SubMessageCommand();
          if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgCmd) {
            subBuilder.MergeFrom(SubMsgCmd);
          }
          // ReadMessage reads the length prefix and limits parsing of subBuilder to that many
          // bytes.
          input.ReadMessage(subBuilder);
          SubMsgCmd = subBuilder;
          break;
        }
        case 42: {
          SubMessageAutopilotNavigationData subBuilder = new SubMessageAutopilotNavigationData();
          if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgAPNavData) {
            subBuilder.MergeFrom(SubMsgAPNavData);
          }
          input.ReadMessage(subBuilder);
          SubMsgAPNavData = subBuilder;
          break;
        }
        case 50: {
          SubMessageAutopilotRadioNavigationData subBuilder = new SubMessageAutopilotRadioNavigationData();
          if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgAPRadioNavData) {
            subBuilder.MergeFrom(SubMsgAPRadioNavData);
          }
          input.ReadMessage(subBuilder);
          SubMsgAPRadioNavData = subBuilder;
          break;
        }
        case 58: {
          SubMessageDatasetTransfer subBuilder = new SubMessageDatasetTransfer();
          if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgDataTransfer) {
            subBuilder.MergeFrom(SubMsgDataTransfer);
          }
          input.ReadMessage(subBuilder);
          SubMsgDataTransfer = subBuilder;
          break;
        }
        case 66: {
          SubMessageDatasetTransferQuery subBuilder = new SubMessageDatasetTransferQuery();
          if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgDataTransferQuery) {
            subBuilder.MergeFrom(SubMsgDataTransferQuery);
          }
          input.ReadMessage(subBuilder);
          SubMsgDataTransferQuery = subBuilder;
          break;
        }
        case 74: {
          SubMessageFileTransfer subBuilder = new SubMessageFileTransfer();
          if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgFileTransfer) {
            subBuilder.MergeFrom(SubMsgFileTransfer);
          }
          input.ReadMessage(subBuilder);
          SubMsgFileTransfer = subBuilder;
          break;
        }
        case 82: {
          SubMessageFileTransferQuery subBuilder = new SubMessageFileTransferQuery();
          if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgFileTransferQuery) {
            subBuilder.MergeFrom(SubMsgFileTransferQuery);
          }
          input.ReadMessage(subBuilder);
          SubMsgFileTransferQuery = subBuilder;
          break;
        }
        case 90: {
          SubMessageMAVLinkMessage subBuilder = new SubMessageMAVLinkMessage();
          if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgMAVLinkMessage) {
            subBuilder.MergeFrom(SubMsgMAVLinkMessage);
          }
          input.ReadMessage(subBuilder);
          SubMsgMAVLinkMessage = subBuilder;
          break;
        }
      }
    }
  }

  #region model


  /// <summary>
  /// Transient flag outside the protobuf schema: it is not serialized, compared, hashed or copied,
  /// and the constructor sets it to false. The attribute lets debuggers step over its accessors.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsCurrentlyBeingSent { get; set; }

  /// <summary>
  /// A public delegate field rather than an event, so any holder can assign or clear it outright;
  /// Clone does not carry it over.
  /// </summary>
  public System.Action SendCompleted;
  public void OnSendCompleted()
  {
    // Copying the delegate into a local before the null check means a handler removed by another
    // thread between the check and the call cannot cause a null invocation.
    var handler = SendCompleted;
    if (handler != null)
      handler();
  }
  #endregion

}

#endregion Designer generated code
