/*
 * Builds, once, the reflection descriptor for the firmware-update protocol file and exposes it
 * through Descriptor. The static constructor decodes an embedded serialised descriptor and links
 * it to CommonReflection's descriptor as a dependency. It also maps four enums, and four messages
 * (update request and response, status request and response), to their runtime types, parsers and
 * property names.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Alrinia.Client.Modules.Communication.Imatic.Protocol {

/// <summary>
/// Static holder with no instance state. Its only job is to build and publish the file descriptor.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public static class FirmwareUpdateReflection {
  #region Descriptor
  /// <summary>
  /// Assigned only by the static constructor. The runtime runs that constructor before the first
  /// access to Descriptor, so callers never see it unset.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  #endregion

  #region Constructor
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  static FirmwareUpdateReflection() {
    // Joins the Base64 fragments and decodes them into the serialised descriptor bytes. Their
    // content must agree with the type and property-name lists passed to the call below.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "CiNGaXJtd2FyZVVwZGF0ZS9GaXJtd2FyZVVwZGF0ZS5wcm90bxoTQ29tbW9u",
          "L0NvbW1vbi5wcm90byJVChVGaXJtd2FyZVVwZGF0ZVJlcXVlc3QSFwoGdGFy",
          "Z2V0GAEgASgOMgcuVGFyZ2V0EiMKDGZpcm13YXJlVHlwZRgCIAEoDjINLkZp",
          "cm13YXJlVHlwZSKzAQoWRmlybXdhcmVVcGRhdGVSZXNwb25zZRIpCgRjb2Rl",
          "GAEgASgOMhsuRmlybXdhcmVVcGRhdGVSZXNwb25zZUNvZGUSEQoJZXJyb3Js",
          "aW5lGAIgASgNEhEKCWxvd2VzdGFkchgDIAEoDRISCgpoaWdoZXN0YWRyGAQg",
          "ASgNEhIKCnRvdGFsYnl0ZXMYBSABKA0SIAoPZXN0aW1hdGVkdGFyZ2V0GAYg",
          "ASgOMgcuVGFyZ2V0Ih0KG0Zpcm13YXJlVXBkYXRlU3RhdHVzUmVxdWVzdCKQ",
          "AQocRmlybXdhcmVVcGRhdGVTdGF0dXNSZXNwb25zZRIvCgRjb2RlGAEgASgO",
          "MiEuRmlybXdhcmVVcGRhdGVTdGF0dXNSZXNwb25zZUNvZGUSEAoIcHJvZ3Jl",
          "c3MYAiABKA0SLQoFZXJyb3IYAyABKA4yHi5GaXJtd2FyZVVwZGF0ZVN0YXR1",
          "c0Vycm9yQ29kZSpgCgxGaXJtd2FyZVR5cGUSGwoXRmlybXdhcmVUeXBlX0Jv",
          "b3Rsb2FkZXIQABIcChhGaXJtd2FyZVR5cGVfQXBwbGljYXRpb24QARIVChFG",
          "aXJtd2FyZVR5cGVfVGVzdBACKvsCChpGaXJtd2FyZVVwZGF0ZVJlc3BvbnNl",
          "Q29kZRInCiNGaXJtd2FyZVVwZGF0ZVJlc3BvbnNlQ29kZV9BY2NlcHRlZBAA",
          "EjEKLUZpcm13YXJlVXBkYXRlUmVzcG9uc2VDb2RlX1RhcmdldE5vdEF2YWls",
          "YWJsZRABEjsKN0Zpcm13YXJlVXBkYXRlUmVzcG9uc2VDb2RlX0Zpcm13YXJl",
          "Tm90U3VpdGFibGVGb3JUYXJnZXQQAhIrCidGaXJtd2FyZVVwZGF0ZVJlc3Bv",
          "bnNlQ29kZV9Ob3RTdXBwb3J0ZWQQAxIxCi1GaXJtd2FyZVVwZGF0ZVJlc3Bv",
          "bnNlQ29kZV9IZXhGaWxlRm9ybWF0RXJyb3IQBBIuCipGaXJtd2FyZVVwZGF0",
          "ZVJlc3BvbnNlQ29kZV9IZXhGaWxlQ3JjRXJyb3IQBRI0CjBGaXJtd2FyZVVw",
          "ZGF0ZVJlc3BvbnNlQ29kZV9GaXJtd2FyZVVwZGF0ZVBlbmRpbmcQBiqsAQog",
          "RmlybXdhcmVVcGRhdGVTdGF0dXNSZXNwb25zZUNvZGUSLAooRmlybXdhcmVV",
          "cGRhdGVTdGF0dXNSZXNwb25zZUNvZGVfUGVuZGluZxAAEi0KKUZpcm13YXJl",
          "VXBkYXRlU3RhdHVzUmVzcG9uc2VDb2RlX0ZpbmlzaGVkEAESKwonRmlybXdh",
          "cmVVcGRhdGVTdGF0dXNSZXNwb25zZUNvZGVfRmFpbGVkEAIq0QIKHUZpcm13",
          "YXJlVXBkYXRlU3RhdHVzRXJyb3JDb2RlEiYKIkZpcm13YXJlVXBkYXRlU3Rh",
          "dHVzRXJyb3JDb2RlX05vbmUQABI1CjFGaXJtd2FyZVVwZGF0ZVN0YXR1c0Vy",
          "cm9yQ29kZV9UYXJnZXROb3RBY2Nlc3NpYmxlEAESMgouRmlybXdhcmVVcGRh",
          "dGVTdGF0dXNFcnJvckNvZGVfRmxhc2hFcmFzZUZhaWxlZBACEjMKL0Zpcm13",
          "YXJlVXBkYXRlU3RhdHVzRXJyb3JDb2RlX0hleERvd25sb2FkRmFpbGVkEAMS",
          "MQotRmlybXdhcmVVcGRhdGVTdGF0dXNFcnJvckNvZGVfRmxhc2hCdXJuRmFp",
          "bGVkEAQSNQoxRmlybXdhcmVVcGRhdGVTdGF0dXNFcnJvckNvZGVfUmVzdGFy",
          "dFRhcmdldEZhaWxlZBAFQjSqAjFBdW1hLkNsaWVudC5Nb2R1bGVzLkNvbW11",
          "bmljYXRpb24uSW1hdGljLlByb3RvY29sYgZwcm90bzM="));
    // The dependency array must name each descriptor the embedded file imports. Reading
    // CommonReflection.Descriptor here runs that class's static initialisation first. The first
    // type list gives the four enums in declaration order, and the following null means no
    // extensions. The nested array pairs each message type with its parser and property names, in
    // the descriptor's message order. FirmwareUpdateStatusRequest passes null names because it
    // declares no fields, and the trailing nulls mean no oneofs or nested types.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::Alrinia.Client.Modules.Communication.Imatic.Protocol.CommonReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareType), typeof(global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateResponseCode), typeof(global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateStatusResponseCode), typeof(global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateStatusErrorCode), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateRequest), global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateRequest.Parser, new[]{ "Target", "FirmwareType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateResponse), global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateResponse.Parser, new[]{ "Code", "Errorline", "Lowestadr", "Highestadr", "Totalbytes", "Estimatedtarget" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateStatusRequest), global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateStatusRequest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateStatusResponse), global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateStatusResponse.Parser, new[]{ "Code", "Progress", "Error" }, null, null, null, null)
          }));
  }
  #endregion
}

}

#endregion Designer generated code
