/*
 * Holds an autopilot state snapshot of thirteen scalar fields and converts it to and from the
 * protocol buffers wire format. WriteTo writes the non-default fields in field-number order.
 * CalculateSize must count exactly the bytes WriteTo emits, because the Google.Protobuf runtime
 * uses that size to size output buffers and to length-prefix the message when it is embedded in
 * another one. Parsing goes through the static Parser, which creates an empty instance and fills
 * it with MergeFrom(CodedInputStream); Clone, Equals and GetHashCode cover the same thirteen
 * fields. Zero and false count as unset throughout, so they are never written and never override a
 * value during a merge.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class SubMessageAutopilotState : pb::IMessage<SubMessageAutopilotState> {
  /// <summary>
  /// Shared parser; its factory gives each parse a fresh instance whose fields all start at zero or
  /// false before MergeFrom fills them.
  /// </summary>
  private static readonly pb::MessageParser<SubMessageAutopilotState> _parser = new pb::MessageParser<SubMessageAutopilotState>(() => new SubMessageAutopilotState());
  public static pb::MessageParser<SubMessageAutopilotState> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 0 selects this message's descriptor from MessageTypes, so it must match the position
    // at which this message type is registered there.
    get { return global::SubMessageAutopilotStateReflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SubMessageAutopilotState() {
  }

  /// <summary>
  /// Every field is a value type, so assigning each backing field gives an independent copy; a
  /// field added to the class must also be copied here, or Clone will silently drop it.
  /// </summary>
  public SubMessageAutopilotState(SubMessageAutopilotState other) : this() {
    isOn_ = other.isOn_;
    speedMode_ = other.speedMode_;
    lateralMode_ = other.lateralMode_;
    lateralArmedMode_ = other.lateralArmedMode_;
    verticalMode_ = other.verticalMode_;
    verticalArmedMode_ = other.verticalArmedMode_;
    verticalFailedMode_ = other.verticalFailedMode_;
    armedLNAVWaypointIndex_ = other.armedLNAVWaypointIndex_;
    speedTarget_ = other.speedTarget_;
    directionalTarget_ = other.directionalTarget_;
    altitudeTarget_ = other.altitudeTarget_;
    vSTarget_ = other.vSTarget_;
    fPATarget_ = other.fPATarget_;
  }

  public SubMessageAutopilotState Clone() {
    return new SubMessageAutopilotState(this);
  }

  /// <summary>Field number for the "IsOn" field.</summary>
  public const int IsOnFieldNumber = 1;
  private bool isOn_;
  public bool IsOn {
    get { return isOn_; }
    set {
      isOn_ = value;
    }
  }

  /// <summary>Field number for the "SpeedMode" field.</summary>
  public const int SpeedModeFieldNumber = 2;
  private int speedMode_;
  public int SpeedMode {
    get { return speedMode_; }
    set {
      speedMode_ = value;
    }
  }

  /// <summary>Field number for the "LateralMode" field.</summary>
  public const int LateralModeFieldNumber = 3;
  private int lateralMode_;
  public int LateralMode {
    get { return lateralMode_; }
    set {
      lateralMode_ = value;
    }
  }

  /// <summary>Field number for the "LateralArmedMode" field.</summary>
  public const int LateralArmedModeFieldNumber = 4;
  private int lateralArmedMode_;
  public int LateralArmedMode {
    get { return lateralArmedMode_; }
    set {
      lateralArmedMode_ = value;
    }
  }

  /// <summary>Field number for the "VerticalMode" field.</summary>
  public const int VerticalModeFieldNumber = 5;
  private int verticalMode_;
  public int VerticalMode {
    get { return verticalMode_; }
    set {
      verticalMode_ = value;
    }
  }

  /// <summary>Field number for the "VerticalArmedMode" field.</summary>
  public const int VerticalArmedModeFieldNumber = 6;
  private int verticalArmedMode_;
  public int VerticalArmedMode {
    get { return verticalArmedMode_; }
    set {
      verticalArmedMode_ = value;
    }
  }

  /// <summary>Field number for the "VerticalFailedMode" field.</summary>
  public const int VerticalFailedModeFieldNumber = 7;
  private int verticalFailedMode_;
  public int VerticalFailedMode {
    get { return verticalFailedMode_; }
    set {
      verticalFailedMode_ = value;
    }
  }

  /// <summary>Field number for the "ArmedLNAVWaypointIndex" field.</summary>
  public const int ArmedLNAVWaypointIndexFieldNumber = 8;
  /// <summary>
  /// Field numbers jump from 8 to 10, so a tag for field 9 (9 &lt;&lt; 3 = 72) has no case in
  /// MergeFrom and is skipped.
  /// </summary>
  private int armedLNAVWaypointIndex_;
  public int ArmedLNAVWaypointIndex {
    get { return armedLNAVWaypointIndex_; }
    set {
      armedLNAVWaypointIndex_ = value;
    }
  }

  /// <summary>Field number for the "SpeedTarget" field.</summary>
  public const int SpeedTargetFieldNumber = 10;
  /// <summary>
  /// SpeedTarget and DirectionalTarget are unsigned and travel as uint32 varints; the other numeric
  /// fields are signed int32, where any negative value takes ten bytes on the wire.
  /// </summary>
  private uint speedTarget_;
  public uint SpeedTarget {
    get { return speedTarget_; }
    set {
      speedTarget_ = value;
    }
  }

  /// <summary>Field number for the "DirectionalTarget" field.</summary>
  public const int DirectionalTargetFieldNumber = 11;
  private uint directionalTarget_;
  public uint DirectionalTarget {
    get { return directionalTarget_; }
    set {
      directionalTarget_ = value;
    }
  }

  /// <summary>Field number for the "AltitudeTarget" field.</summary>
  public const int AltitudeTargetFieldNumber = 12;
  private int altitudeTarget_;
  public int AltitudeTarget {
    get { return altitudeTarget_; }
    set {
      altitudeTarget_ = value;
    }
  }

  /// <summary>Field number for the "VSTarget" field.</summary>
  public const int VSTargetFieldNumber = 13;
  private int vSTarget_;
  public int VSTarget {
    get { return vSTarget_; }
    set {
      vSTarget_ = value;
    }
  }

  /// <summary>Field number for the "FPATarget" field.</summary>
  public const int FPATargetFieldNumber = 14;
  private int fPATarget_;
  public int FPATarget {
    get { return fPATarget_; }
    set {
      fPATarget_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as SubMessageAutopilotState);
  }

  /// <summary>
  /// Null gives false and the same reference gives true; otherwise every field must match, and the
  /// order of the checks only decides how early a mismatch returns.
  /// </summary>
  public bool Equals(SubMessageAutopilotState other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (IsOn != other.IsOn) return false;
    if (SpeedMode != other.SpeedMode) return false;
    if (LateralMode != other.LateralMode) return false;
    if (LateralArmedMode != other.LateralArmedMode) return false;
    if (VerticalMode != other.VerticalMode) return false;
    if (VerticalArmedMode != other.VerticalArmedMode) return false;
    if (VerticalFailedMode != other.VerticalFailedMode) return false;
    if (ArmedLNAVWaypointIndex != other.ArmedLNAVWaypointIndex) return false;
    if (SpeedTarget != other.SpeedTarget) return false;
    if (DirectionalTarget != other.DirectionalTarget) return false;
    if (AltitudeTarget != other.AltitudeTarget) return false;
    if (VSTarget != other.VSTarget) return false;
    if (FPATarget != other.FPATarget) return false;
    return true;
  }

  /// <summary>
  /// Starts at 1 and XORs in the hash of each field that differs from its default, so a message
  /// with every field unset hashes to 1. Equal messages always get equal hashes because both skip
  /// the same default fields.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (IsOn != false) hash ^= IsOn.GetHashCode();
    if (SpeedMode != 0) hash ^= SpeedMode.GetHashCode();
    if (LateralMode != 0) hash ^= LateralMode.GetHashCode();
    if (LateralArmedMode != 0) hash ^= LateralArmedMode.GetHashCode();
    if (VerticalMode != 0) hash ^= VerticalMode.GetHashCode();
    if (VerticalArmedMode != 0) hash ^= VerticalArmedMode.GetHashCode();
    if (VerticalFailedMode != 0) hash ^= VerticalFailedMode.GetHashCode();
    if (ArmedLNAVWaypointIndex != 0) hash ^= ArmedLNAVWaypointIndex.GetHashCode();
    if (SpeedTarget != 0) hash ^= SpeedTarget.GetHashCode();
    if (DirectionalTarget != 0) hash ^= DirectionalTarget.GetHashCode();
    if (AltitudeTarget != 0) hash ^= AltitudeTarget.GetHashCode();
    if (VSTarget != 0) hash ^= VSTarget.GetHashCode();
    if (FPATarget != 0) hash ^= FPATarget.GetHashCode();
    return hash;
  }

  /// <summary>
  /// Renders the fields as JSON through the protobuf JSON formatter, for logs and debugging output.
  /// </summary>
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Each raw tag is the field number shifted left three bits with wire type 0 (varint) in the low
  /// bits; for example, field 1 gives 8 and field 10 gives 80. Fields at zero or false are omitted,
  /// and a reader then sees them as their defaults.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (IsOn != false) {
      output.WriteRawTag(8);
      output.WriteBool(IsOn);
    }
    if (SpeedMode != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(SpeedMode);
    }
    if (LateralMode != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(LateralMode);
    }
    if (LateralArmedMode != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(LateralArmedMode);
    }
    if (VerticalMode != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(VerticalMode);
    }
    if (VerticalArmedMode != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(VerticalArmedMode);
    }
    if (VerticalFailedMode != 0) {
      output.WriteRawTag(56);
      output.WriteInt32(VerticalFailedMode);
    }
    if (ArmedLNAVWaypointIndex != 0) {
      output.WriteRawTag(64);
      output.WriteInt32(ArmedLNAVWaypointIndex);
    }
    // Tags 80 to 112 belong to fields 10 to 14; each still fits in a single byte because it is
    // below 128.
    if (SpeedTarget != 0) {
      output.WriteRawTag(80);
      output.WriteUInt32(SpeedTarget);
    }
    if (DirectionalTarget != 0) {
      output.WriteRawTag(88);
      output.WriteUInt32(DirectionalTarget);
    }
    if (AltitudeTarget != 0) {
      output.WriteRawTag(96);
      output.WriteInt32(AltitudeTarget);
    }
    if (VSTarget != 0) {
      output.WriteRawTag(104);
      output.WriteInt32(VSTarget);
    }
    if (FPATarget != 0) {
      output.WriteRawTag(112);
      output.WriteInt32(FPATarget);
    }
  }

  /// <summary>
  /// Mirrors WriteTo condition for condition. Each present field costs one tag byte plus its varint
  /// length: SpeedMode = 300 needs two varint bytes because 300 exceeds 127, so it adds 3. A
  /// message with every field at its default has size 0.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (IsOn != false) {
      // A true bool is one tag byte plus one value byte.
      size += 1 + 1;
    }
    if (SpeedMode != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SpeedMode);
    }
    if (LateralMode != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(LateralMode);
    }
    if (LateralArmedMode != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(LateralArmedMode);
    }
    if (VerticalMode != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(VerticalMode);
    }
    if (VerticalArmedMode != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(VerticalArmedMode);
    }
    if (VerticalFailedMode != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(VerticalFailedMode);
    }
    if (ArmedLNAVWaypointIndex != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ArmedLNAVWaypointIndex);
    }
    if (SpeedTarget != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SpeedTarget);
    }
    if (DirectionalTarget != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DirectionalTarget);
    }
    if (AltitudeTarget != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(AltitudeTarget);
    }
    if (VSTarget != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(VSTarget);
    }
    if (FPATarget != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(FPATarget);
    }
    return size;
  }

  /// <summary>
  /// Copies only the fields of other that are non-zero or true, and a null other is ignored. A
  /// field that other holds at its default cannot clear a value here: merging IsOn = false onto
  /// IsOn = true leaves true.
  /// </summary>
  public void MergeFrom(SubMessageAutopilotState other) {
    if (other == null) {
      return;
    }
    if (other.IsOn != false) {
      IsOn = other.IsOn;
    }
    if (other.SpeedMode != 0) {
      SpeedMode = other.SpeedMode;
    }
    if (other.LateralMode != 0) {
      LateralMode = other.LateralMode;
    }
    if (other.LateralArmedMode != 0) {
      LateralArmedMode = other.LateralArmedMode;
    }
    if (other.VerticalMode != 0) {
      VerticalMode = other.VerticalMode;
    }
    if (other.VerticalArmedMode != 0) {
      VerticalArmedMode = other.VerticalArmedMode;
    }
    if (other.VerticalFailedMode != 0) {
      VerticalFailedMode = other.VerticalFailedMode;
    }
    if (other.ArmedLNAVWaypointIndex != 0) {
      ArmedLNAVWaypointIndex = other.ArmedLNAVWaypointIndex;
    }
    if (other.SpeedTarget != 0) {
      SpeedTarget = other.SpeedTarget;
    }
    if (other.DirectionalTarget != 0) {
      DirectionalTarget = other.DirectionalTarget;
    }
    if (other.AltitudeTarget != 0) {
      AltitudeTarget = other.AltitudeTarget;
    }
    if (other.VSTarget != 0) {
      VSTarget = other.VSTarget;
    }
    if (other.FPATarget != 0) {
      FPATarget = other.FPATarget;
    }
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of the input or of the current length limit, and
  /// a field seen twice keeps its last value. A tag with no case is skipped and discarded; this
  /// includes a known field number sent with another wire type, such as field 1 as length-delimited
  /// (tag 10).
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          IsOn = input.ReadBool();
          break;
        }
        case 16: {
          SpeedMode = input.ReadInt32();
          break;
        }
        case 24: {
          LateralMode = input.ReadInt32();
          break;
        }
        case 32: {
          LateralArmedMode = input.ReadInt32();
          break;
        }
        case 40: {
          VerticalMode = input.ReadInt32();
          break;
        }
        case 48: {
          VerticalArmedMode = input.ReadInt32();
          break;
        }
        case 56: {
          VerticalFailedMode = input.ReadInt32();
          break;
        }
        case 64: {
          ArmedLNAVWaypointIndex = input.ReadInt32();
          break;
        }
        case 80: {
          SpeedTarget = input.ReadUInt32();
          break;
        }
        case 88: {
          DirectionalTarget = input.ReadUInt32();
          break;
        }
        case 96: {
          AltitudeTarget = input.ReadInt32();
          break;
        }
        case 104: {
          VSTarget = input.ReadInt32();
          break;
        }
        case 112: {
          FPATarget = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
