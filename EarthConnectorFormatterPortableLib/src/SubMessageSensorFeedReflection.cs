/*
 * Builds the protobuf file descriptor for the sensor-feed messages, once per process, when the
 * class is first used. The static constructor decodes the embedded Base64 bytes into a serialized
 * descriptor. It then binds each message in it to its C# type, its parser and its property names.
 * The Descriptor getters of EarthConnectorVector and SubMessageSensorFeed read their message types
 * from this result by index. So the order of the entries here and in the bytes has to match.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from SubMessageSensorFeed.proto</summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public static partial class SubMessageSensorFeedReflection {

  #region Descriptor
  /// <summary>File descriptor for SubMessageSensorFeed.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    // The static constructor has run by the time this getter returns, so the value is never null
    // here.
    get { return descriptor; }
  }
  /// <summary>
  /// Set only by the static constructor.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Runs before the first access to any static member of this class.
  /// </summary>
  static SubMessageSensorFeedReflection() {
    // The Base64 text is split into parts only to keep the lines short. string.Concat joins them
    // back before decoding, so the parts must stay in order and unchanged.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChpTdWJNZXNzYWdlU2Vuc29yRmVlZC5wcm90byI3ChRFYXJ0aENvbm5lY3Rv",
          "clZlY3RvchIJCgFYGAEgASgCEgkKAVkYAiABKAISCQoBWhgDIAEoAiLmBQoU",
          "U3ViTWVzc2FnZVNlbnNvckZlZWQSHAoUVGltZVN0YW1wR2VvTG9jYXRpb24Y",
          "ASABKAMSGQoRUHJpbWFyeURhdGFTb3VyY2UYAiABKAUSKwoMQWNjZWxlcmF0",
          "aW9uGAMgASgLMhUuRWFydGhDb25uZWN0b3JWZWN0b3ISJgoHR3Jhdml0eRgF",
          "IAEoCzIVLkVhcnRoQ29ubmVjdG9yVmVjdG9yEhcKD0NvbXBhc3NBY2N1cmFj",
          "eRgGIAEoAhIXCg9Db21wYXNzTWFnbmV0aWMYByABKAISEwoLQ29tcGFzc1Ry",
          "dWUYCCABKAISDAoEQmFuaxgJIAEoAhINCgVQaXRjaBgKIAEoAhIMCgRMb25n",
          "GAsgASgBEgsKA0xhdBgMIAEoARILCgNBbHQYDSABKAISEgoKVHJ1ZUNvdXJz",
          "ZRgOIAEoAhIRCglBY2N1cmFjeUgYDyABKAISEQoJQWNjdXJhY3lWGBAgASgC",
          "EhAKCEFpcnNwZWVkGBEgASgCEhAKCEduZFNwZWVkGBIgASgCEhUKDVZlcnRp",
          "Y2FsU3BlZWQYEyABKAISHAoUTGF0U291cmNlRGlzY3JlcGFuY3kYFCABKAIS",
          "HQoVTG9uZ1NvdXJjZURpc2NyZXBhbmN5GBUgASgCEhwKFEFsdFNvdXJjZURp",
          "c2NyZXBhbmN5GBYgASgCEhkKEVByb3B1bHNpb25Wb2x0YWdlGBcgASgCEhkK",
          "EVByb3B1bHNpb25DdXJyZW50GBggASgCEiUKHVByb3B1bHNpb25Db21tYW5k",
          "ZWRQb3dlckFycmF5GBkgAygNEh8KF1Byb3B1bHNpb25WaWJyYXRpb25Yb3JZ",
          "GBogASgFEhwKFFByb3B1bHNpb25WaWJyYXRpb25aGBsgASgFEhIKCkdQU0Zp",
          "eFR5cGUYHiABKAUSFgoOU2F0ZWxsaXRlQ291bnQYHyABKAUSHAoURmxpZ2h0",
          "Q29udHJvbGxlck1vZGUYKCABKAViBnByb3RvMw=="));
    // EarthConnectorVector is message 0 and SubMessageSensorFeed message 1, as their
    // Descriptor getters expect.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::EarthConnectorVector), global::EarthConnectorVector.Parser, new[]{ "X", "Y", "Z" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::SubMessageSensorFeed), global::SubMessageSensorFeed.Parser, new[]{ "TimeStampGeoLocation", "PrimaryDataSource", "Acceleration", "Gravity", "CompassAccuracy", "CompassMagnetic", "CompassTrue", "Bank", "Pitch", "Long", "Lat", "Alt", "TrueCourse", "AccuracyH", "AccuracyV", "Airspeed", "GndSpeed", "VerticalSpeed", "LatSourceDiscrepancy", "LongSourceDiscrepancy", "AltSourceDiscrepancy", "PropulsionVoltage", "PropulsionCurrent", "PropulsionCommandedPowerArray", "PropulsionVibrationXorY", "PropulsionVibrationZ", "GPSFixType", "SatelliteCount", "FlightControllerMode" }, null, null, null)
        }));
  }
  #endregion

}

#endregion Designer generated code
