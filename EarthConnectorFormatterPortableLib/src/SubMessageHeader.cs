/*
 * Registers a protobuf file descriptor for a header message and defines that message. Its nine
 * fields are a 64-bit time, a client string, two 32-bit references, an unsigned state word, a
 * flag, two repeated int32 lists and a 32-bit position. The static constructor of
 * SubMessageHeaderReflection decodes the embedded descriptor bytes and binds them to
 * SubMessageHeader, its Parser and its two nested enums; SubMessageHeader.Descriptor reads the
 * first message type from that descriptor. The message writes only non-default scalars and writes
 * its lists packed. It accepts both packed and unpacked lists on input, and it appends list
 * entries when merging.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public static partial class SubMessageHeaderReflection {
  #region Descriptor
  /// <summary>File descriptor for SubMessageHeader.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Set once by the static constructor, which runs before the first read of Descriptor.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  static SubMessageHeaderReflection() {
    // Joins the Base64 pieces and decodes them into the serialized descriptor bytes that
    // FromGeneratedCode parses.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChZTdWJNZXNzYWdlSGVhZGVyLnByb3RvIqsFChBTdWJNZXNzYWdlSGVhZGVy",
          "Eh0KFUN1cnJlbnRQaGFzZVN0YXJ0VGltZRgBIAEoAxIQCghDbGllbnRJRBgC",
          "IAEoCRIYChBSdW5uaW5nUmVmZXJlbmNlGAMgASgFEiIKGlJlc3BvbnNlVG9S",
          "dW5uaW5nUmVmZXJlbmNlGAQgASgFEhMKC1N5c3RlbVN0YXRlGAUgASgNEhcK",
          "D0lzRnJvbVNlbnNvcmljcxgGIAEoCBIcChRDb250YWluZWRTdWJNZXNzYWdl",
          "cxgHIAMoBRIpCiFDb2xsZWN0ZWRSeE1zZ1JlZklEc1NpbmNlTGFzdFNlbmQY",
          "CCADKAUSJgoeTG93ZXN0WWV0VG9CZUNvbmZpcm1lZFBvc2l0aW9uGAkgASgF",
          "IqwCCg1FU3lzdGVtU3RhdGVzEggKBElkbGUQABIKCgZMb2NrZWQQARIbChdJ",
          "bnRlcmZhY2VTdWJ0eXBlVW5rbm93bhAQEhgKFEludGVyZmFjZVN1YnR5cGVH",
          "UFJTECASGQoVSW50ZXJmYWNlU3VidHlwZTFYUlRUEDASGAoUSW50ZXJmYWNl",
          "U3VidHlwZUVWRE8QQBIYChRJbnRlcmZhY2VTdWJ0eXBlRURHRRBQEhYKEklu",
          "dGVyZmFjZVN1YnR5cGUzRxBgEhgKFEludGVyZmFjZVN1YnR5cGVIU1BBEHAS",
          "GQoUSW50ZXJmYWNlU3VidHlwZUVWRFYQgAESGQoUSW50ZXJmYWNlU3VidHlw",
          "ZVdJRkkQkAESFwoSSW50ZXJmYWNlU3VidHlwZTRHEKABIloKEkVTdGF0ZUlu",
          "dmVyc2VNYXNrcxIRCg1Ob0ludmVyc2VNYXNrEAASFQoPTG9ja2VkU3RhdGVN",
          "YXNrEP7/AxIaChRJbnRlcmZhY2VTdWJ0eXBlTWFzaxCP/gNiBnByb3RvMw=="));
    // Builds the descriptor with no dependency files and one message type. The name array lists
    // the nine properties in field-number order, and the enum array holds the two nested enums.
    // Both arrays must stay in step with the message class below.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::SubMessageHeader), global::SubMessageHeader.Parser, new[]{ "CurrentPhaseStartTime", "ClientID", "RunningReference", "ResponseToRunningReference", "SystemState", "IsFromRennorexs", "ContainedSubMessages", "CollectedRxMsgRefIDsSinceLastSend", "LowestYetToBeConfirmedPosition" }, null, new[]{ typeof(global::SubMessageHeader.Types.ESystemStates), typeof(global::SubMessageHeader.Types.EStateInverseMasks) }, null)
        }));
  }
  #endregion

}
#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed partial class SubMessageHeader : pb::IMessage<SubMessageHeader> {

  /// <summary>
  /// The factory creates an empty header, which the library's parse methods fill through MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<SubMessageHeader> _parser = new pb::MessageParser<SubMessageHeader>(() => new SubMessageHeader());
  /// <summary>Field number for the "CurrentPhaseStartTime" field.</summary>
  public const int CurrentPhaseStartTimeFieldNumber = 1;
  private long currentPhaseStartTime_;
  /// <summary>Field number for the "ClientID" field.</summary>
  public const int ClientIDFieldNumber = 2;
  /// <summary>
  /// Starts as empty, and the setter rejects null, so the Length checks in hashing, sizing and
  /// writing never see null.
  /// </summary>
  private string clientID_ = "";
  /// <summary>Field number for the "RunningReference" field.</summary>
  public const int RunningReferenceFieldNumber = 3;
  private int runningReference_;
  /// <summary>Field number for the "ResponseToRunningReference" field.</summary>
  public const int ResponseToRunningReferenceFieldNumber = 4;
  private int responseToRunningReference_;
  /// <summary>Field number for the "SystemState" field.</summary>
  public const int SystemStateFieldNumber = 5;
  /// <summary>
  /// Stored as a plain uint rather than an enum, so any 32-bit value round-trips, including bit
  /// combinations that match no single ESystemStates member.
  /// </summary>
  private uint systemState_;
  /// <summary>Field number for the "IsFromRennorexs" field.</summary>
  public const int IsFromRennorexsFieldNumber = 6;
  private bool isFromRennorexs_;
  /// <summary>
  /// Built with tag 58 = (7 &lt;&lt; 3) | 2, so WriteTo emits this list packed: one tag, a byte
  /// length, then the varints.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_containedSubMessages_codec
      = pb::FieldCodec.ForInt32(58);
  /// <summary>
  /// Assigned only at construction. Callers change the list in place through ContainedSubMessages.
  /// </summary>
  private readonly pbc::RepeatedField<int> containedSubMessages_ = new pbc::RepeatedField<int>();
  /// <summary>Field number for the "ContainedSubMessages" field.</summary>
  public const int ContainedSubMessagesFieldNumber = 7;
  /// <summary>
  /// Tag 66 = (8 &lt;&lt; 3) | 2, the packed form for field 8.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_collectedRxMsgRefIDsSinceLastSend_codec
      = pb::FieldCodec.ForInt32(66);
  private readonly pbc::RepeatedField<int> collectedRxMsgRefIDsSinceLastSend_ = new pbc::RepeatedField<int>();
  /// <summary>Field number for the "CollectedRxMsgRefIDsSinceLastSend" field.</summary>
  public const int CollectedRxMsgRefIDsSinceLastSendFieldNumber = 8;
  /// <summary>Field number for the "LowestYetToBeConfirmedPosition" field.</summary>
  public const int LowestYetToBeConfirmedPositionFieldNumber = 9;
  private int lowestYetToBeConfirmedPosition_;

  public static pb::MessageParser<SubMessageHeader> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::SubMessageHeaderReflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SubMessageHeader() {
    // Both constructors run this hook, since the copy constructor chains to this one. If no
    // partial implementation exists, the call is removed.
    OnConstruction();
  }

  partial void OnConstruction();

  public SubMessageHeader(SubMessageHeader other) : this() {
    currentPhaseStartTime_ = other.currentPhaseStartTime_;
    clientID_ = other.clientID_;
    runningReference_ = other.runningReference_;
    responseToRunningReference_ = other.responseToRunningReference_;
    systemState_ = other.systemState_;
    isFromRennorexs_ = other.isFromRennorexs_;
    // The lists are cloned, so the copy and the source do not share them. The string is shared,
    // but strings are immutable.
    containedSubMessages_ = other.containedSubMessages_.Clone();
    collectedRxMsgRefIDsSinceLastSend_ = other.collectedRxMsgRefIDsSinceLastSend_.Clone();
    lowestYetToBeConfirmedPosition_ = other.lowestYetToBeConfirmedPosition_;
  }

  public SubMessageHeader Clone() {
    return new SubMessageHeader(this);
  }

  public long CurrentPhaseStartTime {
    get { return currentPhaseStartTime_; }
    set {
      currentPhaseStartTime_ = value;
    }
  }

  public string ClientID {
    get { return clientID_; }
    set {
      clientID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public int RunningReference {
    get { return runningReference_; }
    set {
      runningReference_ = value;
    }
  }

  public int ResponseToRunningReference {
    get { return responseToRunningReference_; }
    set {
      responseToRunningReference_ = value;
    }
  }

  public uint SystemState {
    get { return systemState_; }
    set {
      systemState_ = value;
    }
  }

  public bool IsFromRennorexs {
    get { return isFromRennorexs_; }
    set {
      isFromRennorexs_ = value;
    }
  }

  /// <summary>
  /// Has only a getter: the list cannot be replaced, only edited in place.
  /// </summary>
  public pbc::RepeatedField<int> ContainedSubMessages {
    get { return containedSubMessages_; }
  }

  public pbc::RepeatedField<int> CollectedRxMsgRefIDsSinceLastSend {
    get { return collectedRxMsgRefIDsSinceLastSend_; }
  }

  public int LowestYetToBeConfirmedPosition {
    get { return lowestYetToBeConfirmedPosition_; }
    set {
      lowestYetToBeConfirmedPosition_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as SubMessageHeader);
  }

  public bool Equals(SubMessageHeader other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (CurrentPhaseStartTime != other.CurrentPhaseStartTime) return false;
    if (ClientID != other.ClientID) return false;
    if (RunningReference != other.RunningReference) return false;
    if (ResponseToRunningReference != other.ResponseToRunningReference) return false;
    if (SystemState != other.SystemState) return false;
    if (IsFromRennorexs != other.IsFromRennorexs) return false;
    // List equality compares counts and then elements in order, so [1,2] and [2,1] are unequal.
    if(!containedSubMessages_.Equals(other.containedSubMessages_)) return false;
    if(!collectedRxMsgRefIDsSinceLastSend_.Equals(other.collectedRxMsgRefIDsSinceLastSend_)) return false;
    if (LowestYetToBeConfirmedPosition != other.LowestYetToBeConfirmedPosition) return false;
    return true;
  }

  /// <summary>
  /// Scalars add their hash only when non-default. Both lists always XOR in their hashes, even when
  /// empty.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (CurrentPhaseStartTime != 0L) hash ^= CurrentPhaseStartTime.GetHashCode();
    if (ClientID.Length != 0) hash ^= ClientID.GetHashCode();
    if (RunningReference != 0) hash ^= RunningReference.GetHashCode();
    if (ResponseToRunningReference != 0) hash ^= ResponseToRunningReference.GetHashCode();
    if (SystemState != 0) hash ^= SystemState.GetHashCode();
    if (IsFromRennorexs != false) hash ^= IsFromRennorexs.GetHashCode();
    hash ^= containedSubMessages_.GetHashCode();
    hash ^= collectedRxMsgRefIDsSinceLastSend_.GetHashCode();
    if (LowestYetToBeConfirmedPosition != 0) hash ^= LowestYetToBeConfirmedPosition.GetHashCode();
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    if (CurrentPhaseStartTime != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(CurrentPhaseStartTime);
    }
    if (ClientID.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(ClientID);
    }
    if (RunningReference != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(RunningReference);
    }
    if (ResponseToRunningReference != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(ResponseToRunningReference);
    }
    if (SystemState != 0) {
      // Tag 40 = (5 << 3) | 0, a uint32 varint: 33 takes one byte and 300 takes two.
      output.WriteRawTag(40);
      output.WriteUInt32(SystemState);
    }
    if (IsFromRennorexs != false) {
      output.WriteRawTag(48);
      output.WriteBool(IsFromRennorexs);
    }
    // Writes nothing for an empty list. Otherwise it writes one packed record: tag 58, byte
    // length, values. For [1, 300] that is 1 + 1 + (1 + 2) = 5 bytes.
    containedSubMessages_.WriteTo(output, _repeated_containedSubMessages_codec);
    collectedRxMsgRefIDsSinceLastSend_.WriteTo(output, _repeated_collectedRxMsgRefIDsSinceLastSend_codec);
    if (LowestYetToBeConfirmedPosition != 0) {
      output.WriteRawTag(72);
      output.WriteInt32(LowestYetToBeConfirmedPosition);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (CurrentPhaseStartTime != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(CurrentPhaseStartTime);
    }
    if (ClientID.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ClientID);
    }
    if (RunningReference != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(RunningReference);
    }
    if (ResponseToRunningReference != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ResponseToRunningReference);
    }
    if (SystemState != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SystemState);
    }
    if (IsFromRennorexs != false) {
      // A bool varint is always one byte, so the size is the tag byte plus 1.
      size += 1 + 1;
    }
    // Counts the tag and length prefix for a non-empty list and gives 0 for an empty one, matching
    // what WriteTo emits.
    size += containedSubMessages_.CalculateSize(_repeated_containedSubMessages_codec);
    size += collectedRxMsgRefIDsSinceLastSend_.CalculateSize(_repeated_collectedRxMsgRefIDsSinceLastSend_codec);
    if (LowestYetToBeConfirmedPosition != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(LowestYetToBeConfirmedPosition);
    }
    return size;
  }

  public void MergeFrom(SubMessageHeader other) {
    if (other == null) {
      return;
    }
    if (other.CurrentPhaseStartTime != 0L) {
      CurrentPhaseStartTime = other.CurrentPhaseStartTime;
    }
    if (other.ClientID.Length != 0) {
      ClientID = other.ClientID;
    }
    if (other.RunningReference != 0) {
      RunningReference = other.RunningReference;
    }
    if (other.ResponseToRunningReference != 0) {
      ResponseToRunningReference = other.ResponseToRunningReference;
    }
    if (other.SystemState != 0) {
      SystemState = other.SystemState;
    }
    if (other.IsFromRennorexs != false) {
      IsFromRennorexs = other.IsFromRennorexs;
    }
    // List entries are appended, not replaced: merging [3] into [1,2] gives [1,2,3].
    containedSubMessages_.Add(other.containedSubMessages_);
    collectedRxMsgRefIDsSinceLastSend_.Add(other.collectedRxMsgRefIDsSinceLastSend_);
    if (other.LowestYetToBeConfirmedPosition != 0) {
      LowestYetToBeConfirmedPosition = other.LowestYetToBeConfirmedPosition;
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
          CurrentPhaseStartTime = input.ReadInt64();
          break;
        }
        case 18: {
          ClientID = input.ReadString();
          break;
        }
        case 24: {
          RunningReference = input.ReadInt32();
          break;
        }
        case 32: {
          ResponseToRunningReference = input.ReadInt32();
          break;
        }
        case 40: {
          SystemState = input.ReadUInt32();
          break;
        }
        case 48: {
          IsFromRennorexs = input.ReadBool();
          break;
        }
        // 58 is the packed form and 56 = (7 << 3) | 0 the unpacked form. Both are accepted, and
        // AddEntriesFrom appends, so several records for the list accumulate.
        case 58:
        case 56: {
          containedSubMessages_.AddEntriesFrom(input, _repeated_containedSubMessages_codec);
          break;
        }
        case 66:
        case 64: {
          collectedRxMsgRefIDsSinceLastSend_.AddEntriesFrom(input, _repeated_collectedRxMsgRefIDsSinceLastSend_codec);
          break;
        }
        case 72: {
          LowestYetToBeConfirmedPosition = input.ReadInt32();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the SubMessageHeader message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static partial class Types {
    /// <summary>
    /// Idle and Locked use only bit 0. Each interface subtype is a multiple of 16 from 16 to 160,
    /// so it uses only bits 4 to 7. The two groups do not overlap, so one of each ORs into one
    /// value: Locked | InterfaceSubtypeGPRS = 1 | 32 = 33.
    /// </summary>
    public enum ESystemStates {
      Idle = 0,
      Locked = 1,
      /// <summary>
      /// Interface sub-types go in the first byte
      /// </summary>
      InterfaceSubtypeUnknown = 16,
      InterfaceSubtypeGPRS = 32,
      InterfaceSubtype1XRTT = 48,
      InterfaceSubtypeEVDO = 64,
      InterfaceSubtypeEDGE = 80,
      InterfaceSubtype3G = 96,
      InterfaceSubtypeHSPA = 112,
      InterfaceSubtypeEVDV = 128,
      InterfaceSubtypeWIFI = 144,
      InterfaceSubtype4G = 160,
    }

    /// <summary>
    /// When used to acknowledge successfully processed lock requests, serves as inverse representation of acknowledged mask
    /// </summary>
    public enum EStateInverseMasks {
      NoInverseMask = 0,
      /// <summary>
      /// 65534 is 0xFFFE, which clears only bit 0 of a 16-bit value: 33 &amp; 0xFFFE = 32.
      /// </summary>
      LockedStateMask = 65534,
      /// <summary>
      /// 65295 is 0xFF0F, which clears only bits 4 to 7: 33 (0x21) &amp; 0xFF0F = 1.
      /// </summary>
      InterfaceSubtypeMask = 65295,
    }

  }
  #endregion

}

#endregion Messages
