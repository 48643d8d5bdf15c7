#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models {

  /// <summary>Holder for reflection information generated from Seven.proto</summary>
  public static class SevenReflection {
    
    #region Descriptor
    /// <summary>File descriptor for Seven.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // No null check or lazy creation is needed here, because the runtime runs the static
      // constructor exactly once, before any static member is first used, and blocks other threads
      // until it finishes. If that constructor throws, for example on bad Base64 or a descriptor
      // that cannot be built, this getter never returns null. Every access to the class then
      // raises TypeInitializationException for the rest of the process, so a broken descriptor
      // shows up as soon as anything touches the protocol types.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor and never reassigned afterwards, so every caller of
    /// Descriptor gets the same FileDescriptor instance for the life of the process. Because the
    /// field is private and has no setter, swapping in another descriptor at run time means
    /// changing this class rather than setting state from outside. The same applies to rebuilding
    /// it with different bytes.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    
    /// <summary>
    /// The work runs in a fixed order. First the embedded bytes are decoded. Then
    /// SevenSecReflection.Descriptor is read, which runs that class's own static constructor first,
    /// so its descriptor exists before this one needs it. Last, the type table is built, and
    /// reading each message class's Parser property starts that class's static initialisation too.
    /// A change that adds a message or enum to the protocol has to update both the bytes and the
    /// table together, or the pairing below goes wrong.
    /// </summary>
    static SevenReflection() {
      // The Base64 text is split into many short literals only to keep source lines short.
      // string.Concat joins them back into one string before decoding, so the breaks between
      // pieces carry no meaning, but their order does. Editing, dropping or reordering a single
      // piece corrupts the whole descriptor rather than one part of it. Text that is not valid
      // Base64 makes FromBase64String throw FormatException, which surfaces as
      // TypeInitializationException. Changing the protocol therefore means replacing the entire
      // string with a fresh encoding, not patching pieces of it.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgtTZXZlbi5wcm90bxoOU2V2ZW5TZWMucHJvdG8iKwoUUmVhZFBhcmFtZXRl",
            "clJlcXVlc3QSEwoLcGFyYW1ldGVySWQYASABKAUiYQoVUmVhZFBhcmFtZXRl",
            "clJlc3BvbnNlEh4KBXZhbHVlGAEgASgLMg8uUGFyYW1ldGVyVmFsdWUSKAoE",
            "Y29kZRgCIAEoDjIaLlJlYWRQYXJhbWV0ZXJSZXNwb25zZUNvZGUiTAoVV3Jp",
            "dGVQYXJhbWV0ZXJSZXF1ZXN0EhMKC3BhcmFtZXRlcklkGAEgASgFEh4KBXZh",
            "bHVlGAIgASgLMg8uUGFyYW1ldGVyVmFsdWUiQwoWV3JpdGVQYXJhbWV0ZXJS",
            "ZXNwb25zZRIpCgRjb2RlGAEgASgOMhsuV3JpdGVQYXJhbWV0ZXJSZXNwb25z",
            "ZUNvZGUiWgoOUGFyYW1ldGVyVmFsdWUSFQoLc3RyaW5nVmFsdWUYASABKAlI",
            "ABIUCgpmbG9hdFZhbHVlGAIgASgCSAASEgoIaW50VmFsdWUYAyABKANIAEIH",
            "CgV2YWx1ZSJQChRSZW1vdGVDb250cm9sUmVxdWVzdBImCgdjb21tYW5kGAEg",
            "ASgOMhUuUmVtb3RlQ29udHJvbENvbW1hbmQSEAoIc2V0cG9pbnQYAiABKA0i",
            "QQoVUmVtb3RlQ29udHJvbFJlc3BvbnNlEigKBGNvZGUYASABKA4yGi5SZW1v",
            "dGVDb250cm9sUmVzcG9uc2VDb2RlIvMCCgdSZXF1ZXN0EgoKAmlkGAEgASgN",
            "Ei4KDXJlYWRQYXJhbWV0ZXIYAiABKAsyFS5SZWFkUGFyYW1ldGVyUmVxdWVz",
            "dEgAEjAKDndyaXRlUGFyYW1ldGVyGAMgASgLMhYuV3JpdGVQYXJhbWV0ZXJS",
            "ZXF1ZXN0SAASLgoNcmVtb3RlQ29udHJvbBgEIAEoCzIVLlJlbW90ZUNvbnRy",
            "b2xSZXF1ZXN0SAASHgoFYmF0Y2gYBSABKAsyDS5CYXRjaFJlcXVlc3RIABIc",
            "CgRpbmZvGAYgASgLMgwuSW5mb1JlcXVlc3RIABIcCgRhdXRoGAcgASgLMgwu",
            "QXV0aFJlcXVlc3RIABImCglrZWVwQWxpdmUYCCABKAsyES5LZWVwQWxpdmVS",
            "ZXF1ZXN0SAASHgoFY3J5cHQYCSABKAsyDS5DcnlwdFJlcXVlc3RIABIbCgNm",
            "dHAYCiABKAsyDC5GVFBfTWVzc2FnZUgAQgkKB3BheWxvYWQi/AIKCFJlc3Bv",
            "bnNlEgoKAmlkGAEgASgNEi8KDXJlYWRQYXJhbWV0ZXIYAiABKAsyFi5SZWFk",
            "UGFyYW1ldGVyUmVzcG9uc2VIABIxCg53cml0ZVBhcmFtZXRlchgDIAEoCzIX",
            "LldyaXRlUGFyYW1ldGVyUmVzcG9uc2VIABIvCg1yZW1vdGVDb250cm9sGAQg",
            "ASgLMhYuUmVtb3RlQ29udHJvbFJlc3BvbnNlSAASHwoFYmF0Y2gYBSABKAsy",
            "Di5CYXRjaFJlc3BvbnNlSAASHQoEaW5mbxgGIAEoCzINLkluZm9SZXNwb25z",
            "ZUgAEh0KBGF1dGgYByABKAsyDS5BdXRoUmVzcG9uc2VIABInCglrZWVwQWxp",
            "dmUYCCABKAsyEi5LZWVwQWxpdmVSZXNwb25zZUgAEh8KBWNyeXB0GAkgASgL",
            "Mg4uQ3J5cHRSZXNwb25zZUgAEhsKA2Z0cBgKIAEoCzIMLkZUUF9NZXNzYWdl",
            "SABCCQoHcGF5bG9hZCINCgtJbmZvUmVxdWVzdCJVCgxJbmZvUmVzcG9uc2US",
            "FgoOYmF0Y2hTdXBwb3J0ZWQYASABKAgSFAoMbWF4RnJhbWVTaXplGAIgASgF",
            "EhcKD2Zpcm13YXJlVmVyc2lvbhgDIAEoCSIqCgxCYXRjaFJlcXVlc3QSGgoI",
            "cmVxdWVzdHMYASADKAsyCC5SZXF1ZXN0IkIKDUJhdGNoUmVzcG9uc2USHAoJ",
            "cmVzcG9uc2VzGAEgAygLMgkuUmVzcG9uc2USEwoLaXNDb21wbGV0ZWQYAiAB",
            "KAgiwQIKC0F1dGhSZXF1ZXN0EiIKBWxvZ2luGAEgASgLMhEuVXNlckxvZ2lu",
            "UmVxdWVzdEgAEiEKBGxpc3QYAiABKAsyES5MaXN0VXNlcnNSZXF1ZXN0SAAS",
            "MgoPcmVhZEN1cnJlbnRVc2VyGAMgASgLMhcuUmVhZEN1cnJlbnRVc2VyUmVx",
            "dWVzdEgAEigKCmNyZWF0ZVVzZXIYBCABKAsyEi5DcmVhdGVVc2VyUmVxdWVz",
            "dEgAEiQKBmRlbGV0ZRgFIAEoCzISLkRlbGV0ZVVzZXJSZXF1ZXN0SAASNAoO",
            "Y2hhbmdlUGFzc3dvcmQYBiABKAsyGi5DaGFuZ2VVc2VyUGFzc3dvcmRSZXF1",
            "ZXN0SAASJgoHbWV0aG9kZRgHIAEoCzITLkxvZ2luTWV0aG9kUmVxdWVzdEgA",
            "QgkKB3BheWxvYWQiyQIKDEF1dGhSZXNwb25zZRIjCgVsb2dpbhgBIAEoCzIS",
            "LlVzZXJMb2dpblJlc3BvbnNlSAASIgoEbGlzdBgCIAEoCzISLkxpc3RVc2Vy",
            "c1Jlc3BvbnNlSAASMwoPcmVhZEN1cnJlbnRVc2VyGAMgASgLMhguUmVhZEN1",
            "cnJlbnRVc2VyUmVzcG9uc2VIABIpCgpjcmVhdGVVc2VyGAQgASgLMhMuQ3Jl",
            "YXRlVXNlclJlc3BvbnNlSAASJQoGZGVsZXRlGAUgASgLMhMuRGVsZXRlVXNl",
            "clJlc3BvbnNlSAASNQoOY2hhbmdlUGFzc3dvcmQYBiABKAsyGy5DaGFuZ2VV",
            "c2VyUGFzc3dvcmRSZXNwb25zZUgAEicKB21ldGhvZGUYByABKAsyFC5Mb2dp",
            "bk1ldGhvZFJlc3BvbnNlSABCCQoHcGF5bG9hZCJfChBVc2VyTG9naW5SZXF1",
            "ZXN0EhEKB3VzZXJfaWQYASABKA1IABIbCgVsZXZlbBgCIAEoDjIKLlVzZXJM",
            "ZXZlbEgAEhAKCHBhc3N3b3JkGAMgASgJQgkKB3BheWxvYWQiUQoRVXNlckxv",
            "Z2luUmVzcG9uc2USJAoEY29kZRgBIAEoDjIWLlVzZXJMb2dpblJlc3BvbnNl",
            "Q29kZRIWCg5sb2dpbmRlbGF5dGltZRgCIAEoDSIUChJMb2dpbk1ldGhvZFJl",
            "cXVlc3QiNwoTTG9naW5NZXRob2RSZXNwb25zZRIgCgZtZXRob2QYASABKA4y",
            "EC5Vc2VyTG9naW5NZXRob2QiEgoQTGlzdFVzZXJzUmVxdWVzdCIpChFMaXN0",
            "VXNlcnNSZXNwb25zZRIUCgV1c2VycxgBIAMoCzIFLlVzZXIiGAoWUmVhZEN1",
            "cnJlbnRVc2VyUmVxdWVzdCIuChdSZWFkQ3VycmVudFVzZXJSZXNwb25zZRIT",
            "CgR1c2VyGAEgASgLMgUuVXNlciI7CgRVc2VyEgoKAmlkGAEgASgNEgwKBG5h",
            "bWUYAiABKAkSGQoFbGV2ZWwYAyABKA4yCi5Vc2VyTGV2ZWwiTgoRQ3JlYXRl",
            "VXNlclJlcXVlc3QSDAoEbmFtZRgBIAEoCRIQCghwYXNzd29yZBgCIAEoCRIZ",
            "CgVsZXZlbBgDIAEoDjIKLlVzZXJMZXZlbCJMChJDcmVhdGVVc2VyUmVzcG9u",
            "c2USDwoHdXNlcl9pZBgBIAEoDRIlCgRjb2RlGAIgASgOMhcuQ3JlYXRlVXNl",
            "clJlc3BvbnNlQ29kZSIjChFEZWxldGVVc2VyUmVxdWVzdBIOCgZ1c2VySWQY",
            "ASABKA0iOwoSRGVsZXRlVXNlclJlc3BvbnNlEiUKBGNvZGUYASABKA4yFy5E",
            "ZWxldGVVc2VyUmVzcG9uc2VDb2RlIlkKGUNoYW5nZVVzZXJQYXNzd29yZFJl",
            "cXVlc3QSDgoGdXNlcklkGAEgASgNEhcKD2N1cnJlbnRQYXNzd29yZBgCIAEo",
            "CRITCgtuZXdQYXNzd29yZBgDIAEoCSJLChpDaGFuZ2VVc2VyUGFzc3dvcmRS",
            "ZXNwb25zZRItCgRjb2RlGAEgASgOMh8uQ2hhbmdlVXNlclBhc3N3b3JkUmVz",
            "cG9uc2VDb2RlIhIKEEtlZXBBbGl2ZVJlcXVlc3QiEwoRS2VlcEFsaXZlUmVz",
            "cG9uc2UiSgoKRmlsZUhlYWRlchIMCgROYW1lGAEgASgJEgwKBFNpemUYAiAB",
            "KA0SDAoERGF0ZRgDIAEoDRISCgpBdHRyaWJ1dGVzGAQgASgNIp0CCgtGVFBf",
            "TWVzc2FnZRIOCgZTdGF0dXMYASABKA0SEwoJUGFja2V0SWR4GAIgASgNSAAS",
            "LAoKU3RhdHVzQ29kZRgDIAEoDjIWLkZ0cFRyYW5zZmVyU3RhdHVzQ29kZUgA",
            "EhMKC1BhY2tldENvdW50GAQgASgNEhIKClBhY2tldFNpemUYBSABKA0SFgoO",
            "UGFja2V0U2l6ZUxhc3QYBiABKA0SEAoIRmlsZVBhdGgYByABKAkSHQoIRmls",
            "ZUluZm8YCCABKAsyCy5GaWxlSGVhZGVyEgsKA0NyYxgLIAEoDRIRCglOb25T",
            "dHJlYW0YCiABKA0SEQoJSXNQZW5kaW5nGAwgASgIEgwKBERhdGEYCSABKAxC",
            "CAoGc2VsZWN0KpoBChlSZWFkUGFyYW1ldGVyUmVzcG9uc2VDb2RlEiAKHFJl",
            "YWRQYXJhbWV0ZXJSZXNwb25zZUNvZGVfT2sQABIrCidSZWFkUGFyYW1ldGVy",
            "UmVzcG9uc2VDb2RlX1BhcmFtTm90Rm91bmQQARIuCipSZWFkUGFyYW1ldGVy",
            "UmVzcG9uc2VDb2RlX1JlYWRBY2Nlc3NEZW5pZWQQAirQAQoaV3JpdGVQYXJh",
            "bWV0ZXJSZXNwb25zZUNvZGUSIQodV3JpdGVQYXJhbWV0ZXJSZXNwb25zZUNv",
            "ZGVfT2sQABIwCixXcml0ZVBhcmFtZXRlclJlc3BvbnNlQ29kZV9QYXJhbWV0",
            "ZXJOb3RGb3VuZBABEjAKLFdyaXRlUGFyYW1ldGVyUmVzcG9uc2VDb2RlX1dy",
            "aXRlQWNjZXNzRGVuaWVkEAISKwonV3JpdGVQYXJhbWV0ZXJSZXNwb25zZUNv",
            "ZGVfSW52YWxpZFZhbHVlEAMqugEKFFJlbW90ZUNvbnRyb2xDb21tYW5kEh0K",
            "GVJlbW90ZUNvbnRyb2xDb21tYW5kX09wZW4QABIeChpSZW1vdGVDb250cm9s",
            "Q29tbWFuZF9DbG9zZRABEh0KGVJlbW90ZUNvbnRyb2xDb21tYW5kX1N0b3AQ",
            "AhIhCh1SZW1vdGVDb250cm9sQ29tYW5kX0VtZXJnZW5jeRADEiEKHVJlbW90",
            "ZUNvbnRyb2xDb21tYW5kX1NldHBvaW50EAQqwQEKGVJlbW90ZUNvbnRyb2xS",
            "ZXNwb25zZUNvZGUSIAocUmVtb3RlQ29udHJvbFJlc3BvbnNlQ29kZV9PaxAA",
            "EioKJlJlbW90ZUNvbnRyb2xSZXNwb25zZUNvZGVfV3JvbmdDb21tYW5kEAES",
            "JgoiUmVtb3RlQ29udHJvbFJlc3BvbnNlQ29kZV9Ob3RSZWFkeRACEi4KKlJl",
            "bW90ZUNvbnRyb2xSZXNwb25zZUNvZGVfV3JvbmdDb250cm9sTW9kZRADKt4B",
            "ChVVc2VyTG9naW5SZXNwb25zZUNvZGUSIwofVXNlckxvZ2luUmVzcG9uc2VD",
            "b2RlX1VuZGVmaW5lZBAAEiYKIlVzZXJMb2dpblJlc3BvbnNlQ29kZV9Vc2Vy",
            "Tm90Rm91bmQQARInCiNVc2VyTG9naW5SZXNwb25zZUNvZGVfV3JvbmdQYXNz",
            "d29yZBACEiwKKFVzZXJMb2dpblJlc3BvbnNlQ29kZV9SZWdpc3RyYXRpb25M",
            "b2NrZWQQAxIhCh1Vc2VyTG9naW5SZXNwb25zZUNvZGVfU3VjY2VzcxAEKm4K",
            "D1VzZXJMb2dpbk1ldGhvZBIXChNVc2VyTG9naW5fUm9sZUJhc2VkEAASGwoX",
            "VXNlckxvZ2luX1VzZXJuYW1lQmFzZWQQARIlCiFVc2VyTG9naW5fUm9sZUFs",
            "cGhhbnVtZXJpY1BXQmFzZWQQAiqrAQoJVXNlckxldmVsEhIKDlVzZXJMZXZl",
            "bF9Ob25lEAASFgoSVXNlckxldmVsX09ic2VydmVyEAESFgoSVXNlckxldmVs",
            "X09wZXJhdG9yEAISGAoUVXNlckxldmVsX1N1cGVydmlzb3IQAxIUChBVc2Vy",
            "TGV2ZWxfRXhwZXJ0EAQSEwoPVXNlckxldmVsX0FkbWluEAUSFQoRVXNlckxl",
            "dmVsX1NlcnZpY2UQBiqIAwoWQ3JlYXRlVXNlclJlc3BvbnNlQ29kZRIkCiBD",
            "cmVhdGVVc2VyUmVzcG9uc2VDb2RlX1VuZGVmaW5lZBAAEiIKHkNyZWF0ZVVz",
            "ZXJSZXNwb25zZUNvZGVfU3VjY2VzcxABEi8KK0NyZWF0ZVVzZXJSZXNwb25z",
            "ZUNvZGVfVXNlck5hbWVBbHJlYWR5SW5Vc2UQAhI3CjNDcmVhdGVVc2VyUmVz",
            "cG9uc2VDb2RlX0luc3VmZmljaWVudFBhc3N3b3JkU3RyZW5ndGgQAxIwCixD",
            "cmVhdGVVc2VyUmVzcG9uc2VDb2RlX01heFVzZXJBY2NvdW50UmVhY2hlZBAE",
            "Ei0KKUNyZWF0ZVVzZXJSZXNwb25zZUNvZGVfSW5zdWZmaWNpZW50UmlnaHRz",
            "EAUSLQopQ3JlYXRlVXNlclJlc3BvbnNlQ29kZV9Vc2VyTmFtZU5vdENvcnJl",
            "Y3QQBhIqCiZDcmVhdGVVc2VyUmVzcG9uc2VDb2RlX0xldmVsT3V0T2ZSYW5n",
            "ZRAHKroBChZEZWxldGVVc2VyUmVzcG9uc2VDb2RlEiQKIERlbGV0ZVVzZXJS",
            "ZXNwb25zZUNvZGVfVW5kZWZpbmVkEAASIgoeRGVsZXRlVXNlclJlc3BvbnNl",
            "Q29kZV9TdWNjZXNzEAESJwojRGVsZXRlVXNlclJlc3BvbnNlQ29kZV9Vc2Vy",
            "Tm90Rm91bmQQAhItCilEZWxldGVVc2VyUmVzcG9uc2VDb2RlX0luc3VmZmlj",
            "aWVudFJpZ2h0cxADKqUCCh5DaGFuZ2VVc2VyUGFzc3dvcmRSZXNwb25zZUNv",
            "ZGUSLAooQ2hhbmdlVXNlclBhc3N3b3JkUmVzcG9uc2VDb2RlX1VuZGVmaW5l",
            "ZBAAEioKJkNoYW5nZVVzZXJQYXNzd29yZFJlc3BvbnNlQ29kZV9TdWNjZXNz",
            "EAESLworQ2hhbmdlVXNlclBhc3N3b3JkUmVzcG9uc2VDb2RlX1VzZXJOb3RG",
            "b3VuZBACEj8KO0NoYW5nZVVzZXJQYXNzd29yZFJlc3BvbnNlQ29kZV9JbnN1",
            "ZmZpY2llbnRQYXNzd29yZFN0cmVuZ3RoEAMSNwozQ2hhbmdlVXNlclBhc3N3",
            "b3JkUmVzcG9uc2VDb2RlX1Bhc3N3b3JkRG9lc05vdE1hdGNoEAQqqwEKFUZ0",
            "cFRyYW5zZmVyU3RhdHVzQ29kZRIcChhGdHBUcmFuc2ZlclN0YXR1c0NvZGVf",
            "T2sQABIlCiFGdHBUcmFuc2ZlclN0YXR1c0NvZGVfTWVtb3J5RXJyb3IQARIp",
            "CiVGdHBUcmFuc2ZlclN0YXR1c0NvZGVfRmlsZVN5c3RlbUVycm9yEAISIgoe",
            "RnRwVHJhbnNmZXJTdGF0dXNDb2RlX05vdEZvdW5kEANCR6oCREF1bWEuQ2xp",
            "ZW50Lk1vZHVsZXMuQ29tbXVuaWNhdGlvbi5Db21tb24uTG9naWMuU2V2ZW4u",
            "UHJvdG9jb2wuTW9kZWxzYgZwcm90bzM="));
      // Arguments are the bytes, the dependency array, and one GeneratedClrTypeInfo. That holds
      // the enum types, null for extensions, then one entry per message type, matched by position
      // to the descriptor's declarations. Each entry gives the class, its parser, property names
      // paired with its fields, and oneof names: Value for ParameterValue, Select for FTP_Message,
      // Payload for Request, Response, AuthRequest, AuthResponse and UserLoginRequest. A null name
      // list, as for InfoRequest or KeepAliveRequest, marks a message with no fields. Renaming a
      // property or reordering entries without the descriptor mispairs fields.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Security.Models.SevenSecReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ReadParameterResponseCode), typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.WriteParameterResponseCode), typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlCommand), typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlResponseCode), typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.UserLoginResponseCode), typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.UserLoginMethod), typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.UserLevel), typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.CreateUserResponseCode), typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.DeleteUserResponseCode), typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ChangeUserPasswordResponseCode), typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.FtpTransferStatusCode), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ReadParameterRequest), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ReadParameterRequest.Parser, new[]{ "ParameterId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ReadParameterResponse), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ReadParameterResponse.Parser, new[]{ "Value", "Code" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.WriteParameterRequest), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.WriteParameterRequest.Parser, new[]{ "ParameterId", "Value" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.WriteParameterResponse), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.WriteParameterResponse.Parser, new[]{ "Code" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ParameterValue), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ParameterValue.Parser, new[]{ "StringValue", "FloatValue", "IntValue" }, new[]{ "Value" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlRequest), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlRequest.Parser, new[]{ "Command", "Setpoint" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlResponse), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.RemoteControlResponse.Parser, new[]{ "Code" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.Request), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.Request.Parser, new[]{ "Id", "ReadParameter", "WriteParameter", "RemoteControl", "Batch", "Info", "Auth", "KeepAlive", "Crypt", "Ftp" }, new[]{ "Payload" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.Response), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.Response.Parser, new[]{ "Id", "ReadParameter", "WriteParameter", "RemoteControl", "Batch", "Info", "Auth", "KeepAlive", "Crypt", "Ftp" }, new[]{ "Payload" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.InfoRequest), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.InfoRequest.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.InfoResponse), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.InfoResponse.Parser, new[]{ "BatchSupported", "MaxFrameSize", "FirmwareVersion" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.BatchRequest), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.BatchRequest.Parser, new[]{ "Requests" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.BatchResponse), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.BatchResponse.Parser, new[]{ "Responses", "IsCompleted" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.AuthRequest), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.AuthRequest.Parser, new[]{ "Login", "List", "ReadCurrentUser", "CreateUser", "Delete", "ChangePassword", "Methode" }, new[]{ "Payload" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.AuthResponse), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.AuthResponse.Parser, new[]{ "Login", "List", "ReadCurrentUser", "CreateUser", "Delete", "ChangePassword", "Methode" }, new[]{ "Payload" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.UserLoginRequest), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.UserLoginRequest.Parser, new[]{ "UserId", "Level", "Password" }, new[]{ "Payload" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.UserLoginResponse), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.UserLoginResponse.Parser, new[]{ "Code", "Logindelaytime" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.LoginMethodRequest), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.LoginMethodRequest.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.LoginMethodResponse), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.LoginMethodResponse.Parser, new[]{ "Method" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ListUsersRequest), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ListUsersRequest.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ListUsersResponse), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ListUsersResponse.Parser, new[]{ "Users" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ReadCurrentUserRequest), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ReadCurrentUserRequest.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ReadCurrentUserResponse), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ReadCurrentUserResponse.Parser, new[]{ "User" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.User), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.User.Parser, new[]{ "Id", "Name", "Level" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.CreateUserRequest), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.CreateUserRequest.Parser, new[]{ "Name", "Password", "Level" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.CreateUserResponse), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.CreateUserResponse.Parser, new[]{ "UserId", "Code" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.DeleteUserRequest), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.DeleteUserRequest.Parser, new[]{ "UserId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.DeleteUserResponse), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.DeleteUserResponse.Parser, new[]{ "Code" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ChangeUserPasswordRequest), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ChangeUserPasswordRequest.Parser, new[]{ "UserId", "CurrentPassword", "NewPassword" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ChangeUserPasswordResponse), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.ChangeUserPasswordResponse.Parser, new[]{ "Code" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.KeepAliveRequest), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.KeepAliveRequest.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.KeepAliveResponse), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.KeepAliveResponse.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.FileHeader), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.FileHeader.Parser, new[]{ "Name", "Size", "Date", "Attributes" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.FTP_Message), global::Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models.FTP_Message.Parser, new[]{ "Status", "PacketIdx", "StatusCode", "PacketCount", "PacketSize", "PacketSizeLast", "FilePath", "FileInfo", "Crc", "NonStream", "IsPending", "Data" }, new[]{ "Select" }, null, null)
          }));
    }
    #endregion
    
  }
}
#endregion Designer generated code
