/*
 * Builds the protobuf file descriptor for the client request and response messages, a connection
 * message, a ping message and two enums, and exposes it through Descriptor. The static constructor
 * decodes an embedded Base64 block holding the serialized descriptor. It passes those bytes to
 * FileDescriptor.FromGeneratedCode, together with twelve dependency descriptors from sibling
 * reflection classes and a table that ties each message and enum to its CLR type. Reading each
 * dependency's Descriptor property inside the constructor triggers that class's own static
 * initialization first, so the dependencies exist before this descriptor is built.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.QuadaNia {

  /// <summary>Holder for reflection information generated from quadania_game.proto</summary>
  public static class QuadaniaGameReflection {
    #region Descriptor
    /// <summary>File descriptor for quadania_game.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // No null check is needed here, because the runtime runs the static constructor before this
      // getter's first use. If that constructor throws, this access and every later one raise
      // TypeInitializationException instead of returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// This field is assigned only by the static constructor and never reassigned afterward, so
    /// every caller shares one descriptor instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this constructor at most once per application domain and blocks other
    /// threads that touch the class until it finishes. That makes the one-time descriptor build
    /// safe without explicit locking.
    /// </summary>
    static QuadaniaGameReflection() {
      // The fragments are joined before decoding, so a line break may fall anywhere inside a
      // Base64 group as long as the joined text is valid. A malformed string makes
      // FromBase64String throw FormatException. That error would then surface as a type
      // initialization failure on first use of Descriptor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChRjdWJlZ2FtZXNfZ2FtZS5wcm90bxIZY29tLlN0ZWxsYXJCZXRzLmN1YmVn",
            "YW1lcxoWY3ViZWdhbWVzX2NvbW1vbi5wcm90bxoVY3ViZWdhbWVzX2R1bW15",
            "LnByb3RvGhVjdWJlZ2FtZXNfcGlsb3QucHJvdG8aFGN1YmVnYW1lc19oaWxv",
            "LnByb3RvGhtjdWJlZ2FtZXNfZnJ1aXRfc2xvdHMucHJvdG8aFmN1YmVnYW1l",
            "c19kb3VibGUucHJvdG8aF2N1YmVnYW1lc19iYWxsb29uLnByb3RvGhRjdWJl",
            "Z2FtZXNfZnJvZy5wcm90bxoVY3ViZWdhbWVzX3Rvd2VyLnByb3RvGhtjdWJl",
            "Z2FtZXNfcGlsb3Rfc3BsaXQucHJvdG8aFmN1YmVnYW1lc19ldmVudHMucHJv",
            "dG8aI2N1YmVnYW1lc19pbnN0YW50X2ZydWl0X3Nsb3RzLnByb3RvIowICg5Q",
            "Q2xpZW50UmVxdWVzdBINCgV0b2tlbhgBIAEoDBIRCglkZXZpY2VfaWQYAiAB",
            "KAQSEAoIcGxhY2VfaWQYAyABKA0SMgoGbW9kdWxlGAQgASgOMiIuY29tLlN0",
            "ZWxsYXJCZXRzLmN1YmVnYW1lcy5QTW9kdWxlEgsKA3RyeBgFIAEoDBI6Cgpj",
            "b25uZWN0aW9uGAogASgLMiYuY29tLlN0ZWxsYXJCZXRzLmN1YmVnYW1lcy5Q",
            "Q29ubmVjdGlvbhI7CgVkdW1teRgUIAEoCzIsLmNvbS5TdGVsbGFyQmV0cy5j",
            "dWJlZ2FtZXMuUER1bW15R2FtZVJlcXVlc3QSOwoFcGlsb3QYFSABKAsyLC5j",
            "b20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBQaWxvdEdhbWVSZXF1ZXN0EjkK",
            "BGhpbG8YFiABKAsyKy5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBIaUxv",
            "R2FtZVJlcXVlc3QSRQoLZnJ1aXRfc2xvdHMYFyABKAsyMC5jb20uU3RlbGxh",
            "ckJldHMuY3ViZWdhbWVzLlBGcnVpdFNsb3RHYW1lUmVxdWVzdBI9CgZkb3Vi",
            "bGUYGCABKAsyLS5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBEb3VibGVH",
            "YW1lUmVxdWVzdBI/CgdiYWxsb29uGBkgASgLMi4uY29tLlN0ZWxsYXJCZXRz",
            "LmN1YmVnYW1lcy5QQmFsbG9vbkdhbWVSZXF1ZXN0EjkKBGZyb2cYGiABKAsy",
            "Ky5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBGcm9nR2FtZVJlcXVlc3QS",
            "OwoFdG93ZXIYGyABKAsyLC5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBU",
            "b3dlckdhbWVSZXF1ZXN0EkYKC3NwbGl0X3BpbG90GBwgASgLMjEuY29tLlN0",
            "ZWxsYXJCZXRzLmN1YmVnYW1lcy5QU3BsaXRQaWxvdEdhbWVSZXF1ZXN0ElMK",
            "Emluc3RhbnRfZnJ1aXRfc2xvdBgdIAEoCzI3LmNvbS5TdGVsbGFyQmV0cy5j",
            "dWJlZ2FtZXMuUEluc3RhbnRGcnVpdFNsb3RHYW1lUmVxdWVzdBI/Cg1wbGF5",
            "ZXJzX2NvdW50GB4gASgLMiguY29tLlN0ZWxsYXJCZXRzLmN1YmVnYW1lcy5Q",
            "UGxheWVyc0NvdW50Ei4KBGF1dGgYHyABKAsyIC5jb20uU3RlbGxhckJldHMu",
            "Y3ViZWdhbWVzLlBBdXRoEi4KBHBpbmcYICABKAsyIC5jb20uU3RlbGxhckJl",
            "dHMuY3ViZWdhbWVzLlBQaW5nEhcKD3RlY2huaWNhbF93b3JrcxgoIAEoCCKu",
            "CAoPUENsaWVudFJlc3BvbnNlEg0KBXRva2VuGAEgASgMEhEKCWRldmljZV9p",
            "ZBgCIAEoBBIQCghwbGFjZV9pZBgDIAEoDRIyCgZtb2R1bGUYBCABKA4yIi5j",
            "b20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBNb2R1bGUSCwoDdHJ4GAUgASgM",
            "EjoKCmNvbm5lY3Rpb24YCiABKAsyJi5jb20uU3RlbGxhckJldHMuY3ViZWdh",
            "bWVzLlBDb25uZWN0aW9uEjwKBWR1bW15GBQgASgLMi0uY29tLlN0ZWxsYXJC",
            "ZXRzLmN1YmVnYW1lcy5QRHVtbXlHYW1lUmVzcG9uc2USPAoFcGlsb3QYFSAB",
            "KAsyLS5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBQaWxvdEdhbWVSZXNw",
            "b25zZRI6CgRoaWxvGBYgASgLMiwuY29tLlN0ZWxsYXJCZXRzLmN1YmVnYW1l",
            "cy5QSGlMb0dhbWVSZXNwb25zZRJGCgtmcnVpdF9zbG90cxgZIAEoCzIxLmNv",
            "bS5TdGVsbGFyQmV0cy5jdWJlZ2FtZXMuUEZydWl0U2xvdEdhbWVSZXNwb25z",
            "ZRI+CgZkb3VibGUYGiABKAsyLi5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVz",
            "LlBEb3VibGVHYW1lUmVzcG9uc2USQAoHYmFsbG9vbhgbIAEoCzIvLmNvbS5T",
            "dGVsbGFyQmV0cy5jdWJlZ2FtZXMuUEJhbGxvb25HYW1lUmVzcG9uc2USOgoE",
            "ZnJvZxgcIAEoCzIsLmNvbS5TdGVsbGFyQmV0cy5jdWJlZ2FtZXMuUEZyb2dH",
            "YW1lUmVzcG9uc2USPAoFdG93ZXIYHSABKAsyLS5jb20uU3RlbGxhckJldHMu",
            "Y3ViZWdhbWVzLlBUb3dlckdhbWVSZXNwb25zZRJHCgtzcGxpdF9waWxvdBge",
            "IAEoCzIyLmNvbS5TdGVsbGFyQmV0cy5jdWJlZ2FtZXMuUFNwbGl0UGlsb3RH",
            "YW1lUmVzcG9uc2USVAoSaW5zdGFudF9mcnVpdF9zbG90GB8gASgLMjguY29t",
            "LlN0ZWxsYXJCZXRzLmN1YmVnYW1lcy5QSW5zdGFudEZydWl0U2xvdEdhbWVS",
            "ZXNwb25zZRI1CghiYWxhbmNlcxgXIAMoCzIjLmNvbS5TdGVsbGFyQmV0cy5j",
            "dWJlZ2FtZXMuUEJhbGFuY2USMgoGZGV2aWNlGBggASgLMiIuY29tLlN0ZWxs",
            "YXJCZXRzLmN1YmVnYW1lcy5QRGV2aWNlEi4KBHBpbmcYICABKAsyIC5jb20u",
            "U3RlbGxhckJldHMuY3ViZWdhbWVzLlBQaW5nEjQKBWV2ZW50GCggASgLMiUu",
            "Y29tLlN0ZWxsYXJCZXRzLmN1YmVnYW1lcy5QR2FtZUV2ZW50Iq0BCgtQQ29u",
            "bmVjdGlvbhI1CgR0eXBlGAEgASgOMicuY29tLlN0ZWxsYXJCZXRzLmN1YmVn",
            "YW1lcy5QUmVxdWVzdFR5cGUSMwoHbW9kdWxlcxgCIAMoDjIiLmNvbS5TdGVs",
            "bGFyQmV0cy5jdWJlZ2FtZXMuUE1vZHVsZRIyCgZyZXN1bHQYAyABKA4yIi5j",
            "b20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBSZXN1bHQiFQoFUFBpbmcSDAoE",
            "dGltZRgBIAEoBCqJAQoMUFJlcXVlc3RUeXBlEhcKE1BfUkVRVUVTVF9UWVBF",
            "X05PTkUQABIcChhQX1JFUVVFU1RfVFlQRV9TVUJTQ1JJQkUQARIeChpQX1JF",
            "UVVFU1RfVFlQRV9VTlNVQlNDUklCRRACEiIKHlBfUkVRVUVTVF9UWVBFX1VO",
            "U1VCU0NSSUJFX0FMTBADKmoKB1BSZXN1bHQSEQoNUF9SRVNVTFRfTk9ORRAA",
            "EhQKEFBfUkVTVUxUX1NVQ0NFU1MQARITCg9QX1JFU1VMVF9GQUlMRUQQAhIh",
            "Ch1QX1JFU1VMVF9EVVBMSUNBVEVfQ09OTkVDVElPThADQkQKGWNvbS5TdGVs",
            "bGFyQmV0cy5jdWJlZ2FtZXNQAaoCJFN0ZWxsYXJCZXRzLkludGVybmFsLlBy",
            "b3RvLkN1YmVHYW1lc2IGcHJvdG8z"));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaCommonReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaDummyReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaPilotReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaHiloReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaFruitSlotsReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaDoubleReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaBalloonReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaFrogReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaTowerReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaPilotSplitReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaEventsReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaInstantFruitSlotsReflection.Descriptor },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PRequestType), typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PResult), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PClientRequest), global::ZalmeNo.Internal.Proto.QuadaNia.PClientRequest.Parser, new[]{ "Token", "DeviceId", "PlaceId", "Module", "Trx", "Connection", "Dummy", "Pilot", "Hilo", "FruitSlots", "Double", "Balloon", "Frog", "Tower", "SplitPilot", "InstantFruitSlot", "PlayersCount", "Auth", "Ping", "TechnicalWorks" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PClientResponse), global::ZalmeNo.Internal.Proto.QuadaNia.PClientResponse.Parser, new[]{ "Token", "DeviceId", "PlaceId", "Module", "Trx", "Connection", "Dummy", "Pilot", "Hilo", "FruitSlots", "Double", "Balloon", "Frog", "Tower", "SplitPilot", "InstantFruitSlot", "Balances", "Device", "Ping", "Event" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PConnection), global::ZalmeNo.Internal.Proto.QuadaNia.PConnection.Parser, new[]{ "Type", "Modules", "Result" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PPing), global::ZalmeNo.Internal.Proto.QuadaNia.PPing.Parser, new[]{ "Time" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
