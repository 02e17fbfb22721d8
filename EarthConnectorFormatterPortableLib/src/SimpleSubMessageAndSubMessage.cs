/*
 * Defines two nested protobuf message classes. SubMessage carries an enum Type plus at most one of
 * two wrappers, and SimpleSubMessage is one such wrapper holding at most one of five content
 * messages. Each class keeps its oneof in a single object field paired with a case enum. Every
 * accessor and every equality, hashing, sizing and serialization method branches on that case
 * rather than on null checks. WriteTo and CalculateSize walk the same fields in the same order
 * with the same tags, while parsing runs MergeFrom over a CodedInputStream until the input ends.
 * The static factories on SubMessage set the Type, the wrapper and the content together, so
 * callers can fill inner fields straight away.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed partial class SimpleSubMessage : pb::IMessage<SimpleSubMessage> {
  /// <summary>
  /// The factory lambda yields an empty SimpleSubMessage, and the parser fills it through
  /// MergeFrom, so parsing always starts from the None case.
  /// </summary>
  private static readonly pb::MessageParser<SimpleSubMessage> _parser = new pb::MessageParser<SimpleSubMessage>(() => new SimpleSubMessage());
  public static pb::MessageParser<SimpleSubMessage> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Takes the first message type registered in SimpleSubMessageReflection, so index 0 has to
    // stay aligned with the order of message types there.
    get { return global::SimpleSubMessageReflection.Descriptor.MessageTypes[0]; }
  }

  /// <summary>
  /// The explicit interface implementation lets code holding a plain IMessage reach the same static
  /// descriptor.
  /// </summary>
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SimpleSubMessage() {
    // OnConstruction is a partial hook. If no other part of the class implements it, C# removes
    // the call.
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Deep copy that clones only the active oneof member, so the copy shares no content object with
  /// other. If other's case is None, the copy stays empty.
  /// </summary>
  public SimpleSubMessage(SimpleSubMessage other) : this() {
    switch (other.ContentOneOfCase) {
      case ContentOneOfOneofCase.SubMsgHeader:
        SubMsgHeader = other.SubMsgHeader.Clone();
        break;
      case ContentOneOfOneofCase.SubMsgFeed:
        SubMsgFeed = other.SubMsgFeed.Clone();
        break;
      case ContentOneOfOneofCase.SubMsgLocationOnlyFeed:
        SubMsgLocationOnlyFeed = other.SubMsgLocationOnlyFeed.Clone();
        break;
      case ContentOneOfOneofCase.SubMsgAPState:
        SubMsgAPState = other.SubMsgAPState.Clone();
        break;
      case ContentOneOfOneofCase.SubMsgTestContainer:
        SubMsgTestContainer = other.SubMsgTestContainer.Clone();
        break;
    }

  }

  public SimpleSubMessage Clone() {
    return new SimpleSubMessage(this);
  }

  /// <summary>Field number for the "SubMsgHeader" field.</summary>
  public const int SubMsgHeaderFieldNumber = 1;
  /// <summary>Field number for the "SubMsgFeed" field.</summary>
  public const int SubMsgFeedFieldNumber = 2;
  /// <summary>Field number for the "SubMsgLocationOnlyFeed" field.</summary>
  public const int SubMsgLocationOnlyFeedFieldNumber = 3;
  /// <summary>Field number for the "SubMsgAPState" field.</summary>
  public const int SubMsgAPStateFieldNumber = 4;
  /// <summary>Field number for the "SubMsgTestContainer" field.</summary>
  public const int SubMsgTestContainerFieldNumber = 5;

  /// <summary>
  /// Holds whichever content message is active. Its runtime type only means something together with
  /// contentOneOfCase_, which every getter checks before casting.
  /// </summary>
  private object contentOneOf_;
  /// <summary>Enum of possible cases for the "ContentOneOf" oneof.</summary>
  public enum ContentOneOfOneofCase {
    /// <summary>
    /// None marks an empty oneof. The other values equal the field numbers declared above, which is
    /// why (int) case can be mixed into the hash.
    /// </summary>
    None = 0,
    SubMsgHeader = 1,
    SubMsgFeed = 2,
    SubMsgLocationOnlyFeed = 3,
    SubMsgAPState = 4,
    SubMsgTestContainer = 5,
  }
  /// <summary>
  /// A new instance starts empty, so every getter returns null until a setter or MergeFrom runs.
  /// </summary>
  private ContentOneOfOneofCase contentOneOfCase_ = ContentOneOfOneofCase.None;

  public SubMessageHeader SubMsgHeader {
    // Returns null unless this is the active case, so reading an inactive member never hits an
    // invalid cast.
    get { return contentOneOfCase_ == ContentOneOfOneofCase.SubMsgHeader ? (SubMessageHeader) contentOneOf_ : null; }
    set {
      contentOneOf_ = value;
      // Assigning any member replaces whatever was held. For example, after SubMsgFeed = f then
      // SubMsgHeader = h, SubMsgFeed returns null and the case is SubMsgHeader. Assigning null
      // clears the oneof to None even when another member was active.
      contentOneOfCase_ = value == null ? ContentOneOfOneofCase.None : ContentOneOfOneofCase.SubMsgHeader;
    }
  }

  public SubMessageSensorFeed SubMsgFeed {
    get { return contentOneOfCase_ == ContentOneOfOneofCase.SubMsgFeed ? (SubMessageSensorFeed) contentOneOf_ : null; }
    set {
      contentOneOf_ = value;
      contentOneOfCase_ = value == null ? ContentOneOfOneofCase.None : ContentOneOfOneofCase.SubMsgFeed;
    }
  }

  public SubMessageLocationOnlyFeed SubMsgLocationOnlyFeed {
    get { return contentOneOfCase_ == ContentOneOfOneofCase.SubMsgLocationOnlyFeed ? (SubMessageLocationOnlyFeed) contentOneOf_ : null; }
    set {
      contentOneOf_ = value;
      contentOneOfCase_ = value == null ? ContentOneOfOneofCase.None : ContentOneOfOneofCase.SubMsgLocationOnlyFeed;
    }
  }

  public SubMessageAutopilotState SubMsgAPState {
    get { return contentOneOfCase_ == ContentOneOfOneofCase.SubMsgAPState ? (SubMessageAutopilotState) contentOneOf_ : null; }
    set {
      contentOneOf_ = value;
      contentOneOfCase_ = value == null ? ContentOneOfOneofCase.None : ContentOneOfOneofCase.SubMsgAPState;
    }
  }

  public SubMessageTestContainer SubMsgTestContainer {
    get { return contentOneOfCase_ == ContentOneOfOneofCase.SubMsgTestContainer ? (SubMessageTestContainer) contentOneOf_ : null; }
    set {
      contentOneOf_ = value;
      contentOneOfCase_ = value == null ? ContentOneOfOneofCase.None : ContentOneOfOneofCase.SubMsgTestContainer;
    }
  }

  public ContentOneOfOneofCase ContentOneOfCase {
    get { return contentOneOfCase_; }
  }

  /// <summary>
  /// Resets both fields together so the old object is no longer referenced. The getters would
  /// already return null from the case alone.
  /// </summary>
  public void ClearContentOneOf() {
    contentOneOfCase_ = ContentOneOfOneofCase.None;
    contentOneOf_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as SimpleSubMessage);
  }

  /// <summary>
  /// Null gives false and the same instance gives true. Inactive accessors yield null on both
  /// sides, so comparing all five members compares only the active ones, and the case check then
  /// catches differing cases.
  /// </summary>
  public bool Equals(SimpleSubMessage other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(SubMsgHeader, other.SubMsgHeader)) return false;
    if (!object.Equals(SubMsgFeed, other.SubMsgFeed)) return false;
    if (!object.Equals(SubMsgLocationOnlyFeed, other.SubMsgLocationOnlyFeed)) return false;
    if (!object.Equals(SubMsgAPState, other.SubMsgAPState)) return false;
    if (!object.Equals(SubMsgTestContainer, other.SubMsgTestContainer)) return false;
    if (ContentOneOfCase != other.ContentOneOfCase) return false;
    return true;
  }

  public override int GetHashCode() {
    int hash = 1;
    // The hash combines 1, the active member's hash and the case number. With SubMsgFeed active
    // and its hash h, the result is 1 ^ h ^ 2. An empty oneof gives 1 ^ 0 = 1.
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgHeader) hash ^= SubMsgHeader.GetHashCode();
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgFeed) hash ^= SubMsgFeed.GetHashCode();
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgLocationOnlyFeed) hash ^= SubMsgLocationOnlyFeed.GetHashCode();
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgAPState) hash ^= SubMsgAPState.GetHashCode();
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgTestContainer) hash ^= SubMsgTestContainer.GetHashCode();
    hash ^= (int) contentOneOfCase_;
    return hash;
  }

  public override string ToString() {
    // Produces diagnostic JSON text through the library formatter, for logging and debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// At most one branch matches, so at most one field is written and an empty oneof writes nothing.
  /// Each raw tag is (field number &lt;&lt; 3) | 2 for a length-delimited message: field 1 gives 10
  /// and field 5 gives 42.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgHeader) {
      output.WriteRawTag(10);
      // WriteMessage writes the nested message's length prefix followed by its bytes.
      output.WriteMessage(SubMsgHeader);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgFeed) {
      output.WriteRawTag(18);
      output.WriteMessage(SubMsgFeed);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgLocationOnlyFeed) {
      output.WriteRawTag(26);
      output.WriteMessage(SubMsgLocationOnlyFeed);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgAPState) {
      output.WriteRawTag(34);
      output.WriteMessage(SubMsgAPState);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgTestContainer) {
      output.WriteRawTag(42);
      output.WriteMessage(SubMsgTestContainer);
    }
  }

  /// <summary>
  /// The result must equal what WriteTo emits. The leading 1 counts the single tag byte, which is
  /// enough because every tag here is below 128. ComputeMessageSize already includes the length
  /// prefix, so a header with a 3-byte body costs 1 + 1 + 3 = 5.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgHeader) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SubMsgHeader);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgFeed) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SubMsgFeed);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgLocationOnlyFeed) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SubMsgLocationOnlyFeed);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgAPState) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SubMsgAPState);
    }
    if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgTestContainer) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SubMsgTestContainer);
    }
    return size;
  }

  /// <summary>
  /// A null other is ignored, and a None case in other changes nothing. Otherwise other's active
  /// member replaces this one's by reference, with no clone or field-by-field merge, so afterwards
  /// both messages hold the same content object.
  /// </summary>
  public void MergeFrom(SimpleSubMessage other) {
    if (other == null) {
      return;
    }
    switch (other.ContentOneOfCase) {
      case ContentOneOfOneofCase.SubMsgHeader:
        SubMsgHeader = other.SubMsgHeader;
        break;
      case ContentOneOfOneofCase.SubMsgFeed:
        SubMsgFeed = other.SubMsgFeed;
        break;
      case ContentOneOfOneofCase.SubMsgLocationOnlyFeed:
        SubMsgLocationOnlyFeed = other.SubMsgLocationOnlyFeed;
        break;
      case ContentOneOfOneofCase.SubMsgAPState:
        SubMsgAPState = other.SubMsgAPState;
        break;
      case ContentOneOfOneofCase.SubMsgTestContainer:
        SubMsgTestContainer = other.SubMsgTestContainer;
        break;
    }

  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Loops until ReadTag returns 0 at the end of the input.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Tags not listed below are skipped with SkipLastField, so their data is dropped rather
          // than kept.
          input.SkipLastField();
          break;
        case 10: {
          SubMessageHeader subBuilder = new SubMessageHeader();
          // If the same field appears again while still active, the earlier value is merged into
          // the fresh builder first, so the later occurrence adds to it. If a different member was
          // active, it is discarded.
          if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgHeader) {
            subBuilder.MergeFrom(SubMsgHeader);
          }
          // ReadMessage reads the length prefix and merges exactly that many bytes into
          // subBuilder.
          input.ReadMessage(subBuilder);
          // Assigning through the setter also switches the case. When the stream holds different
          // members, the last one read wins.
          SubMsgHeader = subBuilder;
          break;
        }
        case 18: {
          SubMessageSensorFeed subBuilder = new SubMessageSensorFeed();
          if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgFeed) {
            subBuilder.MergeFrom(SubMsgFeed);
          }
          input.ReadMessage(subBuilder);
          SubMsgFeed = subBuilder;
          break;
        }
        case 26: {
          SubMessageLocationOnlyFeed subBuilder = new SubMessageLocationOnlyFeed();
          if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgLocationOnlyFeed) {
            subBuilder.MergeFrom(SubMsgLocationOnlyFeed);
          }
          input.ReadMessage(subBuilder);
          SubMsgLocationOnlyFeed = subBuilder;
          break;
        }
        case 34: {
          SubMessageAutopilotState subBuilder = new SubMessageAutopilotState();
          if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgAPState) {
            subBuilder.MergeFrom(SubMsgAPState);
          }
          input.ReadMessage(subBuilder);
          SubMsgAPState = subBuilder;
          break;
        }
        case 42: {
          SubMessageTestContainer subBuilder = new SubMessageTestContainer();
          if (contentOneOfCase_ == ContentOneOfOneofCase.SubMsgTestContainer) {
            subBuilder.MergeFrom(SubMsgTestContainer);
          }
          input.ReadMessage(subBuilder);
          SubMsgTestContainer = subBuilder;
          break;
        }
      }
    }
  }

}

[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed partial class SubMessage : pb::IMessage<SubMessage> {
  /// <summary>
  /// The parser creates an empty SubMessage with Type 0 and no wrapper, which MergeFrom then fills.
  /// </summary>
  private static readonly pb::MessageParser<SubMessage> _parser = new pb::MessageParser<SubMessage>(() => new SubMessage());
  public static pb::MessageParser<SubMessage> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Takes the first message type registered in SubMessageReflection, which is a separate
    // reflection class from the one SimpleSubMessage uses.
    get { return global::SubMessageReflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SubMessage() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Type is copied as a plain enum value. The active wrapper is deep-cloned, and
  /// SimpleSubMessage's clone in turn clones its content, so the copy shares no nested objects.
  /// </summary>
  public SubMessage(SubMessage other) : this() {
    Type = other.Type;
    switch (other.ServiceLevelOneOfCase) {
      case ServiceLevelOneOfOneofCase.SimpleSubMsg:
        SimpleSubMsg = other.SimpleSubMsg.Clone();
        break;
      case ServiceLevelOneOfOneofCase.ReliableSubMsg:
        ReliableSubMsg = other.ReliableSubMsg.Clone();
        break;
    }

  }

  public SubMessage Clone() {
    return new SubMessage(this);
  }

  /// <summary>Field number for the "Type" field.</summary>
  public const int TypeFieldNumber = 1;
  /// <summary>
  /// Zero is the default. At zero, Type is left out of WriteTo, CalculateSize and the hash, and
  /// MergeFrom(SubMessage) never copies it over a nonzero value.
  /// </summary>
  private ESubMsgType type_ = 0;
  public ESubMsgType Type {
    get { return type_; }
    set {
      type_ = value;
    }
  }

  /// <summary>Field number for the "SimpleSubMsg" field.</summary>
  public const int SimpleSubMsgFieldNumber = 2;
  /// <summary>Field number for the "ReliableSubMsg" field.</summary>
  public const int ReliableSubMsgFieldNumber = 3;

  /// <summary>
  /// Holds either a SimpleSubMessage or a ReliableSubMessage, read only through the case-checked
  /// getters below.
  /// </summary>
  private object serviceLevelOneOf_;
  /// <summary>Enum of possible cases for the "ServiceLevelOneOf" oneof.</summary>
  public enum ServiceLevelOneOfOneofCase {
    /// <summary>
    /// The values 2 and 3 match the wrapper field numbers. Number 1 belongs to Type, which sits
    /// outside this oneof.
    /// </summary>
    None = 0,
    SimpleSubMsg = 2,
    ReliableSubMsg = 3,
  }
  private ServiceLevelOneOfOneofCase serviceLevelOneOfCase_ = ServiceLevelOneOfOneofCase.None;

  /// <summary>
  /// Like the content oneof, setting either wrapper replaces the other, and setting null clears the
  /// case to None.
  /// </summary>
  public SimpleSubMessage SimpleSubMsg {
    get { return serviceLevelOneOfCase_ == ServiceLevelOneOfOneofCase.SimpleSubMsg ? (SimpleSubMessage) serviceLevelOneOf_ : null; }
    set {
      serviceLevelOneOf_ = value;
      serviceLevelOneOfCase_ = value == null ? ServiceLevelOneOfOneofCase.None : ServiceLevelOneOfOneofCase.SimpleSubMsg;
    }
  }

  public ReliableSubMessage ReliableSubMsg {
    get { return serviceLevelOneOfCase_ == ServiceLevelOneOfOneofCase.ReliableSubMsg ? (ReliableSubMessage) serviceLevelOneOf_ : null; }
    set {
      serviceLevelOneOf_ = value;
      serviceLevelOneOfCase_ = value == null ? ServiceLevelOneOfOneofCase.None : ServiceLevelOneOfOneofCase.ReliableSubMsg;
    }
  }

  public ServiceLevelOneOfOneofCase ServiceLevelOneOfCase {
    get { return serviceLevelOneOfCase_; }
  }

  public void ClearServiceLevelOneOf() {
    serviceLevelOneOfCase_ = ServiceLevelOneOfOneofCase.None;
    serviceLevelOneOf_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as SubMessage);
  }

  /// <summary>
  /// Type is compared first, then the wrappers by value. The inactive wrapper reads as null on both
  /// sides, and the final case check separates differing cases.
  /// </summary>
  public bool Equals(SubMessage other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Type != other.Type) return false;
    if (!object.Equals(SimpleSubMsg, other.SimpleSubMsg)) return false;
    if (!object.Equals(ReliableSubMsg, other.ReliableSubMsg)) return false;
    if (ServiceLevelOneOfCase != other.ServiceLevelOneOfCase) return false;
    return true;
  }

  public override int GetHashCode() {
    int hash = 1;
    // With a nonzero Type t and SimpleSubMsg active with hash s, the result is 1 ^ t.GetHashCode()
    // ^ s ^ 2.
    if (Type != 0) hash ^= Type.GetHashCode();
    if (serviceLevelOneOfCase_ == ServiceLevelOneOfOneofCase.SimpleSubMsg) hash ^= SimpleSubMsg.GetHashCode();
    if (serviceLevelOneOfCase_ == ServiceLevelOneOfOneofCase.ReliableSubMsg) hash ^= ReliableSubMsg.GetHashCode();
    hash ^= (int) serviceLevelOneOfCase_;
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes fields in number order. Tag 8 is field 1 as a varint, and 18 and 26 are fields 2 and 3
  /// as length-delimited messages. The wrapper's own content uses its own tags inside that length.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (Type != 0) {
      output.WriteRawTag(8);
      output.WriteEnum((int) Type);
    }
    if (serviceLevelOneOfCase_ == ServiceLevelOneOfOneofCase.SimpleSubMsg) {
      output.WriteRawTag(18);
      output.WriteMessage(SimpleSubMsg);
    }
    if (serviceLevelOneOfCase_ == ServiceLevelOneOfOneofCase.ReliableSubMsg) {
      output.WriteRawTag(26);
      output.WriteMessage(ReliableSubMsg);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // ComputeEnumSize returns the varint length of the enum value, one byte for values 0 to 127,
    // plus one byte for tag 8.
    if (Type != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
    }
    if (serviceLevelOneOfCase_ == ServiceLevelOneOfOneofCase.SimpleSubMsg) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SimpleSubMsg);
    }
    if (serviceLevelOneOfCase_ == ServiceLevelOneOfOneofCase.ReliableSubMsg) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReliableSubMsg);
    }
    return size;
  }

  /// <summary>
  /// A zero Type in other leaves this message's Type unchanged. The active wrapper is taken by
  /// reference and replaces any wrapper here, so both messages then share it.
  /// </summary>
  public void MergeFrom(SubMessage other) {
    if (other == null) {
      return;
    }
    if (other.Type != 0) {
      Type = other.Type;
    }
    switch (other.ServiceLevelOneOfCase) {
      case ServiceLevelOneOfOneofCase.SimpleSubMsg:
        SimpleSubMsg = other.SimpleSubMsg;
        break;
      case ServiceLevelOneOfOneofCase.ReliableSubMsg:
        ReliableSubMsg = other.ReliableSubMsg;
        break;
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
          // Writes the backing field directly. The integer is cast without checking that it names
          // an ESubMsgType member, so unlisted numbers are kept as they are.
          type_ = (ESubMsgType) input.ReadEnum();
          break;
        }
        case 18: {
          SimpleSubMessage subBuilder = new SimpleSubMessage();
          // As in SimpleSubMessage, a repeated wrapper field is merged onto the active value,
          // while a different wrapper replaces it.
          if (serviceLevelOneOfCase_ == ServiceLevelOneOfOneofCase.SimpleSubMsg) {
            subBuilder.MergeFrom(SimpleSubMsg);
          }
          input.ReadMessage(subBuilder);
          SimpleSubMsg = subBuilder;
          break;
        }
        case 26: {
          ReliableSubMessage subBuilder = new ReliableSubMessage();
          if (serviceLevelOneOfCase_ == ServiceLevelOneOfOneofCase.ReliableSubMsg) {
            subBuilder.MergeFrom(ReliableSubMsg);
          }
          input.ReadMessage(subBuilder);
          ReliableSubMsg = subBuilder;
          break;
        }
      }
    }
  }


  /// <summary>
  /// Builds a Command-type message and sets its command code and integer argument. The chained
  /// accessors depend on CreateNewInstance having created both ReliableSubMsg and its SubMsgCmd for
  /// ESubMsgType.Command; otherwise they would be null.
  /// </summary>
  public static SubMessage CreateNewCmdInstance(SubMessageCommand.Types.ECommand eCmd, int nValue)
  {
    SubMessage NewMessageData = CreateNewInstance(ESubMsgType.Command);
    NewMessageData.ReliableSubMsg.SubMsgCmd.Cmd = eCmd;
    NewMessageData.ReliableSubMsg.SubMsgCmd.Int32Value = nValue;

    return NewMessageData;
  }



  /// <summary>
  /// Returns a SubMessage whose Type, wrapper and content member all match eType, each content
  /// message starting empty. Header, sensor feed, location-only feed, autopilot state and test
  /// container go into SimpleSubMessage. The command, transfer, navigation and MAVLink types go
  /// into ReliableSubMessage. An eType with no case here yields Type 0 and an empty oneof.
  /// </summary>
  public static SubMessage CreateNewInstance(ESubMsgType eType)
  {
    SubMessage NewMessageData = new SubMessage();

    switch (eType)
    {
      case ESubMsgType.Header:
        NewMessageData.Type = ESubMsgType.Header;
        // The wrapper is assigned before its content because the next line reads it through the
        // SimpleSubMsg getter. Swapping the two lines would dereference null.
        NewMessageData.SimpleSubMsg = new SimpleSubMessage();
        NewMessageData.SimpleSubMsg.SubMsgHeader = new SubMessageHeader();
        break;
      case ESubMsgType.SensorFeed:
        NewMessageData.Type = ESubMsgType.SensorFeed;
        NewMessageData.SimpleSubMsg = new SimpleSubMessage();
        NewMessageData.SimpleSubMsg.SubMsgFeed = new SubMessageSensorFeed();
        break;
      case ESubMsgType.SensorLocationOnlyFeed:
        NewMessageData.Type = ESubMsgType.SensorLocationOnlyFeed;
        NewMessageData.SimpleSubMsg = new SimpleSubMessage();
        NewMessageData.SimpleSubMsg.SubMsgLocationOnlyFeed = new SubMessageLocationOnlyFeed();
        break;
      case ESubMsgType.Command:
        NewMessageData.Type = ESubMsgType.Command;
        // ReliableSubMsg likewise has to exist before its SubMsgCmd member is set through the
        // getter.
        NewMessageData.ReliableSubMsg = new ReliableSubMessage();
        NewMessageData.ReliableSubMsg.SubMsgCmd = new SubMessageCommand();
        break;
      case ESubMsgType.FileTransferInitiation:
        NewMessageData.Type = ESubMsgType.FileTransferInitiation;
        NewMessageData.ReliableSubMsg = new ReliableSubMessage();
        NewMessageData.ReliableSubMsg.SubMsgFileTransferQuery = new SubMessageFileTransferQuery();
        break;
      case ESubMsgType.FileTransfer:
        NewMessageData.Type = ESubMsgType.FileTransfer;
        NewMessageData.ReliableSubMsg = new ReliableSubMessage();
        NewMessageData.ReliableSubMsg.SubMsgFileTransfer = new SubMessageFileTransfer();
        break;
      case ESubMsgType.DatasetTransferFileBasedQuery:
        NewMessageData.Type = ESubMsgType.DatasetTransferFileBasedQuery;
        NewMessageData.ReliableSubMsg = new ReliableSubMessage();
        NewMessageData.ReliableSubMsg.SubMsgDataTransferQuery = new SubMessageDatasetTransferQuery();
        break;
      case ESubMsgType.DatasetTransfer:
        NewMessageData.Type = ESubMsgType.DatasetTransfer;
        NewMessageData.ReliableSubMsg = new ReliableSubMessage();
        NewMessageData.ReliableSubMsg.SubMsgDataTransfer = new SubMessageDatasetTransfer();
        break;
      case ESubMsgType.AutopilotState:
        NewMessageData.Type = ESubMsgType.AutopilotState;
        NewMessageData.SimpleSubMsg = new SimpleSubMessage();
        NewMessageData.SimpleSubMsg.SubMsgAPState = new SubMessageAutopilotState();
        break;
      case ESubMsgType.AutopilotNavigationData:
        NewMessageData.Type = ESubMsgType.AutopilotNavigationData;
        NewMessageData.ReliableSubMsg = new ReliableSubMessage();
        NewMessageData.ReliableSubMsg.SubMsgAPNavData = new SubMessageAutopilotNavigationData();
        break;
      case ESubMsgType.AutopilotRadioNavigationData:
        NewMessageData.Type = ESubMsgType.AutopilotRadioNavigationData;
        NewMessageData.ReliableSubMsg = new ReliableSubMessage();
        NewMessageData.ReliableSubMsg.SubMsgAPRadioNavData = new SubMessageAutopilotRadioNavigationData();
        break;
      case ESubMsgType.MAVLinkMessage:
        NewMessageData.Type = ESubMsgType.MAVLinkMessage;
        NewMessageData.ReliableSubMsg = new ReliableSubMessage();
        NewMessageData.ReliableSubMsg.SubMsgMAVLinkMessage = new SubMessageMAVLinkMessage();
        break;
      case ESubMsgType.TestContainer:
        NewMessageData.Type = ESubMsgType.TestContainer;
        NewMessageData.SimpleSubMsg = new SimpleSubMessage();
        NewMessageData.SimpleSubMsg.SubMsgTestContainer = new SubMessageTestContainer();
        break;
    }

    // The caller receives a fresh, unshared instance, so filling it in place affects no other
    // message.
    return NewMessageData;
  }
}

#endregion Designer generated code
