/*
 * Builds, once per process, the protobuf reflection descriptor for the ReliableSubMessage type, so
 * the runtime can inspect its fields and its ContentOneOf group. The static constructor decodes a
 * serialized file description and links it to the descriptors of the files it depends on. It then
 * binds the ReliableSubMessage class and its parser to that description. The first access to
 * Descriptor runs the static constructor, which reads each dependency's Descriptor and so
 * initializes those reflection classes first.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>
/// Debuggers step over this class instead of into it.
/// </summary>
[System.Diagnostics.DebuggerNonUserCodeAttribute]
public static class ReliableSubMessageReflection {

  #region Descriptor
  /// <summary>
  /// Only the static constructor assigns this, and it is never changed afterwards.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  public static pbr::FileDescriptor Descriptor {
    get {
      return descriptor;
    }
  }
  static ReliableSubMessageReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChhSZWxpYWJsZVN1Yk1lc3NhZ2UucHJvdG8aF1N1Yk1lc3NhZ2VDb21tYW5k",
          "LnByb3RvGh5TdWJNZXNzYWdlQXV0b3BpbG90U3RhdGUucHJvdG8aJ1N1Yk1l",
          "c3NhZ2VBdXRvcGlsb3ROYXZpZ2F0aW9uRGF0YS5wcm90bxofU3ViTWVzc2Fn",
          "ZURhdGFzZXRUcmFuc2Zlci5wcm90bxokU3ViTWVzc2FnZURhdGFzZXRUcmFu",
          "c2ZlclF1ZXJ5LnByb3RvGhxTdWJNZXNzYWdlRmlsZVRyYW5zZmVyLnByb3Rv",
          "GiFTdWJNZXNzYWdlRmlsZVRyYW5zZmVyUXVlcnkucHJvdG8aHlN1Yk1lc3Nh",
          "Z2VNQVZMaW5rTWVzc2FnZS5wcm90byKwBAoSUmVsaWFibGVTdWJNZXNzYWdl",
          "EhYKDkZpcnN0U2VudFJlZklEGAIgASgFEhAKCFVuaXF1ZUlkGAMgASgDEicK",
          "CVN1Yk1zZ0NtZBgEIAEoCzISLlN1Yk1lc3NhZ2VDb21tYW5kSAASPQoPU3Vi",
          "TXNnQVBOYXZEYXRhGAUgASgLMiIuU3ViTWVzc2FnZUF1dG9waWxvdE5hdmln",
          "YXRpb25EYXRhSAASRwoUU3ViTXNnQVBSYWRpb05hdkRhdGEYBiABKAsyJy5T",
          "dWJNZXNzYWdlQXV0b3BpbG90UmFkaW9OYXZpZ2F0aW9uRGF0YUgAEjgKElN1",
          "Yk1zZ0RhdGFUcmFuc2ZlchgHIAEoCzIaLlN1Yk1lc3NhZ2VEYXRhc2V0VHJh",
          "bnNmZXJIABJCChdTdWJNc2dEYXRhVHJhbnNmZXJRdWVyeRgIIAEoCzIfLlN1",
          "Yk1lc3NhZ2VEYXRhc2V0VHJhbnNmZXJRdWVyeUgAEjUKElN1Yk1zZ0ZpbGVU",
          "cmFuc2ZlchgJIAEoCzIXLlN1Yk1lc3NhZ2VGaWxlVHJhbnNmZXJIABI/ChdT",
          "dWJNc2dGaWxlVHJhbnNmZXJRdWVyeRgKIAEoCzIcLlN1Yk1lc3NhZ2VGaWxl",
          "VHJhbnNmZXJRdWVyeUgAEjkKFFN1Yk1zZ01BVkxpbmtNZXNzYWdlGAsgASgL",
          "MhkuU3ViTWVzc2FnZU1BVkxpbmtNZXNzYWdlSABCDgoMQ29udGVudE9uZU9m",
          "YgZwcm90bzM="));
    // The dependency array must list the same imported files as the serialized description, or
    // building the descriptor fails. The ten property names are matched, in order, to the
    // message's fields, and "ContentOneOf" names its one oneof group. A name with no matching
    // property on ReliableSubMessage breaks reflection setup. The null arguments mean the message
    // declares no nested enums or nested messages.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::SubMessageCommandReflection.Descriptor, global::SubMessageAutopilotStateReflection.Descriptor, global::SubMessageAutopilotNavigationDataReflection.Descriptor, global::SubMessageDatasetTransferReflection.Descriptor, global::SubMessageDatasetTransferQueryReflection.Descriptor, global::SubMessageFileTransferReflection.Descriptor, global::SubMessageFileTransferQueryReflection.Descriptor, global::SubMessageMAVLinkMessageReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::ReliableSubMessage), global::ReliableSubMessage.Parser, new[]{ "FirstSentRefID", "UniqueId", "SubMsgCmd", "SubMsgAPNavData", "SubMsgAPRadioNavData", "SubMsgDataTransfer", "SubMsgDataTransferQuery", "SubMsgFileTransfer", "SubMsgFileTransferQuery", "SubMsgMAVLinkMessage" }, new[]{ "ContentOneOf" }, null, null)
        }));
  }
  #endregion
}
#endregion Designer generated code
