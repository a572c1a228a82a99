/*
 * Holds one balance entry (an unsigned place and a signed 64-bit amount) and converts it to and
 * from the protobuf wire format. Writing runs WriteTo, then WriteRawMessage, then InternalWriteTo.
 * Reading runs MergeFrom(CodedInputStream), then ReadRawMessage, then InternalMergeFrom, and the
 * shared Parser builds an empty instance to merge into. CalculateSize must count exactly the bytes
 * InternalWriteTo emits, so both skip the same zero fields. Wire data with field numbers the class
 * does not match, including field 2, lands in _unknownFields and is written back, compared and
 * hashed along with the known fields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code
namespace ZalmeNo.Internal.Proto.QuadaNia {

  public sealed class PPilotEventBalance : pb::IMessage<PPilotEventBalance>
      , pb::IBufferMessage
  {
  /// <summary>
  /// One parser is shared by all callers, and its factory gives each parse a fresh empty message to
  /// merge into.
  /// </summary>
  private static readonly pb::MessageParser<PPilotEventBalance> _parser = new pb::MessageParser<PPilotEventBalance>(() => new PPilotEventBalance());
  /// <summary>
  /// Stays null until an unrecognised field is read or merged in, which is why every use below
  /// checks for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<PPilotEventBalance> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Finds this message's descriptor by its position in the file descriptor's message list, so
    // the index must follow the order of messages there.
    get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaPilotReflection.Descriptor.MessageTypes[16]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotEventBalance() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotEventBalance(PPilotEventBalance other) : this() {
    place_ = other.place_;
    amount_ = other.amount_;
    // The unknown fields are cloned so that later merges into the copy do not show up in the
    // source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotEventBalance Clone() {
    return new PPilotEventBalance(this);
  }

  /// <summary>Field number for the "place" field.</summary>
  public const int PlaceFieldNumber = 1;
  private uint place_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public uint Place {
    get { return place_; }
    set {
      place_ = value;
    }
  }

  /// <summary>Field number for the "amount" field.</summary>
  public const int AmountFieldNumber = 3;
  private long amount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public long Amount {
    get { return amount_; }
    set {
      amount_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as PPilotEventBalance);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(PPilotEventBalance other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares the known fields one by one, then the unknown fields; the static Equals call treats
    // two null sets as equal, so two messages without unknown fields compare on their known fields
    // alone.
    if (Place != other.Place) return false;
    if (Amount != other.Amount) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Zero fields are left out of the hash, matching the wire form where zero means absent; the
    // parts are XORed onto a starting value of 1.
    if (Place != 0) hash ^= Place.GetHashCode();
    if (Amount != 0L) hash ^= Amount.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    // Produces JSON text meant for logs and debugging, not for exchange.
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
    // Zero values are not written at all, so a reader sees the field as unset and gets zero back
    // anyway. Tag 8 is field 1 with varint wire type, (1 << 3) | 0.
    if (Place != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(Place);
    }
    if (Amount != 0L) {
      // Tag 24 is field 3 as a varint, (3 << 3) | 0. A negative amount is encoded as a ten-byte
      // varint.
      output.WriteRawTag(24);
      output.WriteInt64(Amount);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Place != 0) {
      // One byte for the tag plus the varint length. For example, Place 300 needs two varint
      // bytes, so this adds 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Place);
    }
    if (Amount != 0L) {
      // A negative Amount such as -1 costs 10 varint bytes, so this adds 11, while Amount 5 adds
      // 2.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Amount);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(PPilotEventBalance other) {
    // A null source leaves this message untouched. Only nonzero source fields overwrite, so a
    // merge can never reset a field back to zero.
    if (other == null) {
      return;
    }
    if (other.Place != 0) {
      Place = other.Place;
    }
    if (other.Amount != 0L) {
      Amount = other.Amount;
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
    // ReadTag returns 0 at the end of the message or input, which ends the loop. If the same field
    // appears twice, the later value overwrites the earlier one.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Any tag not matched below is kept verbatim rather than dropped, including field 2 and
          // a known field number sent with a different wire type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          Place = input.ReadUInt32();
          break;
        }
        case 24: {
          Amount = input.ReadInt64();
          break;
        }
      }
    }
  }

}

}
#endregion
