/*
 * Holds a location sample and converts it to and from protobuf binary. The sample is a 64-bit
 * timestamp, longitude and latitude as doubles, and altitude with horizontal and vertical accuracy
 * as floats. Doubles and floats travel as fixed 8-byte and 4-byte values, so their sizes are
 * constants; only the timestamp is a variable-length varint. Any field equal to zero is left out
 * on write, skipped in the hash and ignored by MergeFrom(other), so zero and absent cannot be told
 * apart.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
/// <summary>
/// Location only feed
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed partial class SubMessageLocationOnlyFeed : pb::IMessage<SubMessageLocationOnlyFeed> {

  private static readonly pb::MessageParser<SubMessageLocationOnlyFeed> _parser = new pb::MessageParser<SubMessageLocationOnlyFeed>(() => new SubMessageLocationOnlyFeed());
  /// <summary>Field number for the "TimeStampGeoLocation" field.</summary>
  public const int TimeStampGeoLocationFieldNumber = 1;
  private long timeStampGeoLocation_;
  /// <summary>Field number for the "Long" field.</summary>
  public const int LongFieldNumber = 2;
  private double long_;
  /// <summary>Field number for the "Lat" field.</summary>
  public const int LatFieldNumber = 3;
  private double lat_;
  /// <summary>Field number for the "Alt" field.</summary>
  public const int AltFieldNumber = 4;
  private float alt_;
  /// <summary>Field number for the "AccuracyH" field.</summary>
  public const int AccuracyHFieldNumber = 5;
  private float accuracyH_;
  /// <summary>Field number for the "AccuracyV" field.</summary>
  public const int AccuracyVFieldNumber = 6;
  private float accuracyV_;

  public static pb::MessageParser<SubMessageLocationOnlyFeed> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::SubMessageLocationOnlyFeedReflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SubMessageLocationOnlyFeed() {
  }

  /// <summary>
  /// Every field is a value type, so the copy shares nothing with the source.
  /// </summary>
  public SubMessageLocationOnlyFeed(SubMessageLocationOnlyFeed other) : this() {
    timeStampGeoLocation_ = other.timeStampGeoLocation_;
    long_ = other.long_;
    lat_ = other.lat_;
    alt_ = other.alt_;
    accuracyH_ = other.accuracyH_;
    accuracyV_ = other.accuracyV_;
  }

  public SubMessageLocationOnlyFeed Clone() {
    return new SubMessageLocationOnlyFeed(this);
  }

  public long TimeStampGeoLocation {
    get { return timeStampGeoLocation_; }
    set {
      timeStampGeoLocation_ = value;
    }
  }

  public double Long {
    get { return long_; }
    set {
      long_ = value;
    }
  }

  public double Lat {
    get { return lat_; }
    set {
      lat_ = value;
    }
  }

  public float Alt {
    get { return alt_; }
    set {
      alt_ = value;
    }
  }

  public float AccuracyH {
    get { return accuracyH_; }
    set {
      accuracyH_ = value;
    }
  }

  public float AccuracyV {
    get { return accuracyV_; }
    set {
      accuracyV_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as SubMessageLocationOnlyFeed);
  }

  public bool Equals(SubMessageLocationOnlyFeed other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (TimeStampGeoLocation != other.TimeStampGeoLocation) return false;
    // Uses exact floating-point comparison, so values that differ in the last bit of rounding make
    // the messages unequal.
    if (Long != other.Long) return false;
    if (Lat != other.Lat) return false;
    if (Alt != other.Alt) return false;
    if (AccuracyH != other.AccuracyH) return false;
    if (AccuracyV != other.AccuracyV) return false;
    return true;
  }

  /// <summary>
  /// Starts at 1 and XORs in only non-zero fields, so a message with all fields zero hashes to 1.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (TimeStampGeoLocation != 0L) hash ^= TimeStampGeoLocation.GetHashCode();
    if (Long != 0D) hash ^= Long.GetHashCode();
    if (Lat != 0D) hash ^= Lat.GetHashCode();
    if (Alt != 0F) hash ^= Alt.GetHashCode();
    if (AccuracyH != 0F) hash ^= AccuracyH.GetHashCode();
    if (AccuracyV != 0F) hash ^= AccuracyV.GetHashCode();
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    if (TimeStampGeoLocation != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(TimeStampGeoLocation);
    }
    if (Long != 0D) {
      // Tag 17 = (2 << 3) | 1, the fixed 64-bit wire type. The double follows as 8 little-endian
      // bytes.
      output.WriteRawTag(17);
      output.WriteDouble(Long);
    }
    if (Lat != 0D) {
      output.WriteRawTag(25);
      output.WriteDouble(Lat);
    }
    if (Alt != 0F) {
      // Tag 37 = (4 << 3) | 5, the fixed 32-bit wire type, followed by 4 bytes. AccuracyH (45) and
      // AccuracyV (53) use the same wire type.
      output.WriteRawTag(37);
      output.WriteFloat(Alt);
    }
    if (AccuracyH != 0F) {
      output.WriteRawTag(45);
      output.WriteFloat(AccuracyH);
    }
    if (AccuracyV != 0F) {
      output.WriteRawTag(53);
      output.WriteFloat(AccuracyV);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // With all six fields set and TimeStampGeoLocation = 1, which is one varint byte, the size is
    // (1+1) + 2×(1+8) + 3×(1+4) = 35 bytes.
    if (TimeStampGeoLocation != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(TimeStampGeoLocation);
    }
    if (Long != 0D) {
      size += 1 + 8;
    }
    if (Lat != 0D) {
      size += 1 + 8;
    }
    if (Alt != 0F) {
      size += 1 + 4;
    }
    if (AccuracyH != 0F) {
      size += 1 + 4;
    }
    if (AccuracyV != 0F) {
      size += 1 + 4;
    }
    return size;
  }

  /// <summary>
  /// A non-zero value in other overwrites the field. A zero value leaves the existing value
  /// unchanged.
  /// </summary>
  public void MergeFrom(SubMessageLocationOnlyFeed other) {
    if (other == null) {
      return;
    }
    if (other.TimeStampGeoLocation != 0L) {
      TimeStampGeoLocation = other.TimeStampGeoLocation;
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
    if (other.AccuracyH != 0F) {
      AccuracyH = other.AccuracyH;
    }
    if (other.AccuracyV != 0F) {
      AccuracyV = other.AccuracyV;
    }
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Fields may arrive in any order, and a repeated tag overwrites the earlier value. Any other
    // tag goes to SkipLastField, including field 2 sent as a varint (tag 16).
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          TimeStampGeoLocation = input.ReadInt64();
          break;
        }
        case 17: {
          Long = input.ReadDouble();
          break;
        }
        case 25: {
          Lat = input.ReadDouble();
          break;
        }
        case 37: {
          Alt = input.ReadFloat();
          break;
        }
        case 45: {
          AccuracyH = input.ReadFloat();
          break;
        }
        case 53: {
          AccuracyV = input.ReadFloat();
          break;
        }
      }
    }
  }

}

#endregion
