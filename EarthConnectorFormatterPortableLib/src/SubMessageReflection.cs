/*
 * Builds the protobuf reflection descriptor for the SubMessage schema once and exposes it through
 * a read-only property. It decodes embedded serialized descriptor bytes and links them to the
 * SimpleSubMessage and ReliableSubMessage descriptors. It also binds the ESubMsgType enum and the
 * SubMessage class, with its three fields and one oneof, to that schema.
 */
using pbr = global::Google.Protobuf.Reflection;
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public static class SubMessageReflection {
  #region Descriptor
  /// <summary>
  /// Assigned only by the static constructor, so it is never null when read through Descriptor.
  /// </summary>
  private static pbr::FileDescriptor descriptor;
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }

  /// <summary>
  /// The runtime runs this once, before Descriptor is first read; reading the dependency
  /// descriptors here initialises their reflection classes first.
  /// </summary>
  static SubMessageReflection() {
    // The property names bind Type, SimpleSubMsg and ReliableSubMsg to SubMessage properties, and
    // ServiceLevelOneOf to its oneof; the two nulls mean no nested enums or nested messages.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(
        global::System.Convert.FromBase64String(
            string.Concat(
          "ChBTdWJNZXNzYWdlLnByb3RvGhZTaW1wbGVTdWJNZXNzYWdlLnByb3RvGhhS",
          "ZWxpYWJsZVN1Yk1lc3NhZ2UucHJvdG8ilwEKClN1Yk1lc3NhZ2USGgoEVHlw",
          "ZRgBIAEoDjIMLkVTdWJNc2dUeXBlEikKDFNpbXBsZVN1Yk1zZxgCIAEoCzIR",
          "LlNpbXBsZVN1Yk1lc3NhZ2VIABItCg5SZWxpYWJsZVN1Yk1zZxgDIAEoCzIT",
          "LlJlbGlhYmxlU3ViTWVzc2FnZUgAQhMKEVNlcnZpY2VMZXZlbE9uZU9mKp4D",
          "CgtFU3ViTXNnVHlwZRIMCghOb1N1Yk1zZxAAEgoKBkhlYWRlchABEg4KClNl",
          "bnNvckZlZWQQAhIbChdTZW5zb3JGZWVkQWNjZWxlcmF0aW9ucxADEhoKFlNl",
          "bnNvckxvY2F0aW9uT25seUZlZWQQBBILCgdDb21tYW5kEAUSGgoWRmlsZVRy",
          "YW5zZmVySW5pdGlhdGlvbhAGEhAKDEZpbGVUcmFuc2ZlchAHEhcKE1BlZXJF",
          "bmRwb2ludFJlcXVlc3QQCBIYChRQZWVyRW5kcG9pbnRSZXNwb25zZRAJEiEK",
          "HURhdGFzZXRUcmFuc2ZlckZpbGVCYXNlZFF1ZXJ5EAoSEwoPRGF0YXNldFRy",
          "YW5zZmVyEAsSEgoOQXV0b3BpbG90U3RhdGUQDBIbChdBdXRvcGlsb3ROYXZp",
          "Z2F0aW9uRGF0YRANEiAKHEF1dG9waWxvdFJhZGlvTmF2aWdhdGlvbkRhdGEQ",
          "DhISCg5NQVZMaW5rTWVzc2FnZRAPEgwKCFRlc3Rsb2FkEBASEQoNVGVzdENv",
          "bnRhaW5lchARYgZwcm90bzM=")),
        new pbr::FileDescriptor[] { global::SimpleSubMessageReflection.Descriptor, global::ReliableSubMessageReflection.Descriptor },
        new pbr::GeneratedClrTypeInfo(new[] {typeof(global::ESubMsgType), }, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::SubMessage), global::SubMessage.Parser, new[]{ "Type", "SimpleSubMsg", "ReliableSubMsg" }, new[]{ "ServiceLevelOneOf" }, null, null)
        }));
  }
  #endregion

}
