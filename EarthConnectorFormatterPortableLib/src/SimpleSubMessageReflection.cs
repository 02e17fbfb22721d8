/*
 * Does the same job for SimpleSubMessage. It decodes a serialized description, links it to five
 * dependency descriptors, and registers the SimpleSubMessage class with its parser, five property
 * names and the ContentOneOf oneof.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
[System.Diagnostics.DebuggerNonUserCodeAttribute]
public static class SimpleSubMessageReflection {

  #region Descriptor
  /// <summary>
  /// Written once by the static constructor and read only through Descriptor.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  public static pbr::FileDescriptor Descriptor {
    get {
      return descriptor;
    }
  }
  /// <summary>
  /// Runs before the first use of Descriptor. Reading each dependency's Descriptor inside it
  /// initializes those classes first, so their descriptors are ready when this file is linked.
  /// </summary>
  static SimpleSubMessageReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChZTaW1wbGVTdWJNZXNzYWdlLnByb3RvGhpTdWJNZXNzYWdlU2Vuc29yRmVl",
          "ZC5wcm90bxoeU3ViTWVzc2FnZUF1dG9waWxvdFN0YXRlLnByb3RvGhZTdWJN",
          "ZXNzYWdlSGVhZGVyLnByb3RvGiBTdWJNZXNzYWdlTG9jYXRpb25Pbmx5RmVl",
          "ZC5wcm90bxodU3ViTWVzc2FnZVRlc3RDb250YWluZXIucHJvdG8ipgIKEFNp",
          "bXBsZVN1Yk1lc3NhZ2USKQoMU3ViTXNnSGVhZGVyGAEgASgLMhEuU3ViTWVz",
          "c2FnZUhlYWRlckgAEisKClN1Yk1zZ0ZlZWQYAiABKAsyFS5TdWJNZXNzYWdl",
          "U2Vuc29yRmVlZEgAEj0KFlN1Yk1zZ0xvY2F0aW9uT25seUZlZWQYAyABKAsy",
          "Gy5TdWJNZXNzYWdlTG9jYXRpb25Pbmx5RmVlZEgAEjIKDVN1Yk1zZ0FQU3Rh",
          "dGUYBCABKAsyGS5TdWJNZXNzYWdlQXV0b3BpbG90U3RhdGVIABI3ChNTdWJN",
          "c2dUZXN0Q29udGFpbmVyGAUgASgLMhguU3ViTWVzc2FnZVRlc3RDb250YWlu",
          "ZXJIAEIOCgxDb250ZW50T25lT2ZiBnByb3RvMw=="));
    // The five names are matched, in order, to the properties of SimpleSubMessage. Renaming a
    // property without updating this list breaks descriptor construction. So does changing the
    // dependency array so that it no longer lines up with the serialized imports.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::SubMessageSensorFeedReflection.Descriptor, global::SubMessageAutopilotStateReflection.Descriptor, global::SubMessageHeaderReflection.Descriptor, global::SubMessageLocationOnlyFeedReflection.Descriptor, global::SubMessageTestContainerReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::SimpleSubMessage), global::SimpleSubMessage.Parser, new[]{ "SubMsgHeader", "SubMsgFeed", "SubMsgLocationOnlyFeed", "SubMsgAPState", "SubMsgTestContainer" }, new[]{ "ContentOneOf" }, null, null)
        }));
  }
  #endregion
}
#endregion Designer generated code
