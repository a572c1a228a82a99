/*
 * Defines two protobuf message classes and their binary wire encoding. PPacket holds an encryption
 * type, a compression type, a version number and a byte payload. PPilotGameRequest holds token and
 * trx byte strings plus eight optional sub-messages: ping, bet, un_bet, take, info, buy, keys and
 * logo. In each class, the static Parser and MergeFrom(CodedInputStream) both reach
 * InternalMergeFrom, which reads tags until the input ends. WriteTo reaches InternalWriteTo, and
 * CalculateSize must predict its exact byte count. Fields at their default value (0, empty or
 * null) are skipped when writing, sizing, hashing and merging, and unrecognised tags are kept in
 * _unknownFields so they are written back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.QuadaNia {

  /// <summary>
  /// Envelope message whose four scalar fields are kept as values, so presence of a field cannot be
  /// told apart from its default.
  /// </summary>
  public sealed class PPacket : pb::IMessage<PPacket>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory builds a fresh empty PPacket for every parse, so parsed
    /// instances never share state.
    /// </summary>
    private static readonly pb::MessageParser<PPacket> _parser = new pb::MessageParser<PPacket>(() => new PPacket());
    /// <summary>
    /// Stays null until InternalMergeFrom meets an unrecognised tag or MergeFrom brings in unknown
    /// fields from another instance.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<PPacket> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 ties this class to the first message in the reflection descriptor, so the order of
      // message types there must match these indexes.
      get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaPilotReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PPacket() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PPacket(PPacket other) : this() {
      encrypted_ = other.encrypted_;
      compressed_ = other.compressed_;
      version_ = other.version_;
      payload_ = other.payload_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PPacket Clone() {
      return new PPacket(this);
    }

    /// <summary>Field number for the "encrypted" field.</summary>
    public const int EncryptedFieldNumber = 1;
    /// <summary>
    /// Defaults to 0, and InternalWriteTo never writes a 0 value, so 0 and an unset field look the
    /// same on the wire.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.QuadaNia.PPacketEncryptedType encrypted_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PPacketEncryptedType Encrypted {
      get { return encrypted_; }
      set {
        encrypted_ = value;
      }
    }

    /// <summary>Field number for the "compressed" field.</summary>
    public const int CompressedFieldNumber = 2;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PPacketCompressType compressed_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PPacketCompressType Compressed {
      get { return compressed_; }
      set {
        compressed_ = value;
      }
    }

    /// <summary>Field number for the "version" field.</summary>
    public const int VersionFieldNumber = 3;
    private int version_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }

    /// <summary>Field number for the "payload" field.</summary>
    public const int PayloadFieldNumber = 5;
    /// <summary>
    /// Starts as ByteString.Empty rather than null, so Payload.Length can be read without a null
    /// check. The setter rejects null with CheckNotNull.
    /// </summary>
    private pb::ByteString payload_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pb::ByteString Payload {
      get { return payload_; }
      set {
        payload_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PPacket);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(PPacket other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in declaration order and the first difference returns false.
      // ByteString's != compares the byte contents, not the references.
      if (Encrypted != other.Encrypted) return false;
      if (Compressed != other.Compressed) return false;
      if (Version != other.Version) return false;
      if (Payload != other.Payload) return false;
      // Unknown fields are compared last, so two packets that differ only in fields they could not
      // parse are still unequal. Two null sets count as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, matching Equals, where a default field
      // and an unset field compare the same.
      int hash = 1;
      if (Encrypted != 0) hash ^= Encrypted.GetHashCode();
      if (Compressed != 0) hash ^= Compressed.GetHashCode();
      if (Version != 0) hash ^= Version.GetHashCode();
      if (Payload.Length != 0) hash ^= Payload.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into the IBufferMessage.InternalWriteTo below, so all encoding
      // logic lives in that method.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 8 is field 1 shifted left three bits with wire type 0 (varint): 1 * 8 + 0 = 8.
      // Likewise 16 and 24 are fields 2 and 3.
      if (Encrypted != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Encrypted);
      }
      if (Compressed != 0) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Compressed);
      }
      if (Version != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Version);
      }
      if (Payload.Length != 0) {
        // Tag 42 is field 5 with wire type 2 (length-delimited): 5 * 8 + 2 = 42. WriteBytes writes
        // the byte length as a varint and then the bytes.
        output.WriteRawTag(42);
        output.WriteBytes(Payload);
      }
      // Unknown fields are written after every known field, so their position in the output can
      // differ from where they appeared in the parsed input.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must agree byte for byte with InternalWriteTo. Each tag here fits in one byte, hence the 1
      // +. Example: Version 3 gives 1 + 1 = 2 bytes, and a 10-byte Payload gives 1 + 1 length byte
      // + 10 = 12. A negative enum or Version costs 10 varint bytes.
      int size = 0;
      if (Encrypted != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Encrypted);
      }
      if (Compressed != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Compressed);
      }
      if (Version != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Version);
      }
      if (Payload.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Payload);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(PPacket other) {
      if (other == null) {
        return;
      }
      if (other.Encrypted != 0) {
        Encrypted = other.Encrypted;
      }
      if (other.Compressed != 0) {
        Compressed = other.Compressed;
      }
      if (other.Version != 0) {
        Version = other.Version;
      }
      if (other.Payload.Length != 0) {
        Payload = other.Payload;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives the IBufferMessage.InternalMergeFrom below, which fills this
      // existing instance instead of replacing it.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the length limit when this
      // message is nested, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not matched below is stored, including a known field number arriving with an
            // unexpected wire type. For example, tag 40 (field 5 as a varint) lands here, not in
            // Payload.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The int is cast with no range check, so a number the enum does not declare is kept
            // as its raw value and not rejected.
            Encrypted = (global::ZalmeNo.Internal.Proto.QuadaNia.PPacketEncryptedType) input.ReadEnum();
            break;
          }
          case 16: {
            Compressed = (global::ZalmeNo.Internal.Proto.QuadaNia.PPacketCompressType) input.ReadEnum();
            break;
          }
          case 24: {
            Version = input.ReadInt32();
            break;
          }
          case 42: {
            // A repeated occurrence of the same scalar field replaces the earlier value, so the
            // last one read wins.
            Payload = input.ReadBytes();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Pilot请求
  /// </summary>
  public sealed class PPilotGameRequest : pb::IMessage<PPilotGameRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser that builds a fresh PPilotGameRequest for each parse.
    /// </summary>
    private static readonly pb::MessageParser<PPilotGameRequest> _parser = new pb::MessageParser<PPilotGameRequest>(() => new PPilotGameRequest());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<PPilotGameRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 places this class second among the reflection descriptor's message types.
      get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaPilotReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PPilotGameRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PPilotGameRequest(PPilotGameRequest other) : this() {
      token_ = other.token_;
      trx_ = other.trx_;
      ping_ = other.ping_ != null ? other.ping_.Clone() : null;
      bet_ = other.bet_ != null ? other.bet_.Clone() : null;
      unBet_ = other.unBet_ != null ? other.unBet_.Clone() : null;
      take_ = other.take_ != null ? other.take_.Clone() : null;
      info_ = other.info_ != null ? other.info_.Clone() : null;
      buy_ = other.buy_ != null ? other.buy_.Clone() : null;
      keys_ = other.keys_ != null ? other.keys_.Clone() : null;
      logo_ = other.logo_ != null ? other.logo_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PPilotGameRequest Clone() {
      return new PPilotGameRequest(this);
    }

    /// <summary>Field number for the "token" field.</summary>
    public const int TokenFieldNumber = 1;
    /// <summary>
    /// Both byte-string fields start empty, never null, and their setters reject null.
    /// </summary>
    private pb::ByteString token_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pb::ByteString Token {
      get { return token_; }
      set {
        token_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "trx" field.</summary>
    public const int TrxFieldNumber = 2;
    private pb::ByteString trx_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pb::ByteString Trx {
      get { return trx_; }
      set {
        trx_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ping" field.</summary>
    public const int PingFieldNumber = 20;
    /// <summary>
    /// Unlike the scalar fields, presence of a sub-message is tracked by null. The setter accepts
    /// null, which clears the field and drops it from the encoded output.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotPing ping_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotPing Ping {
      get { return ping_; }
      set {
        ping_ = value;
      }
    }

    /// <summary>Field number for the "bet" field.</summary>
    public const int BetFieldNumber = 22;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotBet bet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotBet Bet {
      get { return bet_; }
      set {
        bet_ = value;
      }
    }

    /// <summary>Field number for the "un_bet" field.</summary>
    public const int UnBetFieldNumber = 23;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotUnBet unBet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotUnBet UnBet {
      get { return unBet_; }
      set {
        unBet_ = value;
      }
    }

    /// <summary>Field number for the "take" field.</summary>
    public const int TakeFieldNumber = 24;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotTake take_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotTake Take {
      get { return take_; }
      set {
        take_ = value;
      }
    }

    /// <summary>Field number for the "info" field.</summary>
    public const int InfoFieldNumber = 25;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotInfo info_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotInfo Info {
      get { return info_; }
      set {
        info_ = value;
      }
    }

    /// <summary>Field number for the "buy" field.</summary>
    public const int BuyFieldNumber = 27;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotBuy buy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotBuy Buy {
      get { return buy_; }
      set {
        buy_ = value;
      }
    }

    /// <summary>Field number for the "keys" field.</summary>
    public const int KeysFieldNumber = 28;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotKeys keys_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotKeys Keys {
      get { return keys_; }
      set {
        keys_ = value;
      }
    }

    /// <summary>Field number for the "logo" field.</summary>
    public const int LogoFieldNumber = 29;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotLogo logo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotLogo Logo {
      get { return logo_; }
      set {
        logo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PPilotGameRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(PPilotGameRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Token and Trx are compared by byte content.
      if (Token != other.Token) return false;
      if (Trx != other.Trx) return false;
      // object.Equals treats two nulls as equal and one null as unequal, then calls the
      // sub-message's own Equals for the field-by-field comparison.
      if (!object.Equals(Ping, other.Ping)) return false;
      if (!object.Equals(Bet, other.Bet)) return false;
      if (!object.Equals(UnBet, other.UnBet)) return false;
      if (!object.Equals(Take, other.Take)) return false;
      if (!object.Equals(Info, other.Info)) return false;
      if (!object.Equals(Buy, other.Buy)) return false;
      if (!object.Equals(Keys, other.Keys)) return false;
      if (!object.Equals(Logo, other.Logo)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Null sub-messages and empty byte strings add nothing to the hash, in keeping with Equals.
      if (Token.Length != 0) hash ^= Token.GetHashCode();
      if (Trx.Length != 0) hash ^= Trx.GetHashCode();
      if (ping_ != null) hash ^= Ping.GetHashCode();
      if (bet_ != null) hash ^= Bet.GetHashCode();
      if (unBet_ != null) hash ^= UnBet.GetHashCode();
      if (take_ != null) hash ^= Take.GetHashCode();
      if (info_ != null) hash ^= Info.GetHashCode();
      if (buy_ != null) hash ^= Buy.GetHashCode();
      if (keys_ != null) hash ^= Keys.GetHashCode();
      if (logo_ != null) hash ^= Logo.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Token.Length != 0) {
        // Tag 10 is field 1 with wire type 2 (1 * 8 + 2), and 18 is field 2 (2 * 8 + 2).
        output.WriteRawTag(10);
        output.WriteBytes(Token);
      }
      if (Trx.Length != 0) {
        output.WriteRawTag(18);
        output.WriteBytes(Trx);
      }
      if (ping_ != null) {
        // Field 20 with wire type 2 gives tag 20 * 8 + 2 = 162, which is over 127 and so takes two
        // varint bytes: 162 (low seven bits with the continuation bit set) then 1. The later pairs
        // follow the same rule: 22 gives 178, 23 gives 186, 24 gives 194, 25 gives 202, 27 gives
        // 218, 28 gives 226 and 29 gives 234.
        output.WriteRawTag(162, 1);
        // WriteMessage writes the sub-message's computed size as a length prefix, then its fields.
        output.WriteMessage(Ping);
      }
      if (bet_ != null) {
        output.WriteRawTag(178, 1);
        output.WriteMessage(Bet);
      }
      if (unBet_ != null) {
        output.WriteRawTag(186, 1);
        output.WriteMessage(UnBet);
      }
      if (take_ != null) {
        output.WriteRawTag(194, 1);
        output.WriteMessage(Take);
      }
      if (info_ != null) {
        output.WriteRawTag(202, 1);
        output.WriteMessage(Info);
      }
      if (buy_ != null) {
        output.WriteRawTag(218, 1);
        output.WriteMessage(Buy);
      }
      if (keys_ != null) {
        output.WriteRawTag(226, 1);
        output.WriteMessage(Keys);
      }
      if (logo_ != null) {
        output.WriteRawTag(234, 1);
        output.WriteMessage(Logo);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Token and Trx have one-byte tags, while every sub-message field has the two-byte tag
      // written above, hence 2 +. For example, an empty Ping adds 2 + 1 length byte of 0 = 3
      // bytes.
      int size = 0;
      if (Token.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Token);
      }
      if (Trx.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Trx);
      }
      if (ping_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Ping);
      }
      if (bet_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Bet);
      }
      if (unBet_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(UnBet);
      }
      if (take_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Take);
      }
      if (info_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Info);
      }
      if (buy_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Buy);
      }
      if (keys_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Keys);
      }
      if (logo_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Logo);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(PPilotGameRequest other) {
      if (other == null) {
        return;
      }
      if (other.Token.Length != 0) {
        Token = other.Token;
      }
      if (other.Trx.Length != 0) {
        Trx = other.Trx;
      }
      if (other.ping_ != null) {
        if (ping_ == null) {
          Ping = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotPing();
        }
        Ping.MergeFrom(other.Ping);
      }
      if (other.bet_ != null) {
        if (bet_ == null) {
          Bet = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotBet();
        }
        Bet.MergeFrom(other.Bet);
      }
      if (other.unBet_ != null) {
        if (unBet_ == null) {
          UnBet = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotUnBet();
        }
        UnBet.MergeFrom(other.UnBet);
      }
      if (other.take_ != null) {
        if (take_ == null) {
          Take = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotTake();
        }
        Take.MergeFrom(other.Take);
      }
      if (other.info_ != null) {
        if (info_ == null) {
          Info = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotInfo();
        }
        Info.MergeFrom(other.Info);
      }
      if (other.buy_ != null) {
        if (buy_ == null) {
          Buy = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotBuy();
        }
        Buy.MergeFrom(other.Buy);
      }
      if (other.keys_ != null) {
        if (keys_ == null) {
          Keys = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotKeys();
        }
        Keys.MergeFrom(other.Keys);
      }
      if (other.logo_ != null) {
        if (logo_ == null) {
          Logo = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotLogo();
        }
        Logo.MergeFrom(other.Logo);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Reads tags until ReadTag reports the end of the input or of the enclosing length limit.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags, or known field numbers with the wrong wire type, are kept for
            // re-encoding.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            Token = input.ReadBytes();
            break;
          }
          case 18: {
            Trx = input.ReadBytes();
            break;
          }
          // The case values are the decoded tag numbers, not raw bytes: ReadTag rebuilds the
          // two-byte varint 162, 1 into 162.
          case 162: {
            // The sub-message is created only when absent, so a field that appears more than once
            // in the input merges into one sub-message rather than the last copy replacing the
            // others.
            if (ping_ == null) {
              Ping = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotPing();
            }
            // ReadMessage reads the length prefix and limits the nested parse to that many bytes
            // before returning to this loop.
            input.ReadMessage(Ping);
            break;
          }
          case 178: {
            if (bet_ == null) {
              Bet = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotBet();
            }
            input.ReadMessage(Bet);
            break;
          }
          case 186: {
            if (unBet_ == null) {
              UnBet = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotUnBet();
            }
            input.ReadMessage(UnBet);
            break;
          }
          case 194: {
            if (take_ == null) {
              Take = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotTake();
            }
            input.ReadMessage(Take);
            break;
          }
          case 202: {
            if (info_ == null) {
              Info = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotInfo();
            }
            input.ReadMessage(Info);
            break;
          }
          case 218: {
            if (buy_ == null) {
              Buy = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotBuy();
            }
            input.ReadMessage(Buy);
            break;
          }
          case 226: {
            if (keys_ == null) {
              Keys = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotKeys();
            }
            input.ReadMessage(Keys);
            break;
          }
          case 234: {
            if (logo_ == null) {
              Logo = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotLogo();
            }
            input.ReadMessage(Logo);
            break;
          }
        }
      }
    }
  }
}
#endregion
