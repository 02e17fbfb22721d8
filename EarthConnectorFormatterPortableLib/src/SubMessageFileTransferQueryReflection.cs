/*
 * Builds the protobuf file descriptor for the file transfer query message once per process, in the
 * static constructor, and exposes it through Descriptor. The embedded descriptor is decoded from
 * base64 and passed to FileDescriptor.FromGeneratedCode, which binds the
 * SubMessageFileTransferQuery message to its CLR type.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

  /// <summary>Holder for reflection information generated from SubMessageFileTransferQuery.proto</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static partial class SubMessageFileTransferQueryReflection {
    #region Descriptor
    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion

    #region Constructor
    static SubMessageFileTransferQueryReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiFTdWJNZXNzYWdlRmlsZVRyYW5zZmVyUXVlcnkucHJvdG8iVgobU3ViTWVz",
            "c2FnZUZpbGVUcmFuc2ZlclF1ZXJ5EhAKCEZpbGVOYW1lGAEgASgJEhIKCkZp",
            "bGVMZW5ndGgYAiABKAMSEQoJQ2h1bmtTaXplGAMgASgFYgZwcm90bzM="));
      // The file imports nothing and defines no enums, so only the message is registered. Its
      // property names FileName, FileLength and ChunkSize must match the message's C# properties.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::SubMessageFileTransferQuery), global::SubMessageFileTransferQuery.Parser, new[]{ "FileName", "FileLength", "ChunkSize" }, null, null, null)
          }));
    }
    #endregion
  }

#endregion Designer generated code
