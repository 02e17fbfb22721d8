/*
 * Serializes a three-float vector in the protobuf wire format and reads it back. WriteTo and
 * CalculateSize must agree on which fields go out, because a caller sizes the buffer before
 * writing. The stream form of MergeFrom is the inverse of WriteTo. Parser, Clone and the copy
 * constructor each build a fresh instance. The vector shares no state beyond its three fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
/// <summary>
/// Three-axis vector used by SubMessageSensorFeed (Acceleration, Gravity).
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed partial class EarthConnectorVector : pb::IMessage<EarthConnectorVector> {
  /// <summary>
  /// Parser creates an empty instance through this factory and then fills it from the stream with
  /// MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<EarthConnectorVector> _parser = new pb::MessageParser<EarthConnectorVector>(() => new EarthConnectorVector());
  public static pb::MessageParser<EarthConnectorVector> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 0 depends on the order of message types in SubMessageSensorFeedReflection.
    get { return global::SubMessageSensorFeedReflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public EarthConnectorVector() {
  }

  public EarthConnectorVector(EarthConnectorVector other) : this() {
    x_ = other.x_;
    y_ = other.y_;
    z_ = other.z_;
  }

  public EarthConnectorVector Clone() {
    return new EarthConnectorVector(this);
  }

  /// <summary>Field number for the "X" field.</summary>
  public const int XFieldNumber = 1;
  private float x_;
  public float X {
    get { return x_; }
    set {
      x_ = value;
    }
  }

  /// <summary>Field number for the "Y" field.</summary>
  public const int YFieldNumber = 2;
  private float y_;
  public float Y {
    get { return y_; }
    set {
      y_ = value;
    }
  }

  /// <summary>Field number for the "Z" field.</summary>
  public const int ZFieldNumber = 3;
  private float z_;
  public float Z {
    get { return z_; }
    set {
      z_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as EarthConnectorVector);
  }

  public bool Equals(EarthConnectorVector other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (X != other.X) return false;
    if (Y != other.Y) return false;
    if (Z != other.Z) return false;
    return true;
  }

  /// <summary>
  /// Zero fields are left out of the hash, so a hash stays equal wherever Equals holds for values
  /// that differ only in the sign of zero.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (X != 0F) hash ^= X.GetHashCode();
    if (Y != 0F) hash ^= Y.GetHashCode();
    if (Z != 0F) hash ^= Z.GetHashCode();
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Each tag is the field number shifted left by three, OR the fixed32 wire type 5. That gives
  /// 1&lt;&lt;3|5 = 13, 21 and 29. A zero field is not written and reads back as 0.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (X != 0F) {
      output.WriteRawTag(13);
      output.WriteFloat(X);
    }
    if (Y != 0F) {
      output.WriteRawTag(21);
      output.WriteFloat(Y);
    }
    if (Z != 0F) {
      output.WriteRawTag(29);
      output.WriteFloat(Z);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (X != 0F) {
      // Each written field takes one tag byte plus four bytes of float. All three nonzero gives 15
      // bytes.
      size += 1 + 4;
    }
    if (Y != 0F) {
      size += 1 + 4;
    }
    if (Z != 0F) {
      size += 1 + 4;
    }
    return size;
  }

  /// <summary>
  /// A zero in other counts as unset, so merging it never clears a value already set here.
  /// </summary>
  public void MergeFrom(EarthConnectorVector other) {
    if (other == null) {
      return;
    }
    if (other.X != 0F) {
      X = other.X;
    }
    if (other.Y != 0F) {
      Y = other.Y;
    }
    if (other.Z != 0F) {
      Z = other.Z;
    }
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // An unknown tag is skipped and its field is not kept.
          input.SkipLastField();
          break;
        case 13: {
          X = input.ReadFloat();
          break;
        }
        case 21: {
          Y = input.ReadFloat();
          break;
        }
        case 29: {
          Z = input.ReadFloat();
          break;
        }
      }
    }
  }

}

#endregion

#endregion Designer generated code
