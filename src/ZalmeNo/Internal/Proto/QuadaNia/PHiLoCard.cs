/*
 * Holds one dealt card as three enum fields for colour, suit and value plus an unsigned Number,
 * and converts it to and from the Protocol Buffers binary format. Parser and
 * MergeFrom(CodedInputStream) decode through InternalMergeFrom, while WriteTo encodes through
 * InternalWriteTo, whose output CalculateSize must predict byte for byte. The defaults are Red,
 * Hearts, Ace and 0, and a field holding its default is skipped when writing, sizing, hashing and
 * merging. So a red ace of hearts with Number 0 and no unknown fields encodes to zero bytes. Tags
 * it does not recognise are kept in _unknownFields for round trips and equality.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

namespace ZalmeNo.Internal.Proto.QuadaNia {

  /// <summary>
  ///  Card
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed class PHiLoCard : pb::IMessage<PHiLoCard>
      , pb::IBufferMessage {
    /// <summary>
    /// Static and shared by every parse through Parser; its factory supplies a fresh PHiLoCard
    /// already holding the Red, Hearts and Ace defaults.
    /// </summary>
    private static readonly pb::MessageParser<PHiLoCard> _parser = new pb::MessageParser<PHiLoCard>(() => new PHiLoCard());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in; hashing, writing and sizing all
    /// check for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PHiLoCard> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 6 picks this message's entry from the file-level descriptor's message list and must
      // match its position there; JsonFormatter in ToString reads fields through it.
      get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaHiloReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PHiLoCard() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PHiLoCard(PHiLoCard other) : this() {
      // The three enums and Number are value types, so assignment copies them fully; only the
      // unknown-field set needs an explicit clone to avoid sharing.
      color_ = other.color_;
      suit_ = other.suit_;
      value_ = other.value_;
      number_ = other.number_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PHiLoCard Clone() {
      return new PHiLoCard(this);
    }

    /// <summary>Field number for the "color" field.</summary>
    public const int ColorFieldNumber = 1;
    /// <summary>
    /// Starts at Red, the value InternalWriteTo treats as absent; a red card is never written for
    /// field 1 and reads back as Red only because of this initializer.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.QuadaNia.PCardColor color_ = global::ZalmeNo.Internal.Proto.QuadaNia.PCardColor.Red;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PCardColor Color {
      get { return color_; }
      set {
        color_ = value;
      }
    }

    /// <summary>Field number for the "suit" field.</summary>
    public const int SuitFieldNumber = 2;
    /// <summary>
    /// Hearts plays the same role for field 2: never written, and restored on reading by this
    /// initializer.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.QuadaNia.PCardSuit suit_ = global::ZalmeNo.Internal.Proto.QuadaNia.PCardSuit.Hearts;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PCardSuit Suit {
      get { return suit_; }
      set {
        suit_ = value;
      }
    }

    /// <summary>Field number for the "value" field.</summary>
    public const int ValueFieldNumber = 3;
    /// <summary>
    /// Ace plays the same role for field 3: an ace is never written and reads back as Ace from this
    /// initializer.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.QuadaNia.PCardValue value_ = global::ZalmeNo.Internal.Proto.QuadaNia.PCardValue.Ace;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PCardValue Value {
      get { return value_; }
      set {
        value_ = value;
      }
    }

    /// <summary>Field number for the "number" field.</summary>
    public const int NumberFieldNumber = 4;
    /// <summary>
    /// Field 4; 0 is its unset value and is never written.
    /// </summary>
    private uint number_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint Number {
      get { return number_; }
      set {
        number_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PHiLoCard);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PHiLoCard other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares the four fields, then the unknown-field sets, so cards with the same visible
      // values differ if only one carried an unrecognised field.
      if (Color != other.Color) return false;
      if (Suit != other.Suit) return false;
      if (Value != other.Value) return false;
      if (Number != other.Number) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // XORs in only fields that differ from their defaults, matching Equals; a default card with
      // no unknown fields hashes to 1.
      int hash = 1;
      if (Color != global::ZalmeNo.Internal.Proto.QuadaNia.PCardColor.Red) hash ^= Color.GetHashCode();
      if (Suit != global::ZalmeNo.Internal.Proto.QuadaNia.PCardSuit.Hearts) hash ^= Suit.GetHashCode();
      if (Value != global::ZalmeNo.Internal.Proto.QuadaNia.PCardValue.Ace) hash ^= Value.GetHashCode();
      if (Number != 0) hash ^= Number.GetHashCode();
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
      // Color, Suit and Value are written as varints of their underlying int, with tags 8, 16 and
      // 24 (field number shifted left three bits, wire type 0); Number uses tag 32.
      if (Color != global::ZalmeNo.Internal.Proto.QuadaNia.PCardColor.Red) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Color);
      }
      if (Suit != global::ZalmeNo.Internal.Proto.QuadaNia.PCardSuit.Hearts) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Suit);
      }
      if (Value != global::ZalmeNo.Internal.Proto.QuadaNia.PCardValue.Ace) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Value);
      }
      if (Number != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(Number);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Each present field costs one tag byte plus the varint of its int value; an enum value from
      // 0 to 127 takes one byte, so a card with only Suit and Value away from their defaults, both
      // under 128, sizes to 4, while a negative enum value takes ten bytes.
      int size = 0;
      if (Color != global::ZalmeNo.Internal.Proto.QuadaNia.PCardColor.Red) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Color);
      }
      if (Suit != global::ZalmeNo.Internal.Proto.QuadaNia.PCardSuit.Hearts) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Suit);
      }
      if (Value != global::ZalmeNo.Internal.Proto.QuadaNia.PCardValue.Ace) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Value);
      }
      if (Number != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Number);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PHiLoCard other) {
      // A null source leaves this card unchanged.
      if (other == null) {
        return;
      }
      // Only non-default source fields overwrite, so merging can never turn a field back into Red,
      // Hearts, Ace or 0; assign those directly instead.
      if (other.Color != global::ZalmeNo.Internal.Proto.QuadaNia.PCardColor.Red) {
        Color = other.Color;
      }
      if (other.Suit != global::ZalmeNo.Internal.Proto.QuadaNia.PCardSuit.Hearts) {
        Suit = other.Suit;
      }
      if (other.Value != global::ZalmeNo.Internal.Proto.QuadaNia.PCardValue.Ace) {
        Value = other.Value;
      }
      if (other.Number != 0) {
        Number = other.Number;
      }
      // The source's unknown fields are added to this card's set rather than replacing it.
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
      // ReadTag returns 0 at the end of the input, ending the loop; if a field repeats, the last
      // value read wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed below, including a known field number with a different wire type, go
            // into _unknownFields rather than being dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The int read is cast to PCardColor without checking it against the declared members,
            // so a number the enum does not name is kept as that number rather than rejected; Suit
            // and Value below behave the same.
            Color = (global::ZalmeNo.Internal.Proto.QuadaNia.PCardColor) input.ReadEnum();
            break;
          }
          case 16: {
            Suit = (global::ZalmeNo.Internal.Proto.QuadaNia.PCardSuit) input.ReadEnum();
            break;
          }
          case 24: {
            Value = (global::ZalmeNo.Internal.Proto.QuadaNia.PCardValue) input.ReadEnum();
            break;
          }
          case 32: {
            Number = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
