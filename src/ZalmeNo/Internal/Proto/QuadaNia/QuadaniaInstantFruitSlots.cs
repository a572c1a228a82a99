/*
 * Defines the wire format for an instant fruit slot game request and a set of status codes on top
 * of the Google.Protobuf runtime. A static reflection holder decodes an embedded descriptor once,
 * links it to the common and events descriptors, and binds the status enum and each message to a
 * CLR type and its property names. The request message holds Token, Trx, a list of bets and an
 * optional Info block. WriteTo and CalculateSize walk these fields in field-number order, while
 * the merge methods read tags back into the same fields and keep any field they do not recognise,
 * so a round trip preserves it. The request's Descriptor lookup relies on the holder's static
 * initialisation having run first.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.QuadaNia {

  /// <summary>Holder for reflection information generated from quadania_instant_fruit_slots.proto</summary>
  public static class QuadaniaInstantFruitSlotsReflection {
    #region Descriptor
    /// <summary>File descriptor for quadania_instant_fruit_slots.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Only the static constructor assigns descriptor, and reading this property forces that
      // constructor to run, so the field is set by the time a caller reads it.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the class is first used.
    /// </summary>
    static QuadaniaInstantFruitSlotsReflection() {
      // The Base64 text is a serialized descriptor; it must stay intact, and any schema it encodes
      // has to agree with the type and property-name lists passed to FromGeneratedCode below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiNjdWJlZ2FtZXNfaW5zdGFudF9mcnVpdF9zbG90cy5wcm90bxIZY29tLlN0",
            "ZWxsYXJCZXRzLmN1YmVnYW1lcxoWY3ViZWdhbWVzX2NvbW1vbi5wcm90bxoW",
            "Y3ViZWdhbWVzX2V2ZW50cy5wcm90byK+AQocUEluc3RhbnRGcnVpdFNsb3RH",
            "YW1lUmVxdWVzdBINCgV0b2tlbhgBIAEoDBILCgN0cngYAiABKAwSQgoJcGxh",
            "Y2VfYmV0GAsgAygLMi8uY29tLlN0ZWxsYXJCZXRzLmN1YmVnYW1lcy5QSW5z",
            "dGFudEZydWl0U2xvdEJldBI+CgRpbmZvGA0gASgLMjAuY29tLlN0ZWxsYXJC",
            "ZXRzLmN1YmVnYW1lcy5QSW5zdGFudEZydWl0U2xvdEluZm8ikAMKHVBJbnN0",
            "YW50RnJ1aXRTbG90R2FtZVJlc3BvbnNlEgsKA3RyeBgCIAEoDBJDCgZzdGF0",
            "dXMYAyABKA4yMy5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBJbnN0YW50",
            "RnJ1aXRTbG90c1N0YXR1cxIaChJzdGF0dXNfZGVzY3JpcHRpb24YBCABKAkS",
            "QgoGc3RhdGVzGAogASgLMjIuY29tLlN0ZWxsYXJCZXRzLmN1YmVnYW1lcy5Q",
            "SW5zdGFudEZydWl0U2xvdFN0YXRlcxI7CghqYWNrcG90cxgMIAEoCzIpLmNv",
            "bS5TdGVsbGFyQmV0cy5jdWJlZ2FtZXMuUEV2ZW50SmFja3BvdHMSPgoEaW5m",
            "bxgNIAEoCzIwLmNvbS5TdGVsbGFyQmV0cy5jdWJlZ2FtZXMuUEluc3RhbnRG",
            "cnVpdFNsb3RJbmZvEkAKBWV2ZW50GA8gASgLMjEuY29tLlN0ZWxsYXJCZXRz",
            "LmN1YmVnYW1lcy5QSW5zdGFudEZydWl0U2xvdEV2ZW50IqgBChdQSW5zdGFu",
            "dEZydWl0U2xvdFN0YXRlcxJECglwcmV2U3RhdGUYASABKAsyMS5jb20uU3Rl",
            "bGxhckJldHMuY3ViZWdhbWVzLlBJbnN0YW50RnJ1aXRTbG90U3RhdGUSRwoM",
            "Y3VycmVudFN0YXRlGAIgASgLMjEuY29tLlN0ZWxsYXJCZXRzLmN1YmVnYW1l",
            "cy5QSW5zdGFudEZydWl0U2xvdFN0YXRlIocBChZQSW5zdGFudEZydWl0U2xv",
            "dFN0YXRlEgoKAmlkGAEgASgEEj0KBGJldHMYAiADKAsyLy5jb20uU3RlbGxh",
            "ckJldHMuY3ViZWdhbWVzLlBJbnN0YW50RnJ1aXRTbG90QmV0Eg8KB3NlY3Rv",
            "cnMYAyADKA0SEQoJYmV0X3ZhbHVlGAggASgDIrIBChRQSW5zdGFudEZydWl0",
            "U2xvdEJldBIKCgJpZBgBIAEoBBIQCghwbGFjZV9pZBgCIAEoDRIQCghzdGF0",
            "ZV9pZBgDIAEoBBIRCgl0b3RhbF9iZXQYBCABKAQSEQoJdG90YWxfd2luGAUg",
            "ASgEEkQKBnBsYWNlcxgGIAMoCzI0LmNvbS5TdGVsbGFyQmV0cy5jdWJlZ2Ft",
            "ZXMuUEluc3RhbnRGcnVpdFNsb3RCZXRQbGFjZSJaChlQSW5zdGFudEZydWl0",
            "U2xvdEJldFBsYWNlEg4KBnN5bWJvbBgBIAEoBRIRCgliZXRfY291bnQYAiAB",
            "KA0SDQoFbXVsdGkYAyABKAUSCwoDd2luGAQgASgNIq4BChVQSW5zdGFudEZy",
            "dWl0U2xvdEluZm8SCwoDYmV0GAEgASgNEhQKDHZhbHVlX2Zvcm1hdBgFIAEo",
            "CRIQCghtZXNzYWdlcxgHIAMoCRISCgpzdGF0ZV9uYW1lGAggASgJEhAKCGxv",
            "Z29fdXJsGAkgASgJEhAKCGxhbmd1YWdlGAogASgJEhQKDGRpc2FibGVfbG9n",
            "bxgLIAEoCBISCgpiYW5uZXJfdXJsGAwgASgJIoACChZQSW5zdGFudEZydWl0",
            "U2xvdEV2ZW50EkkKB2JhbGFuY2UYASABKAsyOC5jb20uU3RlbGxhckJldHMu",
            "Y3ViZWdhbWVzLlBJbnN0YW50RnJ1aXRTbG90RXZlbnRCYWxhbmNlEkkKB2ph",
            "Y2twb3QYAiABKAsyOC5jb20uU3RlbGxhckJldHMuY3ViZWdhbWVzLlBJbnN0",
            "YW50RnJ1aXRTbG90RXZlbnRKYWNrcG90ElAKC2ZpbmFsX2JvbnVzGAMgASgL",
            "MjsuY29tLlN0ZWxsYXJCZXRzLmN1YmVnYW1lcy5QSW5zdGFudEZydWl0U2xv",
            "dEV2ZW50RmluYWxCb251cyI+Ch1QSW5zdGFudEZydWl0U2xvdEV2ZW50QmFs",
            "YW5jZRINCgVwbGFjZRgBIAEoDRIOCgZhbW91bnQYAyABKAMieQodUEluc3Rh",
            "bnRGcnVpdFNsb3RFdmVudEphY2twb3QSOQoHamFja3BvdBgBIAEoCzIoLmNv",
            "bS5TdGVsbGFyQmV0cy5jdWJlZ2FtZXMuUEV2ZW50SmFja3BvdBIOCgZhbW91",
            "bnQYAiABKAMSDQoFcGxhY2UYAyABKA0iQQogUEluc3RhbnRGcnVpdFNsb3RF",
            "dmVudEZpbmFsQm9udXMSDQoFcGxhY2UYASABKA0SDgoGYW1vdW50GAMgASgD",
            "KoMDChhQSW5zdGFudEZydWl0U2xvdHNTdGF0dXMSKwonUF9JTlNUQU5UX0ZS",
            "VUlUX1NMT1RfU1RBVFVTX1VOU1BFQ0lGSUVEEAASIgoeUF9JTlNUQU5UX0ZS",
            "VUlUX1NMT1RfU1RBVFVTX09LEAESJQohUF9JTlNUQU5UX0ZSVUlUX1NMT1Rf",
            "U1RBVFVTX0VSUk9SEAISNAowUF9JTlNUQU5UX0ZSVUlUX1NMT1RfU1RBVFVT",
            "X0lOU1VGRklDSUVOVF9CQUxBTkNFEAMSLAooUF9JTlNUQU5UX0ZSVUlUX1NM",
            "T1RfU1RBVFVTX01PUkVfT05FX0JFVBAEEisKJ1BfSU5TVEFOVF9GUlVJVF9T",
            "TE9UX1NUQVRVU19XUk9OR19TVEFURRAFEi8KK1BfSU5TVEFOVF9GUlVJVF9T",
            "TE9UX1NUQVRVU19XUk9OR19CRVRfU1RBVEUQBhItCilQX0lOU1RBTlRfRlJV",
            "SVRfU0xPVF9TVEFUVVNfTk9UX0ZPVU5EX0JFVBAHQkQKGWNvbS5TdGVsbGFy",
            "QmV0cy5jdWJlZ2FtZXNQAaoCJFN0ZWxsYXJCZXRzLkludGVybmFsLlByb3Rv",
            "LkN1YmVHYW1lc2IGcHJvdG8z"));
      // Reading the two dependency descriptors first runs their own static initialisers, so types
      // referenced from those files resolve. The CLR type lists are positional: the enum entry and
      // each message entry pair, in order, with the declarations in the descriptor. Each name
      // array lists properties in field order. The request comes first, which is why its
      // Descriptor reads MessageTypes[0].
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaCommonReflection.Descriptor, global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaEventsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotsStatus), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotGameRequest), global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotGameRequest.Parser, new[]{ "Token", "Trx", "PlaceBet", "Info" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotGameResponse), global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotGameResponse.Parser, new[]{ "Trx", "Status", "StatusDescription", "States", "Jackpots", "Info", "Event" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotStates), global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotStates.Parser, new[]{ "PrevState", "CurrentState" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotState), global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotState.Parser, new[]{ "Id", "Bets", "Sectors", "BetValue" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotBet), global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotBet.Parser, new[]{ "Id", "PlaceId", "StateId", "TotalBet", "TotalWin", "Places" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotBetPlace), global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotBetPlace.Parser, new[]{ "Symbol", "BetCount", "Multi", "Win" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotInfo), global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotInfo.Parser, new[]{ "Bet", "ValueFormat", "Messages", "StateName", "LogoUrl", "Language", "DisableLogo", "BannerUrl" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotEvent), global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotEvent.Parser, new[]{ "Balance", "Jackpot", "FinalBonus" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotEventBalance), global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotEventBalance.Parser, new[]{ "Place", "Amount" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotEventJackpot), global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotEventJackpot.Parser, new[]{ "Jackpot", "Amount", "Place" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotEventFinalBonus), global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotEventFinalBonus.Parser, new[]{ "Place", "Amount" }, null, null, null, null)
          }));
    }
    #endregion
  }
  #region Messages
  /// <summary>
  /// Equality, hashing, copying and merging all cover the four fields plus any unknown fields kept
  /// from parsing.
  /// </summary>
  public sealed class PInstantFruitSlotGameRequest : pb::IMessage<PInstantFruitSlotGameRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The shared parser builds an empty instance through the parameterless constructor and then
    /// merges the input into it.
    /// </summary>
    private static readonly pb::MessageParser<PInstantFruitSlotGameRequest> _parser = new pb::MessageParser<PInstantFruitSlotGameRequest>(() => new PInstantFruitSlotGameRequest());
    /// <summary>
    /// Keeps fields read from the wire whose tags this class does not handle; it stays null until
    /// one appears and is written back on serialisation.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PInstantFruitSlotGameRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 must match this message's position among the descriptor's message types and the
      // order of the type-info array above.
      get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaInstantFruitSlotsReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The explicit IMessage implementation returns the same static descriptor, so
      // reflection-based code sees one descriptor per type.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PInstantFruitSlotGameRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PInstantFruitSlotGameRequest(PInstantFruitSlotGameRequest other) : this() {
      // ByteString values are immutable, so the copy can share token_ and trx_ with the source.
      token_ = other.token_;
      trx_ = other.trx_;
      // Clone gives the copy its own list, so adding or removing bets on one message leaves the
      // other unchanged.
      placeBet_ = other.placeBet_.Clone();
      // Info is cloned only when present; an absent Info stays null in the copy.
      info_ = other.info_ != null ? other.info_.Clone() : null;
      // Unknown fields are copied too, so a clone serialises to the same bytes as its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PInstantFruitSlotGameRequest Clone() {
      return new PInstantFruitSlotGameRequest(this);
    }

    /// <summary>Field number for the "token" field.</summary>
    public const int TokenFieldNumber = 1;
    /// <summary>
    /// Defaults to the empty byte string rather than null, so the Length checks below need no null
    /// test; an empty value counts as not set and is not written.
    /// </summary>
    private pb::ByteString token_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pb::ByteString Token {
      get { return token_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps the non-null rule that
        // the rest of the class relies on.
        token_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "trx" field.</summary>
    public const int TrxFieldNumber = 2;
    /// <summary>
    /// Same rule as token_: never null, and empty means not set.
    /// </summary>
    private pb::ByteString trx_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pb::ByteString Trx {
      get { return trx_; }
      set {
        trx_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "place_bet" field.</summary>
    public const int PlaceBetFieldNumber = 11;
    /// <summary>
    /// Tag 90 is field 11 with wire type 2 (length-delimited): 11 × 8 + 2 = 90. The codec writes
    /// each bet as its own tagged, length-prefixed entry and reads entries back with the bet
    /// parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotBet> _repeated_placeBet_codec
        = pb::FieldCodec.ForMessage(90, global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotBet.Parser);
    /// <summary>
    /// The field is readonly and has no setter, so callers change bets through the list itself; it
    /// starts empty, and an empty list writes nothing.
    /// </summary>
    private readonly pbc::RepeatedField<global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotBet> placeBet_ = new pbc::RepeatedField<global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotBet>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotBet> PlaceBet {
      get { return placeBet_; }
    }

    /// <summary>Field number for the "info" field.</summary>
    public const int InfoFieldNumber = 13;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotInfo info_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotInfo Info {
      get { return info_; }
      set {
        // Null is allowed and means the field is absent; writing, sizing and hashing all skip it.
        info_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The cast yields null for any other type, and the typed overload turns that into false.
      return Equals(other as PInstantFruitSlotGameRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PInstantFruitSlotGameRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // ByteString comparison here is by content, not by reference.
      if (Token != other.Token) return false;
      if (Trx != other.Trx) return false;
      // RepeatedField equality compares elements one by one in order, so the same bets in a
      // different order are unequal.
      if(!placeBet_.Equals(other.placeBet_)) return false;
      // object.Equals treats two nulls as equal, and a null against a non-null as unequal.
      if (!object.Equals(Info, other.Info)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in only fields with non-default values, so two messages that
      // Equals accepts get the same hash.
      int hash = 1;
      if (Token.Length != 0) hash ^= Token.GetHashCode();
      if (Trx.Length != 0) hash ^= Trx.GetHashCode();
      hash ^= placeBet_.GetHashCode();
      if (info_ != null) hash ^= Info.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Produces JSON-style text of the message for logging and debugging, not for the wire.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage reaches InternalWriteTo below through the IBufferMessage interface.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 10 is field 1 with wire type 2 (1 × 8 + 2); an empty Token writes nothing.
      if (Token.Length != 0) {
        output.WriteRawTag(10);
        output.WriteBytes(Token);
      }
      if (Trx.Length != 0) {
        // Tag 18 is field 2 with wire type 2 (2 × 8 + 2).
        output.WriteRawTag(18);
        output.WriteBytes(Trx);
      }
      // Writes every bet with tag 90 in list order; an empty list adds no bytes.
      placeBet_.WriteTo(ref output, _repeated_placeBet_codec);
      if (info_ != null) {
        // Tag 106 is field 13 with wire type 2 (13 × 8 + 2); the nested Info follows with its
        // length prefix.
        output.WriteRawTag(106);
        output.WriteMessage(Info);
      }
      // Unknown fields are written last, after all the known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // This method must mirror InternalWriteTo field for field, because the result sizes buffers
      // and length prefixes. For example, a 5-byte Token costs 1 tag byte + 1 length byte + 5 data
      // bytes = 7.
      int size = 0;
      if (Token.Length != 0) {
        // The 1 is the tag byte; every tag in this class is below 128, so each fits in a single
        // varint byte.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Token);
      }
      if (Trx.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Trx);
      }
      // Counts each bet's tag, length prefix and body.
      size += placeBet_.CalculateSize(_repeated_placeBet_codec);
      if (info_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Info);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PInstantFruitSlotGameRequest other) {
      // A null source is ignored rather than thrown on.
      if (other == null) {
        return;
      }
      // Only non-empty values overwrite, so merging in a message with an empty Token keeps the
      // current one.
      if (other.Token.Length != 0) {
        Token = other.Token;
      }
      if (other.Trx.Length != 0) {
        Trx = other.Trx;
      }
      // Bets are appended rather than replaced; merging a message with 2 bets into one with 3
      // gives 5.
      placeBet_.Add(other.placeBet_);
      if (other.info_ != null) {
        // Info is merged field by field into the current Info, which is created first if absent,
        // instead of being replaced.
        if (info_ == null) {
          Info = new global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotInfo();
        }
        Info.MergeFrom(other.Info);
      }
      // Combines both unknown-field sets, so neither side's unrecognised data is lost.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage parses through InternalMergeFrom below; reading into an instance that
      // already holds data merges into it rather than resetting it.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current message limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags, including known field numbers sent with an unexpected wire type,
            // are kept rather than dropped, so re-serialising preserves them.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If tag 10 occurs more than once, each later value overwrites the earlier one, so the
            // last one wins.
            Token = input.ReadBytes();
            break;
          }
          case 18: {
            Trx = input.ReadBytes();
            break;
          }
          case 90: {
            // Appends one bet for each occurrence of tag 90 and keeps any bets already in the
            // list.
            placeBet_.AddEntriesFrom(ref input, _repeated_placeBet_codec);
            break;
          }
          case 106: {
            // Creating Info only when it is absent lets several occurrences of tag 106 merge into
            // a single Info instead of replacing one another.
            if (info_ == null) {
              Info = new global::ZalmeNo.Internal.Proto.QuadaNia.PInstantFruitSlotInfo();
            }
            input.ReadMessage(Info);
            break;
          }
        }
      }
    }

  }

  #endregion


  #region Enums
  /// <summary>
  /// Result codes for the game. None is 0, the enum's default value, so a status that was never set
  /// reads as None and not as Ok.
  /// </summary>
  public enum PInstantFruitSlotsStatus {
    /// <summary>
    /// OriginalName keeps each value's schema name, which the JSON formatter and parser use in
    /// place of the C# member name.
    /// </summary>
    [pbr::OriginalName("P_INSTANT_FRUIT_SLOT_STATUS_UNSPECIFIED")] None = 0,
    [pbr::OriginalName("P_INSTANT_FRUIT_SLOT_STATUS_OK")] Ok = 1,
    [pbr::OriginalName("P_INSTANT_FRUIT_SLOT_STATUS_ERROR")] Error = 2,
    [pbr::OriginalName("P_INSTANT_FRUIT_SLOT_STATUS_INSUFFICIENT_BALANCE")] InsufficientBalance = 3,
    [pbr::OriginalName("P_INSTANT_FRUIT_SLOT_STATUS_MORE_ONE_BET")] MoreOneBet = 4,
    [pbr::OriginalName("P_INSTANT_FRUIT_SLOT_STATUS_WRONG_STATE")] WrongState = 5,
    [pbr::OriginalName("P_INSTANT_FRUIT_SLOT_STATUS_WRONG_BET_STATE")] WrongBetState = 6,
    [pbr::OriginalName("P_INSTANT_FRUIT_SLOT_STATUS_NOT_FOUND_BET")] NotFoundBet = 7,
  }

  #endregion

}

#endregion Designer generated code
