/*
 * Defines three protobuf message classes, PFrogState, PFrogPull and PFrogTake, that convert
 * between in-memory objects and the protobuf binary wire format, with their shape described by the
 * reflection data in QuadaniaFrogReflection. Writing goes from WriteTo into InternalWriteTo, which
 * emits each set field as a one-byte tag followed by its value. CalculateSize predicts that same
 * byte count, so a caller can size a buffer or a length prefix first. Reading goes through Parser
 * or MergeFrom(CodedInputStream) into InternalMergeFrom, which loops over tags and keeps any tag
 * it does not handle in a per-instance UnknownFieldSet, so that tag is written back out. Fields
 * left at zero, empty or Unknown are skipped when writing, hashing and merging, so a default value
 * and an absent value look the same.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.QuadaNia {

#region Messages
/// <summary>
/// Holds nine fields numbered 1 to 9. Every field number is 15 or below, so each tag fits in one
/// varint byte, which is why every size term in CalculateSize adds exactly 1.
/// </summary>
public sealed class PFrogState : pb::IMessage<PFrogState>, pb::IBufferMessage
{
  /// <summary>
  /// The factory builds an empty PFrogState for each parse, so parsed messages never share field
  /// state.
  /// </summary>
  private static readonly pb::MessageParser<PFrogState> _parser = new pb::MessageParser<PFrogState>(() => new PFrogState());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<PFrogState> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 3 picks this message's entry in the file descriptor's message list. It must match the
    // order of messages in that descriptor, or reflection and JSON formatting will describe the
    // wrong type.
    get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaFrogReflection.Descriptor.MessageTypes[3]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Keeps fields read from the wire whose tags this class has no case for. It stays null until the
  /// first such field arrives, and it is copied, compared, hashed, sized and rewritten along with
  /// the known fields.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFrogState() {
  }

  /// <summary>
  /// The copy constructor behind Clone. Bet and Kfs are cloned, so the copy can be changed without
  /// touching the source; scalars and the immutable string are copied as values.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFrogState(PFrogState other) : this() {
    id_ = other.id_;
    // A null Bet stays null rather than becoming an empty message, so the copy still reports the
    // field as absent.
    bet_ = other.bet_ != null ? other.bet_.Clone() : null;
    name_ = other.name_;
    stepCount_ = other.stepCount_;
    value_ = other.value_;
    lastWin_ = other.lastWin_;
    prizeSum_ = other.prizeSum_;
    state_ = other.state_;
    kfs_ = other.kfs_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFrogState Clone() {
    return new PFrogState(this);
  }

  /// <summary>Field number for the "id" field.</summary>
  public const int IdFieldNumber = 1;
  private ulong id_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong Id {
    get { return id_; }
    set {
      id_ = value;
    }
  }

  /// <summary>Field number for the "bet" field.</summary>
  public const int BetFieldNumber = 2;
  private global::ZalmeNo.Internal.Proto.QuadaNia.PFrogBet bet_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::ZalmeNo.Internal.Proto.QuadaNia.PFrogBet Bet {
    get { return bet_; }
    set {
      bet_ = value;
    }
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 3;
  /// <summary>
  /// Starts as empty rather than null, and the setter rejects null, so the code below can read
  /// Name.Length without a null check.
  /// </summary>
  private string name_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string Name {
    get { return name_; }
    set {
      // CheckNotNull throws on null, so assign an empty string to clear the name.
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "step_count" field.</summary>
  public const int StepCountFieldNumber = 4;
  private ulong stepCount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong StepCount {
    get { return stepCount_; }
    set {
      stepCount_ = value;
    }
  }

  /// <summary>Field number for the "value" field.</summary>
  public const int ValueFieldNumber = 5;
  private ulong value_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong Value {
    get { return value_; }
    set {
      value_ = value;
    }
  }

  /// <summary>Field number for the "last_win" field.</summary>
  public const int LastWinFieldNumber = 6;
  private ulong lastWin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong LastWin {
    get { return lastWin_; }
    set {
      lastWin_ = value;
    }
  }

  /// <summary>Field number for the "prize_sum" field.</summary>
  public const int PrizeSumFieldNumber = 7;
  private ulong prizeSum_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong PrizeSum {
    get { return prizeSum_; }
    set {
      prizeSum_ = value;
    }
  }

  /// <summary>Field number for the "state" field.</summary>
  public const int StateFieldNumber = 8;
  /// <summary>
  /// Unknown is the default status. It is never written to the wire, so a message whose State is
  /// Unknown cannot be told apart from one that has no state field.
  /// </summary>
  private global::ZalmeNo.Internal.Proto.QuadaNia.PFrogStateStatus state_ = global::ZalmeNo.Internal.Proto.QuadaNia.PFrogStateStatus.Unknown;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::ZalmeNo.Internal.Proto.QuadaNia.PFrogStateStatus State {
    get { return state_; }
    set {
      state_ = value;
    }
  }

  /// <summary>Field number for the "kfs" field.</summary>
  public const int KfsFieldNumber = 9;
  /// <summary>
  /// The codec is built with tag 74 (field 9, wire type 2), so Kfs is written packed: one tag, a
  /// length, then each value as a varint. Example: Kfs of 1, 2 and 300 writes tag 74, length 4,
  /// then one byte each for 1 and 2 and two bytes for 300, six bytes in all.
  /// </summary>
  private static readonly pb::FieldCodec<ulong> _repeated_kfs_codec
      = pb::FieldCodec.ForUInt64(74);
  /// <summary>
  /// The field is readonly and has no setter, so the list is never null and callers change it in
  /// place through Kfs instead of replacing it.
  /// </summary>
  private readonly pbc::RepeatedField<ulong> kfs_ = new pbc::RepeatedField<ulong>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<ulong> Kfs {
    get { return kfs_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    // The as cast turns any object that is not a PFrogState into null, and the typed overload
    // reports null as not equal. This includes a PFrogPull or PFrogTake.
    return Equals(other as PFrogState);
  }

  /// <summary>
  /// Compares field by field and stops at the first difference. Bet uses object.Equals, so two null
  /// Bets are equal and a null Bet never equals a set one; Kfs is compared element by element, in
  /// order.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(PFrogState other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Id != other.Id) return false;
    if (!object.Equals(Bet, other.Bet)) return false;
    if (Name != other.Name) return false;
    if (StepCount != other.StepCount) return false;
    if (Value != other.Value) return false;
    if (LastWin != other.LastWin) return false;
    if (PrizeSum != other.PrizeSum) return false;
    if (State != other.State) return false;
    if(!kfs_.Equals(other.kfs_)) return false;
    // Unknown fields count as well, so two messages with equal known fields but different leftover
    // wire data are not equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Starts at 1 and XORs in the hash of each field that is not at its default, the same fields
  /// Equals compares, so equal messages hash alike. Kfs is mixed in even when the list is empty.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (Id != 0UL) hash ^= Id.GetHashCode();
    if (bet_ != null) hash ^= Bet.GetHashCode();
    if (Name.Length != 0) hash ^= Name.GetHashCode();
    if (StepCount != 0UL) hash ^= StepCount.GetHashCode();
    if (Value != 0UL) hash ^= Value.GetHashCode();
    if (LastWin != 0UL) hash ^= LastWin.GetHashCode();
    if (PrizeSum != 0UL) hash ^= PrizeSum.GetHashCode();
    if (State != global::ZalmeNo.Internal.Proto.QuadaNia.PFrogStateStatus.Unknown) hash ^= State.GetHashCode();
    hash ^= kfs_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    // Formats the message as JSON through the library's diagnostic formatter, for logs and
    // debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Passes the stream to the buffer-based writer, which calls InternalWriteTo below.
    output.WriteRawMessage(this);
  }

  /// <summary>
  /// Writes fields in field-number order. Each tag is the field number shifted left three bits,
  /// combined with the wire type. Example: Id = 5 writes tag 8 (1 &lt;&lt; 3 | 0 for varint) and
  /// then the single byte 5.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (Id != 0UL) {
      output.WriteRawTag(8);
      output.WriteUInt64(Id);
    }
    if (bet_ != null) {
      // Tag 18 is field 2 with wire type 2. WriteMessage puts Bet's length before its bytes, which
      // is why CalculateSize uses ComputeMessageSize for this field.
      output.WriteRawTag(18);
      output.WriteMessage(Bet);
    }
    if (Name.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(Name);
    }
    if (StepCount != 0UL) {
      output.WriteRawTag(32);
      output.WriteUInt64(StepCount);
    }
    if (Value != 0UL) {
      output.WriteRawTag(40);
      output.WriteUInt64(Value);
    }
    if (LastWin != 0UL) {
      output.WriteRawTag(48);
      output.WriteUInt64(LastWin);
    }
    if (PrizeSum != 0UL) {
      output.WriteRawTag(56);
      output.WriteUInt64(PrizeSum);
    }
    // The status goes out as its integer value under tag 64 (field 8, varint). A negative value
    // would take ten bytes as a varint.
    if (State != global::ZalmeNo.Internal.Proto.QuadaNia.PFrogStateStatus.Unknown) {
      output.WriteRawTag(64);
      output.WriteEnum((int) State);
    }
    // Writes nothing for an empty list, and otherwise the packed block described at the codec.
    kfs_.WriteTo(ref output, _repeated_kfs_codec);
    // Unknown fields go last, so data under tags this class does not handle survives a read
    // followed by a write.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Mirrors InternalWriteTo term by term, so a change to one must be made to the other, or length
  /// prefixes will disagree with the bytes written. Example: Id = 300 with every other field at its
  /// default gives 1 tag byte + 2 varint bytes = 3.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Id != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Id);
    }
    if (bet_ != null) {
      // ComputeMessageSize counts both Bet's length prefix and Bet's own bytes.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Bet);
    }
    if (Name.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (StepCount != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(StepCount);
    }
    if (Value != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Value);
    }
    if (LastWin != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(LastWin);
    }
    if (PrizeSum != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(PrizeSum);
    }
    if (State != global::ZalmeNo.Internal.Proto.QuadaNia.PFrogStateStatus.Unknown) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
    }
    size += kfs_.CalculateSize(_repeated_kfs_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Copies only non-default scalars from other, so a merge can never set a field back to 0, empty
  /// or Unknown. A null other changes nothing.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(PFrogState other) {
    if (other == null) {
      return;
    }
    if (other.Id != 0UL) {
      Id = other.Id;
    }
    if (other.bet_ != null) {
      // Bet is merged into, not replaced. An empty PFrogBet is created only when none exists, then
      // other.Bet's fields are merged into it, so fields set only on this side survive.
      if (bet_ == null) {
        Bet = new global::ZalmeNo.Internal.Proto.QuadaNia.PFrogBet();
      }
      Bet.MergeFrom(other.Bet);
    }
    if (other.Name.Length != 0) {
      Name = other.Name;
    }
    if (other.StepCount != 0UL) {
      StepCount = other.StepCount;
    }
    if (other.Value != 0UL) {
      Value = other.Value;
    }
    if (other.LastWin != 0UL) {
      LastWin = other.LastWin;
    }
    if (other.PrizeSum != 0UL) {
      PrizeSum = other.PrizeSum;
    }
    if (other.State != global::ZalmeNo.Internal.Proto.QuadaNia.PFrogStateStatus.Unknown) {
      State = other.State;
    }
    // Kfs is appended to, not replaced: merging [1, 2] into [3] gives [3, 1, 2].
    kfs_.Add(other.kfs_);
    // The call returns the set to keep, so its result is assigned back instead of being discarded.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Goes through the buffer-based parser, which calls InternalMergeFrom. Fields already set are
    // overwritten or merged, not cleared first.
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0, which marks the end of the current message or input. Each
  /// recognised scalar tag overwrites its field, so when a field appears twice the last value wins.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Any tag without a case is stored rather than dropped. That includes a known field
          // number that arrives with an unexpected wire type, because the tag then differs from
          // the case value.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          Id = input.ReadUInt64();
          break;
        }
        // A Bet field that appears more than once is merged into the existing Bet, which matches
        // MergeFrom above.
        case 18: {
          if (bet_ == null) {
            Bet = new global::ZalmeNo.Internal.Proto.QuadaNia.PFrogBet();
          }
          input.ReadMessage(Bet);
          break;
        }
        case 26: {
          Name = input.ReadString();
          break;
        }
        case 32: {
          StepCount = input.ReadUInt64();
          break;
        }
        case 40: {
          Value = input.ReadUInt64();
          break;
        }
        case 48: {
          LastWin = input.ReadUInt64();
          break;
        }
        case 56: {
          PrizeSum = input.ReadUInt64();
          break;
        }
        case 64: {
          // The integer read is cast without a range check, so a number outside the declared
          // PFrogStateStatus members is kept as that number.
          State = (global::ZalmeNo.Internal.Proto.QuadaNia.PFrogStateStatus) input.ReadEnum();
          break;
        }
        // Both tags are accepted for Kfs: 74 for the packed form this class writes, and 72 for one
        // value per tag. Each read appends to the list.
        case 74:
        case 72: {
          kfs_.AddEntriesFrom(ref input, _repeated_kfs_codec);
          break;
        }
      }
    }
  }

}

/// <summary>
/// Carries one field, Bet, as field 1. With Bet null and no unknown fields it serializes to zero
/// bytes.
/// </summary>
public sealed class PFrogPull : pb::IMessage<PFrogPull>, pb::IBufferMessage
{
  private static readonly pb::MessageParser<PFrogPull> _parser = new pb::MessageParser<PFrogPull>(() => new PFrogPull());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<PFrogPull> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 4 is this message's position in the same descriptor list that PFrogState indexes with
    // 3.
    get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaFrogReflection.Descriptor.MessageTypes[4]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFrogPull() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFrogPull(PFrogPull other) : this() {
    // Clones Bet, so the copy and the source never share the nested message.
    bet_ = other.bet_ != null ? other.bet_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFrogPull Clone() {
    return new PFrogPull(this);
  }

  /// <summary>Field number for the "bet" field.</summary>
  public const int BetFieldNumber = 1;
  private global::ZalmeNo.Internal.Proto.QuadaNia.PFrogBet bet_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::ZalmeNo.Internal.Proto.QuadaNia.PFrogBet Bet {
    get { return bet_; }
    set {
      bet_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as PFrogPull);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(PFrogPull other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Two PFrogPull messages are equal when both lack a Bet or their Bets are equal, and their
    // unknown fields also match.
    if (!object.Equals(Bet, other.Bet)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // A PFrogPull with no Bet and no unknown fields hashes to 1.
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
      // Tag 10 is field 1 with wire type 2, so the Bet length is written before its bytes.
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
      // Example: a Bet whose own encoding is 4 bytes gives 1 tag byte + 1 length byte + 4 = 6.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Bet);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(PFrogPull other) {
    if (other == null) {
      return;
    }
    // Merges into the existing Bet, creating an empty one first if needed, rather than replacing
    // it.
    if (other.bet_ != null) {
      if (bet_ == null) {
        Bet = new global::ZalmeNo.Internal.Proto.QuadaNia.PFrogBet();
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
    // The same loop as in PFrogState, but only tag 10 is handled; every other tag goes to the
    // unknown fields.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          if (bet_ == null) {
            Bet = new global::ZalmeNo.Internal.Proto.QuadaNia.PFrogBet();
          }
          input.ReadMessage(Bet);
          break;
        }
      }
    }
  }

}

/// <summary>
/// Has the same single Bet field and wire layout as PFrogPull, so bytes written by one parse as the
/// other. Only the C# type and descriptor index differ, and Equals never treats one as equal to the
/// other.
/// </summary>
public sealed class PFrogTake : pb::IMessage<PFrogTake>, pb::IBufferMessage
{
  private static readonly pb::MessageParser<PFrogTake> _parser = new pb::MessageParser<PFrogTake>(() => new PFrogTake());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<PFrogTake> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 5 is this message's position in the descriptor list that PFrogPull indexes with 4.
    get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaFrogReflection.Descriptor.MessageTypes[5]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFrogTake() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFrogTake(PFrogTake other) : this() {
    // Clones Bet, so changes to the copy's Bet leave the source untouched.
    bet_ = other.bet_ != null ? other.bet_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFrogTake Clone() {
    return new PFrogTake(this);
  }

  /// <summary>Field number for the "bet" field.</summary>
  public const int BetFieldNumber = 1;
  private global::ZalmeNo.Internal.Proto.QuadaNia.PFrogBet bet_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::ZalmeNo.Internal.Proto.QuadaNia.PFrogBet Bet {
    get { return bet_; }
    set {
      bet_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as PFrogTake);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(PFrogTake other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Bet, other.Bet)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Hashes only Bet and any unknown fields, so an empty PFrogTake hashes to 1, the same as an
    // empty PFrogPull.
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
      // Same encoding as PFrogPull: tag 10, then Bet's length and bytes.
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
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Bet);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(PFrogTake other) {
    if (other == null) {
      return;
    }
    // Merges other.Bet into this Bet, creating one only when this side has none.
    if (other.bet_ != null) {
      if (bet_ == null) {
        Bet = new global::ZalmeNo.Internal.Proto.QuadaNia.PFrogBet();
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
        // The only handled tag. Repeated occurrences merge into one Bet, and anything else is kept
        // in the unknown fields.
        case 10: {
          if (bet_ == null) {
            Bet = new global::ZalmeNo.Internal.Proto.QuadaNia.PFrogBet();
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
