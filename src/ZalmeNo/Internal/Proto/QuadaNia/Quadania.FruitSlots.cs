/*
 * Defines two protocol buffer messages for a fruit slot bet. PFruitSlotBet holds a bet's id, place
 * id, state id, total staked and total won, plus a list of PFruitSlotBetPlace entries, each giving
 * one symbol's bet count, multiplier and win. Data comes in through the static Parser or
 * MergeFrom, which walk the wire tags and fill fields. It goes out through WriteTo, which writes
 * only non-zero fields and then any unknown fields kept from parsing. CalculateSize must count
 * exactly the bytes InternalWriteTo writes, so a change to one needs the same change to the other.
 * Copying, equality and hashing all cover the same fields plus the kept unknown fields.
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
public sealed partial class PFruitSlotBet : pb::IMessage<PFruitSlotBet>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser whose factory builds an empty PFruitSlotBet for each parse; one instance serves
  /// every caller of Parser.
  /// </summary>
  private static readonly pb::MessageParser<PFruitSlotBet> _parser = new pb::MessageParser<PFruitSlotBet>(() => new PFruitSlotBet());
  /// <summary>
  /// Holds fields read from the wire under tags this class does not handle. It stays null until the
  /// first such field arrives, and it is written back after the known fields so those fields
  /// survive a read-and-write round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<PFruitSlotBet> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up this message's descriptor by its position in the file descriptor's message list, so
    // the index must match where PFruitSlotBet sits in that list.
    get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaFruitSlotsReflection.Descriptor.MessageTypes[4]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Codec for Places entries. 50 is the wire tag for field 6 with the length-delimited wire type,
  /// (6 &lt;&lt; 3) | 2, and each entry is parsed with PFruitSlotBetPlace.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotBetPlace> _repeated_places_codec
      = pb::FieldCodec.ForMessage(50, global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotBetPlace.Parser);
  /// <summary>
  /// Readonly and exposed only through a getter, so callers change the list in place through Places
  /// rather than replacing it; it starts as an empty list.
  /// </summary>
  private readonly pbc::RepeatedField<global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotBetPlace> places_ = new pbc::RepeatedField<global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotBetPlace>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFruitSlotBet() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFruitSlotBet(PFruitSlotBet other) : this() {
    // Scalar fields are value types, so plain assignment gives the copy its own values.
    id_ = other.id_;
    placeId_ = other.placeId_;
    stateId_ = other.stateId_;
    totalBet_ = other.totalBet_;
    totalWin_ = other.totalWin_;
    // Clones the list so that adding or removing entries on the copy leaves the original's list
    // unchanged.
    places_ = other.places_.Clone();
    // Copies the kept unknown fields too, so the clone keeps the source's unread fields.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFruitSlotBet Clone() {
    return new PFruitSlotBet(this);
  }

  /// <summary>Field number for the "ID" field.</summary>
  public const int IdFieldNumber = 1;
  /// <summary>
  /// Zero is both the default and the absent value: a zero Id is not written, not hashed, and not
  /// copied by MergeFrom.
  /// </summary>
  private ulong id_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong Id {
    get { return id_; }
    set {
      id_ = value;
    }
  }

  /// <summary>Field number for the "PlaceID" field.</summary>
  public const int PlaceIdFieldNumber = 2;
  private uint placeId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public uint PlaceId {
    get { return placeId_; }
    set {
      placeId_ = value;
    }
  }

  /// <summary>Field number for the "StateID" field.</summary>
  public const int StateIdFieldNumber = 3;
  private ulong stateId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong StateId {
    get { return stateId_; }
    set {
      stateId_ = value;
    }
  }

  /// <summary>Field number for the "TotalBet" field.</summary>
  public const int TotalBetFieldNumber = 4;
  private ulong totalBet_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong TotalBet {
    get { return totalBet_; }
    set {
      totalBet_ = value;
    }
  }

  /// <summary>Field number for the "TotalWin" field.</summary>
  public const int TotalWinFieldNumber = 5;
  private ulong totalWin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong TotalWin {
    get { return totalWin_; }
    set {
      totalWin_ = value;
    }
  }

  /// <summary>Field number for the "Places" field.</summary>
  public const int PlacesFieldNumber = 6;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotBetPlace> Places {
    // Getter only; the returned list belongs to this message, so Add or Clear on it changes this
    // message directly.
    get { return places_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    // Any object that is not a PFruitSlotBet, including null, becomes null through the as cast and
    // compares unequal.
    return Equals(other as PFruitSlotBet);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(PFruitSlotBet other) {
    // Null is never equal; the same instance is equal without comparing any fields.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared in declaration order, and the first mismatch returns false.
    if (Id != other.Id) return false;
    if (PlaceId != other.PlaceId) return false;
    if (StateId != other.StateId) return false;
    if (TotalBet != other.TotalBet) return false;
    if (TotalWin != other.TotalWin) return false;
    // List equality needs the same count and equal entries in the same order, so two bets whose
    // places are reordered compare unequal.
    if(!places_.Equals(other.places_)) return false;
    // Unknown fields count too: two bets whose known fields match but that carried different
    // unread fields compare unequal. Two null sets compare equal through static object.Equals.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each non-zero field. Equal messages always have equal
    // fields, so they always get equal hashes, which keeps GetHashCode consistent with Equals.
    int hash = 1;
    if (Id != 0UL) hash ^= Id.GetHashCode();
    if (PlaceId != 0) hash ^= PlaceId.GetHashCode();
    if (StateId != 0UL) hash ^= StateId.GetHashCode();
    if (TotalBet != 0UL) hash ^= TotalBet.GetHashCode();
    if (TotalWin != 0UL) hash ^= TotalWin.GetHashCode();
    hash ^= places_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    // Renders the message as JSON for logs and debugging, using JsonFormatter's diagnostic form.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Hands off to the stream, which calls InternalWriteTo below with a write context.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each scalar is written only when non-zero, as one tag byte followed by a varint. Tag 8 is
    // field 1 with the varint wire type, (1 << 3) | 0, and 16, 24, 32 and 40 follow for fields 2
    // to 5. For example, Id = 300 writes the bytes 08 AC 02.
    if (Id != 0UL) {
      output.WriteRawTag(8);
      output.WriteUInt64(Id);
    }
    if (PlaceId != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(PlaceId);
    }
    if (StateId != 0UL) {
      output.WriteRawTag(24);
      output.WriteUInt64(StateId);
    }
    if (TotalBet != 0UL) {
      output.WriteRawTag(32);
      output.WriteUInt64(TotalBet);
    }
    if (TotalWin != 0UL) {
      output.WriteRawTag(40);
      output.WriteUInt64(TotalWin);
    }
    // Writes each place as tag 50, then a length prefix, then the place's own bytes; an empty list
    // writes nothing.
    places_.WriteTo(ref output, _repeated_places_codec);
    // Unknown fields go last, after every known field.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    // Must add up to exactly the bytes InternalWriteTo writes, field by field and with the same
    // zero checks, because an outer message uses this value as the length prefix for a nested
    // PFruitSlotBet.
    int size = 0;
    if (Id != 0UL) {
      // The 1 counts the tag byte, since field numbers 1 to 15 fit in one tag byte, and the rest
      // is the varint length. For example, Id = 300 gives 1 + 2 = 3 bytes, and a value near the
      // ulong maximum gives 1 + 10.
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Id);
    }
    if (PlaceId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PlaceId);
    }
    if (StateId != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(StateId);
    }
    if (TotalBet != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(TotalBet);
    }
    if (TotalWin != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(TotalWin);
    }
    // Counts, for each place, its tag byte, its length prefix and its own CalculateSize result.
    size += places_.CalculateSize(_repeated_places_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(PFruitSlotBet other) {
    // A null argument makes the merge a no-op rather than an error.
    if (other == null) {
      return;
    }
    // Only non-zero values overwrite, so a merge can never reset a field to zero; to clear a
    // field, set the property directly.
    if (other.Id != 0UL) {
      Id = other.Id;
    }
    if (other.PlaceId != 0) {
      PlaceId = other.PlaceId;
    }
    if (other.StateId != 0UL) {
      StateId = other.StateId;
    }
    if (other.TotalBet != 0UL) {
      TotalBet = other.TotalBet;
    }
    if (other.TotalWin != 0UL) {
      TotalWin = other.TotalWin;
    }
    // Places are appended, not replaced: merging a bet with 2 places into one with 3 leaves 5.
    places_.Add(other.places_);
    // Combines the unknown fields of both messages into this one's set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Parses from the stream and merges into this instance. Fields already set are overwritten
    // only where the input carries them, and places are appended.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, or at the end of the current nested message's
    // length, and that ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not listed below is kept in _unknownFields instead of failing the parse. This
          // includes a known field number sent with a different wire type, because the switch
          // matches the whole tag.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        // A scalar tag that appears more than once overwrites: if Id appears twice, the later
        // value wins.
        case 8: {
          Id = input.ReadUInt64();
          break;
        }
        case 16: {
          PlaceId = input.ReadUInt32();
          break;
        }
        case 24: {
          StateId = input.ReadUInt64();
          break;
        }
        case 32: {
          TotalBet = input.ReadUInt64();
          break;
        }
        case 40: {
          TotalWin = input.ReadUInt64();
          break;
        }
        // Each tag-50 record adds one PFruitSlotBetPlace, so places spread across the input are
        // gathered in the order they are read.
        case 50: {
          places_.AddEntriesFrom(ref input, _repeated_places_codec);
          break;
        }
      }
    }
  }

}

[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed partial class PFruitSlotBetPlace : pb::IMessage<PFruitSlotBetPlace>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser, used both for standalone parses and by PFruitSlotBet's places codec for every
  /// nested entry.
  /// </summary>
  private static readonly pb::MessageParser<PFruitSlotBetPlace> _parser = new pb::MessageParser<PFruitSlotBetPlace>(() => new PFruitSlotBetPlace());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<PFruitSlotBetPlace> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up the descriptor by its position in the same message list as PFruitSlotBet, so the
    // index must follow that list's order.
    get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaFruitSlotsReflection.Descriptor.MessageTypes[5]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFruitSlotBetPlace() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFruitSlotBetPlace(PFruitSlotBetPlace other) : this() {
    // This message has no repeated or message fields, so copying the four values and the unknown
    // fields gives a copy that shares no state with the original.
    symbol_ = other.symbol_;
    betCount_ = other.betCount_;
    multi_ = other.multi_;
    win_ = other.win_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PFruitSlotBetPlace Clone() {
    return new PFruitSlotBetPlace(this);
  }

  /// <summary>Field number for the "Symbol" field.</summary>
  public const int SymbolFieldNumber = 1;
  /// <summary>
  /// Signed int32 on the wire: a negative Symbol is written as a 10-byte varint, because WriteInt32
  /// sign-extends it to 64 bits.
  /// </summary>
  private int symbol_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int Symbol {
    get { return symbol_; }
    set {
      symbol_ = value;
    }
  }

  /// <summary>Field number for the "BetCount" field.</summary>
  public const int BetCountFieldNumber = 2;
  private uint betCount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public uint BetCount {
    get { return betCount_; }
    set {
      betCount_ = value;
    }
  }

  /// <summary>Field number for the "Multi" field.</summary>
  public const int MultiFieldNumber = 3;
  /// <summary>
  /// Also a signed int32, so a negative Multi costs 10 bytes, while values from 1 to 127 cost 1.
  /// </summary>
  private int multi_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int Multi {
    get { return multi_; }
    set {
      multi_ = value;
    }
  }

  /// <summary>Field number for the "Win" field.</summary>
  public const int WinFieldNumber = 4;
  /// <summary>
  /// Unsigned 32-bit value, so its varint takes at most 5 bytes; values up to 127 take 1.
  /// </summary>
  private uint win_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public uint Win {
    get { return win_; }
    set {
      win_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as PFruitSlotBetPlace);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(PFruitSlotBetPlace other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Symbol != other.Symbol) return false;
    if (BetCount != other.BetCount) return false;
    if (Multi != other.Multi) return false;
    if (Win != other.Win) return false;
    // Unread fields take part in equality here too, as they do in PFruitSlotBet.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Uses the same XOR scheme as PFruitSlotBet, skipping zero fields.
    if (Symbol != 0) hash ^= Symbol.GetHashCode();
    if (BetCount != 0) hash ^= BetCount.GetHashCode();
    if (Multi != 0) hash ^= Multi.GetHashCode();
    if (Win != 0) hash ^= Win.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (Symbol != 0) {
      output.WriteRawTag(8);
      // Tags 8, 16, 24 and 32 are fields 1 to 4 with the varint wire type. Zero values are left
      // out, so a place whose four fields are all zero writes no bytes and reads back with the
      // same zeros.
      output.WriteInt32(Symbol);
    }
    if (BetCount != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(BetCount);
    }
    if (Multi != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Multi);
    }
    if (Win != 0) {
      output.WriteRawTag(32);
      output.WriteUInt32(Win);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Symbol != 0) {
      // Matches InternalWriteTo exactly: Symbol = -1 gives 1 + 10 = 11 bytes, and Symbol = 5 gives
      // 1 + 1 = 2.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Symbol);
    }
    if (BetCount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BetCount);
    }
    if (Multi != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Multi);
    }
    if (Win != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Win);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(PFruitSlotBetPlace other) {
    if (other == null) {
      return;
    }
    // As in PFruitSlotBet, a zero in the source never overwrites a non-zero value here.
    if (other.Symbol != 0) {
      Symbol = other.Symbol;
    }
    if (other.BetCount != 0) {
      BetCount = other.BetCount;
    }
    if (other.Multi != 0) {
      Multi = other.Multi;
    }
    if (other.Win != 0) {
      Win = other.Win;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Runs until ReadTag returns 0. When this place is nested inside a bet, that happens at the
    // end of its length-delimited record, so parsing stops before the bet's next field.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        // Int32 reads keep the low 32 bits of the varint, so a negative value written as 10 bytes
        // comes back as the same negative int.
        case 8: {
          Symbol = input.ReadInt32();
          break;
        }
        case 16: {
          BetCount = input.ReadUInt32();
          break;
        }
        case 24: {
          Multi = input.ReadInt32();
          break;
        }
        case 32: {
          Win = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
