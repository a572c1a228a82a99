/*
 * Three protocol buffer message classes: a pair of byte keys, a ping carrying two unsigned
 * numbers, and an event holding an id plus up to six nested event messages, each using the proto3
 * wire format through Google.Protobuf. Reading goes from Parser or MergeFrom(CodedInputStream)
 * into ReadRawMessage, which calls back into InternalMergeFrom. Writing goes from WriteTo into
 * WriteRawMessage, which calls InternalWriteTo. CalculateSize must count exactly the bytes
 * InternalWriteTo emits, and both skip any field left at its default. Unrecognized tags are kept
 * in _unknownFields, so they survive a read and write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.QuadaNia {

#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed partial class PPilotKeys : pb::IMessage<PPilotKeys>
    , pb::IBufferMessage
{
  /// <summary>
  /// One parser is shared by all callers of this type. Its factory builds a fresh empty instance
  /// for each parse, and the input is then merged into that instance.
  /// </summary>
  private static readonly pb::MessageParser<PPilotKeys> _parser = new pb::MessageParser<PPilotKeys>(() => new PPilotKeys());
  /// <summary>
  /// Stays null until InternalMergeFrom meets a tag it does not recognize, or a merge brings
  /// unknown data in. Every user checks for null, so a message with no unknown data adds nothing to
  /// its size, hash or output.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<PPilotKeys> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 12 is this message's position in the reflection descriptor's message list. It must
    // stay in step with the order of messages there, or the class would report another message's
    // schema.
    get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaPilotReflection.Descriptor.MessageTypes[12]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // Explicit interface member, so code that holds only an IMessage still reaches the same static
    // descriptor.
    get { return Descriptor; }
  }

  /// <summary>
  /// Partial hook with no body here. If no other part of the class supplies one, the call in the
  /// constructor compiles to nothing.
  /// </summary>
  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotKeys() {
    OnConstruction();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotKeys(PPilotKeys other) : this() {
    // ByteString values are immutable, so sharing the references is as good as copying them. The
    // unknown-field set is cloned, so later merges into the copy leave the source untouched.
    serverKey_ = other.serverKey_;
    clientKey_ = other.clientKey_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotKeys Clone() {
    // Returns an independent copy through the copy constructor. Changing the clone's fields does
    // not affect this instance.
    return new PPilotKeys(this);
  }

  /// <summary>Field number for the "server_key" field.</summary>
  public const int ServerKeyFieldNumber = 1;
  /// <summary>
  /// Starts as ByteString.Empty rather than null, so the Length checks elsewhere need no null test.
  /// An empty key also counts as absent on the wire.
  /// </summary>
  private pb::ByteString serverKey_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pb::ByteString ServerKey {
    get { return serverKey_; }
    set {
      // Null throws ArgumentNullException. To clear the key, assign ByteString.Empty instead.
      serverKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "client_key" field.</summary>
  public const int ClientKeyFieldNumber = 14;
  /// <summary>
  /// Field number 14 gives wire tag 14 × 8 + 2 = 114 for a length-delimited value. This still fits
  /// in a single varint byte, which is why CalculateSize adds only 1 for the tag.
  /// </summary>
  private pb::ByteString clientKey_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pb::ByteString ClientKey {
    get { return clientKey_; }
    set {
      clientKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    // The as cast yields null for any other type, and the typed overload treats null as not equal.
    return Equals(other as PPilotKeys);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(PPilotKeys other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // ByteString's != compares contents, not references. Two keys read from separate buffers with
    // the same bytes are therefore equal.
    if (ServerKey != other.ServerKey) return false;
    if (ClientKey != other.ClientKey) return false;
    // Unknown fields count toward equality. Two messages with the same keys but different
    // unrecognized data are not equal, and two with no unknown data (both null) are.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each non-empty key. With both keys empty and no unknown
    // fields the result is 1. Skipping empty keys matches Equals, since empty and unset are the
    // same state.
    int hash = 1;
    if (ServerKey.Length != 0) hash ^= ServerKey.GetHashCode();
    if (ClientKey.Length != 0) hash ^= ClientKey.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    // Renders the message as JSON text for logs and debugging output.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Hands off to the buffer-based path, which ends up in InternalWriteTo below.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are written in field-number order. An empty key is skipped entirely, so a reader sees
    // it as unset and gets ByteString.Empty back.
    if (ServerKey.Length != 0) {
      // Tag 10 is field 1 with wire type 2 (1 × 8 + 2). WriteBytes then emits a varint length
      // followed by the raw bytes.
      output.WriteRawTag(10);
      output.WriteBytes(ServerKey);
    }
    if (ClientKey.Length != 0) {
      output.WriteRawTag(114);
      output.WriteBytes(ClientKey);
    }
    if (_unknownFields != null) {
      // Unknown fields are appended after the known ones, so data this schema does not describe is
      // passed through.
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (ServerKey.Length != 0) {
      // Each present key costs one tag byte plus ComputeBytesSize, which is the length varint plus
      // the content. A 32-byte key gives 1 + 1 + 32 = 34 bytes. A 200-byte key gives 1 + 2 + 200 =
      // 203, because a length of 200 needs two varint bytes.
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(ServerKey);
    }
    if (ClientKey.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(ClientKey);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(PPilotKeys other) {
    // A null source is a no-op, not an error.
    if (other == null) {
      return;
    }
    // Only non-empty keys overwrite. Merging can set a key but never clear it, so an empty key in
    // other leaves this key as it was.
    if (other.ServerKey.Length != 0) {
      ServerKey = other.ServerKey;
    }
    if (other.ClientKey.Length != 0) {
      ClientKey = other.ClientKey;
    }
    // Other's unknown fields are added to this message's set, and a set is allocated if this side
    // had none.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Routes through ReadRawMessage into InternalMergeFrom. Existing values are merged into, not
    // reset, so use a fresh instance to parse an unrelated message.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 once the current message's bytes are used up, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Any other tag lands here, including field 1 or 14 arriving with a wire type other than
          // 2, because the switch matches the whole tag. Such data is stored, not rejected.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // If the field appears more than once, each read replaces the previous value, so the
          // last occurrence wins.
          ServerKey = input.ReadBytes();
          break;
        }
        case 114: {
          ClientKey = input.ReadBytes();
          break;
        }
      }
    }
  }

}

[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed partial class PPilotPing : pb::IMessage<PPilotPing>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser with the same factory pattern as PPilotKeys, producing an empty PPilotPing for
  /// each parse.
  /// </summary>
  private static readonly pb::MessageParser<PPilotPing> _parser = new pb::MessageParser<PPilotPing>(() => new PPilotPing());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<PPilotPing> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 13 must match this message's position in the reflection descriptor's message list.
    get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaPilotReflection.Descriptor.MessageTypes[13]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotPing() {
    OnConstruction();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotPing(PPilotPing other) : this() {
    // Both fields are ulong values, so a plain assignment already makes them independent. Only the
    // unknown-field set needs cloning.
    time_ = other.time_;
    id_ = other.id_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotPing Clone() {
    return new PPilotPing(this);
  }

  /// <summary>Field number for the "time" field.</summary>
  public const int TimeFieldNumber = 1;
  /// <summary>
  /// Zero is the default and means absent on the wire. A ping with Time 0 is written without that
  /// field and reads back as 0.
  /// </summary>
  private ulong time_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong Time {
    get { return time_; }
    set {
      time_ = value;
    }
  }

  /// <summary>Field number for the "id" field.</summary>
  public const int IdFieldNumber = 2;
  private ulong id_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong Id {
    get { return id_; }
    set {
      id_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as PPilotPing);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(PPilotPing other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Plain numeric comparisons. Two pings are equal only when both numbers and any unknown fields
    // match.
    if (Time != other.Time) return false;
    if (Id != other.Id) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Skipping zeros keeps the hash in step with Equals. A ping with both values 0 and no unknown
    // fields hashes to 1.
    if (Time != 0UL) hash ^= Time.GetHashCode();
    if (Id != 0UL) hash ^= Id.GetHashCode();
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
    if (Time != 0UL) {
      // Tag 8 is field 1 with wire type 0 (varint), and tag 16 is field 2 with the same type.
      // WriteUInt64 emits the value as an unsigned varint of 1 to 10 bytes.
      output.WriteRawTag(8);
      output.WriteUInt64(Time);
    }
    if (Id != 0UL) {
      output.WriteRawTag(16);
      output.WriteUInt64(Id);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Time != 0UL) {
      // Varint size grows with magnitude. Time = 300 needs two bytes (at least 128 but below
      // 16384), so this adds 1 + 2 = 3. A value of 2^63 or more needs all ten bytes, adding 11.
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Time);
    }
    if (Id != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Id);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(PPilotPing other) {
    if (other == null) {
      return;
    }
    // As with the keys, a zero in other never overwrites a non-zero value here.
    if (other.Time != 0UL) {
      Time = other.Time;
    }
    if (other.Id != 0UL) {
      Id = other.Id;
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
    // Ends when ReadTag returns 0 at the end of this message's bytes.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // A field sent with any wire type other than varint, such as fixed64, lands here rather
          // than in the cases below. It is kept as unknown data.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // Repeated occurrences overwrite, so the last Time on the wire wins.
          Time = input.ReadUInt64();
          break;
        }
        case 16: {
          Id = input.ReadUInt64();
          break;
        }
      }
    }
  }

}

[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed partial class PPilotEvent : pb::IMessage<PPilotEvent>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser, creating an empty PPilotEvent for each parse before merging input into it.
  /// </summary>
  private static readonly pb::MessageParser<PPilotEvent> _parser = new pb::MessageParser<PPilotEvent>(() => new PPilotEvent());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<PPilotEvent> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 14 must match this message's position in the reflection descriptor's message list.
    get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaPilotReflection.Descriptor.MessageTypes[14]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotEvent() {
    OnConstruction();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotEvent(PPilotEvent other) : this() {
    id_ = other.id_;
    // Nested events are mutable, so they are cloned rather than shared. A null source stays null,
    // so absent fields remain absent in the copy.
    balanceEvent_ = other.balanceEvent_ != null ? other.balanceEvent_.Clone() : null;
    jackpotEvent_ = other.jackpotEvent_ != null ? other.jackpotEvent_.Clone() : null;
    finalBonus_ = other.finalBonus_ != null ? other.finalBonus_.Clone() : null;
    take_ = other.take_ != null ? other.take_.Clone() : null;
    restart_ = other.restart_ != null ? other.restart_.Clone() : null;
    communityJackpot_ = other.communityJackpot_ != null ? other.communityJackpot_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotEvent Clone() {
    return new PPilotEvent(this);
  }

  /// <summary>Field number for the "id" field.</summary>
  public const int IdFieldNumber = 1;
  /// <summary>
  /// Zero means absent, as for the ping fields. It is omitted from output, size and hash.
  /// </summary>
  private ulong id_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong Id {
    get { return id_; }
    set {
      id_ = value;
    }
  }

  /// <summary>Field number for the "balance_event" field.</summary>
  public const int BalanceEventFieldNumber = 2;
  /// <summary>
  /// Null means the nested event is absent. Unlike the ByteString setters, these setters accept
  /// null, and assigning null drops the event from output, size, hash and equality.
  /// </summary>
  private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventBalance balanceEvent_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventBalance BalanceEvent {
    get { return balanceEvent_; }
    set {
      balanceEvent_ = value;
    }
  }

  /// <summary>Field number for the "jackpot_event" field.</summary>
  public const int JackpotEventFieldNumber = 3;
  private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventJackpot jackpotEvent_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventJackpot JackpotEvent {
    get { return jackpotEvent_; }
    set {
      jackpotEvent_ = value;
    }
  }

  /// <summary>Field number for the "final_bonus" field.</summary>
  public const int FinalBonusFieldNumber = 4;
  private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventFinalBonus finalBonus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventFinalBonus FinalBonus {
    get { return finalBonus_; }
    set {
      finalBonus_ = value;
    }
  }

  /// <summary>Field number for the "take" field.</summary>
  public const int TakeFieldNumber = 5;
  private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventTake take_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventTake Take {
    get { return take_; }
    set {
      take_ = value;
    }
  }

  /// <summary>Field number for the "restart" field.</summary>
  public const int RestartFieldNumber = 6;
  private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventRestart restart_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventRestart Restart {
    get { return restart_; }
    set {
      restart_ = value;
    }
  }

  /// <summary>Field number for the "community_jackpot" field.</summary>
  public const int CommunityJackpotFieldNumber = 7;
  /// <summary>
  /// Each of the six nested events is independent. Nothing in this class stops several from being
  /// set at once, and each is written, sized and merged separately.
  /// </summary>
  private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventCommunityJackpot communityJackpot_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventCommunityJackpot CommunityJackpot {
    get { return communityJackpot_; }
    set {
      communityJackpot_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as PPilotEvent);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(PPilotEvent other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Id != other.Id) return false;
    // object.Equals is true when both sides are null and false when only one is. Otherwise it
    // calls the nested message's Equals, so the comparison descends into the sub-messages.
    if (!object.Equals(BalanceEvent, other.BalanceEvent)) return false;
    if (!object.Equals(JackpotEvent, other.JackpotEvent)) return false;
    if (!object.Equals(FinalBonus, other.FinalBonus)) return false;
    if (!object.Equals(Take, other.Take)) return false;
    if (!object.Equals(Restart, other.Restart)) return false;
    if (!object.Equals(CommunityJackpot, other.CommunityJackpot)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (Id != 0UL) hash ^= Id.GetHashCode();
    // Presence is tested on the fields and the hash taken through the properties. Each present
    // nested event's hash is folded in by XOR.
    if (balanceEvent_ != null) hash ^= BalanceEvent.GetHashCode();
    if (jackpotEvent_ != null) hash ^= JackpotEvent.GetHashCode();
    if (finalBonus_ != null) hash ^= FinalBonus.GetHashCode();
    if (take_ != null) hash ^= Take.GetHashCode();
    if (restart_ != null) hash ^= Restart.GetHashCode();
    if (communityJackpot_ != null) hash ^= CommunityJackpot.GetHashCode();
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
    // Id goes first under tag 8. The nested events follow as length-delimited fields with tags 18,
    // 26, 34, 42, 50 and 58, which are fields 2 to 7 times 8 plus wire type 2.
    if (Id != 0UL) {
      output.WriteRawTag(8);
      output.WriteUInt64(Id);
    }
    // A nested event that is non-null but empty is still written, as its tag and a zero length.
    // Its presence therefore survives a round trip even when all its fields are defaults.
    if (balanceEvent_ != null) {
      output.WriteRawTag(18);
      // WriteMessage writes the nested message's size as a varint length prefix, then its fields.
      // That length comes from the nested CalculateSize.
      output.WriteMessage(BalanceEvent);
    }
    if (jackpotEvent_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(JackpotEvent);
    }
    if (finalBonus_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(FinalBonus);
    }
    if (take_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(Take);
    }
    if (restart_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(Restart);
    }
    if (communityJackpot_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(CommunityJackpot);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Id != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Id);
    }
    if (balanceEvent_ != null) {
      // ComputeMessageSize is the nested size plus the varint length of that size. A BalanceEvent
      // whose own size is 5 contributes 1 + 1 + 5 = 7 bytes, and an empty one contributes 1 + 1 +
      // 0 = 2.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(BalanceEvent);
    }
    if (jackpotEvent_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(JackpotEvent);
    }
    if (finalBonus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(FinalBonus);
    }
    if (take_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Take);
    }
    if (restart_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Restart);
    }
    if (communityJackpot_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CommunityJackpot);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(PPilotEvent other) {
    if (other == null) {
      return;
    }
    // A zero Id in other leaves this Id unchanged.
    if (other.Id != 0UL) {
      Id = other.Id;
    }
    // Nested events are merged field by field, not replaced. If this side has none, an empty one
    // is created first and then filled from other, so fields set only on this side survive.
    if (other.balanceEvent_ != null) {
      if (balanceEvent_ == null) {
        BalanceEvent = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventBalance();
      }
      // Merging goes into an instance this message already holds or has just created, so it never
      // holds other's nested object itself.
      BalanceEvent.MergeFrom(other.BalanceEvent);
    }
    if (other.jackpotEvent_ != null) {
      if (jackpotEvent_ == null) {
        JackpotEvent = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventJackpot();
      }
      JackpotEvent.MergeFrom(other.JackpotEvent);
    }
    if (other.finalBonus_ != null) {
      if (finalBonus_ == null) {
        FinalBonus = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventFinalBonus();
      }
      FinalBonus.MergeFrom(other.FinalBonus);
    }
    if (other.take_ != null) {
      if (take_ == null) {
        Take = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventTake();
      }
      Take.MergeFrom(other.Take);
    }
    if (other.restart_ != null) {
      if (restart_ == null) {
        Restart = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventRestart();
      }
      Restart.MergeFrom(other.Restart);
    }
    if (other.communityJackpot_ != null) {
      if (communityJackpot_ == null) {
        CommunityJackpot = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventCommunityJackpot();
      }
      CommunityJackpot.MergeFrom(other.CommunityJackpot);
    }
    // Other's unknown fields are appended to this message's set.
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
          // Unrecognized tags, or known field numbers with an unexpected wire type, are kept as
          // unknown data.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // A repeated Id overwrites the earlier one, so the last on the wire wins.
          Id = input.ReadUInt64();
          break;
        }
        case 18: {
          // A nested message that appears more than once on the wire is merged into the same
          // instance rather than replaced, following the protobuf rule for repeated embedded
          // messages.
          if (balanceEvent_ == null) {
            BalanceEvent = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventBalance();
          }
          // ReadMessage reads the length prefix and limits parsing to that many bytes. It fills
          // BalanceEvent through the nested message's own merge logic, then restores the outer
          // limit.
          input.ReadMessage(BalanceEvent);
          break;
        }
        case 26: {
          if (jackpotEvent_ == null) {
            JackpotEvent = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventJackpot();
          }
          // Same create-then-merge pattern as the balance event, so split or repeated JackpotEvent
          // data on the wire ends up combined in one instance.
          input.ReadMessage(JackpotEvent);
          break;
        }
        case 34: {
          if (finalBonus_ == null) {
            FinalBonus = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventFinalBonus();
          }
          input.ReadMessage(FinalBonus);
          break;
        }
        case 42: {
          if (take_ == null) {
            Take = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventTake();
          }
          input.ReadMessage(Take);
          break;
        }
        case 50: {
          if (restart_ == null) {
            Restart = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventRestart();
          }
          input.ReadMessage(Restart);
          break;
        }
        case 58: {
          if (communityJackpot_ == null) {
            CommunityJackpot = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEventCommunityJackpot();
          }
          // Last of the nested cases. Like the others, it creates the instance only when absent,
          // so earlier values for this field are merged into rather than lost.
          input.ReadMessage(CommunityJackpot);
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
