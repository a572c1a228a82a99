/*
 * Carries a community jackpot event: a signed 64-bit total win, a currency string and a list of
 * PEventCommunityJackpot entries. It converts this data to and from the protobuf wire format.
 * Serialising runs WriteTo into InternalWriteTo, and parsing runs MergeFrom(CodedInputStream) into
 * InternalMergeFrom, with the static Parser supplying empty instances. The list's elements are
 * written, sized and parsed through one shared codec bound to tag 26, so the three paths agree on
 * how the list is encoded. Unrecognised wire fields are kept in _unknownFields and survive a
 * read-then-write round trip.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code
namespace ZalmeNo.Internal.Proto.QuadaNia {

  public sealed class PPilotEventCommunityJackpot : pb::IMessage<PPilotEventCommunityJackpot>
      , pb::IBufferMessage
  {
  /// <summary>
  /// One parser is shared by all callers, and each parse starts from a new empty message.
  /// </summary>
  private static readonly pb::MessageParser<PPilotEventCommunityJackpot> _parser = new pb::MessageParser<PPilotEventCommunityJackpot>(() => new PPilotEventCommunityJackpot());
  /// <summary>
  /// Null until an unrecognised field is read or merged, so each use checks for null.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<PPilotEventCommunityJackpot> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Picks this message's descriptor by position in the file descriptor's message list, which
    // ties the index to the order of messages there.
    get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaPilotReflection.Descriptor.MessageTypes[15]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotEventCommunityJackpot() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotEventCommunityJackpot(PPilotEventCommunityJackpot other) : this() {
    totalWin_ = other.totalWin_;
    currency_ = other.currency_;
    // The copy gets its own list from Clone, so adding or removing entries on one message leaves
    // the other's list alone.
    jackpots_ = other.jackpots_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotEventCommunityJackpot Clone() {
    return new PPilotEventCommunityJackpot(this);
  }

  /// <summary>Field number for the "total_win" field.</summary>
  public const int TotalWinFieldNumber = 1;
  private long totalWin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public long TotalWin {
    get { return totalWin_; }
    set {
      totalWin_ = value;
    }
  }

  /// <summary>Field number for the "currency" field.</summary>
  public const int CurrencyFieldNumber = 2;
  /// <summary>
  /// Starts as an empty string rather than null, so code that reads Currency.Length, such as the
  /// size and write paths, never meets null.
  /// </summary>
  private string currency_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string Currency {
    get { return currency_; }
    set {
      // Assigning null throws ArgumentNullException, which keeps the non-null rule that Equals,
      // GetHashCode and the write path depend on.
      currency_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "jackpots" field.</summary>
  public const int JackpotsFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 with length-delimited wire type, (3 &lt;&lt; 3) | 2. Each element is written
  /// as its own tag, length prefix and body, and is read back with that element type's Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::ZalmeNo.Internal.Proto.QuadaNia.PEventCommunityJackpot> _repeated_jackpots_codec
      = pb::FieldCodec.ForMessage(26, global::ZalmeNo.Internal.Proto.QuadaNia.PEventCommunityJackpot.Parser);
  /// <summary>
  /// Readonly: callers change the contents through Jackpots but cannot swap in another list, so the
  /// codec-based write and size calls always see this instance.
  /// </summary>
  private readonly pbc::RepeatedField<global::ZalmeNo.Internal.Proto.QuadaNia.PEventCommunityJackpot> jackpots_ = new pbc::RepeatedField<global::ZalmeNo.Internal.Proto.QuadaNia.PEventCommunityJackpot>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<global::ZalmeNo.Internal.Proto.QuadaNia.PEventCommunityJackpot> Jackpots {
    get { return jackpots_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as PPilotEventCommunityJackpot);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(PPilotEventCommunityJackpot other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (TotalWin != other.TotalWin) return false;
    // Compares the strings by value, so an empty currency equals another empty one.
    if (Currency != other.Currency) return false;
    // Lists are compared element by element in order, so the same entries in a different order
    // make the messages unequal.
    if(!jackpots_.Equals(other.jackpots_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (TotalWin != 0L) hash ^= TotalWin.GetHashCode();
    if (Currency.Length != 0) hash ^= Currency.GetHashCode();
    // The list is hashed even when it is empty, unlike the scalar fields, which are skipped when
    // zero or empty.
    hash ^= jackpots_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (TotalWin != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(TotalWin);
    }
    // Tag 18 is field 2 length-delimited, (2 << 3) | 2. An empty currency is left out and reads
    // back as empty.
    if (Currency.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Currency);
    }
    // Writes one tag-26 record per element after the scalar fields, and writes nothing for an
    // empty list.
    jackpots_.WriteTo(ref output, _repeated_jackpots_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (TotalWin != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(TotalWin);
    }
    if (Currency.Length != 0) {
      // ComputeStringSize counts the length prefix plus the UTF-8 bytes. A three-letter ASCII code
      // takes 1 + 3, so with the tag byte the field adds 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Currency);
    }
    // Counts each element's tag, length prefix and body with the same codec as the write path,
    // which keeps the size in step with what is written.
    size += jackpots_.CalculateSize(_repeated_jackpots_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(PPilotEventCommunityJackpot other) {
    if (other == null) {
      return;
    }
    // Only a nonzero total and a nonempty currency overwrite, so a merge cannot clear either one.
    if (other.TotalWin != 0L) {
      TotalWin = other.TotalWin;
    }
    if (other.Currency.Length != 0) {
      Currency = other.Currency;
    }
    // Source entries are appended after the existing ones rather than replacing them. Merging a
    // message with two entries into one with three leaves five.
    jackpots_.Add(other.jackpots_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Loops until ReadTag returns 0 at the end of the message. When a scalar tag repeats, the last
    // value wins.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unmatched tags are kept raw in _unknownFields so that writing the message again
          // reproduces them.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          TotalWin = input.ReadInt64();
          break;
        }
        case 18: {
          Currency = input.ReadString();
          break;
        }
        case 26: {
          // Each tag-26 record adds one parsed element. Records for this field may be spread
          // through the input, and all of them are collected in the order they are read.
          jackpots_.AddEntriesFrom(ref input, _repeated_jackpots_codec);
          break;
        }
      }
    }
  }

}

}
#endregion
