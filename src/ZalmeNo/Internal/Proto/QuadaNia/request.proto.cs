/*
 * Holds one client-to-server game request: two byte-string fields, Token and Trx, plus eight
 * optional action sub-messages, and converts it to and from the protobuf wire format. Sending goes
 * through CalculateSize and WriteTo, which ends in InternalWriteTo. Receiving goes through Parser
 * or MergeFrom(CodedInputStream), which ends in InternalMergeFrom. Tags that are not recognised
 * are kept in _unknownFields and written back out, so a parse-then-write round trip keeps them.
 * The class does not stop more than one action field from being set at once; each one is written,
 * compared and merged on its own.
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
  ///*
  /// PilotSplit requests / actions
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed class PSplitPilotGameRequest : pb::IMessage<PSplitPilotGameRequest>, pb::IMessage, global::System.IEquatable<PSplitPilotGameRequest>, pb::IDeepCloneable<PSplitPilotGameRequest>, pb::IBufferMessage {
    /// <summary>
    /// One shared parser; its factory makes a fresh empty request for each parse, and the parsed
    /// data is then merged into it.
    /// </summary>
    private static readonly pb::MessageParser<PSplitPilotGameRequest> _parser = new pb::MessageParser<PSplitPilotGameRequest>(() => new PSplitPilotGameRequest());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in; every method that uses it checks
    /// for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PSplitPilotGameRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Resolves to the first message type in the file's reflection descriptor, so this index must
      // stay in step with the order of messages in that descriptor.
      get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaPilotSplitReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PSplitPilotGameRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PSplitPilotGameRequest(PSplitPilotGameRequest other) : this() {
      // The byte fields are assigned by reference because ByteString is immutable in
      // Google.Protobuf, while each action sub-message below is deep-copied through its own Clone.
      token_ = other.token_;
      trx_ = other.trx_;
      ping_ = other.ping_ != null ? other.ping_.Clone() : null;
      bet_ = other.bet_ != null ? other.bet_.Clone() : null;
      take_ = other.take_ != null ? other.take_.Clone() : null;
      info_ = other.info_ != null ? other.info_.Clone() : null;
      buy_ = other.buy_ != null ? other.buy_.Clone() : null;
      keys_ = other.keys_ != null ? other.keys_.Clone() : null;
      logo_ = other.logo_ != null ? other.logo_.Clone() : null;
      unBet_ = other.unBet_ != null ? other.unBet_.Clone() : null;
      // The unknown fields are copied too, so a clone serialises to the same bytes as its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PSplitPilotGameRequest Clone() {
      // Returns a deep copy through the copy constructor, so changing a sub-message of the clone
      // leaves the source untouched.
      return new PSplitPilotGameRequest(this);
    }

    /// <summary>Field number for the "token" field.</summary>
    public const int TokenFieldNumber = 1;
    /// <summary>
    /// Starts as the empty ByteString rather than null, so the Length checks in hashing, writing
    /// and merging never need a null test.
    /// </summary>
    private pb::ByteString token_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pb::ByteString Token {
      get { return token_; }
      set {
        // A null value throws an ArgumentNullException; to clear the field, assign
        // ByteString.Empty.
        token_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "trx" field.</summary>
    public const int TrxFieldNumber = 2;
    /// <summary>
    /// Follows the same rule as token_: never null, and empty means unset, so an empty value is not
    /// written to the wire.
    /// </summary>
    private pb::ByteString trx_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pb::ByteString Trx {
      get { return trx_; }
      set {
        trx_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ping" field.</summary>
    public const int PingFieldNumber = 20;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotPing ping_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotPing Ping {
      get { return ping_; }
      set {
        // The action setters take null without a check, and null is how an action is marked as
        // absent in every method below.
        ping_ = value;
      }
    }

    /// <summary>Field number for the "bet" field.</summary>
    public const int BetFieldNumber = 21;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotBet bet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotBet Bet {
      get { return bet_; }
      set {
        bet_ = value;
      }
    }

    /// <summary>Field number for the "take" field.</summary>
    public const int TakeFieldNumber = 23;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotTake take_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotTake Take {
      get { return take_; }
      set {
        take_ = value;
      }
    }

    /// <summary>Field number for the "info" field.</summary>
    public const int InfoFieldNumber = 24;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotInfo info_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotInfo Info {
      get { return info_; }
      set {
        info_ = value;
      }
    }

    /// <summary>Field number for the "buy" field.</summary>
    public const int BuyFieldNumber = 26;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotBuy buy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotBuy Buy {
      get { return buy_; }
      set {
        buy_ = value;
      }
    }

    /// <summary>Field number for the "keys" field.</summary>
    public const int KeysFieldNumber = 27;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotKeys keys_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotKeys Keys {
      get { return keys_; }
      set {
        keys_ = value;
      }
    }

    /// <summary>Field number for the "logo" field.</summary>
    public const int LogoFieldNumber = 28;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotLogo logo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotLogo Logo {
      get { return logo_; }
      set {
        logo_ = value;
      }
    }

    /// <summary>Field number for the "unBet" field.</summary>
    public const int UnBetFieldNumber = 29;
    private global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotUnBet unBet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotUnBet UnBet {
      get { return unBet_; }
      set {
        unBet_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // A null argument, or one of another type, becomes null through the cast and so compares as
      // unequal.
      return Equals(other as PSplitPilotGameRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PSplitPilotGameRequest other) {
      // The null check has to come before any field is read from other.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The ByteString operators compare contents, not references, so two separately built tokens
      // with the same bytes count as equal.
      if (Token != other.Token) return false;
      if (Trx != other.Trx) return false;
      // object.Equals treats two nulls as equal and one null as unequal, and otherwise uses the
      // sub-message's own Equals.
      if (!object.Equals(Ping, other.Ping)) return false;
      if (!object.Equals(Bet, other.Bet)) return false;
      if (!object.Equals(Take, other.Take)) return false;
      if (!object.Equals(Info, other.Info)) return false;
      if (!object.Equals(Buy, other.Buy)) return false;
      if (!object.Equals(Keys, other.Keys)) return false;
      if (!object.Equals(Logo, other.Logo)) return false;
      if (!object.Equals(UnBet, other.UnBet)) return false;
      // Unknown fields take part in equality, so two requests whose known fields match can still
      // differ if one of them carried extra tags.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // XOR-combines the hashes of the fields that are set, starting from 1; unset fields are
      // skipped, which keeps the result consistent with Equals.
      int hash = 1;
      if (Token.Length != 0) hash ^= Token.GetHashCode();
      if (Trx.Length != 0) hash ^= Trx.GetHashCode();
      if (ping_ != null) hash ^= Ping.GetHashCode();
      if (bet_ != null) hash ^= Bet.GetHashCode();
      if (take_ != null) hash ^= Take.GetHashCode();
      if (info_ != null) hash ^= Info.GetHashCode();
      if (buy_ != null) hash ^= Buy.GetHashCode();
      if (keys_ != null) hash ^= Keys.GetHashCode();
      if (logo_ != null) hash ^= Logo.GetHashCode();
      if (unBet_ != null) hash ^= UnBet.GetHashCode();
      // Unknown fields are mixed in as well, to match their role in Equals.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Produces the JSON diagnostic form of the message, which is what DebuggerDisplay shows.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to the library, which calls InternalWriteTo below with a WriteContext.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in ascending field-number order, and only when they are set: byte
      // fields when non-empty, sub-messages when non-null.
      if (Token.Length != 0) {
        // Tag 10 is (1 << 3) | 2, field 1 with the length-delimited wire type; it fits in one byte
        // because it is below 128.
        output.WriteRawTag(10);
        output.WriteBytes(Token);
      }
      if (Trx.Length != 0) {
        output.WriteRawTag(18);
        output.WriteBytes(Trx);
      }
      if (ping_ != null) {
        // Field 20 gives tag (20 << 3) | 2 = 162, which as a varint is two bytes: (162 & 0x7F) |
        // 0x80 = 162, followed by 162 >> 7 = 1.
        output.WriteRawTag(162, 1);
        output.WriteMessage(Ping);
      }
      if (bet_ != null) {
        // Field 21 encodes the same way: tag 170 becomes the bytes 170, 1.
        output.WriteRawTag(170, 1);
        output.WriteMessage(Bet);
      }
      if (take_ != null) {
        output.WriteRawTag(186, 1);
        output.WriteMessage(Take);
      }
      if (info_ != null) {
        output.WriteRawTag(194, 1);
        output.WriteMessage(Info);
      }
      if (buy_ != null) {
        output.WriteRawTag(210, 1);
        output.WriteMessage(Buy);
      }
      if (keys_ != null) {
        output.WriteRawTag(218, 1);
        output.WriteMessage(Keys);
      }
      if (logo_ != null) {
        output.WriteRawTag(226, 1);
        output.WriteMessage(Logo);
      }
      if (unBet_ != null) {
        // Field 29 gives tag (29 << 3) | 2 = 234, written as the varint bytes 234, 1.
        output.WriteRawTag(234, 1);
        output.WriteMessage(UnBet);
      }
      // Unknown fields are written last, in the form they were read.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Has to add up exactly what InternalWriteTo writes, since callers use this size to allocate
      // buffers and to length-prefix nested messages.
      int size = 0;
      if (Token.Length != 0) {
        // One byte for the tag, plus the byte string's length varint and its contents.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Token);
      }
      if (Trx.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Trx);
      }
      if (ping_ != null) {
        // Two bytes, because the tags of fields 20 and above are 162 or more and so need a second
        // varint byte.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Ping);
      }
      if (bet_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Bet);
      }
      if (take_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Take);
      }
      if (info_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Info);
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
      if (unBet_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(UnBet);
      }
      if (_unknownFields != null) {
        // Unknown fields add their own encoded size, matching the final step of InternalWriteTo.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PSplitPilotGameRequest other) {
      // Merging from null does nothing and does not throw.
      if (other == null) {
        return;
      }
      // A byte field overwrites this one only when the source value is non-empty, so an empty
      // source never clears a value already set here.
      if (other.Token.Length != 0) {
        Token = other.Token;
      }
      if (other.Trx.Length != 0) {
        Trx = other.Trx;
      }
      if (other.ping_ != null) {
        // A missing sub-message is created empty first, so that the merge below always has a
        // target.
        if (ping_ == null) {
          Ping = new global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotPing();
        }
        // Sub-messages merge recursively field by field instead of being replaced, and the source
        // object itself is never shared.
        Ping.MergeFrom(other.Ping);
      }
      if (other.bet_ != null) {
        if (bet_ == null) {
          Bet = new global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotBet();
        }
        Bet.MergeFrom(other.Bet);
      }
      if (other.take_ != null) {
        if (take_ == null) {
          Take = new global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotTake();
        }
        Take.MergeFrom(other.Take);
      }
      if (other.info_ != null) {
        if (info_ == null) {
          Info = new global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotInfo();
        }
        Info.MergeFrom(other.Info);
      }
      if (other.buy_ != null) {
        if (buy_ == null) {
          Buy = new global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotBuy();
        }
        Buy.MergeFrom(other.Buy);
      }
      if (other.keys_ != null) {
        if (keys_ == null) {
          Keys = new global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotKeys();
        }
        Keys.MergeFrom(other.Keys);
      }
      if (other.logo_ != null) {
        if (logo_ == null) {
          Logo = new global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotLogo();
        }
        Logo.MergeFrom(other.Logo);
      }
      if (other.unBet_ != null) {
        if (unBet_ == null) {
          UnBet = new global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotUnBet();
        }
        UnBet.MergeFrom(other.UnBet);
      }
      // Unknown fields from both sides are combined; the result can stay null when neither side
      // has any.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Hands off to the library, which calls InternalMergeFrom below with a ParseContext.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; the method only adds to
      // the current contents and never clears fields first.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not handled below is stored whole in _unknownFields, so it is kept rather
            // than lost.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // The case values are full tags, not field numbers: 10 means field 1 as bytes, so a
          // repeated Token on the wire leaves the last value.
          case 10: {
            Token = input.ReadBytes();
            break;
          }
          case 18: {
            Trx = input.ReadBytes();
            break;
          }
          // 162 is the complete tag for field 20 (20 * 8 + 2), compared as one uint even though it
          // takes two bytes on the wire.
          case 162: {
            if (ping_ == null) {
              Ping = new global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotPing();
            }
            // If the same sub-message tag appears more than once, each occurrence is merged into
            // the existing instance rather than replacing it.
            input.ReadMessage(Ping);
            break;
          }
          case 170: {
            if (bet_ == null) {
              Bet = new global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotBet();
            }
            input.ReadMessage(Bet);
            break;
          }
          case 186: {
            if (take_ == null) {
              Take = new global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotTake();
            }
            input.ReadMessage(Take);
            break;
          }
          case 194: {
            if (info_ == null) {
              Info = new global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotInfo();
            }
            input.ReadMessage(Info);
            break;
          }
          case 210: {
            if (buy_ == null) {
              Buy = new global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotBuy();
            }
            input.ReadMessage(Buy);
            break;
          }
          case 218: {
            if (keys_ == null) {
              Keys = new global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotKeys();
            }
            input.ReadMessage(Keys);
            break;
          }
          case 226: {
            if (logo_ == null) {
              Logo = new global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotLogo();
            }
            input.ReadMessage(Logo);
            break;
          }
          // 234 is field 29 (29 * 8 + 2); like every action case, it creates the sub-message on
          // first sight and merges later occurrences into it.
          case 234: {
            if (unBet_ == null) {
              UnBet = new global::ZalmeNo.Internal.Proto.QuadaNia.PSplitPilotUnBet();
            }
            input.ReadMessage(UnBet);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
