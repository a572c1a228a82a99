/*
 * Carries a jackpot event: an optional nested PEventJackpot message, a signed 64-bit amount and an
 * unsigned place. It converts this data to and from the protobuf wire format. Writes go from
 * WriteTo to InternalWriteTo, and reads go from MergeFrom(CodedInputStream) to InternalMergeFrom,
 * with Parser providing empty instances. The scalar fields count as absent when zero, but the
 * nested message is absent only when null. When the nested message's field is seen again, it is
 * merged into rather than replaced. Unknown wire fields are stored in _unknownFields and are
 * written back, compared and hashed.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code
namespace ZalmeNo.Internal.Proto.QuadaNia {

  public sealed class PPilotEventJackpot : pb::IMessage<PPilotEventJackpot>
      , pb::IBufferMessage
  {
  /// <summary>
  /// One shared parser, whose factory hands each parse a new empty message.
  /// </summary>
  private static readonly pb::MessageParser<PPilotEventJackpot> _parser = new pb::MessageParser<PPilotEventJackpot>(() => new PPilotEventJackpot());
  /// <summary>
  /// Null until an unrecognised field arrives, hence the null checks wherever it is used.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<PPilotEventJackpot> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Selects the descriptor by its position in the file descriptor's message list, so the index
    // must follow that list's order.
    get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaPilotReflection.Descriptor.MessageTypes[17]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotEventJackpot() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotEventJackpot(PPilotEventJackpot other) : this() {
    // A null nested message stays null. Otherwise the copy holds the result of Clone rather than
    // the source's reference.
    jackpot_ = other.jackpot_ != null ? other.jackpot_.Clone() : null;
    amount_ = other.amount_;
    place_ = other.place_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotEventJackpot Clone() {
    return new PPilotEventJackpot(this);
  }

  /// <summary>Field number for the "jackpot" field.</summary>
  public const int JackpotFieldNumber = 1;
  /// <summary>
  /// Null means the field is absent. Unlike the numeric fields it has no zero default, so the
  /// checks below test for null instead of comparing with a value.
  /// </summary>
  private global::ZalmeNo.Internal.Proto.QuadaNia.PEventJackpot jackpot_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::ZalmeNo.Internal.Proto.QuadaNia.PEventJackpot Jackpot {
    get { return jackpot_; }
    set {
      // Accepts null, which clears the field so that it is neither written nor hashed.
      jackpot_ = value;
    }
  }

  /// <summary>Field number for the "amount" field.</summary>
  public const int AmountFieldNumber = 2;
  private long amount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public long Amount {
    get { return amount_; }
    set {
      amount_ = value;
    }
  }

  /// <summary>Field number for the "place" field.</summary>
  public const int PlaceFieldNumber = 3;
  private uint place_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public uint Place {
    get { return place_; }
    set {
      place_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as PPilotEventJackpot);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(PPilotEventJackpot other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals is true when both are null and false when only one is; otherwise it defers to
    // the nested message's own Equals.
    if (!object.Equals(Jackpot, other.Jackpot)) return false;
    if (Amount != other.Amount) return false;
    if (Place != other.Place) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // The nested message adds to the hash only when present. With it absent and both numbers zero,
    // only unknown fields can change the starting value.
    if (jackpot_ != null) hash ^= Jackpot.GetHashCode();
    if (Amount != 0L) hash ^= Amount.GetHashCode();
    if (Place != 0) hash ^= Place.GetHashCode();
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
    if (jackpot_ != null) {
      // Tag 10 is field 1 length-delimited, (1 << 3) | 2, and WriteMessage puts the nested
      // message's length before its bytes. A nested message that is present but empty is still
      // written, as a zero length.
      output.WriteRawTag(10);
      output.WriteMessage(Jackpot);
    }
    if (Amount != 0L) {
      // Tag 16 is field 2 as a varint and tag 24 below is field 3 as a varint; both are skipped
      // when zero.
      output.WriteRawTag(16);
      output.WriteInt64(Amount);
    }
    if (Place != 0) {
      output.WriteRawTag(24);
      output.WriteUInt32(Place);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (jackpot_ != null) {
      // Adds the tag byte plus the nested message's length prefix and body. A present message of 4
      // bytes adds 1 + 1 + 4 = 6.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Jackpot);
    }
    if (Amount != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Amount);
    }
    if (Place != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Place);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(PPilotEventJackpot other) {
    if (other == null) {
      return;
    }
    if (other.jackpot_ != null) {
      // Creates the nested message only when one is needed, then merges the source's nested
      // message into it instead of taking over the source's reference.
      if (jackpot_ == null) {
        Jackpot = new global::ZalmeNo.Internal.Proto.QuadaNia.PEventJackpot();
      }
      Jackpot.MergeFrom(other.Jackpot);
    }
    // Only nonzero source values overwrite, so a zero amount or place in the source leaves this
    // message's values in place.
    if (other.Amount != 0L) {
      Amount = other.Amount;
    }
    if (other.Place != 0) {
      Place = other.Place;
    }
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
    // Loops until ReadTag returns 0 at the end of the message. Later scalar values override
    // earlier ones.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Tags not matched below are kept raw in _unknownFields rather than dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // A repeated tag-10 record merges into the nested message already read instead of
          // starting over, following the protobuf rule for nested message fields that appear more
          // than once.
          if (jackpot_ == null) {
            Jackpot = new global::ZalmeNo.Internal.Proto.QuadaNia.PEventJackpot();
          }
          // ReadMessage reads the length prefix and limits parsing of the nested fields to that
          // many bytes.
          input.ReadMessage(Jackpot);
          break;
        }
        case 16: {
          Amount = input.ReadInt64();
          break;
        }
        case 24: {
          Place = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

}
#endregion
