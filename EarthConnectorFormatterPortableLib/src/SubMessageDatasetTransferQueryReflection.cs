/*
 * Builds the protobuf file descriptor for the dataset transfer query message once per process and
 * exposes it for reflection. The static constructor decodes the embedded serialized descriptor and
 * passes it, with the descriptor of the file it depends on, to FileDescriptor.FromGeneratedCode.
 * That call binds the EDataTransferQueryType enum and the SubMessageDatasetTransferQuery message
 * to their CLR types.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

  /// <summary>Holder for reflection information generated from SubMessageDatasetTransferQuery.proto</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static partial class SubMessageDatasetTransferQueryReflection {
    #region Descriptor
    /// <summary>
    /// Set only in the static constructor, which the runtime runs before Descriptor is first read.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion

    #region Constructor
    static SubMessageDatasetTransferQueryReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiRTdWJNZXNzYWdlRGF0YXNldFRyYW5zZmVyUXVlcnkucHJvdG8aH1N1Yk1l",
            "c3NhZ2VEYXRhc2V0VHJhbnNmZXIucHJvdG8ikwEKHlN1Yk1lc3NhZ2VEYXRh",
            "c2V0VHJhbnNmZXJRdWVyeRIXCg9RdWVyaWVkRmlsZU5hbWUYASABKAkSKgoJ",
            "UXVlcnlUeXBlGAIgASgOMhcuRURhdGFUcmFuc2ZlclF1ZXJ5VHlwZRIsChBE",
            "YXRhVHJhbnNmZXJUeXBlGAMgASgOMhIuRURhdGFUcmFuc2ZlclR5cGUqUwoW",
            "RURhdGFUcmFuc2ZlclF1ZXJ5VHlwZRIWChJOb0RhdGFUYW5zZmVyUXVlcnkQ",
            "ABIUChBTZWxlY3Rpb25PZkZpbGVzEAESCwoHRGF0YXNldBACYgZwcm90bzM="));
      // Reading SubMessageDatasetTransferReflection.Descriptor here runs that class's static
      // constructor first, so the imported file's descriptor is built before this one. The three
      // property names must match the message class's C# properties.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::SubMessageDatasetTransferReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::EDataTransferQueryType), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::SubMessageDatasetTransferQuery), global::SubMessageDatasetTransferQuery.Parser, new[]{ "QueriedFileName", "QueryType", "DataTransferType" }, null, null, null)
          }));
    }
    #endregion
  }

#endregion Designer generated code
