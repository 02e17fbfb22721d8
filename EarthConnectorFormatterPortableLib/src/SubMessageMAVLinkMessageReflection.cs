/*
 * Builds and exposes the protobuf file descriptor for a message with two fields, RawMsg and
 * Severity. The static constructor joins and decodes the embedded Base64 descriptor bytes, then
 * binds them to the SubMessageMAVLinkMessage type and its Parser. The names array must list the
 * properties in field order.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public static partial class SubMessageMAVLinkMessageReflection {
  #region Descriptor
  /// <summary>File descriptor for SubMessageMAVLinkMessage.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned once by the static constructor before any read of Descriptor.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  static SubMessageMAVLinkMessageReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Ch5TdWJNZXNzYWdlTUFWTGlua01lc3NhZ2UucHJvdG8iPAoYU3ViTWVzc2Fn",
          "ZU1BVkxpbmtNZXNzYWdlEg4KBlJhd01zZxgBIAEoDBIQCghTZXZlcml0eRgC",
          "IAEoDWIGcHJvdG8z"));
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::SubMessageMAVLinkMessage), global::SubMessageMAVLinkMessage.Parser, new[]{ "RawMsg", "Severity" }, null, null, null)
        }));
  }
  #endregion

}
