/*
 * Holds one protobuf message with seven scalar fields and implements its binary encoding. The
 * fields are two 64-bit IDs, a 32-bit place ID, a currency string, bet and win amounts, and a
 * status enum. Writing goes from WriteTo to InternalWriteTo, which emits only fields that differ
 * from their default, in field-number order. CalculateSize applies the same conditions so a length
 * prefix matches the bytes written. Reading goes from MergeFrom(CodedInputStream) to
 * InternalMergeFrom, which dispatches on wire tags and keeps unrecognised ones in _unknownFields
 * so they survive a later write. Equality, hashing and merging all follow the same rule: a default
 * value counts as absent.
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
/// No presence flags are kept, so a field left at zero or at an empty string looks the same as one
/// never set, and a reader cannot tell "not sent" from "sent as zero".
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGenerated]
[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
public sealed class PFrogBet : pb::IMessage<PFrogBet>
    , pb::IBufferMessage
{
  /// <summary>
  /// Each parse gets a fresh empty instance from the lambda and fills it through MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<PFrogBet> _parser = new pb::MessageParser<PFrogBet>(() => new PFrogBet());
  /// <summary>
  /// Stays null until a tag not handled in InternalMergeFrom is read, or until unknown fields are
  /// merged in; the null checks in GetHashCode, InternalWriteTo and CalculateSize rely on that.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<PFrogBet> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 6 picks this message's entry among the message types of the file descriptor built by
    // the reflection class, so it has to match the position at which that descriptor lists this
    // message.
    get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaFrogReflection.Descriptor.MessageTypes[6]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PFrogBet() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PFrogBet(PFrogBet other) : this() {
    // Every field is a value type or an immutable string, so copying them one by one gives a clone
    // that no later change on either side can reach.
    id_ = other.id_;
    placeId_ = other.placeId_;
    currency_ = other.currency_;
    stateId_ = other.stateId_;
    bet_ = other.bet_;
    win_ = other.win_;
    status_ = other.status_;
    // Unknown fields live in a mutable set, so they are cloned rather than shared; Clone takes its
    // whole result from this constructor.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PFrogBet Clone() {
    return new PFrogBet(this);
  }

  /// <summary>Field number for the "id" field.</summary>
  public const int IdFieldNumber = 1;
  private ulong id_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ulong Id {
    get { return id_; }
    set {
      id_ = value;
    }
  }

  /// <summary>Field number for the "place_id" field.</summary>
  public const int PlaceIdFieldNumber = 2;
  private uint placeId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public uint PlaceId {
    get { return placeId_; }
    set {
      placeId_ = value;
    }
  }

  /// <summary>Field number for the "currency" field.</summary>
  public const int CurrencyFieldNumber = 3;
  /// <summary>
  /// Starts as the empty string, not null, so the Length checks elsewhere need no null guard.
  /// </summary>
  private string currency_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Currency {
    get { return currency_; }
    set {
      // Assigning null throws ArgumentNullException instead of storing it, which upholds the
      // non-null rule that Equals, GetHashCode, InternalWriteTo and CalculateSize depend on.
      currency_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "state_id" field.</summary>
  public const int StateIdFieldNumber = 4;
  private ulong stateId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ulong StateId {
    get { return stateId_; }
    set {
      stateId_ = value;
    }
  }

  /// <summary>Field number for the "bet" field.</summary>
  public const int BetFieldNumber = 5;
  private ulong bet_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ulong Bet {
    get { return bet_; }
    set {
      bet_ = value;
    }
  }

  /// <summary>Field number for the "win" field.</summary>
  public const int WinFieldNumber = 6;
  private ulong win_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ulong Win {
    get { return win_; }
    set {
      win_ = value;
    }
  }

  /// <summary>Field number for the "status" field.</summary>
  public const int StatusFieldNumber = 7;
  /// <summary>
  /// Zero is the enum default and, like the zero numbers above, is treated as absent and not
  /// written.
  /// </summary>
  private global::ZalmeNo.Internal.Proto.QuadaNia.PFrogBetStatus status_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::ZalmeNo.Internal.Proto.QuadaNia.PFrogBetStatus Status {
    get { return status_; }
    set {
      status_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // A non-PFrogBet argument becomes null through the as-cast, so the typed overload returns
    // false for it.
    return Equals(other as PFrogBet);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(PFrogBet other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared by value; for Currency the string == operator compares contents
    // ordinally.
    if (Id != other.Id) return false;
    if (PlaceId != other.PlaceId) return false;
    if (Currency != other.Currency) return false;
    if (StateId != other.StateId) return false;
    if (Bet != other.Bet) return false;
    if (Win != other.Win) return false;
    if (Status != other.Status) return false;
    // The static object.Equals treats two null sets as equal, so two messages that never saw
    // unknown fields match once all known fields match.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Each non-default field is XORed in and default fields are skipped, so a message with every
    // field at default and no unknown fields hashes to 1. Equal messages give equal hashes because
    // both methods look at the same values.
    int hash = 1;
    if (Id != 0UL) hash ^= Id.GetHashCode();
    if (PlaceId != 0) hash ^= PlaceId.GetHashCode();
    if (Currency.Length != 0) hash ^= Currency.GetHashCode();
    if (StateId != 0UL) hash ^= StateId.GetHashCode();
    if (Bet != 0UL) hash ^= Bet.GetHashCode();
    if (Win != 0UL) hash ^= Win.GetHashCode();
    if (Status != 0) hash ^= Status.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Produces the message's JSON form for logs and debugging, not a wire format.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // The library routes this call back to InternalWriteTo through IBufferMessage.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each tag byte is (field number << 3) | wire type. Field 1 as a varint gives 8, field 3
    // length-delimited gives 3<<3|2 = 26, and field 7 gives 56. Skipped fields read back as their
    // default.
    if (Id != 0UL) {
      output.WriteRawTag(8);
      output.WriteUInt64(Id);
    }
    if (PlaceId != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(PlaceId);
    }
    if (Currency.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(Currency);
    }
    if (StateId != 0UL) {
      output.WriteRawTag(32);
      output.WriteUInt64(StateId);
    }
    if (Bet != 0UL) {
      output.WriteRawTag(40);
      output.WriteUInt64(Bet);
    }
    if (Win != 0UL) {
      output.WriteRawTag(48);
      output.WriteUInt64(Win);
    }
    if (Status != 0) {
      output.WriteRawTag(56);
      // The enum is written as its int value, so a number outside the declared members passes
      // through unchanged.
      output.WriteEnum((int) Status);
    }
    // Unknown fields are written last, after every known field.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // Must use exactly the same skip conditions as InternalWriteTo. The leading 1 counts the
    // one-byte tag, which is enough because every field number here is below 16. For example, Id =
    // 300 needs a two-byte varint and adds 1 + 2 = 3. For Currency, ComputeStringSize counts the
    // length prefix plus the UTF-8 bytes.
    int size = 0;
    if (Id != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Id);
    }
    if (PlaceId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PlaceId);
    }
    if (Currency.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Currency);
    }
    if (StateId != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(StateId);
    }
    if (Bet != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Bet);
    }
    if (Win != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Win);
    }
    if (Status != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(PFrogBet other) {
    // Merging null does nothing rather than throwing.
    if (other == null) {
      return;
    }
    // Only non-default values overwrite, so a merge can never reset a field to zero. With Bet = 5
    // here, other.Bet = 0 leaves it at 5, while other.Bet = 7 makes it 7.
    if (other.Id != 0UL) {
      Id = other.Id;
    }
    if (other.PlaceId != 0) {
      PlaceId = other.PlaceId;
    }
    if (other.Currency.Length != 0) {
      Currency = other.Currency;
    }
    if (other.StateId != 0UL) {
      StateId = other.StateId;
    }
    if (other.Bet != 0UL) {
      Bet = other.Bet;
    }
    if (other.Win != 0UL) {
      Win = other.Win;
    }
    if (other.Status != 0) {
      Status = other.Status;
    }
    // Unknown fields from both sides are combined, not replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Merges into the current values instead of clearing them first, reading until the input ends.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop. A field seen twice is assigned
    // twice, so the last occurrence wins.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unmatched tags are kept as unknown fields rather than dropped, so writing the message
          // again carries them along. This includes a known field number arriving with an
          // unexpected wire type.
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
        // Tag 26 is field 3 with wire type 2; ReadString reads a length prefix, then that many
        // UTF-8 bytes.
        case 26: {
          Currency = input.ReadString();
          break;
        }
        case 32: {
          StateId = input.ReadUInt64();
          break;
        }
        case 40: {
          Bet = input.ReadUInt64();
          break;
        }
        case 48: {
          Win = input.ReadUInt64();
          break;
        }
        case 56: {
          // The cast does not check the value against the declared members, so an unrecognised
          // number is kept as it is and written back unchanged.
          Status = (global::ZalmeNo.Internal.Proto.QuadaNia.PFrogBetStatus) input.ReadEnum();
          break;
        }
      }
    }
  }
}
#endregion

}

#endregion Designer generated code
