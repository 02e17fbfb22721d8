/*
 * Holds one sensor-feed record (position, attitude, speeds, propulsion and GPS readings) and moves
 * it to and from the protobuf binary wire format. Writing goes through CalculateSize and WriteTo,
 * which must agree field for field. Reading goes through the static Parser, which builds an empty
 * instance and fills it through MergeFrom(CodedInputStream). Every scalar left at zero counts as
 * absent: it is skipped when writing, hashing and merging, so a zero can never be sent or merged
 * over a set value. The two vector sub-messages are null when absent, and the power list is one
 * collection that always exists and is cloned, compared and appended rather than replaced.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed partial class SubMessageSensorFeed : pb::IMessage<SubMessageSensorFeed> {
  /// <summary>
  /// Shared parser whose factory hands out a fresh empty instance for each parse, so parsed
  /// messages never share state with each other.
  /// </summary>
  private static readonly pb::MessageParser<SubMessageSensorFeed> _parser = new pb::MessageParser<SubMessageSensorFeed>(() => new SubMessageSensorFeed());
  public static pb::MessageParser<SubMessageSensorFeed> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Looks up entry 1 in the message-type list of the reflection descriptor, so the result
    // depends on where this message sits in that list.
    get { return global::SubMessageSensorFeedReflection.Descriptor.MessageTypes[1]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Leaves every scalar at zero, both vectors null and the power list empty, which is the
  /// all-absent state the write and merge code treats as nothing to send.
  /// </summary>
  public SubMessageSensorFeed() {
  }

  /// <summary>
  /// Copies scalars by value but clones both vectors and the list, so changing the copy's
  /// sub-messages or power list never reaches the source. A null vector in the source stays null in
  /// the copy.
  /// </summary>
  public SubMessageSensorFeed(SubMessageSensorFeed other) : this() {
    timeStampGeoLocation_ = other.timeStampGeoLocation_;
    primaryDataSource_ = other.primaryDataSource_;
    Acceleration = other.acceleration_ != null ? other.Acceleration.Clone() : null;
    Gravity = other.gravity_ != null ? other.Gravity.Clone() : null;
    compassAccuracy_ = other.compassAccuracy_;
    compassMagnetic_ = other.compassMagnetic_;
    compassTrue_ = other.compassTrue_;
    bank_ = other.bank_;
    pitch_ = other.pitch_;
    long_ = other.long_;
    lat_ = other.lat_;
    alt_ = other.alt_;
    trueCourse_ = other.trueCourse_;
    accuracyH_ = other.accuracyH_;
    accuracyV_ = other.accuracyV_;
    airspeed_ = other.airspeed_;
    gndSpeed_ = other.gndSpeed_;
    verticalSpeed_ = other.verticalSpeed_;
    latSourceDiscrepancy_ = other.latSourceDiscrepancy_;
    longSourceDiscrepancy_ = other.longSourceDiscrepancy_;
    altSourceDiscrepancy_ = other.altSourceDiscrepancy_;
    propulsionVoltage_ = other.propulsionVoltage_;
    propulsionCurrent_ = other.propulsionCurrent_;
    propulsionCommandedPowerArray_ = other.propulsionCommandedPowerArray_.Clone();
    propulsionVibrationXorY_ = other.propulsionVibrationXorY_;
    propulsionVibrationZ_ = other.propulsionVibrationZ_;
    gPSFixType_ = other.gPSFixType_;
    satelliteCount_ = other.satelliteCount_;
    flightControllerMode_ = other.flightControllerMode_;
  }

  /// <summary>
  /// Deep copy built on the copy constructor, so it keeps the same cloning rules for the vectors
  /// and the list.
  /// </summary>
  public SubMessageSensorFeed Clone() {
    return new SubMessageSensorFeed(this);
  }

  /// <summary>Field number for the "TimeStampGeoLocation" field.</summary>
  public const int TimeStampGeoLocationFieldNumber = 1;
  /// <summary>
  /// Field 1, a signed 64-bit varint on the wire. Zero is indistinguishable from "not set".
  /// </summary>
  private long timeStampGeoLocation_;
  public long TimeStampGeoLocation {
    get { return timeStampGeoLocation_; }
    set {
      timeStampGeoLocation_ = value;
    }
  }

  /// <summary>Field number for the "PrimaryDataSource" field.</summary>
  public const int PrimaryDataSourceFieldNumber = 2;
  private int primaryDataSource_;
  public int PrimaryDataSource {
    get { return primaryDataSource_; }
    set {
      primaryDataSource_ = value;
    }
  }

  /// <summary>Field number for the "Acceleration" field.</summary>
  public const int AccelerationFieldNumber = 3;
  /// <summary>
  /// Null means the field is absent. The getter returns null rather than an empty vector, so
  /// readers must check before use. WriteTo, CalculateSize and GetHashCode all test this backing
  /// field for null.
  /// </summary>
  private global::EarthConnectorVector acceleration_;
  public global::EarthConnectorVector Acceleration {
    get { return acceleration_; }
    set {
      acceleration_ = value;
    }
  }

  /// <summary>Field number for the "Gravity" field.</summary>
  public const int GravityFieldNumber = 5;
  /// <summary>
  /// Field 5 (field 4 is not used by this type). Follows the same null-means-absent rule as
  /// acceleration_.
  /// </summary>
  private global::EarthConnectorVector gravity_;
  public global::EarthConnectorVector Gravity {
    get { return gravity_; }
    set {
      gravity_ = value;
    }
  }

  /// <summary>Field number for the "CompassAccuracy" field.</summary>
  public const int CompassAccuracyFieldNumber = 6;
  private float compassAccuracy_;
  public float CompassAccuracy {
    get { return compassAccuracy_; }
    set {
      compassAccuracy_ = value;
    }
  }

  /// <summary>Field number for the "CompassMagnetic" field.</summary>
  public const int CompassMagneticFieldNumber = 7;
  private float compassMagnetic_;
  public float CompassMagnetic {
    get { return compassMagnetic_; }
    set {
      compassMagnetic_ = value;
    }
  }

  /// <summary>Field number for the "CompassTrue" field.</summary>
  public const int CompassTrueFieldNumber = 8;
  private float compassTrue_;
  public float CompassTrue {
    get { return compassTrue_; }
    set {
      compassTrue_ = value;
    }
  }

  /// <summary>Field number for the "Bank" field.</summary>
  public const int BankFieldNumber = 9;
  private float bank_;
  public float Bank {
    get { return bank_; }
    set {
      bank_ = value;
    }
  }

  /// <summary>Field number for the "Pitch" field.</summary>
  public const int PitchFieldNumber = 10;
  private float pitch_;
  public float Pitch {
    get { return pitch_; }
    set {
      pitch_ = value;
    }
  }

  /// <summary>Field number for the "Long" field.</summary>
  public const int LongFieldNumber = 11;
  /// <summary>
  /// Stored as a double, written as 8 fixed bytes under tag 89, unlike most readings here, which
  /// are 4-byte floats.
  /// </summary>
  private double long_;
  public double Long {
    get { return long_; }
    set {
      long_ = value;
    }
  }

  /// <summary>Field number for the "Lat" field.</summary>
  public const int LatFieldNumber = 12;
  private double lat_;
  public double Lat {
    get { return lat_; }
    set {
      lat_ = value;
    }
  }

  /// <summary>Field number for the "Alt" field.</summary>
  public const int AltFieldNumber = 13;
  /// <summary>
  /// A float even though Lat and Long are doubles, so it carries only single precision.
  /// </summary>
  private float alt_;
  public float Alt {
    get { return alt_; }
    set {
      alt_ = value;
    }
  }

  /// <summary>Field number for the "TrueCourse" field.</summary>
  public const int TrueCourseFieldNumber = 14;
  private float trueCourse_;
  public float TrueCourse {
    get { return trueCourse_; }
    set {
      trueCourse_ = value;
    }
  }

  /// <summary>Field number for the "AccuracyH" field.</summary>
  public const int AccuracyHFieldNumber = 15;
  private float accuracyH_;
  public float AccuracyH {
    get { return accuracyH_; }
    set {
      accuracyH_ = value;
    }
  }

  /// <summary>Field number for the "AccuracyV" field.</summary>
  public const int AccuracyVFieldNumber = 16;
  private float accuracyV_;
  public float AccuracyV {
    get { return accuracyV_; }
    set {
      accuracyV_ = value;
    }
  }

  /// <summary>Field number for the "Airspeed" field.</summary>
  public const int AirspeedFieldNumber = 17;
  private float airspeed_;
  public float Airspeed {
    get { return airspeed_; }
    set {
      airspeed_ = value;
    }
  }

  /// <summary>Field number for the "GndSpeed" field.</summary>
  public const int GndSpeedFieldNumber = 18;
  private float gndSpeed_;
  public float GndSpeed {
    get { return gndSpeed_; }
    set {
      gndSpeed_ = value;
    }
  }

  /// <summary>Field number for the "VerticalSpeed" field.</summary>
  public const int VerticalSpeedFieldNumber = 19;
  private float verticalSpeed_;
  public float VerticalSpeed {
    get { return verticalSpeed_; }
    set {
      verticalSpeed_ = value;
    }
  }

  /// <summary>Field number for the "LatSourceDiscrepancy" field.</summary>
  public const int LatSourceDiscrepancyFieldNumber = 20;
  private float latSourceDiscrepancy_;
  public float LatSourceDiscrepancy {
    get { return latSourceDiscrepancy_; }
    set {
      latSourceDiscrepancy_ = value;
    }
  }

  /// <summary>Field number for the "LongSourceDiscrepancy" field.</summary>
  public const int LongSourceDiscrepancyFieldNumber = 21;
  private float longSourceDiscrepancy_;
  public float LongSourceDiscrepancy {
    get { return longSourceDiscrepancy_; }
    set {
      longSourceDiscrepancy_ = value;
    }
  }

  /// <summary>Field number for the "AltSourceDiscrepancy" field.</summary>
  public const int AltSourceDiscrepancyFieldNumber = 22;
  private float altSourceDiscrepancy_;
  public float AltSourceDiscrepancy {
    get { return altSourceDiscrepancy_; }
    set {
      altSourceDiscrepancy_ = value;
    }
  }

  /// <summary>Field number for the "PropulsionVoltage" field.</summary>
  public const int PropulsionVoltageFieldNumber = 23;
  private float propulsionVoltage_;
  public float PropulsionVoltage {
    get { return propulsionVoltage_; }
    set {
      propulsionVoltage_ = value;
    }
  }

  /// <summary>Field number for the "PropulsionCurrent" field.</summary>
  public const int PropulsionCurrentFieldNumber = 24;
  private float propulsionCurrent_;
  public float PropulsionCurrent {
    get { return propulsionCurrent_; }
    set {
      propulsionCurrent_ = value;
    }
  }

  /// <summary>Field number for the "PropulsionCommandedPowerArray" field.</summary>
  public const int PropulsionCommandedPowerArrayFieldNumber = 25;
  /// <summary>
  /// Codec tag 202 is (25 &lt;&lt; 3) | 2, the length-delimited wire type, so WriteTo emits the
  /// whole list packed: one tag, a byte length, then each value as a varint.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_propulsionCommandedPowerArray_codec
      = pb::FieldCodec.ForUInt32(202);
  /// <summary>
  /// Readonly and never null, which is why copy, equality and hashing use it without null checks.
  /// Callers change it in place (Add, Clear) since the property has no setter.
  /// </summary>
  private readonly pbc::RepeatedField<uint> propulsionCommandedPowerArray_ = new pbc::RepeatedField<uint>();
  public pbc::RepeatedField<uint> PropulsionCommandedPowerArray {
    get { return propulsionCommandedPowerArray_; }
  }

  /// <summary>Field number for the "PropulsionVibrationXorY" field.</summary>
  public const int PropulsionVibrationXorYFieldNumber = 26;
  /// <summary>
  /// An int written as a varint. A negative value costs 10 bytes on the wire because int32
  /// negatives are sign-extended to 64 bits.
  /// </summary>
  private int propulsionVibrationXorY_;
  public int PropulsionVibrationXorY {
    get { return propulsionVibrationXorY_; }
    set {
      propulsionVibrationXorY_ = value;
    }
  }

  /// <summary>Field number for the "PropulsionVibrationZ" field.</summary>
  public const int PropulsionVibrationZFieldNumber = 27;
  private int propulsionVibrationZ_;
  public int PropulsionVibrationZ {
    get { return propulsionVibrationZ_; }
    set {
      propulsionVibrationZ_ = value;
    }
  }

  /// <summary>Field number for the "GPSFixType" field.</summary>
  public const int GPSFixTypeFieldNumber = 30;
  /// <summary>
  /// Field 30, after a gap in numbering from 27. Its tag needs two bytes, as CalculateSize accounts
  /// for.
  /// </summary>
  private int gPSFixType_;
  public int GPSFixType {
    get { return gPSFixType_; }
    set {
      gPSFixType_ = value;
    }
  }

  /// <summary>Field number for the "SatelliteCount" field.</summary>
  public const int SatelliteCountFieldNumber = 31;
  private int satelliteCount_;
  public int SatelliteCount {
    get { return satelliteCount_; }
    set {
      satelliteCount_ = value;
    }
  }

  /// <summary>Field number for the "FlightControllerMode" field.</summary>
  public const int FlightControllerModeFieldNumber = 40;
  /// <summary>
  /// Field 40, the highest number here. Its tag 320 = (40 &lt;&lt; 3) | 0 encodes as the two bytes
  /// 192, 2.
  /// </summary>
  private int flightControllerMode_;
  public int FlightControllerMode {
    get { return flightControllerMode_; }
    set {
      flightControllerMode_ = value;
    }
  }

  /// <summary>
  /// Any object that is not this type becomes null through the cast and so compares unequal.
  /// </summary>
  public override bool Equals(object other) {
    return Equals(other as SubMessageSensorFeed);
  }

  /// <summary>
  /// Returns early on null or the same reference, then compares every field. Scalars use !=. The
  /// vectors use object.Equals, which treats two nulls as equal and a null against a set vector as
  /// different. The list compares element by element in order.
  /// </summary>
  public bool Equals(SubMessageSensorFeed other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (TimeStampGeoLocation != other.TimeStampGeoLocation) return false;
    if (PrimaryDataSource != other.PrimaryDataSource) return false;
    if (!object.Equals(Acceleration, other.Acceleration)) return false;
    if (!object.Equals(Gravity, other.Gravity)) return false;
    if (CompassAccuracy != other.CompassAccuracy) return false;
    if (CompassMagnetic != other.CompassMagnetic) return false;
    if (CompassTrue != other.CompassTrue) return false;
    if (Bank != other.Bank) return false;
    if (Pitch != other.Pitch) return false;
    if (Long != other.Long) return false;
    if (Lat != other.Lat) return false;
    if (Alt != other.Alt) return false;
    if (TrueCourse != other.TrueCourse) return false;
    if (AccuracyH != other.AccuracyH) return false;
    if (AccuracyV != other.AccuracyV) return false;
    if (Airspeed != other.Airspeed) return false;
    if (GndSpeed != other.GndSpeed) return false;
    if (VerticalSpeed != other.VerticalSpeed) return false;
    if (LatSourceDiscrepancy != other.LatSourceDiscrepancy) return false;
    if (LongSourceDiscrepancy != other.LongSourceDiscrepancy) return false;
    if (AltSourceDiscrepancy != other.AltSourceDiscrepancy) return false;
    if (PropulsionVoltage != other.PropulsionVoltage) return false;
    if (PropulsionCurrent != other.PropulsionCurrent) return false;
    if(!propulsionCommandedPowerArray_.Equals(other.propulsionCommandedPowerArray_)) return false;
    if (PropulsionVibrationXorY != other.PropulsionVibrationXorY) return false;
    if (PropulsionVibrationZ != other.PropulsionVibrationZ) return false;
    if (GPSFixType != other.GPSFixType) return false;
    if (SatelliteCount != other.SatelliteCount) return false;
    if (FlightControllerMode != other.FlightControllerMode) return false;
    return true;
  }

  /// <summary>
  /// Starts at 1 and XORs in the hash of each field that differs from its default, matching the
  /// rule that defaults count as absent. The list hash is always mixed in, even when the list is
  /// empty.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (TimeStampGeoLocation != 0L) hash ^= TimeStampGeoLocation.GetHashCode();
    if (PrimaryDataSource != 0) hash ^= PrimaryDataSource.GetHashCode();
    if (acceleration_ != null) hash ^= Acceleration.GetHashCode();
    if (gravity_ != null) hash ^= Gravity.GetHashCode();
    if (CompassAccuracy != 0F) hash ^= CompassAccuracy.GetHashCode();
    if (CompassMagnetic != 0F) hash ^= CompassMagnetic.GetHashCode();
    if (CompassTrue != 0F) hash ^= CompassTrue.GetHashCode();
    if (Bank != 0F) hash ^= Bank.GetHashCode();
    if (Pitch != 0F) hash ^= Pitch.GetHashCode();
    if (Long != 0D) hash ^= Long.GetHashCode();
    if (Lat != 0D) hash ^= Lat.GetHashCode();
    if (Alt != 0F) hash ^= Alt.GetHashCode();
    if (TrueCourse != 0F) hash ^= TrueCourse.GetHashCode();
    if (AccuracyH != 0F) hash ^= AccuracyH.GetHashCode();
    if (AccuracyV != 0F) hash ^= AccuracyV.GetHashCode();
    if (Airspeed != 0F) hash ^= Airspeed.GetHashCode();
    if (GndSpeed != 0F) hash ^= GndSpeed.GetHashCode();
    if (VerticalSpeed != 0F) hash ^= VerticalSpeed.GetHashCode();
    if (LatSourceDiscrepancy != 0F) hash ^= LatSourceDiscrepancy.GetHashCode();
    if (LongSourceDiscrepancy != 0F) hash ^= LongSourceDiscrepancy.GetHashCode();
    if (AltSourceDiscrepancy != 0F) hash ^= AltSourceDiscrepancy.GetHashCode();
    if (PropulsionVoltage != 0F) hash ^= PropulsionVoltage.GetHashCode();
    if (PropulsionCurrent != 0F) hash ^= PropulsionCurrent.GetHashCode();
    hash ^= propulsionCommandedPowerArray_.GetHashCode();
    if (PropulsionVibrationXorY != 0) hash ^= PropulsionVibrationXorY.GetHashCode();
    if (PropulsionVibrationZ != 0) hash ^= PropulsionVibrationZ.GetHashCode();
    if (GPSFixType != 0) hash ^= GPSFixType.GetHashCode();
    if (SatelliteCount != 0) hash ^= SatelliteCount.GetHashCode();
    if (FlightControllerMode != 0) hash ^= FlightControllerMode.GetHashCode();
    return hash;
  }

  public override string ToString() {
    // Renders the message as JSON for debugging and logging. The result is not the wire format.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes fields in ascending field-number order, each as a precomputed raw tag ((field &lt;&lt;
  /// 3) | wire type) followed by the value. Zero scalars and null vectors are skipped entirely.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (TimeStampGeoLocation != 0L) {
      // Tag 8 = (1 << 3) | 0: field 1 with varint wire type.
      output.WriteRawTag(8);
      output.WriteInt64(TimeStampGeoLocation);
    }
    if (PrimaryDataSource != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(PrimaryDataSource);
    }
    if (acceleration_ != null) {
      // Tag 26 = (3 << 3) | 2: a length-delimited sub-message. WriteMessage prefixes the vector's
      // encoded size.
      output.WriteRawTag(26);
      output.WriteMessage(Acceleration);
    }
    if (gravity_ != null) {
      // Tag 42 = (5 << 3) | 2, so Gravity uses field 5.
      output.WriteRawTag(42);
      output.WriteMessage(Gravity);
    }
    if (CompassAccuracy != 0F) {
      // Tag 53 = (6 << 3) | 5: fixed 32-bit wire type, so the float always takes 4 bytes.
      output.WriteRawTag(53);
      output.WriteFloat(CompassAccuracy);
    }
    if (CompassMagnetic != 0F) {
      output.WriteRawTag(61);
      output.WriteFloat(CompassMagnetic);
    }
    if (CompassTrue != 0F) {
      output.WriteRawTag(69);
      output.WriteFloat(CompassTrue);
    }
    if (Bank != 0F) {
      output.WriteRawTag(77);
      output.WriteFloat(Bank);
    }
    if (Pitch != 0F) {
      output.WriteRawTag(85);
      output.WriteFloat(Pitch);
    }
    if (Long != 0D) {
      // Tag 89 = (11 << 3) | 1: fixed 64-bit wire type, so the double always takes 8 bytes.
      output.WriteRawTag(89);
      output.WriteDouble(Long);
    }
    if (Lat != 0D) {
      output.WriteRawTag(97);
      output.WriteDouble(Lat);
    }
    if (Alt != 0F) {
      output.WriteRawTag(109);
      output.WriteFloat(Alt);
    }
    if (TrueCourse != 0F) {
      output.WriteRawTag(117);
      output.WriteFloat(TrueCourse);
    }
    if (AccuracyH != 0F) {
      output.WriteRawTag(125);
      output.WriteFloat(AccuracyH);
    }
    if (AccuracyV != 0F) {
      // Field 16 gives tag 133, above 127, so the varint tag needs two bytes: 133 with the
      // continuation bit set in the first byte, then 1.
      output.WriteRawTag(133, 1);
      output.WriteFloat(AccuracyV);
    }
    if (Airspeed != 0F) {
      output.WriteRawTag(141, 1);
      output.WriteFloat(Airspeed);
    }
    if (GndSpeed != 0F) {
      output.WriteRawTag(149, 1);
      output.WriteFloat(GndSpeed);
    }
    if (VerticalSpeed != 0F) {
      output.WriteRawTag(157, 1);
      output.WriteFloat(VerticalSpeed);
    }
    if (LatSourceDiscrepancy != 0F) {
      output.WriteRawTag(165, 1);
      output.WriteFloat(LatSourceDiscrepancy);
    }
    if (LongSourceDiscrepancy != 0F) {
      output.WriteRawTag(173, 1);
      output.WriteFloat(LongSourceDiscrepancy);
    }
    if (AltSourceDiscrepancy != 0F) {
      output.WriteRawTag(181, 1);
      output.WriteFloat(AltSourceDiscrepancy);
    }
    if (PropulsionVoltage != 0F) {
      output.WriteRawTag(189, 1);
      output.WriteFloat(PropulsionVoltage);
    }
    if (PropulsionCurrent != 0F) {
      output.WriteRawTag(197, 1);
      output.WriteFloat(PropulsionCurrent);
    }
    // Writes nothing when the list is empty. Otherwise it writes packed under tag 202, placed
    // between fields 24 and 26 to keep ascending order.
    propulsionCommandedPowerArray_.WriteTo(output, _repeated_propulsionCommandedPowerArray_codec);
    if (PropulsionVibrationXorY != 0) {
      output.WriteRawTag(208, 1);
      output.WriteInt32(PropulsionVibrationXorY);
    }
    if (PropulsionVibrationZ != 0) {
      output.WriteRawTag(216, 1);
      output.WriteInt32(PropulsionVibrationZ);
    }
    if (GPSFixType != 0) {
      // Tag 240 = (30 << 3) | 0, split as the two varint bytes 240 and 1.
      output.WriteRawTag(240, 1);
      output.WriteInt32(GPSFixType);
    }
    if (SatelliteCount != 0) {
      output.WriteRawTag(248, 1);
      output.WriteInt32(SatelliteCount);
    }
    if (FlightControllerMode != 0) {
      // 320 = 0x140: the low seven bits 64 plus the continuation bit give 192, then 320 >> 7 = 2.
      output.WriteRawTag(192, 2);
      output.WriteInt32(FlightControllerMode);
    }
  }

  /// <summary>
  /// Mirrors WriteTo field by field: each present field adds its tag length plus its payload
  /// length. Any change to one method must be matched in the other, or the length prefixes written
  /// for this message will be wrong.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (TimeStampGeoLocation != 0L) {
      // One byte covers tags for fields 1 to 15. The varint payload grows with magnitude, from 1
      // byte for small values up to 10 bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(TimeStampGeoLocation);
    }
    if (PrimaryDataSource != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(PrimaryDataSource);
    }
    if (acceleration_ != null) {
      // ComputeMessageSize includes the vector's length prefix as well as its body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Acceleration);
    }
    if (gravity_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Gravity);
    }
    if (CompassAccuracy != 0F) {
      // One tag byte plus a fixed 4-byte float. For example, a non-zero Bank adds 5 bytes whatever
      // its value.
      size += 1 + 4;
    }
    if (CompassMagnetic != 0F) {
      size += 1 + 4;
    }
    if (CompassTrue != 0F) {
      size += 1 + 4;
    }
    if (Bank != 0F) {
      size += 1 + 4;
    }
    if (Pitch != 0F) {
      size += 1 + 4;
    }
    if (Long != 0D) {
      // One tag byte plus a fixed 8-byte double, so a non-zero Long adds 9 bytes.
      size += 1 + 8;
    }
    if (Lat != 0D) {
      size += 1 + 8;
    }
    if (Alt != 0F) {
      size += 1 + 4;
    }
    if (TrueCourse != 0F) {
      size += 1 + 4;
    }
    if (AccuracyH != 0F) {
      size += 1 + 4;
    }
    if (AccuracyV != 0F) {
      // Fields 16 and up need a 2-byte tag. For example, Airspeed adds 2 + 4 = 6 bytes.
      size += 2 + 4;
    }
    if (Airspeed != 0F) {
      size += 2 + 4;
    }
    if (GndSpeed != 0F) {
      size += 2 + 4;
    }
    if (VerticalSpeed != 0F) {
      size += 2 + 4;
    }
    if (LatSourceDiscrepancy != 0F) {
      size += 2 + 4;
    }
    if (LongSourceDiscrepancy != 0F) {
      size += 2 + 4;
    }
    if (AltSourceDiscrepancy != 0F) {
      size += 2 + 4;
    }
    if (PropulsionVoltage != 0F) {
      size += 2 + 4;
    }
    if (PropulsionCurrent != 0F) {
      size += 2 + 4;
    }
    // Adds the tag, the length prefix and every packed varint, or zero when the list is empty.
    size += propulsionCommandedPowerArray_.CalculateSize(_repeated_propulsionCommandedPowerArray_codec);
    if (PropulsionVibrationXorY != 0) {
      // A 2-byte tag plus the varint size. For example, a value of 5 adds 3 bytes and a value of
      // -1 adds 12.
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(PropulsionVibrationXorY);
    }
    if (PropulsionVibrationZ != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(PropulsionVibrationZ);
    }
    if (GPSFixType != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(GPSFixType);
    }
    if (SatelliteCount != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(SatelliteCount);
    }
    if (FlightControllerMode != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(FlightControllerMode);
    }
    return size;
  }

  /// <summary>
  /// A null source is ignored. Non-zero scalars overwrite this instance's values, and zeros in the
  /// source leave them untouched, so a merge can never reset a field to zero.
  /// </summary>
  public void MergeFrom(SubMessageSensorFeed other) {
    if (other == null) {
      return;
    }
    if (other.TimeStampGeoLocation != 0L) {
      TimeStampGeoLocation = other.TimeStampGeoLocation;
    }
    if (other.PrimaryDataSource != 0) {
      PrimaryDataSource = other.PrimaryDataSource;
    }
    // When the source has a vector, it is merged into the existing one, which is created first if
    // null. Components the incoming vector leaves at zero keep their old values rather than being
    // replaced wholesale.
    if (other.acceleration_ != null) {
      if (acceleration_ == null) {
        acceleration_ = new global::EarthConnectorVector();
      }
      Acceleration.MergeFrom(other.Acceleration);
    }
    if (other.gravity_ != null) {
      if (gravity_ == null) {
        gravity_ = new global::EarthConnectorVector();
      }
      Gravity.MergeFrom(other.Gravity);
    }
    if (other.CompassAccuracy != 0F) {
      CompassAccuracy = other.CompassAccuracy;
    }
    if (other.CompassMagnetic != 0F) {
      CompassMagnetic = other.CompassMagnetic;
    }
    if (other.CompassTrue != 0F) {
      CompassTrue = other.CompassTrue;
    }
    if (other.Bank != 0F) {
      Bank = other.Bank;
    }
    if (other.Pitch != 0F) {
      Pitch = other.Pitch;
    }
    if (other.Long != 0D) {
      Long = other.Long;
    }
    if (other.Lat != 0D) {
      Lat = other.Lat;
    }
    if (other.Alt != 0F) {
      Alt = other.Alt;
    }
    if (other.TrueCourse != 0F) {
      TrueCourse = other.TrueCourse;
    }
    if (other.AccuracyH != 0F) {
      AccuracyH = other.AccuracyH;
    }
    if (other.AccuracyV != 0F) {
      AccuracyV = other.AccuracyV;
    }
    if (other.Airspeed != 0F) {
      Airspeed = other.Airspeed;
    }
    if (other.GndSpeed != 0F) {
      GndSpeed = other.GndSpeed;
    }
    if (other.VerticalSpeed != 0F) {
      VerticalSpeed = other.VerticalSpeed;
    }
    if (other.LatSourceDiscrepancy != 0F) {
      LatSourceDiscrepancy = other.LatSourceDiscrepancy;
    }
    if (other.LongSourceDiscrepancy != 0F) {
      LongSourceDiscrepancy = other.LongSourceDiscrepancy;
    }
    if (other.AltSourceDiscrepancy != 0F) {
      AltSourceDiscrepancy = other.AltSourceDiscrepancy;
    }
    if (other.PropulsionVoltage != 0F) {
      PropulsionVoltage = other.PropulsionVoltage;
    }
    if (other.PropulsionCurrent != 0F) {
      PropulsionCurrent = other.PropulsionCurrent;
    }
    // Appends rather than replaces. For example, [10, 20] merged with [30] gives [10, 20, 30].
    propulsionCommandedPowerArray_.Add(other.propulsionCommandedPowerArray_);
    if (other.PropulsionVibrationXorY != 0) {
      PropulsionVibrationXorY = other.PropulsionVibrationXorY;
    }
    if (other.PropulsionVibrationZ != 0) {
      PropulsionVibrationZ = other.PropulsionVibrationZ;
    }
    if (other.GPSFixType != 0) {
      GPSFixType = other.GPSFixType;
    }
    if (other.SatelliteCount != 0) {
      SatelliteCount = other.SatelliteCount;
    }
    if (other.FlightControllerMode != 0) {
      FlightControllerMode = other.FlightControllerMode;
    }
  }

  /// <summary>
  /// Reads tag after tag until ReadTag returns 0 at the end of the input, dispatching on the raw
  /// tag value that WriteTo emits. A field that appears more than once simply has its later value
  /// overwrite the earlier one.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Tags that match no field here, including a known field number sent with a different
          // wire type, are skipped and their data dropped. Decoding continues, but those bytes are
          // not written back out by WriteTo.
          input.SkipLastField();
          break;
        case 8: {
          TimeStampGeoLocation = input.ReadInt64();
          break;
        }
        case 16: {
          PrimaryDataSource = input.ReadInt32();
          break;
        }
        case 26: {
          // A repeated vector field merges into the existing instance instead of replacing it,
          // consistent with MergeFrom(SubMessageSensorFeed).
          if (acceleration_ == null) {
            acceleration_ = new global::EarthConnectorVector();
          }
          input.ReadMessage(acceleration_);
          break;
        }
        case 42: {
          if (gravity_ == null) {
            gravity_ = new global::EarthConnectorVector();
          }
          input.ReadMessage(gravity_);
          break;
        }
        case 53: {
          CompassAccuracy = input.ReadFloat();
          break;
        }
        case 61: {
          CompassMagnetic = input.ReadFloat();
          break;
        }
        case 69: {
          CompassTrue = input.ReadFloat();
          break;
        }
        case 77: {
          Bank = input.ReadFloat();
          break;
        }
        case 85: {
          Pitch = input.ReadFloat();
          break;
        }
        case 89: {
          Long = input.ReadDouble();
          break;
        }
        case 97: {
          Lat = input.ReadDouble();
          break;
        }
        case 109: {
          Alt = input.ReadFloat();
          break;
        }
        case 117: {
          TrueCourse = input.ReadFloat();
          break;
        }
        case 125: {
          AccuracyH = input.ReadFloat();
          break;
        }
        case 133: {
          AccuracyV = input.ReadFloat();
          break;
        }
        case 141: {
          Airspeed = input.ReadFloat();
          break;
        }
        case 149: {
          GndSpeed = input.ReadFloat();
          break;
        }
        case 157: {
          VerticalSpeed = input.ReadFloat();
          break;
        }
        case 165: {
          LatSourceDiscrepancy = input.ReadFloat();
          break;
        }
        case 173: {
          LongSourceDiscrepancy = input.ReadFloat();
          break;
        }
        case 181: {
          AltSourceDiscrepancy = input.ReadFloat();
          break;
        }
        case 189: {
          PropulsionVoltage = input.ReadFloat();
          break;
        }
        case 197: {
          PropulsionCurrent = input.ReadFloat();
          break;
        }
        // Accepts both the packed form (202, wire type 2) and the unpacked form (200 = (25 << 3) |
        // 0, one varint per tag), appending entries from either to the list.
        case 202:
        case 200: {
          propulsionCommandedPowerArray_.AddEntriesFrom(input, _repeated_propulsionCommandedPowerArray_codec);
          break;
        }
        case 208: {
          PropulsionVibrationXorY = input.ReadInt32();
          break;
        }
        case 216: {
          PropulsionVibrationZ = input.ReadInt32();
          break;
        }
        case 240: {
          GPSFixType = input.ReadInt32();
          break;
        }
        case 248: {
          SatelliteCount = input.ReadInt32();
          break;
        }
        // 320 is the full decoded tag for field 40. ReadTag returns the combined value, not the
        // two raw bytes WriteTo emits.
        case 320: {
          FlightControllerMode = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion


#pragma warning restore 1591, 0612, 3021
#endregion Designer generated code
