/*
 * Builds, once, the protocol buffer file descriptor for an autopilot state message from embedded
 * Base64 bytes. It binds that descriptor to the SubMessageAutopilotState class together with its
 * thirteen property names in field order, from IsOn through FPATarget.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public static class SubMessageAutopilotStateReflection {
  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Runs before the first access to Descriptor. The descriptor imports no other files, and the
  /// property names are paired with its fields by position, so their order must not change.
  /// </summary>
  static SubMessageAutopilotStateReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Ch5TdWJNZXNzYWdlQXV0b3BpbG90U3RhdGUucHJvdG8ixAIKGFN1Yk1lc3Nh",
          "Z2VBdXRvcGlsb3RTdGF0ZRIMCgRJc09uGAEgASgIEhEKCVNwZWVkTW9kZRgC",
          "IAEoBRITCgtMYXRlcmFsTW9kZRgDIAEoBRIYChBMYXRlcmFsQXJtZWRNb2Rl",
          "GAQgASgFEhQKDFZlcnRpY2FsTW9kZRgFIAEoBRIZChFWZXJ0aWNhbEFybWVk",
          "TW9kZRgGIAEoBRIaChJWZXJ0aWNhbEZhaWxlZE1vZGUYByABKAUSHgoWQXJt",
          "ZWRMTkFWV2F5cG9pbnRJbmRleBgIIAEoBRITCgtTcGVlZFRhcmdldBgKIAEo",
          "DRIZChFEaXJlY3Rpb25hbFRhcmdldBgLIAEoDRIWCg5BbHRpdHVkZVRhcmdl",
          "dBgMIAEoBRIQCghWU1RhcmdldBgNIAEoBRIRCglGUEFUYXJnZXQYDiABKAVi",
          "BnByb3RvMw=="));
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::SubMessageAutopilotState), global::SubMessageAutopilotState.Parser, new[]{ "IsOn", "SpeedMode", "LateralMode", "LateralArmedMode", "VerticalMode", "VerticalArmedMode", "VerticalFailedMode", "ArmedLNAVWaypointIndex", "SpeedTarget", "DirectionalTarget", "AltitudeTarget", "VSTarget", "FPATarget" }, null, null, null)
        }));
  }
  #endregion
}
#endregion Designer generated code
