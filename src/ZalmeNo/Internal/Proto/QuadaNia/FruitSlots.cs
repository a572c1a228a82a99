/*
 * Defines two Protocol Buffers message types for Google.Protobuf. One is a pair holding a previous
 * and a current slot state. The other is the state itself: an id, a list of bets, a list of
 * unsigned sector numbers, a game-state enum, four 64-bit integers and a start flag. Each type
 * serializes and parses itself through the library's buffer interfaces: WriteTo and
 * MergeFrom(CodedInputStream) hand off to the library, which calls back into InternalWriteTo and
 * InternalMergeFrom. CalculateSize must agree byte for byte with InternalWriteTo, because the
 * enclosing message uses it for the length prefix of each nested state. Fields at their zero value
 * are neither written nor hashed, and unrecognised tags are kept and written back.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.QuadaNia {
  
  /// <summary>
  /// Holds two optional nested states. A null reference means the field is absent, and nothing is
  /// written for it.
  /// </summary>
  public sealed class PFruitSlotStates : pb::IMessage<PFruitSlotStates>, pb::IBufferMessage {
    /// <summary>
    /// Field 1; stays null until it is set, or until a parse or merge meets it.
    /// </summary>
    private PFruitSlotState prevState_;

    /// <summary>
    /// One shared parser whose factory builds an empty instance for each parse.
    /// </summary>
    private static readonly pb::MessageParser<PFruitSlotStates> _parser = new pb::MessageParser<PFruitSlotStates>(() => new PFruitSlotStates());
    /// <summary>
    /// Tags this type does not recognise, kept so that a parse followed by a write does not drop
    /// them; stays null until the first unknown tag arrives.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<PFruitSlotStates> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looked up by position in the file descriptor's message list, so index 2 must match where
      // this message is declared there.
      get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaFruitSlotsReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PFruitSlotStates() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PFruitSlotStates(PFruitSlotStates other) : this() {
      // Nested states are cloned rather than shared, so editing the copy never reaches the
      // original; the unknown-field set is cloned as well.
      prevState_ = other.prevState_ != null ? other.prevState_.Clone() : null;
      currentState_ = other.currentState_ != null ? other.currentState_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PFruitSlotStates Clone() {
      return new PFruitSlotStates(this);
    }

    /// <summary>Field number for the "prevState" field.</summary>
    public const int PrevStateFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PFruitSlotState PrevState {
      get { return prevState_; }
      set {
        prevState_ = value;
      }
    }

    /// <summary>Field number for the "currentState" field.</summary>
    public const int CurrentStateFieldNumber = 2;
    private PFruitSlotState currentState_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PFruitSlotState CurrentState {
      get { return currentState_; }
      set {
        currentState_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as-cast yields null for any other type, and the typed overload treats null as unequal.
      return Equals(other as PFruitSlotStates);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(PFruitSlotStates other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and one null as unequal, and otherwise defers to
      // the nested state's Equals.
      if (!object.Equals(PrevState, other.PrevState)) return false;
      if (!object.Equals(CurrentState, other.CurrentState)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Absent nested messages leave the hash untouched; present ones are XORed in, so equal
      // messages hash alike.
      int hash = 1;
      if (prevState_ != null) hash ^= PrevState.GetHashCode();
      if (currentState_ != null) hash ^= CurrentState.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to the library, which calls InternalWriteTo below, where the bytes are actually
      // produced.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 10 is field 1 with wire type 2 (length-delimited), since a tag is the field number
      // times 8 plus the wire type; 18 is field 2 with the same wire type. WriteMessage puts the
      // nested size before the nested bytes. Unknown fields go last.
      if (prevState_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(PrevState);
      }
      if (currentState_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(CurrentState);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (prevState_ != null) {
        // One byte for the tag, because field numbers up to 15 fit a one-byte tag, plus
        // ComputeMessageSize, which counts the length prefix and the nested body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PrevState);
      }
      if (currentState_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CurrentState);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(PFruitSlotStates other) {
      // A null source is ignored. A present nested state is merged field by field into ours, which
      // is created empty first if needed, rather than replacing it. An absent one in the source
      // leaves ours unchanged.
      if (other == null) {
        return;
      }
      if (other.prevState_ != null) {
        if (prevState_ == null) {
          PrevState = new global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotState();
        }
        PrevState.MergeFrom(other.PrevState);
      }
      if (other.currentState_ != null) {
        if (currentState_ == null) {
          CurrentState = new global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotState();
        }
        CurrentState.MergeFrom(other.CurrentState);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length-limited message, which
      // ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag other than 10 or 18 lands here, including a known field number sent with
            // another wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // A second occurrence of tag 10 merges into the state already read instead of replacing
          // it, following protobuf's rule for repeated message fields.
          case 10: {
            if (prevState_ == null) {
              PrevState = new global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotState();
            }
            input.ReadMessage(PrevState);
            break;
          }
          case 18: {
            if (currentState_ == null) {
              CurrentState = new global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotState();
            }
            input.ReadMessage(CurrentState);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Scalar fields have no separate presence: a zero or false value cannot be told apart from an
  /// absent one. It is skipped when writing, hashing and merging.
  /// </summary>
  public sealed class PFruitSlotState : pb::IMessage<PFruitSlotState>, pb::IBufferMessage {
    /// <summary>
    /// The lists are readonly and exposed only through getters, so callers edit them in place and
    /// they are never null.
    /// </summary>
    private readonly pbc::RepeatedField<global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotBet> bets_ = new pbc::RepeatedField<global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotBet>();
    private readonly pbc::RepeatedField<uint> sectors_ = new pbc::RepeatedField<uint>();
    private PEventGameState gameState_;
    private ulong id_;
    private bool shouldStart_;
    private long currentTime_;
    private long startTime_;
    private long nextTime_;
    private long betValue_;
    /// <summary>
    /// Tag 18 is field 2, length-delimited; each bet goes out as its own tagged, length-prefixed
    /// entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotBet> _repeated_bets_codec
        = pb::FieldCodec.ForMessage(18, global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotBet.Parser);
    /// <summary>
    /// Tag 26 is field 3 with wire type 2, so sectors are written packed: one tag, a byte count,
    /// then the varints back to back.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_sectors_codec
        = pb::FieldCodec.ForUInt32(26);

    private static readonly pb::MessageParser<PFruitSlotState> _parser = new pb::MessageParser<PFruitSlotState>(() => new PFruitSlotState());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<PFruitSlotState> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 in the same descriptor list; it must match this message's declared position.
      get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaFruitSlotsReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PFruitSlotState() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PFruitSlotState(PFruitSlotState other) : this() {
      id_ = other.id_;
      // The lists are cloned, so adding to or removing from the copy's lists leaves the original's
      // lists unchanged. Scalars and the enum are copied by value.
      bets_ = other.bets_.Clone();
      sectors_ = other.sectors_.Clone();
      gameState_ = other.gameState_;
      currentTime_ = other.currentTime_;
      startTime_ = other.startTime_;
      nextTime_ = other.nextTime_;
      betValue_ = other.betValue_;
      shouldStart_ = other.shouldStart_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PFruitSlotState Clone() {
      return new PFruitSlotState(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ulong Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "bets" field.</summary>
    public const int BetsFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::ZalmeNo.Internal.Proto.QuadaNia.PFruitSlotBet> Bets {
      get { return bets_; }
    }

    /// <summary>Field number for the "sectors" field.</summary>
    public const int SectorsFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<uint> Sectors {
      get { return sectors_; }
    }

    /// <summary>Field number for the "gameState" field.</summary>
    public const int GameStateFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PEventGameState GameState {
      get { return gameState_; }
      set {
        gameState_ = value;
      }
    }

    /// <summary>Field number for the "currentTime" field.</summary>
    public const int CurrentTimeFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long CurrentTime {
      get { return currentTime_; }
      set {
        currentTime_ = value;
      }
    }

    /// <summary>Field number for the "startTime" field.</summary>
    public const int StartTimeFieldNumber = 6;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long StartTime {
      get { return startTime_; }
      set {
        startTime_ = value;
      }
    }

    /// <summary>Field number for the "nextTime" field.</summary>
    public const int NextTimeFieldNumber = 7;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long NextTime {
      get { return nextTime_; }
      set {
        nextTime_ = value;
      }
    }

    /// <summary>Field number for the "betValue" field.</summary>
    public const int BetValueFieldNumber = 8;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long BetValue {
      get { return betValue_; }
      set {
        betValue_ = value;
      }
    }

    /// <summary>Field number for the "shouldStart" field.</summary>
    public const int ShouldStartFieldNumber = 9;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool ShouldStart {
      get { return shouldStart_; }
      set {
        shouldStart_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PFruitSlotState);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(PFruitSlotState other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      // RepeatedField.Equals compares the count and then each element in order, so the same
      // sectors in another order make the messages unequal.
      if(!bets_.Equals(other.bets_)) return false;
      if(!sectors_.Equals(other.sectors_)) return false;
      if (GameState != other.GameState) return false;
      if (CurrentTime != other.CurrentTime) return false;
      if (StartTime != other.StartTime) return false;
      if (NextTime != other.NextTime) return false;
      if (BetValue != other.BetValue) return false;
      if (ShouldStart != other.ShouldStart) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Each scalar at its default skips the XOR, mirroring InternalWriteTo, which leaves it out
      // of the output.
      if (Id != 0UL) hash ^= Id.GetHashCode();
      hash ^= bets_.GetHashCode();
      hash ^= sectors_.GetHashCode();
      if (GameState != 0) hash ^= GameState.GetHashCode();
      if (CurrentTime != 0L) hash ^= CurrentTime.GetHashCode();
      if (StartTime != 0L) hash ^= StartTime.GetHashCode();
      if (NextTime != 0L) hash ^= NextTime.GetHashCode();
      if (BetValue != 0L) hash ^= BetValue.GetHashCode();
      if (ShouldStart != false) hash ^= ShouldStart.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields go out in field-number order. Tag 8 is field 1 as a varint, and 32, 40, 48, 56, 64
      // and 72 are fields 4 to 9, all as varints. An empty list writes nothing at all.
      if (Id != 0UL) {
        output.WriteRawTag(8);
        output.WriteUInt64(Id);
      }
      bets_.WriteTo(ref output, _repeated_bets_codec);
      sectors_.WriteTo(ref output, _repeated_sectors_codec);
      if (GameState != 0) {
        output.WriteRawTag(32);
        // The enum is written as its underlying int, so any value, named or not, goes out as that
        // number.
        output.WriteEnum((int) GameState);
      }
      if (CurrentTime != 0L) {
        output.WriteRawTag(40);
        // Int64 values are not zigzag-encoded, so a negative time takes ten varint bytes.
        output.WriteInt64(CurrentTime);
      }
      if (StartTime != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(StartTime);
      }
      if (NextTime != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(NextTime);
      }
      if (BetValue != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(BetValue);
      }
      if (ShouldStart != false) {
        output.WriteRawTag(72);
        output.WriteBool(ShouldStart);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // Worked example: an Id of 300 needs two varint bytes, so this adds 1 + 2 = 3.
      if (Id != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Id);
      }
      size += bets_.CalculateSize(_repeated_bets_codec);
      // For sectors [1, 2, 300], the packed payload is 1 + 1 + 2 = 4 bytes. The list therefore
      // adds 1 tag byte + 1 length byte + 4 = 6. An empty list adds 0.
      size += sectors_.CalculateSize(_repeated_sectors_codec);
      if (GameState != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) GameState);
      }
      if (CurrentTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(CurrentTime);
      }
      if (StartTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StartTime);
      }
      if (NextTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(NextTime);
      }
      if (BetValue != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(BetValue);
      }
      if (ShouldStart != false) {
        // The tag byte plus one byte for the value true.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(PFruitSlotState other) {
      // A null source is ignored. Nonzero scalars in the source overwrite ours, so a merge can
      // never reset a field to zero or false.
      if (other == null) {
        return;
      }
      if (other.Id != 0UL) {
        Id = other.Id;
      }
      // Lists are appended rather than replaced. Two bets merged with three give five, and
      // duplicates are not removed.
      bets_.Add(other.bets_);
      sectors_.Add(other.sectors_);
      if (other.GameState != 0) {
        GameState = other.GameState;
      }
      if (other.CurrentTime != 0L) {
        CurrentTime = other.CurrentTime;
      }
      if (other.StartTime != 0L) {
        StartTime = other.StartTime;
      }
      if (other.NextTime != 0L) {
        NextTime = other.NextTime;
      }
      if (other.BetValue != 0L) {
        BetValue = other.BetValue;
      }
      if (other.ShouldStart != false) {
        ShouldStart = other.ShouldStart;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 once this message's bytes are used up, which ends the loop. Fields may
      // arrive in any order.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // For a scalar seen more than once, each occurrence overwrites the last, so the final
            // value in the input wins.
            Id = input.ReadUInt64();
            break;
          }
          case 18: {
            // Each tag 18 carries one length-prefixed bet, which the codec parses and appends.
            bets_.AddEntriesFrom(ref input, _repeated_bets_codec);
            break;
          }
          // Sectors are accepted both packed (tag 26) and as single varints (tag 24), as protobuf
          // readers must accept. AddEntriesFrom picks the form from the tag and appends either
          // way. Writing always uses the packed form set in the codec.
          case 26:
          case 24: {
            sectors_.AddEntriesFrom(ref input, _repeated_sectors_codec);
            break;
          }
          case 32: {
            // The raw int is cast without a range check, so a number with no named member is kept
            // as that number.
            GameState = (global::ZalmeNo.Internal.Proto.QuadaNia.PEventGameState) input.ReadEnum();
            break;
          }
          case 40: {
            CurrentTime = input.ReadInt64();
            break;
          }
          case 48: {
            StartTime = input.ReadInt64();
            break;
          }
          case 56: {
            NextTime = input.ReadInt64();
            break;
          }
          case 64: {
            BetValue = input.ReadInt64();
            break;
          }
          case 72: {
            // ReadBool treats any nonzero varint as true.
            ShouldStart = input.ReadBool();
            break;
          }
        }
      }
    }
  }
  

  #endregion
  
}
