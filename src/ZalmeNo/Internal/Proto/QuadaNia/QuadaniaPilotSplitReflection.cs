#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.QuadaNia {

  /// <summary>Holder for reflection information generated from quadania_pilot_split.proto</summary>
  public static class QuadaniaPilotSplitReflection {
    #region Descriptor
    /// <summary>File descriptor for quadania_pilot_split.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property is what triggers the static constructor on first use, so callers
      // never see the field before it is assigned. If construction threw, each later access raises
      // TypeInitializationException instead of returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned exactly once, inside the static constructor, and only read through Descriptor
    /// afterwards; nothing else in the class writes to it.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    /// <summary>
    /// The runtime runs this once per application domain, before the first access to any static
    /// member, and serializes concurrent first accesses, so no locking is needed here. Inside it,
    /// reading the Events and Common descriptors runs their own static constructors first. Those
    /// dependencies are therefore fully built before this file's descriptor references them.
    /// </summary>
    static QuadaniaPilotSplitReflection() {
      // The literal is split into chunks only for line length; string.Concat joins them back into
      // one Base64 string before decoding, so the chunk boundaries carry no meaning. The decoded
      // bytes are a serialized file descriptor, and a malformed string would make FromBase64String
      // throw FormatException during type initialization. Editing any chunk by hand breaks both
      // the encoding and the descriptor it holds.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChtjdWJlZ2FtZXNfcGlsb3Rfc3BsaXQucHJvdG8SGWNvbS5TdGVsbGFyQmV0",
            "cy5jdWJlZ2FtZXMaFmN1YmVnYW1lc19ldmVudHMucHJvdG8aFmN1YmVnYW1l",
            "c19jb21tb24ucHJvdG8igwQKFlBTcGxpdFBpbG90R2FtZVJlcXVlc3QSDQoF",
            "dG9rZW4YASABKAwSCwoDdHJ4GAIgASgMEjgKBHBpbmcYFCABKAsyKi5jb20u",
            "U3RlbGxhckJldHMuY3ViZWdhbWVzLlBTcGxpdFBpbG90UGluZxI2CgNiZXQY",
            "FSABKAsyKS5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBTcGxpdFBpbG90",
            "QmV0EjgKBHRha2UYFyABKAsyKi5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVz",
            "LlBTcGxpdFBpbG90VGFrZRI4CgRpbmZvGBggASgLMiouY29tLlN0ZWxsYXJC",
            "ZXRzLmN1YmVnYW1lcy5QU3BsaXRQaWxvdEluZm8SNgoDYnV5GBogASgLMiku",
            "Y29tLlN0ZWxsYXJCZXRzLmN1YmVnYW1lcy5QU3BsaXRQaWxvdEJ1eRI4CgRr",
            "ZXlzGBsgASgLMiouY29tLlN0ZWxsYXJCZXRzLmN1YmVnYW1lcy5QU3BsaXRQ",
            "aWxvdEtleXMSOAoEbG9nbxgcIAEoCzIqLmNvbS5TdGVsbGFyQmV0cy5jdWJl",
            "Z2FtZXMuUFNwbGl0UGlsb3RMb2dvEjsKBnVuX2JldBgdIAEoCzIrLmNvbS5T",
            "dGVsbGFyQmV0cy5jdWJlZ2FtZXMuUFNwbGl0UGlsb3RVbkJldCK1BwoXUFNw",
            "bGl0UGlsb3RHYW1lUmVzcG9uc2USCwoDdHJ4GAIgASgMEjwKBnN0YXR1cxgD",
            "IAEoDjIsLmNvbS5TdGVsbGFyQmV0cy5jdWJlZ2FtZXMuUFNwbGl0UGlsb3RT",
            "dGF0dXMSGgoSc3RhdHVzX2Rlc2NyaXB0aW9uGAQgASgJEgoKAmlkGAUgASgE",
            "EjoKBXN0YXRlGAYgASgLMisuY29tLlN0ZWxsYXJCZXRzLmN1YmVnYW1lcy5Q",
            "U3BsaXRQaWxvdFN0YXRlEjcKBGJldHMYByADKAsyKS5jb20uU3RlbGxhckJl",
            "dHMuY3ViZWdhbWVzLlBTcGxpdFBpbG90QmV0Eg8KB2hpc3RvcnkYCSADKAMS",
            "NwoEYm90cxgKIAMoCzIpLmNvbS5TdGVsbGFyQmV0cy5jdWJlZ2FtZXMuUFNw",
            "bGl0UGlsb3RCb3QSDAoEbmFtZRgMIAEoCRI4CgRwaW5nGBQgASgLMiouY29t",
            "LlN0ZWxsYXJCZXRzLmN1YmVnYW1lcy5QU3BsaXRQaWxvdFBpbmcSNgoDYmV0",
            "GBUgASgLMikuY29tLlN0ZWxsYXJCZXRzLmN1YmVnYW1lcy5QU3BsaXRQaWxv",
            "dEJldBI7CgZ1bl9iZXQYFiABKAsyKy5jb20uU3RlbGxhckJldHMuY3ViZWdh",
            "bWVzLlBTcGxpdFBpbG90VW5CZXQSOAoEdGFrZRgXIAEoCzIqLmNvbS5TdGVs",
            "bGFyQmV0cy5jdWJlZ2FtZXMuUFNwbGl0UGlsb3RUYWtlEjgKBGluZm8YGCAB",
            "KAsyKi5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBTcGxpdFBpbG90SW5m",
            "bxJPCg1wbGF5ZXJzX2NvdW50GBkgASgLMjguY29tLlN0ZWxsYXJCZXRzLmN1",
            "YmVnYW1lcy5QU3BsaXRQaWxvdFVwZGF0ZVBsYXllcnNDb3VudBI2CgNidXkY",
            "GiABKAsyKS5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBTcGxpdFBpbG90",
            "QnV5EjgKBGtleXMYGyABKAsyKi5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVz",
            "LlBTcGxpdFBpbG90S2V5cxI4CgRsb2dvGBwgASgLMiouY29tLlN0ZWxsYXJC",
            "ZXRzLmN1YmVnYW1lcy5QU3BsaXRQaWxvdExvZ28SOgoFZXZlbnQYKCABKAsy",
            "Ky5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBTcGxpdFBpbG90RXZlbnQi",
            "oQEKDlBTcGxpdFBpbG90Qm90EgoKAmlkGAEgASgEEg0KBXRva2VuGAIgASgM",
            "Eg0KBXBsYWNlGAMgASgNEgwKBG5hbWUYBCABKAkSCwoDYmV0GAUgASgEEgsK",
            "A3dpbhgGIAEoBBIKCgJrZhgHIAEoBBINCgVyb3VuZBgIIAEoBBISCgpjcmVh",
            "dGVkX2F0GAkgASgDEg4KBndpbl9hdBgKIAEoAyI1Ch1QU3BsaXRQaWxvdFVw",
            "ZGF0ZVBsYXllcnNDb3VudBIUCgxwbGF5ZXJfY291bnQYASABKA0igwIKEFBT",
            "cGxpdFBpbG90U3RhdGUSCgoCaWQYASABKAQSPgoKZ2FtZV9zdGF0ZRgCIAEo",
            "DjIqLmNvbS5TdGVsbGFyQmV0cy5jdWJlZ2FtZXMuUEV2ZW50R2FtZVN0YXRl",
            "EgwKBHRpY2sYAyABKAQSDQoFdmFsdWUYBCABKAQSFQoNdGlja19pbnRlcnZh",
            "bBgGIAEoBBISCgpzdGFydF90aW1lGAogASgDEhAKCGVuZF90aW1lGAsgASgD",
            "EhQKDGN1cnJlbnRfdGltZRgMIAEoAxIMCgRuYW1lGA0gASgJEhEKCXVuaXF1",
            "ZV9pZBgOIAEoBBISCgptdWx0X2FjY2VsGA8gASgCIrYBCg5QU3BsaXRQaWxv",
            "dEJldBINCgVwbGFjZRgBIAEoDRILCgNiZXQYAiABKAQSCgoCaWQYAyABKAQS",
            "CwoDd2luGAQgASgEEgoKAmtmGAUgASgEEj8KBnN0YXR1cxgGIAEoDjIvLmNv",
            "bS5TdGVsbGFyQmV0cy5jdWJlZ2FtZXMuUFNwbGl0UGlsb3RCZXRTdGF0dXMS",
            "EAoIY3VycmVuY3kYByABKAkSEAoIc3RhdGVfaWQYCCABKAQiLQoQUFNwbGl0",
            "UGlsb3RVbkJldBINCgVwbGFjZRgBIAEoDRIKCgJpZBgDIAEoBCJ6Cg9QU3Bs",
            "aXRQaWxvdFRha2USDQoFcGxhY2UYASABKA0SDAoEdGljaxgCIAEoBBIKCgJp",
            "ZBgDIAEoBBINCgV2YWx1ZRgEIAEoBBIKCgJrZhgFIAEoBBIQCghzdGF0ZV9r",
            "ZhgGIAEoBBIRCglhdXRvX3Rha2UYByABKAgiIAoOUFNwbGl0UGlsb3RCdXkS",
            "DgoGYW1vdW50GAEgASgEIsgBCg9QU3BsaXRQaWxvdEluZm8SDAoEYmV0cxgB",
            "IAMoDRIPCgd2ZXJzaW9uGAIgASgEEhMKC3ZhbHVlRm9ybWF0GAQgASgJEjgK",
            "BHNraW4YBSABKA4yKi5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBTcGxp",
            "dFBpbG90U2tpbhIPCgdtZXNzYWdlGAYgAygJEhIKCnN0YXRlX25hbWUYCCAB",
            "KAkSEAoIbG9nb191cmwYCSABKAkSEAoIbGFuZ3VhZ2UYCiABKAkiNwoPUFNw",
            "bGl0UGlsb3RLZXlzEhEKCXNlcnZlcktleRgBIAEoDBIRCgljbGllbnRLZXkY",
            "DiABKAwiKwoPUFNwbGl0UGlsb3RQaW5nEgwKBHRpbWUYASABKAQSCgoCaWQY",
            "AiABKAQi7QEKEFBTcGxpdFBpbG90RXZlbnQSCgoCaWQYASABKAQSSQoNYmFs",
            "YW5jZV9ldmVudBgCIAEoCzIyLmNvbS5TdGVsbGFyQmV0cy5jdWJlZ2FtZXMu",
            "UFNwbGl0UGlsb3RFdmVudEJhbGFuY2USPQoEdGFrZRgFIAEoCzIvLmNvbS5T",
            "dGVsbGFyQmV0cy5jdWJlZ2FtZXMuUFNwbGl0UGlsb3RFdmVudFRha2USQwoH",
            "cmVzdGFydBgGIAEoCzIyLmNvbS5TdGVsbGFyQmV0cy5jdWJlZ2FtZXMuUFNw",
            "bGl0UGlsb3RFdmVudFJlc3RhcnQiOAoXUFNwbGl0UGlsb3RFdmVudEJhbGFu",
            "Y2USDQoFcGxhY2UYASABKA0SDgoGYW1vdW50GAMgASgDIk4KFFBTcGxpdFBp",
            "bG90RXZlbnRUYWtlEjYKA2JvdBgBIAEoCzIpLmNvbS5TdGVsbGFyQmV0cy5j",
            "dWJlZ2FtZXMuUFNwbGl0UGlsb3RCb3QiJQoXUFNwbGl0UGlsb3RFdmVudFJl",
            "c3RhcnQSCgoCb2sYASABKAgiKwoPUFNwbGl0UGlsb3RMb2dvEgoKAmlkGAEg",
            "ASgNEgwKBGRhdGEYAiABKAwq4gIKEVBTcGxpdFBpbG90U3RhdHVzEiQKIFBf",
            "U1BMSVRfUElMT1RfU1RBVFVTX1VOU1BFQ0lGSUVEEAASGwoXUF9TUExJVF9Q",
            "SUxPVF9TVEFUVVNfT0sQARIeChpQX1NQTElUX1BJTE9UX1NUQVRVU19FUlJP",
            "UhACEi0KKVBfU1BMSVRfUElMT1RfU1RBVFVTX0lOU1VGRklDSUVOVF9CQUxB",
            "TkNFEAMSJQohUF9TUExJVF9QSUxPVF9TVEFUVVNfTU9SRV9PTkVfQkVUEAQS",
            "JAogUF9TUExJVF9QSUxPVF9TVEFUVVNfV1JPTkdfU1RBVEUQBRIoCiRQX1NQ",
            "TElUX1BJTE9UX1NUQVRVU19XUk9OR19CRVRfU1RBVEUQBhIjCh9QX1NQTElU",
            "X1BJTE9UX1NUQVRVU19BVVRIX0VSUk9SEDISHwoaUF9TUExJVF9QSUxPVF9T",
            "VEFUVVNfRVZFTlQQxwEqUwoPUFNwbGl0UGlsb3RTa2luEh4KGlBfU1BMSVRf",
            "UElMT1RfU0tJTl9ERUZBVUxUEAASIAocUF9TUExJVF9QSUxPVF9TS0lOX1NV",
            "Qk1BUklORRABKr8CChRQU3BsaXRQaWxvdEJldFN0YXR1cxIoCiRQX1NQTElU",
            "X1BJTE9UX0JFVF9TVEFUVVNfVU5TUEVDSUZJRUQQABIjCh9QX1NQTElUX1BJ",
            "TE9UX0JFVF9TVEFUVVNfQUNDRVBUEAESIwofUF9TUExJVF9QSUxPVF9CRVRf",
            "U1RBVFVTX0NBTkNFTBACEiAKHFBfU1BMSVRfUElMT1RfQkVUX1NUQVRVU19X",
            "SU4QAxIhCh1QX1NQTElUX1BJTE9UX0JFVF9TVEFUVVNfTE9TRRAEEiQKIFBf",
            "U1BMSVRfUElMT1RfQkVUX1NUQVRVU19CSUxMSU5HEAUSIwofUF9TUExJVF9Q",
            "SUxPVF9CRVRfU1RBVFVTX1JFSkVDVBAGEiMKHlBfU1BMSVRfUElMT1RfQkVU",
            "X1NUQVRVU19FUlJPUhD0A0JEChljb20uU3RlbGxhckJldHMuY3ViZWdhbWVz",
            "UAGqAiRTdGVsbGFyQmV0cy5JbnRlcm5hbC5Qcm90by5DdWJlR2FtZXNiBnBy",
            "b3RvMw=="));
      // FromGeneratedCode parses the bytes and resolves imported types against the two dependency
      // descriptors, which are listed in the order the serialized file declares its imports. The
      // outer GeneratedClrTypeInfo lists the file's top-level enums and passes null for file-level
      // extensions. Each nested entry is matched by position to a message declared in the bytes,
      // and each names array is matched by position to that message's fields. For example,
      // "Amount" is the single field of PSplitPilotBuy. The four trailing nulls on every entry
      // mean no oneof groups, nested enums, extensions or nested message types. So
      // PSplitPilotEvent's BalanceEvent, Take and Restart are three ordinary fields rather than a
      // oneof. Reordering entries or names without changing the bytes would bind properties to the
      // wrong fields or fail initialization.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaEventsReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaCommonReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotStatus), typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotSkin), typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotBetStatus), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotGameRequest), global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotGameRequest.Parser, new[]{ "Token", "Trx", "Ping", "Bet", "Take", "Info", "Buy", "Keys", "Logo", "UnBet" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotGameResponse), global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotGameResponse.Parser, new[]{ "Trx", "Status", "StatusDescription", "Id", "State", "Bets", "History", "Bots", "Name", "Ping", "Bet", "UnBet", "Take", "Info", "PlayersCount", "Buy", "Keys", "Logo", "Event" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotBot), global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotBot.Parser, new[]{ "Id", "Token", "Place", "Name", "Bet", "Win", "Kf", "Round", "CreatedAt", "WinAt" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotUpdatePlayersCount), global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotUpdatePlayersCount.Parser, new[]{ "PlayerCount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotState), global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotState.Parser, new[]{ "Id", "GameState", "Tick", "Value", "TickInterval", "StartTime", "EndTime", "CurrentTime", "Name", "UniqueId", "MultAccel" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotBet), global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotBet.Parser, new[]{ "Place", "Bet", "Id", "Win", "Kf", "Status", "Currency", "StateId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotUnBet), global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotUnBet.Parser, new[]{ "Place", "Id" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotTake), global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotTake.Parser, new[]{ "Place", "Tick", "Id", "Value", "Kf", "StateKf", "AutoTake" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotBuy), global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotBuy.Parser, new[]{ "Amount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotInfo), global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotInfo.Parser, new[]{ "Bets", "Version", "ValueFormat", "Skin", "Message", "StateName", "LogoUrl", "Language" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotKeys), global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotKeys.Parser, new[]{ "ServerKey", "ClientKey" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotPing), global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotPing.Parser, new[]{ "Time", "Id" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotEvent), global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotEvent.Parser, new[]{ "Id", "BalanceEvent", "Take", "Restart" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotEventBalance), global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotEventBalance.Parser, new[]{ "Place", "Amount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotEventTake), global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotEventTake.Parser, new[]{ "Bot" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotEventRestart), global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotEventRestart.Parser, new[]{ "Ok" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotLogo), global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotLogo.Parser, new[]{ "Id", "Data" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
