#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Alrinia.Client.Modules.Communication.Imatic.Protocol {

  /// <summary>Holder for reflection information generated from Imatic.proto</summary>
  public static partial class ImaticReflection {

    #region Descriptor
    /// <summary>File descriptor for Imatic.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The language runs the static constructor before this getter's first use, so the descriptor
      // is already built when it is read; if construction threw, every access raises
      // TypeInitializationException instead.
      get { return descriptor; }
    }
    /// <summary>
    /// The static constructor is the only code shown that assigns this field, and it does so
    /// exactly once.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Reading each dependency's Descriptor property below triggers that class's own static
    /// constructor first, so imported descriptors exist before this one is built. Any failure here
    /// leaves the class unusable for the rest of the process.
    /// </summary>
    static ImaticReflection() {
      // The chunks are joined before decoding, so the split points carry no meaning. Changing any
      // chunk either breaks the Base64 decoding or yields bytes that no longer match the type
      // registrations below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgxJbWF0aWMucHJvdG8aJ0F1dGhlbnRpY2F0aW9uL1VzZXJBdXRoZW50aWNh",
            "dGlvbi5wcm90bxogRGF0YU9iamVjdHMvUmVhZERhdGFPYmplY3QucHJvdG8a",
            "IURhdGFPYmplY3RzL1dyaXRlRGF0YU9iamVjdC5wcm90bxohUmVtb3RlQ29u",
            "dHJvbC9SZW1vdGVDb250cm9sLnByb3RvGhdJbmZvL0FjdHVhdG9ySW5mby5w",
            "cm90bxohRmlsZVN5c3RlbS9GaWxlU3lzdGVtQ29tbW9uLnByb3RvGiNGaXJt",
            "d2FyZVVwZGF0ZS9GaXJtd2FyZVVwZGF0ZS5wcm90bxohQ29tbWlzc2lvbmlu",
            "Zy9Db21taXNzaW9uaW5nLnByb3RvIvsDCgdSZXF1ZXN0EhEKCXJlcXVlc3RJ",
            "ZBgBIAEoDRIwCg51c2VyTWFuYWdlbWVudBgCIAEoCzIWLlVzZXJNYW5hZ2Vt",
            "ZW50UmVxdWVzdEgAEjAKDnJlYWREYXRhT2JqZWN0GAMgASgLMhYuUmVhZERh",
            "dGFPYmplY3RSZXF1ZXN0SAASMgoPd3JpdGVEYXRhT2JqZWN0GAQgASgLMhcu",
            "V3JpdGVEYXRhT2JqZWN0UmVxdWVzdEgAEi4KDXJlbW90ZUNvbnRyb2wYBSAB",
            "KAsyFS5SZW1vdGVDb250cm9sUmVxdWVzdEgAEh4KBWJhdGNoGAYgASgLMg0u",
            "QmF0Y2hSZXF1ZXN0SAASHAoEaW5mbxgHIAEoCzIMLkluZm9SZXF1ZXN0SAAS",
            "KAoKZmlsZVN5c3RlbRgIIAEoCzISLkZpbGVTeXN0ZW1SZXF1ZXN0SAASMAoO",
            "ZmlybXdhcmVVcGRhdGUYCSABKAsyFi5GaXJtd2FyZVVwZGF0ZVJlcXVlc3RI",
            "ABI8ChRmaXJtd2FyZVVwZGF0ZVN0YXR1cxgKIAEoCzIcLkZpcm13YXJlVXBk",
            "YXRlU3RhdHVzUmVxdWVzdEgAEjIKD3RvcnF1ZU5vcm1Ecml2ZRgLIAEoCzIX",
            "LlRvcnF1ZU5vcm1Ecml2ZVJlcXVlc3RIAEIJCgdwYXlsb2FkIioKDEJhdGNo",
            "UmVxdWVzdBIaCghyZXF1ZXN0cxgBIAMoCzIILlJlcXVlc3QihwQKCFJlc3Bv",
            "bnNlEhIKCnJlc3BvbnNlSWQYASABKA0SMQoOdXNlck1hbmFnZW1lbnQYAiAB",
            "KAsyFy5Vc2VyTWFuYWdlbWVudFJlc3BvbnNlSAASMQoOcmVhZERhdGFPYmpl",
            "Y3QYAyABKAsyFy5SZWFkRGF0YU9iamVjdFJlc3BvbnNlSAASMwoPd3JpdGVE",
            "YXRhT2JqZWN0GAQgASgLMhguV3JpdGVEYXRhT2JqZWN0UmVzcG9uc2VIABIv",
            "Cg1yZW1vdGVDb250cm9sGAUgASgLMhYuUmVtb3RlQ29udHJvbFJlc3BvbnNl",
            "SAASHwoFYmF0Y2gYBiABKAsyDi5CYXRjaFJlc3BvbnNlSAASHQoEaW5mbxgH",
            "IAEoCzINLkluZm9SZXNwb25zZUgAEikKCmZpbGVTeXN0ZW0YCCABKAsyEy5G",
            "aWxlU3lzdGVtUmVzcG9uc2VIABIxCg5maXJtd2FyZVVwZGF0ZRgJIAEoCzIX",
            "LkZpcm13YXJlVXBkYXRlUmVzcG9uc2VIABI9ChRmaXJtd2FyZVVwZGF0ZVN0",
            "YXR1cxgKIAEoCzIdLkZpcm13YXJlVXBkYXRlU3RhdHVzUmVzcG9uc2VIABIz",
            "Cg90b3JxdWVOb3JtRHJpdmUYCyABKAsyGC5Ub3JxdWVOb3JtRHJpdmVSZXNw",
            "b25zZUgAQgkKB3BheWxvYWQiQgoNQmF0Y2hSZXNwb25zZRIcCglyZXNwb25z",
            "ZXMYASADKAsyCS5SZXNwb25zZRITCgtpc0NvbXBsZXRlZBgCIAEoCEI0qgIx",
            "QXVtYS5DbGllbnQuTW9kdWxlcy5Db21tdW5pY2F0aW9uLkltYXRpYy5Qcm90",
            "b2NvbGIGcHJvdG8z"));
      // Both lists are matched to the serialized descriptor by position. The dependency array must
      // follow the import order, and the message entries must follow the message order. Each
      // property-name array must list the fields in declaration order, and "Payload" names the
      // oneof. The outer null means the file declares no top-level enums. Trailing nulls in each
      // entry mean the message registers no nested enums, extensions or nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Alrinia.Client.Modules.Communication.Imatic.Protocol.UserAuthenticationReflection.Descriptor, global::Alrinia.Client.Modules.Communication.Imatic.Protocol.ReadDataObjectReflection.Descriptor, global::Alrinia.Client.Modules.Communication.Imatic.Protocol.WriteDataObjectReflection.Descriptor, global::Alrinia.Client.Modules.Communication.Imatic.Protocol.RemoteControlReflection.Descriptor, global::Alrinia.Client.Modules.Communication.Imatic.Protocol.ActuatorInfoReflection.Descriptor, global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FileSystemCommonReflection.Descriptor, global::Alrinia.Client.Modules.Communication.Imatic.Protocol.FirmwareUpdateReflection.Descriptor, global::Alrinia.Client.Modules.Communication.Imatic.Protocol.CommissioningReflection.Descriptor },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Imatic.Protocol.Request), global::Alrinia.Client.Modules.Communication.Imatic.Protocol.Request.Parser, new[]{ "RequestId", "UserManagement", "ReadDataObject", "WriteDataObject", "RemoteControl", "Batch", "Info", "FileSystem", "FirmwareUpdate", "FirmwareUpdateStatus", "TorqueNormDrive" }, new[]{ "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Imatic.Protocol.BatchRequest), global::Alrinia.Client.Modules.Communication.Imatic.Protocol.BatchRequest.Parser, new[]{ "Requests" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Imatic.Protocol.Response), global::Alrinia.Client.Modules.Communication.Imatic.Protocol.Response.Parser, new[]{ "ResponseId", "UserManagement", "ReadDataObject", "WriteDataObject", "RemoteControl", "Batch", "Info", "FileSystem", "FirmwareUpdate", "FirmwareUpdateStatus", "TorqueNormDrive" }, new[]{ "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Imatic.Protocol.BatchResponse), global::Alrinia.Client.Modules.Communication.Imatic.Protocol.BatchResponse.Parser, new[]{ "Responses", "IsCompleted" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
