/*
 * Carries a jackpot group's name, currency, service and account numbers, an optional nested
 * PEventConfigurationJackpot and a key, and converts them to and from the protobuf wire format.
 * Reading enters through Parser or MergeFrom(CodedInputStream) and ends in InternalMergeFrom.
 * Writing goes through WriteTo into InternalWriteTo, and CalculateSize must count exactly the
 * bytes InternalWriteTo emits. Scalar fields at their defaults (empty string, zero) are not
 * written, hashed or merged. The nested configuration is tracked as null or non-null instead, so
 * an empty configuration that is present still goes on the wire. Unrecognised tags are kept in
 * _unknownFields and written back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.QuadaNia {

  /// <summary>
  /// Message to transmit jackpot configuration
  /// </summary>
  public sealed class PEventJackpotGroupConfiguration : pb::IMessage<PEventJackpotGroupConfiguration>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory returns a fresh empty message for each parse.
    /// </summary>
    private static readonly pb::MessageParser<PEventJackpotGroupConfiguration> _parser = new pb::MessageParser<PEventJackpotGroupConfiguration>(() => new PEventJackpotGroupConfiguration());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PEventJackpotGroupConfiguration> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // This message is entry 10 of the QuadaniaEventsReflection message type list, so the index
      // has to match that list's order.
      get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaEventsReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PEventJackpotGroupConfiguration() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PEventJackpotGroupConfiguration(PEventJackpotGroupConfiguration other) : this() {
      jackpotGroupName_ = other.jackpotGroupName_;
      currency_ = other.currency_;
      serviceId_ = other.serviceId_;
      accountId_ = other.accountId_;
      // The nested configuration is copied through its own Clone, so changing it on the copy
      // leaves the original alone; null stays null.
      configuration_ = other.configuration_ != null ? other.configuration_.Clone() : null;
      jpKey_ = other.jpKey_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PEventJackpotGroupConfiguration Clone() {
      return new PEventJackpotGroupConfiguration(this);
    }

    /// <summary>Field number for the "jackpot_group_name" field.</summary>
    public const int JackpotGroupNameFieldNumber = 1;
    private string jackpotGroupName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string JackpotGroupName {
      get { return jackpotGroupName_; }
      set {
        // Null is refused with an exception; the empty string stands for unset and is not written.
        jackpotGroupName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "currency" field.</summary>
    public const int CurrencyFieldNumber = 2;
    private string currency_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Currency {
      get { return currency_; }
      set {
        currency_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "service_id" field.</summary>
    public const int ServiceIdFieldNumber = 3;
    /// <summary>
    /// Zero means unset: a ServiceId of 0 is never written and reads back as 0.
    /// </summary>
    private int serviceId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int ServiceId {
      get { return serviceId_; }
      set {
        serviceId_ = value;
      }
    }

    /// <summary>Field number for the "account_id" field.</summary>
    public const int AccountIdFieldNumber = 4;
    /// <summary>
    /// This is an unsigned 64-bit value, so the account number goes out as a plain varint with no
    /// sign extension.
    /// </summary>
    private ulong accountId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ulong AccountId {
      get { return accountId_; }
      set {
        accountId_ = value;
      }
    }

    /// <summary>Field number for the "configuration" field.</summary>
    public const int ConfigurationFieldNumber = 5;
    /// <summary>
    /// Unlike the string fields, this may be null, which means the configuration is absent.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.QuadaNia.PEventConfigurationJackpot configuration_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PEventConfigurationJackpot Configuration {
      get { return configuration_; }
      set {
        // There is no null check here: assigning null removes the nested configuration from later
        // output.
        configuration_ = value;
      }
    }

    /// <summary>Field number for the "jp_key" field.</summary>
    public const int JpKeyFieldNumber = 6;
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
      return Equals(other as PEventJackpotGroupConfiguration);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PEventJackpotGroupConfiguration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (JackpotGroupName != other.JackpotGroupName) return false;
      if (Currency != other.Currency) return false;
      if (ServiceId != other.ServiceId) return false;
      if (AccountId != other.AccountId) return false;
      // object.Equals treats two nulls as equal and otherwise calls
      // PEventConfigurationJackpot.Equals, which compares field by field, including the order of
      // the jackpot list.
      if (!object.Equals(Configuration, other.Configuration)) return false;
      if (JpKey != other.JpKey) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (JackpotGroupName.Length != 0) hash ^= JackpotGroupName.GetHashCode();
      if (Currency.Length != 0) hash ^= Currency.GetHashCode();
      if (ServiceId != 0) hash ^= ServiceId.GetHashCode();
      if (AccountId != 0UL) hash ^= AccountId.GetHashCode();
      // A configuration that is present hashes by its content, which keeps the hash consistent
      // with the value-based Equals above.
      if (configuration_ != null) hash ^= Configuration.GetHashCode();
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
        // Tag 10 = (1 << 3) | 2, a length-delimited field 1.
        output.WriteRawTag(10);
        output.WriteString(JackpotGroupName);
      }
      if (Currency.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Currency);
      }
      if (ServiceId != 0) {
        // Tag 24 = (3 << 3) | 0, a varint field 3; WriteInt32 sign-extends negative values, so any
        // negative ServiceId takes 10 bytes.
        output.WriteRawTag(24);
        output.WriteInt32(ServiceId);
      }
      if (AccountId != 0UL) {
        // Tag 32 = (4 << 3) | 0, a varint field 4.
        output.WriteRawTag(32);
        output.WriteUInt64(AccountId);
      }
      if (configuration_ != null) {
        // Tag 42 = (5 << 3) | 2; WriteMessage writes the nested message's size as a length prefix
        // before its bytes.
        output.WriteRawTag(42);
        output.WriteMessage(Configuration);
      }
      if (JpKey.Length != 0) {
        output.WriteRawTag(50);
        // Tag 50 = (6 << 3) | 2.
        output.WriteString(JpKey);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (JackpotGroupName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(JackpotGroupName);
      }
      if (Currency.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Currency);
      }
      if (ServiceId != 0) {
        // One tag byte plus the varint: ServiceId 5 costs 1 + 1 = 2 bytes, and ServiceId 300 costs
        // 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ServiceId);
      }
      if (AccountId != 0UL) {
        // Varints carry 7 bits per byte, so AccountId 1000 needs 2 bytes, and the field takes 3
        // bytes with its tag.
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(AccountId);
      }
      if (configuration_ != null) {
        // ComputeMessageSize counts the length prefix as well as the nested message's own
        // CalculateSize.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Configuration);
      }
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
    public void MergeFrom(PEventJackpotGroupConfiguration other) {
      if (other == null) {
        return;
      }
      if (other.JackpotGroupName.Length != 0) {
        JackpotGroupName = other.JackpotGroupName;
      }
      if (other.Currency.Length != 0) {
        Currency = other.Currency;
      }
      if (other.ServiceId != 0) {
        ServiceId = other.ServiceId;
      }
      if (other.AccountId != 0UL) {
        AccountId = other.AccountId;
      }
      // A nested configuration that is present is merged into ours field by field instead of
      // replacing it. An empty one is created first when ours is null, and the other message's
      // jackpots are appended to ours.
      if (other.configuration_ != null) {
        if (configuration_ == null) {
          Configuration = new global::ZalmeNo.Internal.Proto.QuadaNia.PEventConfigurationJackpot();
        }
        Configuration.MergeFrom(other.Configuration);
      }
      if (other.JpKey.Length != 0) {
        JpKey = other.JpKey;
      }
      // This keeps this message's unknown fields and adds the other message's.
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
      // The loop runs until ReadTag returns 0, the end of this message's bytes.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unmatched tags are kept as unknown fields, including a known field number that
            // arrives with an unexpected wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            JackpotGroupName = input.ReadString();
            break;
          }
          case 18: {
            Currency = input.ReadString();
            break;
          }
          case 24: {
            // For repeated scalar tags the value read last wins, because each read simply
            // overwrites.
            ServiceId = input.ReadInt32();
            break;
          }
          case 32: {
            AccountId = input.ReadUInt64();
            break;
          }
          case 42: {
            // If field 5 appears more than once, later occurrences merge into the same object
            // instead of replacing it, just as MergeFrom does.
            if (configuration_ == null) {
              Configuration = new global::ZalmeNo.Internal.Proto.QuadaNia.PEventConfigurationJackpot();
            }
            // ReadMessage reads the length prefix and parses exactly that many bytes into
            // Configuration.
            input.ReadMessage(Configuration);
            break;
          }
          case 50: {
            JpKey = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
