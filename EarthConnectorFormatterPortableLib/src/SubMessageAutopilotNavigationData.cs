/*
 * Defines two protocol buffer message types for autopilot navigation, plus a static class that
 * builds the file descriptor both messages point to. The first message carries origin, destination
 * and cruise settings, and two parallel lists of waypoint coordinates. The second carries a radio
 * station position, a course, capture limits and two flags. Each message follows the same cycle:
 * MergeFrom(CodedInputStream) fills fields from wire bytes, and CalculateSize and WriteTo must
 * agree byte for byte when serializing. Clone, Equals and GetHashCode treat every field as a
 * value. Zero and false values are never written, so a reader cannot tell them apart from absent
 * fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public static class SubMessageAutopilotNavigationDataReflection {
  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Runs once, before the first use of Descriptor, and decodes the embedded Base64 text into
  /// serialized descriptor bytes. FromGeneratedCode then builds the descriptor with no imported
  /// files and binds each message class, in order, to its parser and property names. That order is
  /// why the navigation message reads MessageTypes[0] and the radio message reads MessageTypes[1].
  /// </summary>
  static SubMessageAutopilotNavigationDataReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "CidTdWJNZXNzYWdlQXV0b3BpbG90TmF2aWdhdGlvbkRhdGEucHJvdG8iogIK",
          "IVN1Yk1lc3NhZ2VBdXRvcGlsb3ROYXZpZ2F0aW9uRGF0YRIXCg9PcmlnaW5M",
          "b25naXR1ZGUYASABKAESFgoOT3JpZ2luTGF0aXR1ZGUYAiABKAESHAoURGVz",
          "dGluYXRpb25Mb25naXR1ZGUYAyABKAESGwoTRGVzdGluYXRpb25MYXRpdHVk",
          "ZRgEIAEoARIbChNEZXN0aW5hdGlvbkFsdGl0dWRlGAUgASgBEhYKDkNydWlz",
          "ZUFsdGl0dWRlGAYgASgCEhMKC0NydWlzZVNwZWVkGAcgASgCEhAKCFR1cm5S",
          "YXRlGAggASgCEhoKEldheXBvaW50c0xvbmdpdHVkZRgJIAMoARIZChFXYXlw",
          "b2ludHNMYXRpdHVkZRgKIAMoASLfAQomU3ViTWVzc2FnZUF1dG9waWxvdFJh",
          "ZGlvTmF2aWdhdGlvbkRhdGESGAoQU3RhdGlvbkxvbmdpdHVkZRgBIAEoARIX",
          "Cg9TdGF0aW9uTGF0aXR1ZGUYAiABKAESFwoPU3RhdGlvbkFsdGl0dWRlGAMg",
          "ASgCEg4KBkNvdXJzZRgEIAEoAhINCgVJc0lMUxgFIAEoCBIXCg9DYXB0dXJl",
          "RGlzdGFuY2UYBiABKAISFwoPQ2FwdHVyZUFsdGl0dWRlGAcgASgCEhgKEFJl",
          "bW92ZVR1bmVkUmFkaW8YCCABKAhiBnByb3RvMw=="));
    // Property names are paired with the descriptor's fields by position, so each array follows
    // field-number order.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::SubMessageAutopilotNavigationData), global::SubMessageAutopilotNavigationData.Parser, new[]{ "OriginLongitude", "OriginLatitude", "DestinationLongitude", "DestinationLatitude", "DestinationAltitude", "CruiseAltitude", "CruiseSpeed", "TurnRate", "WaypointsLongitude", "WaypointsLatitude" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::SubMessageAutopilotRadioNavigationData), global::SubMessageAutopilotRadioNavigationData.Parser, new[]{ "StationLongitude", "StationLatitude", "StationAltitude", "Course", "IsILS", "CaptureDistance", "CaptureAltitude", "RemoveTunedRadio" }, null, null, null)
        }));
  }
  #endregion
}
#region Messages
/// <summary>
/// Autopilot route message with five double coordinates for origin and destination, three float
/// cruise settings, and two repeated double lists of waypoint longitudes and latitudes. The two
/// waypoint lists are independent collections, and nothing here ties their lengths together.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class SubMessageAutopilotNavigationData : pb::IMessage<SubMessageAutopilotNavigationData> {
  /// <summary>
  /// Each parse starts from a fresh empty instance created by this factory and then merges wire
  /// data into it.
  /// </summary>
  private static readonly pb::MessageParser<SubMessageAutopilotNavigationData> _parser = new pb::MessageParser<SubMessageAutopilotNavigationData>(() => new SubMessageAutopilotNavigationData());
  public static pb::MessageParser<SubMessageAutopilotNavigationData> Parser { get { return _parser; } }

  /// <summary>
  /// Looks up the descriptor by its position in the shared file descriptor; index 0 matches this
  /// class's place in the reflection class's type list.
  /// </summary>
  public static pbr::MessageDescriptor Descriptor {
    get { return global::SubMessageAutopilotNavigationDataReflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SubMessageAutopilotNavigationData() {
  }

  /// <summary>
  /// Copy constructor behind Clone. Scalars are copied by value, and the waypoint lists are cloned
  /// so the copy and the source can be changed independently.
  /// </summary>
  public SubMessageAutopilotNavigationData(SubMessageAutopilotNavigationData other) : this() {
    originLongitude_ = other.originLongitude_;
    originLatitude_ = other.originLatitude_;
    destinationLongitude_ = other.destinationLongitude_;
    destinationLatitude_ = other.destinationLatitude_;
    destinationAltitude_ = other.destinationAltitude_;
    cruiseAltitude_ = other.cruiseAltitude_;
    cruiseSpeed_ = other.cruiseSpeed_;
    turnRate_ = other.turnRate_;
    waypointsLongitude_ = other.waypointsLongitude_.Clone();
    waypointsLatitude_ = other.waypointsLatitude_.Clone();
  }

  public SubMessageAutopilotNavigationData Clone() {
    return new SubMessageAutopilotNavigationData(this);
  }

  /// <summary>
  /// Raw tags in this class are (field number &lt;&lt; 3) | wire type. Field 1, a 64-bit fixed
  /// double, gets 1*8+1 = 9, and each double costs 1 tag byte plus 8 data bytes.
  /// </summary>
  public const int OriginLongitudeFieldNumber = 1;
  private double originLongitude_;
  public double OriginLongitude {
    get { return originLongitude_; }
    set {
      originLongitude_ = value;
    }
  }

  public const int OriginLatitudeFieldNumber = 2;
  private double originLatitude_;
  public double OriginLatitude {
    get { return originLatitude_; }
    set {
      originLatitude_ = value;
    }
  }

  public const int DestinationLongitudeFieldNumber = 3;
  private double destinationLongitude_;
  public double DestinationLongitude {
    get { return destinationLongitude_; }
    set {
      destinationLongitude_ = value;
    }
  }

  public const int DestinationLatitudeFieldNumber = 4;
  private double destinationLatitude_;
  public double DestinationLatitude {
    get { return destinationLatitude_; }
    set {
      destinationLatitude_ = value;
    }
  }

  public const int DestinationAltitudeFieldNumber = 5;
  private double destinationAltitude_;
  public double DestinationAltitude {
    get { return destinationAltitude_; }
    set {
      destinationAltitude_ = value;
    }
  }

  /// <summary>
  /// Fields 6 to 8 are floats, so they use wire type 5 (fixed 32-bit). Field 6 gets 6*8+5 = 53, and
  /// each float costs 1 tag byte plus 4 data bytes.
  /// </summary>
  public const int CruiseAltitudeFieldNumber = 6;
  private float cruiseAltitude_;
  public float CruiseAltitude {
    get { return cruiseAltitude_; }
    set {
      cruiseAltitude_ = value;
    }
  }

  public const int CruiseSpeedFieldNumber = 7;
  private float cruiseSpeed_;
  public float CruiseSpeed {
    get { return cruiseSpeed_; }
    set {
      cruiseSpeed_ = value;
    }
  }

  public const int TurnRateFieldNumber = 8;
  private float turnRate_;
  public float TurnRate {
    get { return turnRate_; }
    set {
      turnRate_ = value;
    }
  }

  public const int WaypointsLongitudeFieldNumber = 9;
  /// <summary>
  /// Tag 74 is 9*8+2, the length-delimited wire type, so waypoint longitudes are written packed:
  /// one tag, one length, then 8 bytes per value.
  /// </summary>
  private static readonly pb::FieldCodec<double> _repeated_waypointsLongitude_codec
      = pb::FieldCodec.ForDouble(74);
  /// <summary>
  /// The property has no setter, so callers add and remove values on this list itself.
  /// </summary>
  private readonly pbc::RepeatedField<double> waypointsLongitude_ = new pbc::RepeatedField<double>();
  public pbc::RepeatedField<double> WaypointsLongitude {
    get { return waypointsLongitude_; }
  }

  public const int WaypointsLatitudeFieldNumber = 10;
  /// <summary>
  /// Tag 82 is 10*8+2, giving latitudes the same packed layout as longitudes.
  /// </summary>
  private static readonly pb::FieldCodec<double> _repeated_waypointsLatitude_codec
      = pb::FieldCodec.ForDouble(82);
  private readonly pbc::RepeatedField<double> waypointsLatitude_ = new pbc::RepeatedField<double>();
  public pbc::RepeatedField<double> WaypointsLatitude {
    get { return waypointsLatitude_; }
  }

  /// <summary>
  /// The as cast turns an object of another type into null, which the typed overload reports as
  /// unequal.
  /// </summary>
  public override bool Equals(object other) {
    return Equals(other as SubMessageAutopilotNavigationData);
  }

  /// <summary>
  /// A reference match returns true at once. Otherwise every scalar is compared with !=, then each
  /// waypoint list element by element, returning false at the first difference.
  /// </summary>
  public bool Equals(SubMessageAutopilotNavigationData other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (OriginLongitude != other.OriginLongitude) return false;
    if (OriginLatitude != other.OriginLatitude) return false;
    if (DestinationLongitude != other.DestinationLongitude) return false;
    if (DestinationLatitude != other.DestinationLatitude) return false;
    if (DestinationAltitude != other.DestinationAltitude) return false;
    if (CruiseAltitude != other.CruiseAltitude) return false;
    if (CruiseSpeed != other.CruiseSpeed) return false;
    if (TurnRate != other.TurnRate) return false;
    if(!waypointsLongitude_.Equals(other.waypointsLongitude_)) return false;
    if(!waypointsLatitude_.Equals(other.waypointsLatitude_)) return false;
    return true;
  }

  /// <summary>
  /// Starts at 1 and XORs in the hash of each non-zero scalar, while the two lists always
  /// contribute. A default instance therefore hashes to 1 XOR the hashes of its two empty lists.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (OriginLongitude != 0D) hash ^= OriginLongitude.GetHashCode();
    if (OriginLatitude != 0D) hash ^= OriginLatitude.GetHashCode();
    if (DestinationLongitude != 0D) hash ^= DestinationLongitude.GetHashCode();
    if (DestinationLatitude != 0D) hash ^= DestinationLatitude.GetHashCode();
    if (DestinationAltitude != 0D) hash ^= DestinationAltitude.GetHashCode();
    if (CruiseAltitude != 0F) hash ^= CruiseAltitude.GetHashCode();
    if (CruiseSpeed != 0F) hash ^= CruiseSpeed.GetHashCode();
    if (TurnRate != 0F) hash ^= TurnRate.GetHashCode();
    hash ^= waypointsLongitude_.GetHashCode();
    hash ^= waypointsLatitude_.GetHashCode();
    return hash;
  }

  /// <summary>
  /// Produces JSON text for diagnostics through the protobuf formatter, which reads the descriptor
  /// to name the fields.
  /// </summary>
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes fields in field-number order, each scalar only when non-zero, as a raw tag followed by
  /// the fixed-width value. The waypoint lists come last through their packed codecs, and an empty
  /// list writes nothing.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (OriginLongitude != 0D) {
      output.WriteRawTag(9);
      output.WriteDouble(OriginLongitude);
    }
    if (OriginLatitude != 0D) {
      output.WriteRawTag(17);
      output.WriteDouble(OriginLatitude);
    }
    if (DestinationLongitude != 0D) {
      output.WriteRawTag(25);
      output.WriteDouble(DestinationLongitude);
    }
    if (DestinationLatitude != 0D) {
      output.WriteRawTag(33);
      output.WriteDouble(DestinationLatitude);
    }
    if (DestinationAltitude != 0D) {
      output.WriteRawTag(41);
      output.WriteDouble(DestinationAltitude);
    }
    if (CruiseAltitude != 0F) {
      output.WriteRawTag(53);
      output.WriteFloat(CruiseAltitude);
    }
    if (CruiseSpeed != 0F) {
      output.WriteRawTag(61);
      output.WriteFloat(CruiseSpeed);
    }
    if (TurnRate != 0F) {
      output.WriteRawTag(69);
      output.WriteFloat(TurnRate);
    }
    waypointsLongitude_.WriteTo(output, _repeated_waypointsLongitude_codec);
    waypointsLatitude_.WriteTo(output, _repeated_waypointsLatitude_codec);
  }

  /// <summary>
  /// Must return exactly the byte count WriteTo produces, using the same non-zero checks. Example:
  /// with only OriginLongitude = 12.5 and CruiseSpeed = 250 set, the size is (1 + 8) + (1 + 4) =
  /// 14. Adding three waypoint longitudes adds 1 tag byte, 1 length byte and 24 data bytes, giving
  /// 40.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (OriginLongitude != 0D) {
      size += 1 + 8;
    }
    if (OriginLatitude != 0D) {
      size += 1 + 8;
    }
    if (DestinationLongitude != 0D) {
      size += 1 + 8;
    }
    if (DestinationLatitude != 0D) {
      size += 1 + 8;
    }
    if (DestinationAltitude != 0D) {
      size += 1 + 8;
    }
    if (CruiseAltitude != 0F) {
      size += 1 + 4;
    }
    if (CruiseSpeed != 0F) {
      size += 1 + 4;
    }
    if (TurnRate != 0F) {
      size += 1 + 4;
    }
    size += waypointsLongitude_.CalculateSize(_repeated_waypointsLongitude_codec);
    size += waypointsLatitude_.CalculateSize(_repeated_waypointsLatitude_codec);
    return size;
  }

  /// <summary>
  /// Overlays another message onto this one. Only non-zero scalars overwrite, so a zero in other
  /// never clears a value here. Waypoint values are appended after the existing ones rather than
  /// replacing them, and a null argument leaves this instance unchanged.
  /// </summary>
  public void MergeFrom(SubMessageAutopilotNavigationData other) {
    if (other == null) {
      return;
    }
    if (other.OriginLongitude != 0D) {
      OriginLongitude = other.OriginLongitude;
    }
    if (other.OriginLatitude != 0D) {
      OriginLatitude = other.OriginLatitude;
    }
    if (other.DestinationLongitude != 0D) {
      DestinationLongitude = other.DestinationLongitude;
    }
    if (other.DestinationLatitude != 0D) {
      DestinationLatitude = other.DestinationLatitude;
    }
    if (other.DestinationAltitude != 0D) {
      DestinationAltitude = other.DestinationAltitude;
    }
    if (other.CruiseAltitude != 0F) {
      CruiseAltitude = other.CruiseAltitude;
    }
    if (other.CruiseSpeed != 0F) {
      CruiseSpeed = other.CruiseSpeed;
    }
    if (other.TurnRate != 0F) {
      TurnRate = other.TurnRate;
    }
    waypointsLongitude_.Add(other.waypointsLongitude_);
    waypointsLatitude_.Add(other.waypointsLatitude_);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of input. When a scalar appears more than once,
  /// the last value wins, and unrecognized tags are skipped so input with extra fields still
  /// parses.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 9: {
          OriginLongitude = input.ReadDouble();
          break;
        }
        case 17: {
          OriginLatitude = input.ReadDouble();
          break;
        }
        case 25: {
          DestinationLongitude = input.ReadDouble();
          break;
        }
        case 33: {
          DestinationLatitude = input.ReadDouble();
          break;
        }
        case 41: {
          DestinationAltitude = input.ReadDouble();
          break;
        }
        case 53: {
          CruiseAltitude = input.ReadFloat();
          break;
        }
        case 61: {
          CruiseSpeed = input.ReadFloat();
          break;
        }
        case 69: {
          TurnRate = input.ReadFloat();
          break;
        }
        // Accepts both encodings of field 9: 74 is the packed, length-delimited form and 73
        // (9*8+1) is one unpacked double per tag. AddEntriesFrom appends in either case.
        case 74:
        case 73: {
          waypointsLongitude_.AddEntriesFrom(input, _repeated_waypointsLongitude_codec);
          break;
        }
        // The same pair for field 10: 82 is packed and 81 is unpacked.
        case 82:
        case 81: {
          waypointsLatitude_.AddEntriesFrom(input, _repeated_waypointsLatitude_codec);
          break;
        }
      }
    }
  }

}

/// <summary>
/// Radio navigation message holding a station position, a course, a capture distance and altitude,
/// and two flags. It has no repeated fields, so copying, comparing and merging involve only
/// scalars.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class SubMessageAutopilotRadioNavigationData : pb::IMessage<SubMessageAutopilotRadioNavigationData> {
  private static readonly pb::MessageParser<SubMessageAutopilotRadioNavigationData> _parser = new pb::MessageParser<SubMessageAutopilotRadioNavigationData>(() => new SubMessageAutopilotRadioNavigationData());
  public static pb::MessageParser<SubMessageAutopilotRadioNavigationData> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::SubMessageAutopilotNavigationDataReflection.Descriptor.MessageTypes[1]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SubMessageAutopilotRadioNavigationData() {
  }

  /// <summary>
  /// Every field is a value type, so assigning each one gives a fully independent copy.
  /// </summary>
  public SubMessageAutopilotRadioNavigationData(SubMessageAutopilotRadioNavigationData other) : this() {
    stationLongitude_ = other.stationLongitude_;
    stationLatitude_ = other.stationLatitude_;
    stationAltitude_ = other.stationAltitude_;
    course_ = other.course_;
    isILS_ = other.isILS_;
    captureDistance_ = other.captureDistance_;
    captureAltitude_ = other.captureAltitude_;
    removeTunedRadio_ = other.removeTunedRadio_;
  }

  public SubMessageAutopilotRadioNavigationData Clone() {
    return new SubMessageAutopilotRadioNavigationData(this);
  }

  public const int StationLongitudeFieldNumber = 1;
  private double stationLongitude_;
  public double StationLongitude {
    get { return stationLongitude_; }
    set {
      stationLongitude_ = value;
    }
  }

  public const int StationLatitudeFieldNumber = 2;
  private double stationLatitude_;
  public double StationLatitude {
    get { return stationLatitude_; }
    set {
      stationLatitude_ = value;
    }
  }

  /// <summary>
  /// StationAltitude is a float, unlike the double altitude in the navigation message. Its tag is
  /// therefore 3*8+5 = 29, and it takes 4 data bytes.
  /// </summary>
  public const int StationAltitudeFieldNumber = 3;
  private float stationAltitude_;
  public float StationAltitude {
    get { return stationAltitude_; }
    set {
      stationAltitude_ = value;
    }
  }

  public const int CourseFieldNumber = 4;
  private float course_;
  public float Course {
    get { return course_; }
    set {
      course_ = value;
    }
  }

  /// <summary>
  /// Booleans use wire type 0 (varint), so field 5 gets 5*8+0 = 40 and is written as one tag byte
  /// and one value byte.
  /// </summary>
  public const int IsILSFieldNumber = 5;
  private bool isILS_;
  public bool IsILS {
    get { return isILS_; }
    set {
      isILS_ = value;
    }
  }

  public const int CaptureDistanceFieldNumber = 6;
  private float captureDistance_;
  public float CaptureDistance {
    get { return captureDistance_; }
    set {
      captureDistance_ = value;
    }
  }

  public const int CaptureAltitudeFieldNumber = 7;
  private float captureAltitude_;
  public float CaptureAltitude {
    get { return captureAltitude_; }
    set {
      captureAltitude_ = value;
    }
  }

  public const int RemoveTunedRadioFieldNumber = 8;
  private bool removeTunedRadio_;
  public bool RemoveTunedRadio {
    get { return removeTunedRadio_; }
    set {
      removeTunedRadio_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as SubMessageAutopilotRadioNavigationData);
  }

  public bool Equals(SubMessageAutopilotRadioNavigationData other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (StationLongitude != other.StationLongitude) return false;
    if (StationLatitude != other.StationLatitude) return false;
    if (StationAltitude != other.StationAltitude) return false;
    if (Course != other.Course) return false;
    if (IsILS != other.IsILS) return false;
    if (CaptureDistance != other.CaptureDistance) return false;
    if (CaptureAltitude != other.CaptureAltitude) return false;
    if (RemoveTunedRadio != other.RemoveTunedRadio) return false;
    return true;
  }

  /// <summary>
  /// XORs the hashes of non-default fields onto 1, so an all-default instance hashes to 1.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (StationLongitude != 0D) hash ^= StationLongitude.GetHashCode();
    if (StationLatitude != 0D) hash ^= StationLatitude.GetHashCode();
    if (StationAltitude != 0F) hash ^= StationAltitude.GetHashCode();
    if (Course != 0F) hash ^= Course.GetHashCode();
    if (IsILS != false) hash ^= IsILS.GetHashCode();
    if (CaptureDistance != 0F) hash ^= CaptureDistance.GetHashCode();
    if (CaptureAltitude != 0F) hash ^= CaptureAltitude.GetHashCode();
    if (RemoveTunedRadio != false) hash ^= RemoveTunedRadio.GetHashCode();
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes only non-zero and true fields, in field-number order; an all-default message writes no
  /// bytes.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (StationLongitude != 0D) {
      output.WriteRawTag(9);
      output.WriteDouble(StationLongitude);
    }
    if (StationLatitude != 0D) {
      output.WriteRawTag(17);
      output.WriteDouble(StationLatitude);
    }
    if (StationAltitude != 0F) {
      output.WriteRawTag(29);
      output.WriteFloat(StationAltitude);
    }
    if (Course != 0F) {
      output.WriteRawTag(37);
      output.WriteFloat(Course);
    }
    if (IsILS != false) {
      output.WriteRawTag(40);
      output.WriteBool(IsILS);
    }
    if (CaptureDistance != 0F) {
      output.WriteRawTag(53);
      output.WriteFloat(CaptureDistance);
    }
    if (CaptureAltitude != 0F) {
      output.WriteRawTag(61);
      output.WriteFloat(CaptureAltitude);
    }
    if (RemoveTunedRadio != false) {
      output.WriteRawTag(64);
      output.WriteBool(RemoveTunedRadio);
    }
  }

  /// <summary>
  /// Matches WriteTo field by field: 9 bytes per double, 5 per float and 2 per true flag. Example:
  /// a station with non-zero coordinates, IsILS true and everything else default takes 9 + 9 + 2 =
  /// 20 bytes.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (StationLongitude != 0D) {
      size += 1 + 8;
    }
    if (StationLatitude != 0D) {
      size += 1 + 8;
    }
    if (StationAltitude != 0F) {
      size += 1 + 4;
    }
    if (Course != 0F) {
      size += 1 + 4;
    }
    if (IsILS != false) {
      size += 1 + 1;
    }
    if (CaptureDistance != 0F) {
      size += 1 + 4;
    }
    if (CaptureAltitude != 0F) {
      size += 1 + 4;
    }
    if (RemoveTunedRadio != false) {
      size += 1 + 1;
    }
    return size;
  }

  /// <summary>
  /// Copies only non-zero or true values from other, so a false flag in other never clears a true
  /// flag here. A null argument leaves this instance unchanged.
  /// </summary>
  public void MergeFrom(SubMessageAutopilotRadioNavigationData other) {
    if (other == null) {
      return;
    }
    if (other.StationLongitude != 0D) {
      StationLongitude = other.StationLongitude;
    }
    if (other.StationLatitude != 0D) {
      StationLatitude = other.StationLatitude;
    }
    if (other.StationAltitude != 0F) {
      StationAltitude = other.StationAltitude;
    }
    if (other.Course != 0F) {
      Course = other.Course;
    }
    if (other.IsILS != false) {
      IsILS = other.IsILS;
    }
    if (other.CaptureDistance != 0F) {
      CaptureDistance = other.CaptureDistance;
    }
    if (other.CaptureAltitude != 0F) {
      CaptureAltitude = other.CaptureAltitude;
    }
    if (other.RemoveTunedRadio != false) {
      RemoveTunedRadio = other.RemoveTunedRadio;
    }
  }

  /// <summary>
  /// Works like the navigation message's loop: ReadTag returns 0 at the end of input, later values
  /// overwrite earlier ones, and unknown tags are skipped.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 9: {
          StationLongitude = input.ReadDouble();
          break;
        }
        case 17: {
          StationLatitude = input.ReadDouble();
          break;
        }
        case 29: {
          StationAltitude = input.ReadFloat();
          break;
        }
        case 37: {
          Course = input.ReadFloat();
          break;
        }
        case 40: {
          IsILS = input.ReadBool();
          break;
        }
        case 53: {
          CaptureDistance = input.ReadFloat();
          break;
        }
        case 61: {
          CaptureAltitude = input.ReadFloat();
          break;
        }
        case 64: {
          RemoveTunedRadio = input.ReadBool();
          break;
        }
      }
    }
  }
}

#endregion


#endregion Designer generated code
