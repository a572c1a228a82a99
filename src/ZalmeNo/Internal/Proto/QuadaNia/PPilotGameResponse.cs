/*
 * Holds one game response message and converts it to and from the protobuf wire format. It carries
 * a byte-string Trx, a status enum with a text description, an Id, a Name and an optional State,
 * plus three lists (bets, history values, bots) and a set of optional payload submessages. Writing
 * goes WriteTo, then InternalWriteTo, in ascending field-number order. Reading goes
 * MergeFrom(CodedInputStream), then InternalMergeFrom, which dispatches on each decoded tag.
 * CalculateSize must count exactly the bytes InternalWriteTo emits. Equality, hashing, copying and
 * merging all treat empty strings, zero, the PPilotResult status and null submessages as unset.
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
  public sealed partial class PPilotGameResponse : pb::IMessage<PPilotGameResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// A single shared parser; its factory lambda builds a fresh empty instance for every parse, so
    /// parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<PPilotGameResponse> _parser = new pb::MessageParser<PPilotGameResponse>(() => new PPilotGameResponse());
    /// <summary>
    /// Stores fields whose tags match no case in InternalMergeFrom, so they are written back out
    /// and counted in size, equality and hashing; stays null until the first such field is read.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PPilotGameResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Takes position 2 of the reflection class's message-type list, so the descriptor returned
      // depends on that list's order.
      get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaPilotReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface member that forwards to the static property, so code holding only an
      // IMessage gets the same descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PPilotGameResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PPilotGameResponse(PPilotGameResponse other) : this() {
      // Trx and the strings are immutable, so sharing their references is enough; submessages are
      // cloned only when present, so null stays null; lists are cloned, so changing the copy's
      // lists leaves the source's lists untouched.
      trx_ = other.trx_;
      status_ = other.status_;
      statusDescription_ = other.statusDescription_;
      id_ = other.id_;
      state_ = other.state_ != null ? other.state_.Clone() : null;
      bets_ = other.bets_.Clone();
      history_ = other.history_.Clone();
      bots_ = other.bots_.Clone();
      name_ = other.name_;
      jackpots_ = other.jackpots_ != null ? other.jackpots_.Clone() : null;
      ping_ = other.ping_ != null ? other.ping_.Clone() : null;
      bet_ = other.bet_ != null ? other.bet_.Clone() : null;
      unBet_ = other.unBet_ != null ? other.unBet_.Clone() : null;
      take_ = other.take_ != null ? other.take_.Clone() : null;
      info_ = other.info_ != null ? other.info_.Clone() : null;
      playersCount_ = other.playersCount_ != null ? other.playersCount_.Clone() : null;
      buy_ = other.buy_ != null ? other.buy_.Clone() : null;
      keys_ = other.keys_ != null ? other.keys_.Clone() : null;
      logo_ = other.logo_ != null ? other.logo_.Clone() : null;
      event_ = other.event_ != null ? other.event_.Clone() : null;
      // Unknown fields are cloned as well, so a copy writes the same extra bytes as its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PPilotGameResponse Clone() {
      // Goes through the copy constructor, so a clone follows its rules for each field.
      return new PPilotGameResponse(this);
    }

    /// <summary>
    ///* Трэй запроса (назначается сервером)
    /// </summary>
    public const int TrxFieldNumber = 2;
    /// <summary>
    /// Starts as an empty ByteString rather than null; a length of 0 means the field is not
    /// written.
    /// </summary>
    private pb::ByteString trx_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pb::ByteString Trx {
      get { return trx_; }
      set {
        // A null value throws here, which keeps the field non-null; the Length checks in writing,
        // sizing and hashing depend on that.
        trx_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    ///* Статус
    /// </summary>
    public const int StatusFieldNumber = 3;
    /// <summary>
    /// PPilotResult is the default and counts as unset: it is never written, hashed or merged, so
    /// after a round trip an explicit PPilotResult cannot be told apart from an absent status.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotStatus status_ = global::ZalmeNo.Internal.Proto.QuadaNia.PPilotStatus.PPilotResult;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>
    ///* Статус в текстовом виде
    /// </summary>
    public const int StatusDescriptionFieldNumber = 4;
    /// <summary>
    /// An empty string counts as unset, so it is neither written nor merged.
    /// </summary>
    private string statusDescription_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string StatusDescription {
      get { return statusDescription_; }
      set {
        // Rejects null for the same reason as Trx: later code reads Length without a null check.
        statusDescription_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    ///* ID запроса
    /// </summary>
    public const int IdFieldNumber = 5;
    /// <summary>
    /// Zero counts as unset: it is not written, and a merge never copies it over a non-zero value.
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

    public const int StateFieldNumber = 6;
    /// <summary>
    /// Null means absent; assigning null through State clears the field, and it then disappears
    /// from the output.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotState state_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotState State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    public const int BetsFieldNumber = 8;
    /// <summary>
    /// Tag 66 is field 8 shifted left by 3 with wire type 2, so each bet is written as its own
    /// tagged, length-prefixed entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::ZalmeNo.Internal.Proto.QuadaNia.PPilotBet> _repeated_bets_codec
        = pb::FieldCodec.ForMessage(66, global::ZalmeNo.Internal.Proto.QuadaNia.PPilotBet.Parser);
    /// <summary>
    /// Readonly and without a setter, so the list is never null; callers change its contents in
    /// place.
    /// </summary>
    private readonly pbc::RepeatedField<global::ZalmeNo.Internal.Proto.QuadaNia.PPilotBet> bets_ = new pbc::RepeatedField<global::ZalmeNo.Internal.Proto.QuadaNia.PPilotBet>();
    /// <summary>
    ///* Состояние ставок для PPilotInfo и PPilotBet
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::ZalmeNo.Internal.Proto.QuadaNia.PPilotBet> Bets {
      get { return bets_; }
    }

    /// <summary>
    ///* История
    /// </summary>
    public const int HistoryFieldNumber = 9;
    /// <summary>
    /// Tag 74 is field 9 with wire type 2, so the values are written packed: for example [3, 300]
    /// becomes tag 74, length 3, then bytes 3, 172, 2.
    /// </summary>
    private static readonly pb::FieldCodec<long> _repeated_history_codec
        = pb::FieldCodec.ForInt64(74);
    /// <summary>
    /// Readonly list, never null, appended to on parse and on merge.
    /// </summary>
    private readonly pbc::RepeatedField<long> history_ = new pbc::RepeatedField<long>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<long> History {
      get { return history_; }
    }

    public const int BotsFieldNumber = 10;
    /// <summary>
    /// Tag 82 is field 10 with wire type 2, one length-prefixed entry per bot.
    /// </summary>
    private static readonly pb::FieldCodec<global::ZalmeNo.Internal.Proto.QuadaNia.PPilotBot> _repeated_bots_codec
        = pb::FieldCodec.ForMessage(82, global::ZalmeNo.Internal.Proto.QuadaNia.PPilotBot.Parser);
    private readonly pbc::RepeatedField<global::ZalmeNo.Internal.Proto.QuadaNia.PPilotBot> bots_ = new pbc::RepeatedField<global::ZalmeNo.Internal.Proto.QuadaNia.PPilotBot>();
    /// <summary>
    ///* Состояние ботов для PPilotInfo
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::ZalmeNo.Internal.Proto.QuadaNia.PPilotBot> Bots {
      get { return bots_; }
    }

    /// <summary>
    ///* Имя игры
    /// </summary>
    public const int NameFieldNumber = 12;
    /// <summary>
    /// Empty string is the unset value, skipped when writing, hashing and merging.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Name {
      get { return name_; }
      set {
        // Null is rejected, as for the other strings.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    ///* Состояние джекпота (приходит, если оно изменилось)
    /// </summary>
    public const int JackpotsFieldNumber = 13;
    /// <summary>
    /// Null means absent; the field is written only when an instance has been assigned.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.QuadaNia.PEventJackpots jackpots_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PEventJackpots Jackpots {
      get { return jackpots_; }
      set {
        jackpots_ = value;
      }
    }

    /// <summary>
    ///* Пинг
    /// </summary>
    public const int PingFieldNumber = 20;
    /// <summary>
    /// Field numbers from 16 up need a two-byte tag, which is why Ping and every later field add 2
    /// in CalculateSize.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotPing ping_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotPing Ping {
      get { return ping_; }
      set {
        ping_ = value;
      }
    }

    public const int BetFieldNumber = 22;
    /// <summary>
    /// A single PPilotBet at field 22, separate from the Bets list at field 8 even though both hold
    /// the same type.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotBet bet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotBet Bet {
      get { return bet_; }
      set {
        bet_ = value;
      }
    }

    public const int UnBetFieldNumber = 23;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotUnBet unBet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotUnBet UnBet {
      get { return unBet_; }
      set {
        unBet_ = value;
      }
    }

    public const int TakeFieldNumber = 24;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotTake take_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotTake Take {
      get { return take_; }
      set {
        take_ = value;
      }
    }

    public const int InfoFieldNumber = 25;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotInfo info_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotInfo Info {
      get { return info_; }
      set {
        info_ = value;
      }
    }

    public const int PlayersCountFieldNumber = 26;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotUpdatePlayersCount playersCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotUpdatePlayersCount PlayersCount {
      get { return playersCount_; }
      set {
        playersCount_ = value;
      }
    }

    public const int BuyFieldNumber = 27;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotBuy buy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotBuy Buy {
      get { return buy_; }
      set {
        buy_ = value;
      }
    }

    public const int KeysFieldNumber = 28;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotKeys keys_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotKeys Keys {
      get { return keys_; }
      set {
        keys_ = value;
      }
    }

    public const int LogoFieldNumber = 29;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotLogo logo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotLogo Logo {
      get { return logo_; }
      set {
        logo_ = value;
      }
    }

    public const int EventFieldNumber = 40;
    /// <summary>
    /// Field 40 has the highest number, so it is written last before unknown fields; its decoded
    /// tag is 322.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEvent event_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEvent Event {
      get { return event_; }
      set {
        event_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The "as" cast turns any object of another type into null, which the typed overload then
      // reports as unequal.
      return Equals(other as PPilotGameResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PPilotGameResponse other) {
      // A null argument is never equal; the same reference is equal without comparing any fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // ByteString equality compares contents and string equality compares values, so copies with
      // equal data match.
      if (Trx != other.Trx) return false;
      if (Status != other.Status) return false;
      if (StatusDescription != other.StatusDescription) return false;
      if (Id != other.Id) return false;
      // object.Equals treats two nulls as equal and one null as unequal; otherwise it defers to
      // the submessage's own Equals.
      if (!object.Equals(State, other.State)) return false;
      // List equality is element by element in order, so the same bets in a different order are
      // unequal.
      if(!bets_.Equals(other.bets_)) return false;
      if(!history_.Equals(other.history_)) return false;
      if(!bots_.Equals(other.bots_)) return false;
      if (Name != other.Name) return false;
      if (!object.Equals(Jackpots, other.Jackpots)) return false;
      if (!object.Equals(Ping, other.Ping)) return false;
      if (!object.Equals(Bet, other.Bet)) return false;
      if (!object.Equals(UnBet, other.UnBet)) return false;
      if (!object.Equals(Take, other.Take)) return false;
      if (!object.Equals(Info, other.Info)) return false;
      if (!object.Equals(PlayersCount, other.PlayersCount)) return false;
      if (!object.Equals(Buy, other.Buy)) return false;
      if (!object.Equals(Keys, other.Keys)) return false;
      if (!object.Equals(Logo, other.Logo)) return false;
      if (!object.Equals(Event, other.Event)) return false;
      // Unknown fields take part, so two messages that differ only in unrecognized data are
      // unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Each non-default field is XORed in, and default fields are skipped, so a message with
      // explicit defaults hashes the same as an empty one, which is consistent with Equals.
      int hash = 1;
      if (Trx.Length != 0) hash ^= Trx.GetHashCode();
      if (Status != global::ZalmeNo.Internal.Proto.QuadaNia.PPilotStatus.PPilotResult) hash ^= Status.GetHashCode();
      if (StatusDescription.Length != 0) hash ^= StatusDescription.GetHashCode();
      if (Id != 0UL) hash ^= Id.GetHashCode();
      if (state_ != null) hash ^= State.GetHashCode();
      // Lists are mixed in unconditionally, because their hash reflects their contents.
      hash ^= bets_.GetHashCode();
      hash ^= history_.GetHashCode();
      hash ^= bots_.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (jackpots_ != null) hash ^= Jackpots.GetHashCode();
      if (ping_ != null) hash ^= Ping.GetHashCode();
      if (bet_ != null) hash ^= Bet.GetHashCode();
      if (unBet_ != null) hash ^= UnBet.GetHashCode();
      if (take_ != null) hash ^= Take.GetHashCode();
      if (info_ != null) hash ^= Info.GetHashCode();
      if (playersCount_ != null) hash ^= PlayersCount.GetHashCode();
      if (buy_ != null) hash ^= Buy.GetHashCode();
      if (keys_ != null) hash ^= Keys.GetHashCode();
      if (logo_ != null) hash ^= Logo.GetHashCode();
      if (event_ != null) hash ^= Event.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Produces the JSON diagnostic form, which is meant for reading and logging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage routes into InternalWriteTo below through the IBufferMessage interface.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each guard here must match the one in CalculateSize, or the size would be wrong for the
      // bytes actually written.
      if (Trx.Length != 0) {
        // 18 is field 2 with wire type 2; WriteBytes adds the length prefix.
        output.WriteRawTag(18);
        output.WriteBytes(Trx);
      }
      if (Status != global::ZalmeNo.Internal.Proto.QuadaNia.PPilotStatus.PPilotResult) {
        // 24 is field 3 with wire type 0; the enum is written as its integer value in varint form.
        output.WriteRawTag(24);
        output.WriteEnum((int) Status);
      }
      if (StatusDescription.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(StatusDescription);
      }
      if (Id != 0UL) {
        // 40 is field 5 with wire type 0.
        output.WriteRawTag(40);
        output.WriteUInt64(Id);
      }
      if (state_ != null) {
        // 50 is field 6 with wire type 2; WriteMessage writes the nested length before the nested
        // content.
        output.WriteRawTag(50);
        output.WriteMessage(State);
      }
      // Writing a list emits nothing when it is empty, so no guard is needed.
      bets_.WriteTo(ref output, _repeated_bets_codec);
      history_.WriteTo(ref output, _repeated_history_codec);
      bots_.WriteTo(ref output, _repeated_bots_codec);
      if (Name.Length != 0) {
        // 98 is field 12 with wire type 2.
        output.WriteRawTag(98);
        output.WriteString(Name);
      }
      if (jackpots_ != null) {
        // 106 is field 13 with wire type 2, the last one-byte tag.
        output.WriteRawTag(106);
        output.WriteMessage(Jackpots);
      }
      if (ping_ != null) {
        // Tag 162 (field 20) does not fit in one varint byte: its low seven bits 34 plus the
        // continuation bit 128 give 162, then 162 >> 7 gives 1.
        output.WriteRawTag(162, 1);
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
      if (playersCount_ != null) {
        output.WriteRawTag(210, 1);
        output.WriteMessage(PlayersCount);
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
      if (event_ != null) {
        // Field 40 gives tag 322: its low seven bits 66 plus 128 give 194, then 322 >> 7 gives 2.
        // The first byte matches Take's first byte, so only the fully decoded tag tells them
        // apart.
        output.WriteRawTag(194, 2);
        output.WriteMessage(Event);
      }
      if (_unknownFields != null) {
        // Unrecognized fields read earlier are written back last, preserving them through a round
        // trip.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Adds the tag bytes plus payload bytes for every field InternalWriteTo would emit.
      int size = 0;
      if (Trx.Length != 0) {
        // The 1 is the tag byte, and ComputeBytesSize includes the length prefix; a 3-byte Trx
        // costs 1 + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Trx);
      }
      if (Status != global::ZalmeNo.Internal.Proto.QuadaNia.PPilotStatus.PPilotResult) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (StatusDescription.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StatusDescription);
      }
      if (Id != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Id);
      }
      if (state_ != null) {
        // ComputeMessageSize calls the nested message's CalculateSize and adds its length prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(State);
      }
      // A list's size includes its own tags, or its packed length header for History, so no tag
      // byte is added here.
      size += bets_.CalculateSize(_repeated_bets_codec);
      size += history_.CalculateSize(_repeated_history_codec);
      size += bots_.CalculateSize(_repeated_bots_codec);
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (jackpots_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Jackpots);
      }
      if (ping_ != null) {
        // 2 accounts for the two-byte tag of field 20, and the same applies to every field through
        // 40.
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
      if (playersCount_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PlayersCount);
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
      if (event_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Event);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PPilotGameResponse other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Scalars are overwritten only by non-default values: with Id 5 here, merging Id 0 keeps 5,
      // while merging Id 7 gives 7. A merge therefore cannot reset a field to its default.
      if (other.Trx.Length != 0) {
        Trx = other.Trx;
      }
      if (other.Status != global::ZalmeNo.Internal.Proto.QuadaNia.PPilotStatus.PPilotResult) {
        Status = other.Status;
      }
      if (other.StatusDescription.Length != 0) {
        StatusDescription = other.StatusDescription;
      }
      if (other.Id != 0UL) {
        Id = other.Id;
      }
      // Submessages are merged field by field rather than replaced; an empty one is created first
      // when this side has none.
      if (other.state_ != null) {
        if (state_ == null) {
          State = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotState();
        }
        State.MergeFrom(other.State);
      }
      // Lists are appended: Bets [a] merged with [b] gives [a, b], and duplicates are kept.
      bets_.Add(other.bets_);
      history_.Add(other.history_);
      bots_.Add(other.bots_);
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.jackpots_ != null) {
        if (jackpots_ == null) {
          Jackpots = new global::ZalmeNo.Internal.Proto.QuadaNia.PEventJackpots();
        }
        Jackpots.MergeFrom(other.Jackpots);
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
      if (other.playersCount_ != null) {
        if (playersCount_ == null) {
          PlayersCount = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotUpdatePlayersCount();
        }
        PlayersCount.MergeFrom(other.PlayersCount);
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
      if (other.event_ != null) {
        if (event_ == null) {
          Event = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEvent();
        }
        Event.MergeFrom(other.Event);
      }
      // Unknown fields from both sides are combined, so neither side's unrecognized data is lost.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Parsing merges into the existing contents without clearing them, so reusing an instance
      // accumulates list entries.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unmatched tags, including a known field number with an unexpected wire type, are
            // kept rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 18: {
            // When a scalar field appears more than once, the later value wins.
            Trx = input.ReadBytes();
            break;
          }
          case 24: {
            // The integer is cast without a range check, so a status number the enum does not name
            // is still stored.
            Status = (global::ZalmeNo.Internal.Proto.QuadaNia.PPilotStatus) input.ReadEnum();
            break;
          }
          case 34: {
            StatusDescription = input.ReadString();
            break;
          }
          case 40: {
            Id = input.ReadUInt64();
            break;
          }
          case 50: {
            // An existing State is read into rather than replaced, so repeated occurrences of
            // field 6 combine.
            if (state_ == null) {
              State = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotState();
            }
            input.ReadMessage(State);
            break;
          }
          case 66: {
            // Each occurrence of tag 66 adds entries, so bets spread across the stream all
            // accumulate.
            bets_.AddEntriesFrom(ref input, _repeated_bets_codec);
            break;
          }
          // 74 is the packed block and 72 is field 9 as a single varint; accepting both lets
          // either encoding parse.
          case 74:
          case 72: {
            history_.AddEntriesFrom(ref input, _repeated_history_codec);
            break;
          }
          // Tag 82 entries append bots in the order they appear.
          case 82: {
            bots_.AddEntriesFrom(ref input, _repeated_bots_codec);
            break;
          }
          case 98: {
            Name = input.ReadString();
            break;
          }
          case 106: {
            if (jackpots_ == null) {
              Jackpots = new global::ZalmeNo.Internal.Proto.QuadaNia.PEventJackpots();
            }
            input.ReadMessage(Jackpots);
            break;
          }
          // 162 is the decoded tag value of the two bytes 162, 1 that InternalWriteTo writes for
          // Ping.
          case 162: {
            if (ping_ == null) {
              Ping = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotPing();
            }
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
          // 194 here is the decoded tag for field 24; it is distinct from Event's decoded 322 even
          // though their first written bytes match.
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
          case 210: {
            if (playersCount_ == null) {
              PlayersCount = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotUpdatePlayersCount();
            }
            input.ReadMessage(PlayersCount);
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
          // 322 is decoded from the bytes 194, 2; an existing Event is merged into, as with the
          // other submessages.
          case 322: {
            if (event_ == null) {
              Event = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotEvent();
            }
            input.ReadMessage(Event);
            break;
          }
        }
      }
    }
  }
  #endregion
}

#endregion Designer generated code
