/*
 * Holds one bet record as five unsigned integer fields, a 64-bit Id and four 32-bit values, and
 * converts it to and from the Protocol Buffers binary format. Reading goes through Parser or
 * MergeFrom(CodedInputStream), which hand off to InternalMergeFrom to decode tag by tag. Writing
 * goes through WriteTo, which hands off to InternalWriteTo, and CalculateSize must predict exactly
 * the bytes InternalWriteTo emits. A field equal to zero counts as unset: it is skipped when
 * writing, sizing, hashing and merging. Fields with unrecognised tags are kept in _unknownFields,
 * so they survive a read-then-write round trip and take part in equality.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

namespace ZalmeNo.Internal.Proto.QuadaNia {

  /// <summary>
  ///  Bet
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed class PHiLoBet : pb::IMessage<PHiLoBet>
      , pb::IBufferMessage {
    /// <summary>
    /// Static and shared by every parse through Parser; its factory supplies a fresh, empty
    /// PHiLoBet for each message read, which the parser then fills.
    /// </summary>
    private static readonly pb::MessageParser<PHiLoBet> _parser = new pb::MessageParser<PHiLoBet>(() => new PHiLoBet());
    /// <summary>
    /// Stays null until a field with an unrecognised tag is read or merged in; the null checks in
    /// hashing, writing and sizing rely on that.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PHiLoBet> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 picks this message's entry from the file-level descriptor's list of message types,
      // so it has to match this message's position in that list; ToString's JsonFormatter reads
      // fields through this descriptor.
      get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaHiloReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PHiLoBet() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PHiLoBet(PHiLoBet other) : this() {
      // All five fields are value types, so plain assignment gives an independent copy; only the
      // unknown-field set is cloned, so the two messages never share it.
      id_ = other.id_;
      placeId_ = other.placeId_;
      taleId_ = other.taleId_;
      bet_ = other.bet_;
      win_ = other.win_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PHiLoBet Clone() {
      return new PHiLoBet(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Field 1; zero means unset and is never written, so a bet with Id 0 reads back the same as
    /// one that carried no id at all.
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

    /// <summary>Field number for the "place_id" field.</summary>
    public const int PlaceIdFieldNumber = 2;
    private uint placeId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint PlaceId {
      get { return placeId_; }
      set {
        placeId_ = value;
      }
    }

    /// <summary>Field number for the "tale_id" field.</summary>
    public const int TaleIdFieldNumber = 3;
    private uint taleId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint TaleId {
      get { return taleId_; }
      set {
        taleId_ = value;
      }
    }

    /// <summary>Field number for the "bet" field.</summary>
    public const int BetFieldNumber = 4;
    private uint bet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint Bet {
      get { return bet_; }
      set {
        bet_ = value;
      }
    }

    /// <summary>Field number for the "win" field.</summary>
    public const int WinFieldNumber = 5;
    private uint win_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint Win {
      get { return win_; }
      set {
        win_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PHiLoBet);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PHiLoBet other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares the five values first, then the unknown-field sets, so two bets with identical
      // values still differ if only one of them carried an unrecognised field.
      if (Id != other.Id) return false;
      if (PlaceId != other.PlaceId) return false;
      if (TaleId != other.TaleId) return false;
      if (Bet != other.Bet) return false;
      if (Win != other.Win) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // XORs in only nonzero fields, which keeps it consistent with Equals; a bet with every field
      // zero and no unknown fields hashes to exactly 1.
      int hash = 1;
      if (Id != 0UL) hash ^= Id.GetHashCode();
      if (PlaceId != 0) hash ^= PlaceId.GetHashCode();
      if (TaleId != 0) hash ^= TaleId.GetHashCode();
      if (Bet != 0) hash ^= Bet.GetHashCode();
      if (Win != 0) hash ^= Win.GetHashCode();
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
      // Each tag byte is the field number shifted left three bits plus wire type 0 (varint): Id is
      // field 1, so (1 << 3) | 0 = 8, and PlaceId, TaleId, Bet and Win give 16, 24, 32 and 40 the
      // same way. Fields go out in ascending number order and zero-valued ones are left out.
      if (Id != 0UL) {
        output.WriteRawTag(8);
        output.WriteUInt64(Id);
      }
      if (PlaceId != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(PlaceId);
      }
      if (TaleId != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(TaleId);
      }
      if (Bet != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(Bet);
      }
      if (Win != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(Win);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Must count exactly what InternalWriteTo writes, because the library sizes buffers and
      // length prefixes from it; each present field costs one tag byte plus its varint, e.g. Bet =
      // 300 needs two varint bytes, so three in all, while Id can take up to ten.
      int size = 0;
      if (Id != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Id);
      }
      if (PlaceId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PlaceId);
      }
      if (TaleId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TaleId);
      }
      if (Bet != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Bet);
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
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PHiLoBet other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only nonzero source fields overwrite, so a merge can never reset a field back to zero; to
      // clear one, assign 0 directly.
      if (other.Id != 0UL) {
        Id = other.Id;
      }
      if (other.PlaceId != 0) {
        PlaceId = other.PlaceId;
      }
      if (other.TaleId != 0) {
        TaleId = other.TaleId;
      }
      if (other.Bet != 0) {
        Bet = other.Bet;
      }
      if (other.Win != 0) {
        Win = other.Win;
      }
      // Unknown fields from the source are added to this message's set rather than replacing it.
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
      // ReadTag returns 0 at the end of the input, which ends the loop; a field that appears more
      // than once keeps the last value read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not listed below, including a known field number arriving with a different
            // wire type, is stored in _unknownFields instead of being dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Id = input.ReadUInt64();
            break;
          }
          case 16: {
            PlaceId = input.ReadUInt32();
            break;
          }
          case 24: {
            TaleId = input.ReadUInt32();
            break;
          }
          case 32: {
            Bet = input.ReadUInt32();
            break;
          }
          case 40: {
            Win = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
