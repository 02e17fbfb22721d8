/*
 * Builds the protobuf file descriptor for the file transfer message once per process and exposes
 * it through Descriptor. The static constructor decodes the embedded base64 descriptor and passes
 * it to FileDescriptor.FromGeneratedCode, which binds the EFileTransferType enum and the
 * SubMessageFileTransfer message to their CLR types.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

  /// <summary>Holder for reflection information generated from SubMessageFileTransfer.proto</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static partial class SubMessageFileTransferReflection {
    #region Descriptor
    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion

    #region Constructor
    static SubMessageFileTransferReflection() {
      // If decoding or building the descriptor throws here, the type fails to initialize, and
      // every later access to Descriptor throws TypeInitializationException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChxTdWJNZXNzYWdlRmlsZVRyYW5zZmVyLnByb3RvIo8BChZTdWJNZXNzYWdl",
            "RmlsZVRyYW5zZmVyEiwKEEZpbGVUcmFuc2ZlclR5cGUYASABKA4yEi5FRmls",
            "ZVRyYW5zZmVyVHlwZRIQCghGaWxlTmFtZRgCIAEoCRINCgVDaHVuaxgDIAEo",
            "DBISCgpDaHVua0luZGV4GAQgASgFEhIKCkZpbGVMZW5ndGgYBSABKAMqUAoR",
            "RUZpbGVUcmFuc2ZlclR5cGUSEgoOTm9GaWxlVHJhbnNmZXIQABITCg9GaWxl",
            "UXVlcnlGYWlsZWQQARISCg5WaWRlb1RvU3RvcmFnZRACYgZwcm90bzM="));
      // The dependency array is empty because this file imports no other. The five property names,
      // Chunk and ChunkIndex among them, must match the message class's C# properties.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::EFileTransferType), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::SubMessageFileTransfer), global::SubMessageFileTransfer.Parser, new[]{ "FileTransferType", "FileName", "Chunk", "ChunkIndex", "FileLength" }, null, null, null)
          }));
    }
    #endregion
  }

#endregion Designer generated code
