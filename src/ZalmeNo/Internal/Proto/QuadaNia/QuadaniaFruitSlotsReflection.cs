// source: quadania_fruit_slots.proto
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.QuadaNia {

/// <summary>
/// Exposes the file-level descriptor for a set of fruit-slot messages and one status enum. It is
/// built once from an embedded serialized descriptor plus the descriptors of the two files it
/// imports. Code that needs message or field metadata, such as lookups by index into
/// Descriptor.MessageTypes, reads it through the Descriptor property.
/// </summary>
public static class QuadaniaFruitSlotsReflection {

  #region Descriptor
  /// <summary>
  /// Reading this property first forces the static constructor to finish, so no caller sees a
  /// half-built descriptor. If that constructor threw, every access raises
  /// TypeInitializationException instead.
  /// </summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Written only by the static constructor and read only through Descriptor.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// The runtime runs this once, before the class is first used, and makes concurrent first
  /// accesses wait for it. The descriptor is therefore built exactly once, and both of its
  /// dependencies are resolved inside this constructor.
  /// </summary>
  static QuadaniaFruitSlotsReflection() {
    // The chunks are concatenated and decoded from Base64 into the bytes of a serialized
    // descriptor; the split into separate literals carries no meaning. A malformed chunk makes
    // FromBase64String throw FormatException, which surfaces as a type-initialization failure on
    // first access.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChtjdWJlZ2FtZXNfZnJ1aXRfc2xvdHMucHJvdG8SGWNvbS5TdGVsbGFyQmV0",
          "cy5jdWJlZ2FtZXMaFmN1YmVnYW1lc19jb21tb24ucHJvdG8aFmN1YmVnYW1l",
          "c19ldmVudHMucHJvdG8i5wEKFVBGcnVpdFNsb3RHYW1lUmVxdWVzdBINCgV0",
          "b2tlbhgBIAEoDBILCgN0cngYAiABKAwSOwoJcGxhY2VfYmV0GAsgASgLMigu",
          "Y29tLlN0ZWxsYXJCZXRzLmN1YmVnYW1lcy5QRnJ1aXRTbG90QmV0EjwKCmNh",
          "bmNlbF9iZXQYDCABKAsyKC5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBG",
          "cnVpdFNsb3RCZXQSNwoEaW5mbxgNIAEoCzIpLmNvbS5TdGVsbGFyQmV0cy5j",
          "dWJlZ2FtZXMuUEZydWl0U2xvdEluZm8i7QIKFlBGcnVpdFNsb3RHYW1lUmVz",
          "cG9uc2USCwoDdHJ4GAIgASgMEjwKBnN0YXR1cxgDIAEoDjIsLmNvbS5TdGVs",
          "bGFyQmV0cy5jdWJlZ2FtZXMuUEZydWl0U2xvdHNTdGF0dXMSGgoSc3RhdHVz",
          "X2Rlc2NyaXB0aW9uGAQgASgJEjsKBnN0YXRlcxgKIAEoCzIrLmNvbS5TdGVs",
          "bGFyQmV0cy5jdWJlZ2FtZXMuUEZydWl0U2xvdFN0YXRlcxI7CghqYWNrcG90",
          "cxgMIAEoCzIpLmNvbS5TdGVsbGFyQmV0cy5jdWJlZ2FtZXMuUEV2ZW50SmFj",
          "a3BvdHMSNwoEaW5mbxgNIAEoCzIpLmNvbS5TdGVsbGFyQmV0cy5jdWJlZ2Ft",
          "ZXMuUEZydWl0U2xvdEluZm8SOQoFZXZlbnQYDyABKAsyKi5jb20uU3RlbGxh",
          "ckJldHMuY3ViZWdhbWVzLlBGcnVpdFNsb3RFdmVudCKTAQoQUEZydWl0U2xv",
          "dFN0YXRlcxI9CglwcmV2U3RhdGUYASABKAsyKi5jb20uU3RlbGxhckJldHMu",
          "Y3ViZWdhbWVzLlBGcnVpdFNsb3RTdGF0ZRJACgxjdXJyZW50U3RhdGUYAiAB",
          "KAsyKi5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBGcnVpdFNsb3RTdGF0",
          "ZSKMAgoPUEZydWl0U2xvdFN0YXRlEgoKAmlkGAEgASgEEjYKBGJldHMYAiAD",
          "KAsyKC5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBGcnVpdFNsb3RCZXQS",
          "DwoHc2VjdG9ycxgDIAMoDRI+CgpnYW1lX3N0YXRlGAQgASgOMiouY29tLlN0",
          "ZWxsYXJCZXRzLmN1YmVnYW1lcy5QRXZlbnRHYW1lU3RhdGUSFAoMY3VycmVu",
          "dF90aW1lGAUgASgDEhIKCnN0YXJ0X3RpbWUYBiABKAMSEQoJbmV4dF90aW1l",
          "GAcgASgDEhEKCWJldF92YWx1ZRgIIAEoAxIUCgxzaG91bGRfc3RhcnQYCSAB",
          "KAgipAEKDVBGcnVpdFNsb3RCZXQSCgoCaWQYASABKAQSEAoIcGxhY2VfaWQY",
          "AiABKA0SEAoIc3RhdGVfaWQYAyABKAQSEQoJdG90YWxfYmV0GAQgASgEEhEK",
          "CXRvdGFsX3dpbhgFIAEoBBI9CgZwbGFjZXMYBiADKAsyLS5jb20uU3RlbGxh",
          "ckJldHMuY3ViZWdhbWVzLlBGcnVpdFNsb3RCZXRQbGFjZSJTChJQRnJ1aXRT",
          "bG90QmV0UGxhY2USDgoGc3ltYm9sGAEgASgFEhEKCWJldF9jb3VudBgCIAEo",
          "DRINCgVtdWx0aRgDIAEoBRILCgN3aW4YBCABKA0ipwEKDlBGcnVpdFNsb3RJ",
          "bmZvEgsKA2JldBgBIAEoDRIUCgx2YWx1ZV9mb3JtYXQYBSABKAkSEAoIbWVz",
          "c2FnZXMYByADKAkSEgoKc3RhdGVfbmFtZRgIIAEoCRIQCghsb2dvX3VybBgJ",
          "IAEoCRIQCghsYW5ndWFnZRgKIAEoCRIUCgxkaXNhYmxlX2xvZ28YCyABKAgS",
          "EgoKYmFubmVyX3VybBgMIAEoCSLkAQoPUEZydWl0U2xvdEV2ZW50EkIKB2Jh",
          "bGFuY2UYASABKAsyMS5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBGcnVp",
          "dFNsb3RFdmVudEJhbGFuY2USQgoHamFja3BvdBgCIAEoCzIxLmNvbS5TdGVs",
          "bGFyQmV0cy5jdWJlZ2FtZXMuUEZydWl0U2xvdEV2ZW50SmFja3BvdBJJCgtm",
          "aW5hbF9ib251cxgDIAEoCzI0LmNvbS5TdGVsbGFyQmV0cy5jdWJlZ2FtZXMu",
          "UEZydWl0U2xvdEV2ZW50RmluYWxCb251cyI3ChZQRnJ1aXRTbG90RXZlbnRC",
          "YWxhbmNlEg0KBXBsYWNlGAEgASgNEg4KBmFtb3VudBgDIAEoAyJyChZQRnJ1",
          "aXRTbG90RXZlbnRKYWNrcG90EjkKB2phY2twb3QYASABKAsyKC5jb20uU3Rl",
          "bGxhckJldHMuY3ViZWdhbWVzLlBFdmVudEphY2twb3QSDgoGYW1vdW50GAIg",
          "ASgDEg0KBXBsYWNlGAMgASgNIjoKGVBGcnVpdFNsb3RFdmVudEZpbmFsQm9u",
          "dXMSDQoFcGxhY2UYASABKA0SDgoGYW1vdW50GAMgASgDKrwCChFQRnJ1aXRT",
          "bG90c1N0YXR1cxIjCh9QX0ZSVUlUX1NMT1RfU1RBVFVTX1VOU1BFQ0lGSUVE",
          "EAASGgoWUF9GUlVJVF9TTE9UX1NUQVRVU19PSxABEh0KGVBfRlJVSVRfU0xP",
          "VF9TVEFUVVNfRVJST1IQAhIsCihQX0ZSVUlUX1NMT1RfU1RBVFVTX0lOU1VG",
          "RklDSUVOVF9CQUxBTkNFEAMSJAogUF9GUlVJVF9TTE9UX1NUQVRVU19NT1JF",
          "X09ORV9CRVQQBBIjCh9QX0ZSVUlUX1NMT1RfU1RBVFVTX1dST05HX1NUQVRF",
          "EAUSJwojUF9GUlVJVF9TTE9UX1NUQVRVU19XUk9OR19CRVRfU1RBVEUQBhIl",
          "CiFQX0ZSVUlUX1NMT1RfU1RBVFVTX05PVF9GT1VORF9CRVQQB0JEChljb20u",
          "U3RlbGxhckJldHMuY3ViZWdhbWVzUAGqAiRTdGVsbGFyQmV0cy5JbnRlcm5h",
          "bC5Qcm90by5DdWJlR2FtZXNiBnByb3RvMw=="));
    // FromGeneratedCode parses the bytes and resolves imported types against the two dependency
    // descriptors; reading their Descriptor properties runs their own static constructors first.
    // The GeneratedClrTypeInfo tree binds CLR types to the parsed descriptor: one top-level enum,
    // no extensions (the null), and eleven message types. Each message entry carries its parser
    // and its property names in field order. The four trailing nulls on each entry mean no oneofs,
    // nested enums, extensions or nested types. Message entries are matched by position to the
    // message types in the bytes, so this order has to follow the declarations there.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaCommonReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaEventsReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(new[] {typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotsStatus), }, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotGameRequest), global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotGameRequest.Parser, new[]{ "Token", "Trx", "PlaceBet", "CancelBet", "Info" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotGameResponse), global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotGameResponse.Parser, new[]{ "Trx", "Status", "StatusDescription", "States", "Jackpots", "Info", "Event" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotStates), global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotStates.Parser, new[]{ "PrevState", "CurrentState" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotState), global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotState.Parser, new[]{ "Id", "Bets", "Sectors", "GameState", "CurrentTime", "StartTime", "NextTime", "BetValue", "ShouldStart" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotBet), global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotBet.Parser, new[]{ "Id", "PlaceId", "StateId", "TotalBet", "TotalWin", "Places" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotBetPlace), global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotBetPlace.Parser, new[]{ "Symbol", "BetCount", "Multi", "Win" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotInfo), global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotInfo.Parser, new[]{ "Bet", "ValueFormat", "Messages", "StateName", "LogoUrl", "Language", "DisableLogo", "BannerUrl" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotEvent), global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotEvent.Parser, new[]{ "Balance", "Jackpot", "FinalBonus" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotEventBalance), global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotEventBalance.Parser, new[]{ "Place", "Amount" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotEventJackpot), global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotEventJackpot.Parser, new[]{ "Jackpot", "Amount", "Place" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotEventFinalBonus), global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotEventFinalBonus.Parser, new[]{ "Place", "Amount" }, null, null, null, null)
        }));
  }
  #endregion

}

}

#endregion Designer generated code
