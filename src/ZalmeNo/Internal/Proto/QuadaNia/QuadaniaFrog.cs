/*
 * Maps two protobuf messages to and from the protobuf wire format. PFrogGameResponse holds a
 * status enum, a status text, a byte blob named Trx and three optional nested messages, one of
 * which is PFrogInfo. PFrogInfo holds scalars and three repeated fields. Parsing runs
 * InternalMergeFrom, which sends each tag to a field or to the unknown-field set. Writing runs
 * InternalWriteTo, and CalculateSize must predict its byte count exactly. Default values (zero,
 * empty string, empty bytes, null sub-message, empty list) are never written and never merged, so
 * a default field cannot be told apart from an absent one.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace ZalmeNo.Internal.Proto.QuadaNia {

  #region Messages
  /// <summary>
  /// Implementing IBufferMessage lets the library's span-based reader and writer call
  /// InternalMergeFrom and InternalWriteTo directly.
  /// </summary>
  public sealed class PFrogGameResponse : pb::IMessage<PFrogGameResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The factory builds an empty instance and parsing merges the input into it, so every field
    /// that is not on the wire keeps its default.
    /// </summary>
    private static readonly pb::MessageParser<PFrogGameResponse> _parser = new pb::MessageParser<PFrogGameResponse>(() => new PFrogGameResponse());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PFrogGameResponse> Parser { get { return _parser; } }

    /// <summary>
    /// Collects tags this class does not recognise while parsing, so they are written back out
    /// unchanged; they also count in Equals, the hash and the size. The field stays null until the
    /// first unknown tag arrives.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 into the file descriptor's message list; it must match this message's position
      // there, or reflection and JSON formatting would describe another type.
      get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaFrogReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PFrogGameResponse() {
    }

    /// <summary>
    /// Copy constructor used by Clone: nested messages are cloned so the copy can change without
    /// touching the source, while string and ByteString values are immutable and shared.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PFrogGameResponse(PFrogGameResponse other) : this() {
      status_ = other.status_;
      statusDescription_ = other.statusDescription_;
      trx_ = other.trx_;
      info_ = other.info_ != null ? other.info_.Clone() : null;
      state_ = other.state_ != null ? other.state_.Clone() : null;
      take_ = other.take_ != null ? other.take_.Clone() : null;
      // Unknown fields are copied too, so a clone re-serializes to the same bytes as its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PFrogGameResponse Clone() {
      // Returns a deep copy built by the copy constructor above.
      return new PFrogGameResponse(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 3;
    /// <summary>
    /// Enum value 0 counts as "not set": it is not written, not merged and not hashed.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.QuadaNia.PFrogGameStatus status_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PFrogGameStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "statusDescription" field.</summary>
    public const int StatusDescriptionFieldNumber = 4;
    private string statusDescription_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string StatusDescription {
      get { return statusDescription_; }
      set {
        // Null is rejected with ArgumentNullException; assign "" to clear the field.
        statusDescription_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "trx" field.</summary>
    public const int TrxFieldNumber = 5;
    /// <summary>
    /// Empty bytes mean "not set"; the setter rejects null just as the string setter does.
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

    /// <summary>Field number for the "info" field.</summary>
    public const int InfoFieldNumber = 10;
    /// <summary>
    /// Nested message fields start null, and null means absent: the writer skips them and assigning
    /// null clears the field.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.QuadaNia.PFrogInfo info_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PFrogInfo Info {
      get { return info_; }
      set {
        info_ = value;
      }
    }

    /// <summary>Field number for the "state" field.</summary>
    public const int StateFieldNumber = 11;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PFrogState state_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PFrogState State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    /// <summary>Field number for the "take" field.</summary>
    public const int TakeFieldNumber = 12;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PFrogTake take_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PFrogTake Take {
      get { return take_; }
      set {
        take_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The as cast gives null for any other type, which the typed overload reports as unequal.
      return Equals(other as PFrogGameResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PFrogGameResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares field by field and stops at the first difference; Trx compares by content, and
      // object.Equals makes two null sub-messages equal but null versus set unequal.
      if (Status != other.Status) return false;
      if (StatusDescription != other.StatusDescription) return false;
      if (Trx != other.Trx) return false;
      if (!object.Equals(Info, other.Info)) return false;
      if (!object.Equals(State, other.State)) return false;
      if (!object.Equals(Take, other.Take)) return false;
      // Unknown fields take part, so two messages with the same known fields but different
      // unrecognised data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so a message that is all defaults hashes
      // like a new one, matching Equals treating absent and default alike.
      int hash = 1;
      if (Status != 0) hash ^= Status.GetHashCode();
      if (StatusDescription.Length != 0) hash ^= StatusDescription.GetHashCode();
      if (Trx.Length != 0) hash ^= Trx.GetHashCode();
      if (info_ != null) hash ^= Info.GetHashCode();
      if (state_ != null) hash ^= State.GetHashCode();
      if (take_ != null) hash ^= Take.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Gives a JSON rendering of the set fields, meant for logs and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage routes back into InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields go out in field-number order. Each raw tag is (field number << 3) | wire type:
      // Status is field 3 as a varint, giving 24; StatusDescription, Trx, Info, State and Take are
      // fields 4, 5, 10, 11 and 12, length-delimited, giving 34, 42, 82, 90 and 98. Changing a
      // field number means changing the tag here and in InternalMergeFrom.
      if (Status != 0) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Status);
      }
      if (StatusDescription.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(StatusDescription);
      }
      if (Trx.Length != 0) {
        output.WriteRawTag(42);
        output.WriteBytes(Trx);
      }
      if (info_ != null) {
        output.WriteRawTag(82);
        // WriteMessage writes a length prefix taken from the nested message's CalculateSize, then
        // the nested body.
        output.WriteMessage(Info);
      }
      if (state_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(State);
      }
      if (take_ != null) {
        output.WriteRawTag(98);
        output.WriteMessage(Take);
      }
      // Unknown fields are appended after all known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // The total must equal the bytes InternalWriteTo emits, because enclosing messages use it as
      // their length prefix. The leading 1 is the tag byte, since every tag here is below 128 and
      // fits one varint byte. Example: Status 2 takes 1 + 1 = 2 bytes, and a 300-byte Trx takes 1
      // + 2 (length varint) + 300 = 303 bytes.
      int size = 0;
      if (Status != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (StatusDescription.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StatusDescription);
      }
      if (Trx.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Trx);
      }
      if (info_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Info);
      }
      if (state_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(State);
      }
      if (take_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Take);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PFrogGameResponse other) {
      // A null source makes the merge a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Scalars are copied only when the source holds a non-default value, so a merge can never
      // reset a field to zero or empty.
      if (other.Status != 0) {
        Status = other.Status;
      }
      if (other.StatusDescription.Length != 0) {
        StatusDescription = other.StatusDescription;
      }
      if (other.Trx.Length != 0) {
        Trx = other.Trx;
      }
      // Nested messages merge recursively: a missing target is created empty first, and the
      // source's fields are then folded into it rather than replacing it.
      if (other.info_ != null) {
        if (info_ == null) {
          Info = new global::ZalmeNo.Internal.Proto.QuadaNia.PFrogInfo();
        }
        Info.MergeFrom(other.Info);
      }
      if (other.state_ != null) {
        if (state_ == null) {
          State = new global::ZalmeNo.Internal.Proto.QuadaNia.PFrogState();
        }
        State.MergeFrom(other.State);
      }
      if (other.take_ != null) {
        if (take_ == null) {
          Take = new global::ZalmeNo.Internal.Proto.QuadaNia.PFrogTake();
        }
        Take.MergeFrom(other.Take);
      }
      // Unknown fields from both sides are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads on top of the current values, so calling this on a non-empty instance merges the two
      // instead of replacing one with the other.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current nested length limit, which
      // ends the loop. A scalar seen twice keeps the last value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Any tag not listed, including a known field number sent with a different wire type, is
          // kept as an unknown field instead of failing.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 24: {
            // Assigned straight to the backing field, so any integer is accepted even if it names
            // no enum member.
            status_ = (global::ZalmeNo.Internal.Proto.QuadaNia.PFrogGameStatus) input.ReadEnum();
            break;
          }
          case 34: {
            StatusDescription = input.ReadString();
            break;
          }
          case 42: {
            Trx = input.ReadBytes();
            break;
          }
          // If Info appears more than once, later occurrences merge into the same instance rather
          // than replace it; State and Take behave the same.
          case 82: {
            if (info_ == null) {
              Info = new global::ZalmeNo.Internal.Proto.QuadaNia.PFrogInfo();
            }
            input.ReadMessage(Info);
            break;
          }
          case 90: {
            if (state_ == null) {
              State = new global::ZalmeNo.Internal.Proto.QuadaNia.PFrogState();
            }
            input.ReadMessage(State);
            break;
          }
          case 98: {
            if (take_ == null) {
              Take = new global::ZalmeNo.Internal.Proto.QuadaNia.PFrogTake();
            }
            input.ReadMessage(Take);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// A flat message of scalars and three repeated fields; PFrogGameResponse carries it as field 10.
  /// </summary>
  public sealed class PFrogInfo : pb::IMessage<PFrogInfo>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<PFrogInfo> _parser = new pb::MessageParser<PFrogInfo>(() => new PFrogInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PFrogInfo> Parser { get { return _parser; } }

    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 into the same descriptor list; it must match this message's position there.
      get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaFrogReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PFrogInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PFrogInfo(PFrogInfo other) : this() {
      // Repeated fields are cloned into new lists, and their elements are numbers or immutable
      // strings, so the copy shares no mutable state with its source.
      bets_ = other.bets_.Clone();
      version_ = other.version_;
      valueFormat_ = other.valueFormat_;
      message_ = other.message_.Clone();
      stateName_ = other.stateName_;
      language_ = other.language_;
      kfs_ = other.kfs_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PFrogInfo Clone() {
      return new PFrogInfo(this);
    }

    /// <summary>Field number for the "bets" field.</summary>
    public const int BetsFieldNumber = 1;
    /// <summary>
    /// Tag 10 (field 1, wire type 2) makes Bets write as one packed block: the tag, the total byte
    /// length, then each value as a varint. Example: [1, 2, 300] gives 10, 4, then 1 + 1 + 2 bytes,
    /// 6 bytes in all. An empty list writes nothing.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_bets_codec
        = pb::FieldCodec.ForUInt32(10);
    /// <summary>
    /// The list is readonly and never null; callers change its contents through Bets but cannot
    /// replace it.
    /// </summary>
    private readonly pbc::RepeatedField<uint> bets_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<uint> Bets {
      get { return bets_; }
    }

    /// <summary>Field number for the "version" field.</summary>
    public const int VersionFieldNumber = 2;
    /// <summary>
    /// 0 means "not set" and is neither written nor merged.
    /// </summary>
    private ulong version_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ulong Version {
      get { return version_; }
      set {
        version_ = value;
      }
    }

    /// <summary>Field number for the "valueFormat" field.</summary>
    public const int ValueFormatFieldNumber = 3;
    private string valueFormat_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string ValueFormat {
      get { return valueFormat_; }
      set {
        valueFormat_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "message" field.</summary>
    public const int MessageFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4, length-delimited; strings cannot be packed, so each entry gets its own
    /// tag and length.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_message_codec
        = pb::FieldCodec.ForString(34);
    private readonly pbc::RepeatedField<string> message_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<string> Message {
      get { return message_; }
    }

    /// <summary>Field number for the "stateName" field.</summary>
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

    /// <summary>Field number for the "language" field.</summary>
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

    /// <summary>Field number for the "kfs" field.</summary>
    public const int KfsFieldNumber = 7;
    /// <summary>
    /// Tag 58 packs field 7 the same way as Bets, but with 64-bit varints.
    /// </summary>
    private static readonly pb::FieldCodec<ulong> _repeated_kfs_codec
        = pb::FieldCodec.ForUInt64(58);
    private readonly pbc::RepeatedField<ulong> kfs_ = new pbc::RepeatedField<ulong>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<ulong> Kfs {
      get { return kfs_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PFrogInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PFrogInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // List equality compares counts and elements in order, so the same values in another order
      // are unequal.
      if(!bets_.Equals(other.bets_)) return false;
      if (Version != other.Version) return false;
      if (ValueFormat != other.ValueFormat) return false;
      if(!message_.Equals(other.message_)) return false;
      if (StateName != other.StateName) return false;
      if (Language != other.Language) return false;
      if(!kfs_.Equals(other.kfs_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // List hashes come from their contents and are always mixed in, so equal lists contribute
      // the same value.
      hash ^= bets_.GetHashCode();
      if (Version != 0UL) hash ^= Version.GetHashCode();
      if (ValueFormat.Length != 0) hash ^= ValueFormat.GetHashCode();
      hash ^= message_.GetHashCode();
      if (StateName.Length != 0) hash ^= StateName.GetHashCode();
      if (Language.Length != 0) hash ^= Language.GetHashCode();
      hash ^= kfs_.GetHashCode();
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
      // Each repeated field writes through its codec, and an empty list emits nothing. Field order
      // stays 1 to 7, with scalar tags 16 for Version, 26 for ValueFormat, 42 for StateName and 50
      // for Language.
      bets_.WriteTo(ref output, _repeated_bets_codec);
      if (Version != 0UL) {
        output.WriteRawTag(16);
        output.WriteUInt64(Version);
      }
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
      kfs_.WriteTo(ref output, _repeated_kfs_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // List sizes come from the same codecs the writer uses, including the packed length prefix.
      size += bets_.CalculateSize(_repeated_bets_codec);
      if (Version != 0UL) {
        // Example: Version 300 takes the tag byte plus 2 varint bytes, 3 bytes in all.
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
      size += kfs_.CalculateSize(_repeated_kfs_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PFrogInfo other) {
      // A null source is ignored.
      if (other == null) {
        return;
      }
      // Repeated fields append, with no de-duplication: merging [1, 2] into [3] gives [3, 1, 2].
      bets_.Add(other.bets_);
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
      kfs_.Add(other.kfs_);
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
            // Unrecognised tags are kept so they survive a re-write.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Bets accepts both encodings: 10 is a packed block, and 8 (field 1 as a varint) is one
          // unpacked value. AddEntriesFrom appends every value of a packed block, or the single
          // value of an unpacked tag.
          case 10:
          case 8: {
            bets_.AddEntriesFrom(ref input, _repeated_bets_codec);
            break;
          }
          case 16: {
            Version = input.ReadUInt64();
            break;
          }
          case 26: {
            ValueFormat = input.ReadString();
            break;
          }
          // Each tag-34 occurrence appends one string to the list.
          case 34: {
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
          // Kfs accepts the same pair of encodings: 58 for a packed block, 56 for a single varint.
          case 58:
          case 56: {
            kfs_.AddEntriesFrom(ref input, _repeated_kfs_codec);
            break;
          }
        }
      }
    }

  }
  #endregion Messages
}
