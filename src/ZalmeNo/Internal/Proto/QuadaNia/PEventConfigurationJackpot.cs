/*
 * Holds a jackpot group's name, a list of PEventJackpot entries and a key, and converts them to
 * and from the protobuf wire format. Reading enters through Parser or MergeFrom(CodedInputStream),
 * which passes control to InternalMergeFrom. Writing goes through WriteTo into InternalWriteTo,
 * and CalculateSize must count exactly the bytes InternalWriteTo emits. Fields left at their
 * defaults (empty strings, empty list) are not written, hashed or merged. Tags this type does not
 * recognise are kept in _unknownFields, so they survive a read and write round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.QuadaNia {

  /// <summary>
  /// Message describing jackpot configuration
  /// </summary>
  public sealed class PEventConfigurationJackpot : pb::IMessage<PEventConfigurationJackpot>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser whose factory makes a fresh empty message for each parse, so parsing
    /// always starts from default field values.
    /// </summary>
    private static readonly pb::MessageParser<PEventConfigurationJackpot> _parser = new pb::MessageParser<PEventConfigurationJackpot>(() => new PEventConfigurationJackpot());
    /// <summary>
    /// Stays null until a tag with no case in InternalMergeFrom is read or merged in; every use
    /// checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PEventConfigurationJackpot> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Finds this message's schema by position: it is entry 11 in the message type list of the
      // QuadaniaEventsReflection descriptor, so the index must match that list's order.
      get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaEventsReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PEventConfigurationJackpot() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PEventConfigurationJackpot(PEventConfigurationJackpot other) : this() {
      jackpotGroupName_ = other.jackpotGroupName_;
      // The list is cloned rather than shared, so adding to or removing from the copy's Jackpots
      // leaves the original unchanged; the strings are immutable and need no copy.
      jackpots_ = other.jackpots_.Clone();
      jpKey_ = other.jpKey_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PEventConfigurationJackpot Clone() {
      return new PEventConfigurationJackpot(this);
    }

    /// <summary>Field number for the "jackpot_group_name" field.</summary>
    public const int JackpotGroupNameFieldNumber = 1;
    private string jackpotGroupName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string JackpotGroupName {
      get { return jackpotGroupName_; }
      set {
        // Null is rejected with an exception; the empty string is the unset value and is left off
        // the wire.
        jackpotGroupName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "jackpots" field.</summary>
    public const int JackpotsFieldNumber = 2;
    /// <summary>
    /// Built with tag 18, which is field 2 shifted left three bits plus wire type 2
    /// (length-delimited), so each jackpot is written as its own tagged, length-prefixed
    /// submessage.
    /// </summary>
    private static readonly pb::FieldCodec<global::ZalmeNo.Internal.Proto.QuadaNia.PEventJackpot> _repeated_jackpots_codec
        = pb::FieldCodec.ForMessage(18, global::ZalmeNo.Internal.Proto.QuadaNia.PEventJackpot.Parser);
    private readonly pbc::RepeatedField<global::ZalmeNo.Internal.Proto.QuadaNia.PEventJackpot> jackpots_ = new pbc::RepeatedField<global::ZalmeNo.Internal.Proto.QuadaNia.PEventJackpot>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::ZalmeNo.Internal.Proto.QuadaNia.PEventJackpot> Jackpots {
      // There is only a getter: callers edit the list in place, and because the field is readonly
      // it is never null.
      get { return jackpots_; }
    }

    /// <summary>Field number for the "jp_key" field.</summary>
    public const int JpKeyFieldNumber = 3;
    private string jpKey_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string JpKey {
      get { return jpKey_; }
      set {
        jpKey_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PEventConfigurationJackpot);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PEventConfigurationJackpot other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (JackpotGroupName != other.JackpotGroupName) return false;
      // RepeatedField equality compares the count and then each element in order, so the same
      // jackpots in a different order make the messages unequal.
      if(!jackpots_.Equals(other.jackpots_)) return false;
      if (JpKey != other.JpKey) return false;
      // Unknown fields count toward equality, so two messages with the same known fields still
      // differ if one carried extra tags when it was parsed.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Empty strings are skipped, which matches the wire rule that default values are absent.
      if (JackpotGroupName.Length != 0) hash ^= JackpotGroupName.GetHashCode();
      hash ^= jackpots_.GetHashCode();
      if (JpKey.Length != 0) hash ^= JpKey.GetHashCode();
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
      if (JackpotGroupName.Length != 0) {
        // Tag 10 is field 1 with wire type 2: (1 << 3) | 2.
        output.WriteRawTag(10);
        output.WriteString(JackpotGroupName);
      }
      // Writes one tagged entry per jackpot; an empty list writes nothing.
      jackpots_.WriteTo(ref output, _repeated_jackpots_codec);
      if (JpKey.Length != 0) {
        // Tag 26 is field 3 with wire type 2: (3 << 3) | 2.
        output.WriteRawTag(26);
        output.WriteString(JpKey);
      }
      if (_unknownFields != null) {
        // Tags that were read but not understood are written back after the known fields.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (JackpotGroupName.Length != 0) {
        // One byte for tag 10, then the length prefix and the UTF-8 bytes: "abc" gives 1 + 1 + 3 =
        // 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(JackpotGroupName);
      }
      // For each jackpot this adds the tag byte, the length prefix and the submessage's own size.
      size += jackpots_.CalculateSize(_repeated_jackpots_codec);
      if (JpKey.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(JpKey);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PEventConfigurationJackpot other) {
      if (other == null) {
        return;
      }
      // Only a non-empty value overwrites, so merging in a message whose name is empty keeps the
      // current name.
      if (other.JackpotGroupName.Length != 0) {
        JackpotGroupName = other.JackpotGroupName;
      }
      // Jackpots are appended rather than replaced: merging 2 jackpots into a message that has 3
      // leaves 5.
      jackpots_.Add(other.jackpots_);
      if (other.JpKey.Length != 0) {
        JpKey = other.JpKey;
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
      // ReadTag returns 0 at the end of the message or input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag without a case is stored rather than dropped, including a known field number
            // that arrives with a different wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If tag 10 repeats, the later value overwrites the earlier one, so the last
            // occurrence wins.
            JackpotGroupName = input.ReadString();
            break;
          }
          case 18: {
            // Each occurrence of tag 18 appends one jackpot parsed with PEventJackpot.Parser.
            jackpots_.AddEntriesFrom(ref input, _repeated_jackpots_codec);
            break;
          }
          case 26: {
            JpKey = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
