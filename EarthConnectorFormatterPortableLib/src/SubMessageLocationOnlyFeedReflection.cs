/*
 * Builds the protobuf file descriptor for the SubMessageLocationOnlyFeed message once, in the
 * static constructor, and exposes it through Descriptor. The embedded descriptor bytes are decoded
 * from Base64 and combined with the message's CLR type, its parser and its six property names, so
 * protobuf reflection can map fields to properties.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public static class SubMessageLocationOnlyFeedReflection {
  #region Descriptor
  private static pbr::FileDescriptor descriptor;
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Runs once before the class is first used, so Descriptor is already set whenever a caller reads
  /// it.
  /// </summary>
  static SubMessageLocationOnlyFeedReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "CiBTdWJNZXNzYWdlTG9jYXRpb25Pbmx5RmVlZC5wcm90byKIAQoaU3ViTWVz",
          "c2FnZUxvY2F0aW9uT25seUZlZWQSHAoUVGltZVN0YW1wR2VvTG9jYXRpb24Y",
          "ASABKAMSDAoETG9uZxgCIAEoARILCgNMYXQYAyABKAESCwoDQWx0GAQgASgC",
          "EhEKCUFjY3VyYWN5SBgFIAEoAhIRCglBY2N1cmFjeVYYBiABKAJiBnByb3Rv",
          "Mw=="));
    // The empty array means no other proto files are imported; the property names are matched to
    // the message's fields by position.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::SubMessageLocationOnlyFeed), global::SubMessageLocationOnlyFeed.Parser, new[]{ "TimeStampGeoLocation", "Long", "Lat", "Alt", "AccuracyH", "AccuracyV" }, null, null, null)
        }));
  }
  #endregion

}
#endregion Designer generated code
