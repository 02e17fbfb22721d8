/*
 * Defines a command message made of an enum code and one signed 32-bit argument, together with a
 * static holder that builds its schema descriptor from embedded base64 data. The holder's static
 * constructor runs once, before the descriptor is first read, and binds the message class, its
 * parser, its property names and its nested enum to that schema. SubMessageCommand.Descriptor then
 * looks up its own entry there. Serialisation skips default values in WriteTo and CalculateSize,
 * MergeFrom(CodedInputStream) fills fields by tag, and MergeFrom(SubMessageCommand) overlays only
 * non-default values.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from SubMessageCommand.proto</summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public static class SubMessageCommandReflection {

  #region Descriptor
  /// <summary>File descriptor for SubMessageCommand.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned only by the static constructor, which the runtime completes before any member of this
  /// class is used, so readers of Descriptor always get the built value.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  static SubMessageCommandReflection() {
    // The base64 text is decoded into the serialised file descriptor bytes; FromBase64String
    // throws FormatException if the text is not valid base64.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChdTdWJNZXNzYWdlQ29tbWFuZC5wcm90byLKDAoRU3ViTWVzc2FnZUNvbW1h",
          "bmQSKAoDQ21kGAEgASgOMhsuU3ViTWVzc2FnZUNvbW1hbmQuRUNvbW1hbmQS",
          "EgoKSW50MzJWYWx1ZRgCIAEoBSL2CwoIRUNvbW1hbmQSEwoPQXV0b3BpbG90",
          "Q21kTWluEAASGQoVQXV0b3BpbG90Q21kSGVhcnRiZWF0EAISFwoTQXV0b3Bp",
          "bG90Q21kU3BkSG9sZBADEhMKD0F1dG9waWxvdENtZEhkZxAEEhUKEUF1dG9w",
          "aWxvdENtZFRyYWNrEAUSEwoPQXV0b3BpbG90Q21kQWx0EAYSGgoWQXV0b3Bp",
          "bG90Q21kQWx0Q3VycmVudBAHEhIKDkF1dG9waWxvdENtZFZzEAgSGQoVQXV0",
          "b3BpbG90Q21kVnNDdXJyZW50EAkSEwoPQXV0b3BpbG90Q21kRlBBEAoSGgoW",
          "QXV0b3BpbG90Q21kRlBBQ3VycmVudBALEhQKEEF1dG9waWxvdENtZExOQVYQ",
          "DBIUChBBdXRvcGlsb3RDbWRWTkFWEA0SHQoZQXV0b3BpbG90Q21kVHVyblJh",
          "dGVJbmRleBAOEhkKFUF1dG9waWxvdEFybUxvY2FsaXplchAPEhoKFkF1dG9w",
          "aWxvdEFybUdsaWRlc2xvcGUQEBIUChBBdXRvcGlsb3RDbWRGTENIEBESHAoY",
          "QXV0b3BpbG90QXJtSUxTTG9jYWxpemVyEBISEgoOQXV0b3BpbG90Q21kT24Q",
          "ExITCg9BdXRvcGlsb3RDbWRPZmYQFBIUChBBdXRvcGlsb3RDbWRBVE9uEBUS",
          "FQoRQXV0b3BpbG90Q21kQVRPZmYQFhIgChxBdXRvcGlsb3RDbWRTZXRPcGVy",
          "YXRpbmdNb2RlEBcSEwoPQXV0b3BpbG90Q21kTWF4EDISCAoETm9uZRBkEg8K",
          "C1NldENsaWVudElEEGUSDwoLU2V0VG9Mb2NrZWQQZhIRCg1TZXRUb1VubG9j",
          "a2VkEGcSGAoURmVlZFdhc1BhdXNlZFVwVG9Ob3cQaBIcChhBbHRpdHVkZUNv",
          "cnJlY3Rpb25IZWlnaHQQaRIOCglDYW1lcmFNaW4QyAESFQoQQ2FtZXJhTW92",
          "aWVTdGFydBDJARIaChVDYW1lcmFJbWFnZVNlcmllU3RhcnQQygESDwoKQ2Ft",
          "ZXJhU3RvcBDLARIfChpDYW1lcmFSZXNwb25zZVN0YXJ0ZWRNb3ZpZRDMARIl",
          "CiBDYW1lcmFSZXNwb25zZVN0YXJ0ZWRQaG90b1NlcmllcxDNARIfChpDYW1l",
          "cmFSZXNwb25zZVN0b3BwZWRNb3ZpZRDOARIlCiBDYW1lcmFSZXNwb25zZVN0",
          "b3BwZWRQaG90b1NlcmllcxDPARIrCiZDYW1lcmFSZXNwb25zZVN0b3BwZWRJ",
          "bnN1ZmZpY2llbnRTcGFjZRDQARIfChpDYW1lcmFSZXNwb25zZUdlbmVyaWNF",
          "cnJvchDRARIOCglDYW1lcmFNYXgQqwISJAofU3RhcnRDYXB0dXJlQ3JhZnRH",
          "ZW9tZXRyeU5vcm1hbBCsAhInCiJTdGFydENhcHR1cmVDcmFmdEdlb21ldHJ5",
          "UGl0Y2hBeGlzEK0CEiEKHFJlcG9ydENyYWZ0R2VvbWV0cnlDYXB0dXJpbmcQ",
          "rgISIAobUmVwb3J0Q3JhZnRHZW9tZXRyeUNhcHR1cmVkEK8CEh4KGVJlcG9y",
          "dENyYWZ0R2VvbWV0cnlGYWlsZWQQsAISEQoMUHVuY2hVRFBIb2xlELECEhsK",
          "FlB1bmNoVURQSG9sZVJlc3BvbmRpbmcQsgISGgoVUHVuY2hVRFBIb2xlQ29t",
          "cGxldGVkELMCEiIKHVN0YXJ0UmlnaHQzNjBUdXJuRHVyYXRpb25UZXN0EJAD",
          "EiEKHFN0YXJ0TGVmdDM2MFR1cm5EdXJhdGlvblRlc3QQkQMSKQokUmVwb3J0",
          "UmlnaHQzNjBUdXJuRHVyYXRpb25UZXN0UmVzdWx0EJIDEigKI1JlcG9ydExl",
          "ZnQzNjBUdXJuRHVyYXRpb25UZXN0UmVzdWx0EJMDEhsKFlRlc3RDb21tYW5k",
          "c1JhbmdlU3RhcnQQlAMSGQoUVGVzdFN1cHByZXNzUmVzcG9uc2UQlQMSFAoP",
          "VGVzdE51bGxDb21tYW5kEJYDYgZwcm90bzM="));
    // Builds the descriptor with no dependency files and no file-level enums. It registers one
    // message type, with its parser, its property names Cmd and Int32Value in field order, and its
    // nested ECommand enum, so those names must match the properties below.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::SubMessageCommand), global::SubMessageCommand.Parser, new[]{ "Cmd", "Int32Value" }, null, new[]{ typeof(global::SubMessageCommand.Types.ECommand) }, null)
        }));
  }
  #endregion

}
#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class SubMessageCommand : pb::IMessage<SubMessageCommand> {
  private static readonly pb::MessageParser<SubMessageCommand> _parser = new pb::MessageParser<SubMessageCommand>(() => new SubMessageCommand());
  public static pb::MessageParser<SubMessageCommand> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 0 is the only message type the holder's static constructor registers.
    get { return global::SubMessageCommandReflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SubMessageCommand() {
  }

  /// <summary>
  /// Both fields are value types, so the copy shares no state with the source.
  /// </summary>
  public SubMessageCommand(SubMessageCommand other) : this() {
    cmd_ = other.cmd_;
    int32Value_ = other.int32Value_;
  }

  public SubMessageCommand Clone() {
    return new SubMessageCommand(this);
  }

  /// <summary>Field number for the "Cmd" field.</summary>
  public const int CmdFieldNumber = 1;
  /// <summary>
  /// Defaults to 0, which is AutopilotCmdMin. That value is never written to the wire, so a
  /// receiver cannot tell an explicit AutopilotCmdMin from a missing command.
  /// </summary>
  private global::SubMessageCommand.Types.ECommand cmd_ = 0;
  public global::SubMessageCommand.Types.ECommand Cmd {
    get { return cmd_; }
    set {
      cmd_ = value;
    }
  }

  /// <summary>Field number for the "Int32Value" field.</summary>
  public const int Int32ValueFieldNumber = 2;
  /// <summary>
  /// Signed argument carried next to Cmd; a negative value is written as a ten-byte varint, and
  /// zero is not written at all.
  /// </summary>
  private int int32Value_;
  public int Int32Value {
    get { return int32Value_; }
    set {
      int32Value_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as SubMessageCommand);
  }

  /// <summary>
  /// Null gives false and the same reference gives true; otherwise Cmd and Int32Value must both
  /// match.
  /// </summary>
  public bool Equals(SubMessageCommand other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Cmd != other.Cmd) return false;
    if (Int32Value != other.Int32Value) return false;
    return true;
  }

  /// <summary>
  /// Starts at 1 and XORs in only the non-default fields, so an all-default command hashes to 1.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (Cmd != 0) hash ^= Cmd.GetHashCode();
    if (Int32Value != 0) hash ^= Int32Value.GetHashCode();
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Cmd goes out under tag 8 (field 1, varint) as its integer value, and Int32Value under tag 16
  /// (field 2, varint). Either is left out when it is zero.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (Cmd != 0) {
      output.WriteRawTag(8);
      output.WriteEnum((int) Cmd);
    }
    if (Int32Value != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Int32Value);
    }
  }

  /// <summary>
  /// Each present field costs one tag byte plus its varint length. Cmd = SetClientID (101) fits one
  /// varint byte and adds 2, while Cmd = CameraMin (200) needs two varint bytes and adds 3.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (Cmd != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Cmd);
    }
    if (Int32Value != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Int32Value);
    }
    return size;
  }

  /// <summary>
  /// A null other is ignored, and only non-zero values are copied, so merging cannot reset Cmd back
  /// to AutopilotCmdMin or Int32Value back to 0.
  /// </summary>
  public void MergeFrom(SubMessageCommand other) {
    if (other == null) {
      return;
    }
    if (other.Cmd != 0) {
      Cmd = other.Cmd;
    }
    if (other.Int32Value != 0) {
      Int32Value = other.Int32Value;
    }
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          // Writes the backing field directly with a plain cast. A number with no ECommand member
          // is therefore kept as that integer rather than rejected, and WriteTo sends it back
          // unchanged.
          cmd_ = (global::SubMessageCommand.Types.ECommand) input.ReadEnum();
          break;
        }
        case 16: {
          // A repeated tag 16 overwrites the earlier value, so the last one in the input wins.
          Int32Value = input.ReadInt32();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the SubMessageCommand message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class Types {
    /// <summary>
    /// Members travel on the wire by number, so renumbering one changes what existing peers read.
    /// The values fall into blocks 0–50, 100–105, 200–299, 300–307 and 400–406, and no member has
    /// the value 1.
    /// </summary>
    public enum ECommand {
      AutopilotCmdMin = 0,
      AutopilotCmdHeartbeat = 2,
      AutopilotCmdSpdHold = 3,
      AutopilotCmdHdg = 4,
      AutopilotCmdTrack = 5,
      AutopilotCmdAlt = 6,
      AutopilotCmdAltCurrent = 7,
      AutopilotCmdVs = 8,
      AutopilotCmdVsCurrent = 9,
      AutopilotCmdFPA = 10,
      AutopilotCmdFPACurrent = 11,
      AutopilotCmdLNAV = 12,
      AutopilotCmdVNAV = 13,
      AutopilotCmdTurnRateIndex = 14,
      AutopilotArmLocalizer = 15,
      AutopilotArmGlideslope = 16,
      AutopilotCmdFLCH = 17,
      AutopilotArmILSLocalizer = 18,
      AutopilotCmdOn = 19,
      AutopilotCmdOff = 20,
      AutopilotCmdATOn = 21,
      AutopilotCmdATOff = 22,
      AutopilotCmdSetOperatingMode = 23,
      /// <summary>
      /// AutopilotCmdMax (50) and CameraMax (299) sit above every other member of their block, and
      /// AutopilotCmdMin (0) and CameraMin (200) take its lowest value.
      /// </summary>
      AutopilotCmdMax = 50,
      None = 100,
      SetClientID = 101,
      SetToLocked = 102,
      SetToUnlocked = 103,
      FeedWasPausedUpToNow = 104,
      AltitudeCorrectionHeight = 105,
      CameraMin = 200,
      CameraMovieStart = 201,
      CameraImageSerieStart = 202,
      CameraStop = 203,
      CameraResponseStartedMovie = 204,
      CameraResponseStartedPhotoSeries = 205,
      CameraResponseStoppedMovie = 206,
      CameraResponseStoppedPhotoSeries = 207,
      CameraResponseStoppedInsufficientSpace = 208,
      CameraResponseGenericError = 209,
      CameraMax = 299,
      StartCaptureCraftGeometryNormal = 300,
      StartCaptureCraftGeometryPitchAxis = 301,
      ReportCraftGeometryCapturing = 302,
      ReportCraftGeometryCaptured = 303,
      ReportCraftGeometryFailed = 304,
      PunchUDPHole = 305,
      PunchUDPHoleResponding = 306,
      PunchUDPHoleCompleted = 307,
      StartRight360TurnDurationTest = 400,
      StartLeft360TurnDurationTest = 401,
      ReportRight360TurnDurationTestResult = 402,
      ReportLeft360TurnDurationTestResult = 403,
      TestCommandsRangeStart = 404,
      TestSuppressResponse = 405,
      TestNullCommand = 406,
    }

  }
  #endregion

}

#endregion


#endregion Designer generated code
