/*
 * Defines three protocol buffer message classes for the Tower game type on the Google.Protobuf
 * runtime. PTowerInfo holds a list of unsigned bets, a version, a value format, a list of message
 * strings, a state name and a language. PTowerPull and PTowerTake each wrap one optional
 * PTowerBet. Each class writes through WriteTo, which the library routes back into
 * InternalWriteTo, and parses through MergeFrom(CodedInputStream), which is routed back into
 * InternalMergeFrom. CalculateSize must agree byte for byte with InternalWriteTo, and unrecognised
 * fields are kept so a parse-then-write round trip preserves them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace ZalmeNo.Internal.Proto.QuadaNia {

  #region Messages

  /// <summary>
  ///PTowerInfo contains specific data for Tower Game type
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed partial class PTowerInfo : pb::IMessage<PTowerInfo>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory yields an empty PTowerInfo that the library then fills through
    /// InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<PTowerInfo> _parser = new pb::MessageParser<PTowerInfo>(() => new PTowerInfo());
    /// <summary>
    /// Stays null until a field with an unrecognised tag is read; it is written back after the
    /// known fields and takes part in Equals and GetHashCode.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PTowerInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 picks the third message declared in the QuadaniaTowerReflection descriptor, so it
      // has to follow the declaration order there or reflection and JSON output will describe the
      // wrong message.
      get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaTowerReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PTowerInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PTowerInfo(PTowerInfo other) : this() {
      // Cloning the repeated fields gives the copy its own lists, so adding to one message's Bets
      // or Message leaves the other unchanged; strings are immutable and can be shared.
      bets_ = other.bets_.Clone();
      version_ = other.version_;
      valueFormat_ = other.valueFormat_;
      message_ = other.message_.Clone();
      stateName_ = other.stateName_;
      language_ = other.language_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PTowerInfo Clone() {
      return new PTowerInfo(this);
    }

    /// <summary>Field number for the "bets" field.</summary>
    public const int BetsFieldNumber = 1;
    /// <summary>
    /// Codec tag 10 is field 1 with wire type 2, so bets are written packed: one tag, one byte
    /// length, then the varints. Example: bets [1, 300] become tag 10, length 3, one byte for 1 and
    /// two bytes for 300, five bytes in all.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_bets_codec
        = pb::FieldCodec.ForUInt32(10);
    /// <summary>
    /// Readonly and never null; callers change its contents through Bets instead of replacing the
    /// list.
    /// </summary>
    private readonly pbc::RepeatedField<uint> bets_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<uint> Bets {
      get { return bets_; }
    }

    /// <summary>Field number for the "Version" field.</summary>
    public const int VersionFieldNumber = 2;
    private ulong version_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ulong Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }

    /// <summary>Field number for the "ValueFormat" field.</summary>
    public const int ValueFormatFieldNumber = 3;
    /// <summary>
    /// The empty-string default counts as unset: it is not written, not hashed and does not
    /// overwrite anything during a merge.
    /// </summary>
    private string valueFormat_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string ValueFormat {
      get { return valueFormat_; }
      set {
        // A null value throws ArgumentNullException, so the empty string is the only way to
        // express an unset ValueFormat.
        valueFormat_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Message" field.</summary>
    public const int MessageFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4 with wire type 2; strings are not packed, so each entry carries its own
    /// tag and length prefix.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_message_codec
        = pb::FieldCodec.ForString(34);
    private readonly pbc::RepeatedField<string> message_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<string> Message {
      get { return message_; }
    }

    /// <summary>Field number for the "StateName" field.</summary>
    public const int StateNameFieldNumber = 5;
    private string stateName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string StateName {
      get { return stateName_; }
      set {
        stateName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Language" field.</summary>
    public const int LanguageFieldNumber = 6;
    private string language_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Language {
      get { return language_; }
      set {
        language_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The as cast gives null for any argument that is not a PTowerInfo, and the typed overload
      // turns that into false.
      return Equals(other as PTowerInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PTowerInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares counts and elements in order, so bets [1, 2] and [2, 1]
      // are not equal.
      if(!bets_.Equals(other.bets_)) return false;
      if (Version != other.Version) return false;
      if (ValueFormat != other.ValueFormat) return false;
      if(!message_.Equals(other.message_)) return false;
      if (StateName != other.StateName) return false;
      if (Language != other.Language) return false;
      // Unknown fields count too, so equal known fields with different unrecognised data still
      // compare unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Default-valued scalars are skipped so that an unset field and one set to its default hash
      // alike, matching Equals; the repeated fields always contribute.
      int hash = 1;
      hash ^= bets_.GetHashCode();
      if (Version != 0UL) hash ^= Version.GetHashCode();
      if (ValueFormat.Length != 0) hash ^= ValueFormat.GetHashCode();
      hash ^= message_.GetHashCode();
      if (StateName.Length != 0) hash ^= StateName.GetHashCode();
      if (Language.Length != 0) hash ^= Language.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Produces a JSON rendering from the library's diagnostic formatter, meant for logs and
      // debugging rather than for exchange.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // The library wraps the stream in a WriteContext and calls back into InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Writes nothing for an empty Bets list; otherwise a single packed record under tag 10.
      bets_.WriteTo(ref output, _repeated_bets_codec);
      // Tag 16 is field 2 with wire type 0 (varint); a zero Version is omitted, and a reader sees
      // 0 again because that is the default.
      if (Version != 0UL) {
        output.WriteRawTag(16);
        output.WriteUInt64(Version);
      }
      // Tags 26, 42 and 50 are fields 3, 5 and 6 with wire type 2; each string is written as its
      // UTF-8 byte length followed by the bytes, and only when non-empty.
      if (ValueFormat.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(ValueFormat);
      }
      message_.WriteTo(ref output, _repeated_message_codec);
      if (StateName.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(StateName);
      }
      if (Language.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Language);
      }
      // Unknown fields go last, re-emitting whatever was captured while parsing.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Must mirror InternalWriteTo exactly, because a wrong size corrupts the length prefix
      // written when this message is nested. Each added 1 is a one-byte tag, valid since every
      // field number here is below 16. Example: Version 300 costs 1 + 2 = 3 bytes, Language "en"
      // costs 1 + 1 + 2 = 4.
      int size = 0;
      size += bets_.CalculateSize(_repeated_bets_codec);
      if (Version != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Version);
      }
      if (ValueFormat.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ValueFormat);
      }
      size += message_.CalculateSize(_repeated_message_codec);
      if (StateName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StateName);
      }
      if (Language.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Language);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PTowerInfo other) {
      // Merging from null is a no-op, not an error.
      if (other == null) {
        return;
      }
      // Repeated fields are appended, not replaced: merging bets [3] into [1, 2] gives [1, 2, 3],
      // and the same holds for Message.
      bets_.Add(other.bets_);
      // Scalars are overwritten only when the source value is non-default, so a merge can never
      // reset Version to 0 or a string back to empty.
      if (other.Version != 0UL) {
        Version = other.Version;
      }
      if (other.ValueFormat.Length != 0) {
        ValueFormat = other.ValueFormat;
      }
      message_.Add(other.message_);
      if (other.StateName.Length != 0) {
        StateName = other.StateName;
      }
      if (other.Language.Length != 0) {
        Language = other.Language;
      }
      // Combines both sets of unrecognised fields; the result can stay null when neither side has
      // any.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // The library sets up a ParseContext and calls back into InternalMergeFrom, so both parse
      // paths share one decoder.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, ending the loop;
      // fields may arrive in any order.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed, including a known field number with an unexpected wire type, is
            // stored in the unknown-field set instead of being rejected.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Field 1 is accepted in both encodings, tag 10 for a packed block and tag 8 for a
          // single varint, and AddEntriesFrom appends either way, so mixed records accumulate in
          // order.
          case 10:
          case 8: {
            bets_.AddEntriesFrom(ref input, _repeated_bets_codec);
            break;
          }
          case 16: {
            // A repeated occurrence of a scalar tag overwrites the earlier value, so the last one
            // read wins.
            Version = input.ReadUInt64();
            break;
          }
          case 26: {
            // ReadString decodes the length-prefixed UTF-8 bytes; assignment goes through the
            // property and its null check.
            ValueFormat = input.ReadString();
            break;
          }
          case 34: {
            // Each tag-34 record adds one string, so n records on the wire give n entries in
            // arrival order.
            message_.AddEntriesFrom(ref input, _repeated_message_codec);
            break;
          }
          case 42: {
            StateName = input.ReadString();
            break;
          }
          case 50: {
            Language = input.ReadString();
            break;
          }
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed partial class PTowerPull : pb::IMessage<PTowerPull>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Parser for PTowerPull; the factory starts from a message with Bet unset.
    /// </summary>
    private static readonly pb::MessageParser<PTowerPull> _parser = new pb::MessageParser<PTowerPull>(() => new PTowerPull());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PTowerPull> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 is the fourth message declared in the QuadaniaTowerReflection descriptor and must
      // follow that order.
      get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaTowerReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PTowerPull() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PTowerPull(PTowerPull other) : this() {
      // A present Bet is copied through its own Clone, so source and copy do not share a
      // PTowerBet; a null Bet stays null.
      bet_ = other.bet_ != null ? other.bet_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PTowerPull Clone() {
      return new PTowerPull(this);
    }

    /// <summary>Field number for the "Bet" field.</summary>
    public const int BetFieldNumber = 1;
    /// <summary>
    /// Null means field 1 is absent; unlike the string properties of PTowerInfo, this setter
    /// accepts null, which clears the field.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.QuadaNia.PTowerBet bet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PTowerBet Bet {
      get { return bet_; }
      set {
        bet_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PTowerPull);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PTowerPull other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null Bets as equal and null against non-null as unequal, and
      // otherwise uses PTowerBet's Equals.
      if (!object.Equals(Bet, other.Bet)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // An absent Bet contributes nothing, so a message with no Bet and no unknown fields hashes
      // to 1.
      if (bet_ != null) hash ^= Bet.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (bet_ != null) {
        // Tag 10 is field 1 with wire type 2; WriteMessage puts the nested size as a varint and
        // then the PTowerBet bytes.
        output.WriteRawTag(10);
        output.WriteMessage(Bet);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (bet_ != null) {
        // ComputeMessageSize covers the nested PTowerBet plus its length prefix; the extra 1 is
        // the tag byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Bet);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PTowerPull other) {
      if (other == null) {
        return;
      }
      if (other.bet_ != null) {
        // A missing Bet is created empty first, so the merge copies field by field instead of
        // sharing other.Bet.
        if (bet_ == null) {
          Bet = new global::ZalmeNo.Internal.Proto.QuadaNia.PTowerBet();
        }
        Bet.MergeFrom(other.Bet);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // When Bet already exists, another tag-10 record merges into it instead of replacing
            // it, following the protobuf rule for embedded messages seen more than once.
            if (bet_ == null) {
              Bet = new global::ZalmeNo.Internal.Proto.QuadaNia.PTowerBet();
            }
            // ReadMessage reads the length prefix and confines PTowerBet's parsing to that many
            // bytes.
            input.ReadMessage(Bet);
            break;
          }
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed partial class PTowerTake : pb::IMessage<PTowerTake>
      , pb::IBufferMessage
  {
    /// <summary>
    /// PTowerTake has the same wire layout as PTowerPull, one optional PTowerBet under field 1, so
    /// the bytes alone do not tell the two apart and the receiver must already know which type to
    /// parse.
    /// </summary>
    private static readonly pb::MessageParser<PTowerTake> _parser = new pb::MessageParser<PTowerTake>(() => new PTowerTake());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PTowerTake> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 is the fifth message declared in the QuadaniaTowerReflection descriptor;
      // reordering that file would break this lookup.
      get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaTowerReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PTowerTake() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PTowerTake(PTowerTake other) : this() {
      // Copies Bet through its Clone when present, leaving the new message independent of the
      // source; a null Bet stays null.
      bet_ = other.bet_ != null ? other.bet_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PTowerTake Clone() {
      return new PTowerTake(this);
    }

    /// <summary>Field number for the "Bet" field.</summary>
    public const int BetFieldNumber = 1;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PTowerBet bet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PTowerBet Bet {
      get { return bet_; }
      set {
        bet_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PTowerTake);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PTowerTake other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Null and non-null Bets compare unequal, two nulls compare equal, and unknown fields must
      // match as well.
      if (!object.Equals(Bet, other.Bet)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Skipping a null Bet keeps an empty message's hash at 1, the same rule as in PTowerPull.
      if (bet_ != null) hash ^= Bet.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (bet_ != null) {
        // Same encoding as in PTowerPull: tag 10, then the length of the nested PTowerBet, then
        // its bytes; nothing is written for a null Bet.
        output.WriteRawTag(10);
        output.WriteMessage(Bet);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (bet_ != null) {
        // One tag byte plus the length-prefixed nested size; this must equal what InternalWriteTo
        // emits.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Bet);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PTowerTake other) {
      if (other == null) {
        return;
      }
      if (other.bet_ != null) {
        // Creates an empty Bet before merging so that later changes to other.Bet do not leak into
        // this message.
        if (bet_ == null) {
          Bet = new global::ZalmeNo.Internal.Proto.QuadaNia.PTowerBet();
        }
        Bet.MergeFrom(other.Bet);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Several tag-10 records merge into one Bet; the default branch keeps every other tag
            // as an unknown field.
            if (bet_ == null) {
              Bet = new global::ZalmeNo.Internal.Proto.QuadaNia.PTowerBet();
            }
            input.ReadMessage(Bet);
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
