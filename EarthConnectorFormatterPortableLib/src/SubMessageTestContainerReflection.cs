/*
 * Builds the protobuf reflection descriptor for SubMessageTestContainer once, in the static
 * constructor, from embedded descriptor bytes plus the message's CLR type, parser and property
 * names; Descriptor returns that shared instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public static partial class SubMessageTestContainerReflection {

  #region Descriptor
  private static pbr::FileDescriptor descriptor;

  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }

  /// <summary>
  /// Runs once, before the Descriptor getter is first used, so the getter does not return an unset
  /// field.
  /// </summary>
  static SubMessageTestContainerReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Ch1TdWJNZXNzYWdlVGVzdENvbnRhaW5lci5wcm90byJiChdTdWJNZXNzYWdl",
          "VGVzdENvbnRhaW5lchIVCg1TZW5zb3JpY3NUeFRTGAEgASgDEhcKD1JlbGF5",
          "U2VydmVyUnhUUxgCIAEoAxIXCg9SZWxheVNlcnZlclR4VFMYAyABKANiBnBy",
          "b3RvMw=="));
    // The empty dependency array means no other descriptor files are imported; the property names
    // line up with the message's fields in declaration order.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::SubMessageTestContainer), global::SubMessageTestContainer.Parser, new[]{ "RennorexsTxTS", "RelayServerRxTS", "RelayServerTxTS" }, null, null, null)
        }));
  }
  #endregion

}
#pragma warning restore 1591, 0612, 3021
#endregion Designer generated code
