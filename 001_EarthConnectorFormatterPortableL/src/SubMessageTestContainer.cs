#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
public sealed partial class SubMessageTestContainer : pb::IMessage<SubMessageTestContainer> {
  /// <summary>
  /// One shared parser for the type; its factory yields a new empty message for each parse, so
  /// parsed results never share state.
  /// </summary>
  private static readonly pb::MessageParser<SubMessageTestContainer> _parser = new pb::MessageParser<SubMessageTestContainer>(() => new SubMessageTestContainer());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 because this message is the only type the file descriptor declares.
    get { return global::SubMessageTestContainerReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<SubMessageTestContainer> Parser { get { return _parser; } }
}

#endregion


#pragma warning restore 1591, 0612, 3021
#endregion Designer generated code
