/*
 * Defines two protobuf message classes for event payloads: PEventPresetConfigurationChanged, which
 * carries a preset name, a currency and a nested PEventConfigurationAccount, and PEventFormats,
 * which carries eight display-format strings. Each class is parsed through its static Parser and
 * InternalMergeFrom, which dispatches on raw wire tags. Each is written through WriteTo,
 * InternalWriteTo and CalculateSize, and these must agree on which fields are emitted. An empty
 * string or a null nested message means the field is absent, so it is not written, hashed or
 * merged. Tags the switch does not handle are kept in _unknownFields and written back out, so that
 * data survives a parse and re-serialize.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.QuadaNia {

  /// <summary>
  /// Describes the configuration in a preset has been changed.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed partial class PEventPresetConfigurationChanged : pb::IMessage<PEventPresetConfigurationChanged>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory builds an empty message; Parser hands it out, so callers can
    /// parse bytes without first creating an instance.
    /// </summary>
    private static readonly pb::MessageParser<PEventPresetConfigurationChanged> _parser = new pb::MessageParser<PEventPresetConfigurationChanged>(() => new PEventPresetConfigurationChanged());
    /// <summary>
    /// Holds fields read from input whose tags this class does not handle. It stays null until one
    /// is seen, and it is compared, hashed, sized and written along with the known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<PEventPresetConfigurationChanged> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message at position 14 in the descriptor list built by
      // QuadaniaEventsReflection. The index must match the message's position in that list, or
      // reflection and JSON formatting will describe the wrong type.
      get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaEventsReflection.Descriptor.MessageTypes[14]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface member that forwards to the static Descriptor, so code holding only an
      // IMessage reaches the same descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PEventPresetConfigurationChanged() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PEventPresetConfigurationChanged(PEventPresetConfigurationChanged other) : this() {
      // Strings are assigned directly because .NET strings are immutable; only the nested message
      // goes through its own Clone. A null Configuration stays null, so the copy keeps it absent.
      presetName_ = other.presetName_;
      currency_ = other.currency_;
      configuration_ = other.configuration_ != null ? other.configuration_.Clone() : null;
      // The unknown fields are cloned as well, so the copy carries the same unrecognised data as
      // the source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PEventPresetConfigurationChanged Clone() {
      // Delegates to the copy constructor above.
      return new PEventPresetConfigurationChanged(this);
    }

    /// <summary>Field number for the "preset_name" field.</summary>
    public const int PresetNameFieldNumber = 2;

    /// <summary>Field number for the "currency" field.</summary>
    public const int CurrencyFieldNumber = 3;

    /// <summary>Field number for the "configuration" field.</summary>
    public const int ConfigurationFieldNumber = 4;

    /// <summary>
    /// Defaults to the empty string, which the serializer treats as absent. The setter rejects
    /// null, so this value cannot be null and the Length checks elsewhere need no null test.
    /// </summary>
    private string presetName_ = "";
    /// <summary>
    /// Preset name
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string PresetName {
      get { return presetName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null; assign "" to clear the field instead.
        presetName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string currency_ = "";
    /// <summary>
    /// Currency name
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Currency {
      get { return currency_; }
      set {
        currency_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Null means the nested configuration is absent. Unlike the string setters, this setter
    /// accepts null, so every method below checks configuration_ before using it.
    /// </summary>
    private global::ZalmeNo.Internal.Proto.QuadaNia.PEventConfigurationAccount configuration_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::ZalmeNo.Internal.Proto.QuadaNia.PEventConfigurationAccount Configuration {
      get { return configuration_; }
      set {
        configuration_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // An argument that is null or of another type becomes null through the as cast, so it
      // compares unequal.
      return Equals(other as PEventPresetConfigurationChanged);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(PEventPresetConfigurationChanged other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Strings are compared by value and the nested message through its own Equals, then the
      // unknown fields. Two messages that differ only in unrecognised data are therefore not
      // equal.
      if (PresetName != other.PresetName) return false;
      if (Currency != other.Currency) return false;
      if (!object.Equals(Configuration, other.Configuration)) return false;
      return object.Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Starts from 1 and XORs in the hash of each non-empty field; empty and absent fields are
      // skipped, which stays consistent with Equals. Because XOR ignores order, swapping equal
      // values between PresetName and Currency gives the same hash.
      if (PresetName.Length != 0) hash ^= PresetName.GetHashCode();
      if (Currency.Length != 0) hash ^= Currency.GetHashCode();
      if (configuration_ != null) hash ^= Configuration.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Returns a JSON rendering produced by the library's diagnostic formatter.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands the stream to the buffer-based path, which ends in InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is the field number shifted left three bits, ORed with wire type 2
      // (length-delimited): field 2 gives 18, field 3 gives 26 and field 4 gives 34. Empty strings
      // and a null Configuration are skipped, matching the checks in CalculateSize.
      if (PresetName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(PresetName);
      }
      if (Currency.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Currency);
      }
      if (configuration_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Configuration);
      }
      if (_unknownFields != null) {
        // Unrecognised fields read earlier are written after the known ones, so they are preserved
        // through a parse and re-serialize.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Each present field costs one tag byte, which is enough because every field number here is
      // below 16, plus the length prefix and payload counted by the Compute helpers. Currency
      // "EUR", for example, costs 1 + 1 + 3 = 5 bytes. Any change to InternalWriteTo must be
      // mirrored here.
      int size = 0;
      if (PresetName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PresetName);
      }
      if (Currency.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Currency);
      }
      if (configuration_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Configuration);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(PEventPresetConfigurationChanged other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      // Only non-empty strings overwrite, so merging a message whose fields are empty leaves this
      // message's values in place.
      if (other.PresetName.Length != 0) {
        PresetName = other.PresetName;
      }
      if (other.Currency.Length != 0) {
        Currency = other.Currency;
      }
      // The nested message is merged field by field instead of being replaced; an empty target
      // configuration is created first when this message has none.
      if (other.configuration_ != null) {
        if (configuration_ == null) {
          Configuration = new global::ZalmeNo.Internal.Proto.QuadaNia.PEventConfigurationAccount();
        }
        Configuration.MergeFrom(other.Configuration);
      }
      // Unknown fields from both messages are combined into one set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Delegates to the buffer-based parsing path, InternalMergeFrom below.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. The switch matches the
      // full tag value, so a known field number that arrives with an unexpected wire type falls
      // into default.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below, field 1 included, is stored rather than discarded, so it
            // can be written back out.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 18: {
            // If the field appears more than once, each read overwrites the last, so the final
            // occurrence in the input wins.
            PresetName = input.ReadString();
            break;
          }
          case 26: {
            Currency = input.ReadString();
            break;
          }
          case 34: {
            // A second occurrence of field 4 is merged into the Configuration already read instead
            // of replacing it.
            if (configuration_ == null) {
              Configuration = new global::ZalmeNo.Internal.Proto.QuadaNia.PEventConfigurationAccount();
            }
            // ReadMessage reads the length prefix and parses only that many bytes into the nested
            // message.
            input.ReadMessage(Configuration);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Contains various formats describing how certain fields should look, e.g.
  /// instead of having
  /// {
  ///     "amount": 100,
  ///     "currency": "EUR"
  /// }
  /// There can be a format to be: "{0:n2} {1}" and data to be:
  /// {
  ///     "amount": [100, "EUR"]
  /// }
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed partial class PEventFormats : pb::IMessage<PEventFormats>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Same parser pattern as the message above, with a factory that returns an empty
    /// PEventFormats.
    /// </summary>
    private static readonly pb::MessageParser<PEventFormats> _parser = new pb::MessageParser<PEventFormats>(() => new PEventFormats());
    /// <summary>
    /// Same role as in the message above: it keeps unhandled tags for equality, hashing, sizing and
    /// writing.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<PEventFormats> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Position 15 in QuadaniaEventsReflection's message list; it must stay in step with this
      // message's place there.
      get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaEventsReflection.Descriptor.MessageTypes[15]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Forwards to the static Descriptor for callers that hold only an IMessage.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PEventFormats() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PEventFormats(PEventFormats other) : this() {
      // All eight fields are immutable strings, so straight assignment yields an independent copy;
      // the unknown fields are cloned separately.
      valueFormat_ = other.valueFormat_;
      betFormat_ = other.betFormat_;
      winFormat_ = other.winFormat_;
      jackpotFormat_ = other.jackpotFormat_;
      entriesFormat_ = other.entriesFormat_;
      winningsFormat_ = other.winningsFormat_;
      finalBonusFormat_ = other.finalBonusFormat_;
      promoBonusFormat_ = other.promoBonusFormat_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PEventFormats Clone() {
      // Delegates to the copy constructor above.
      return new PEventFormats(this);
    }

    /// <summary>Field number for the "value_format" field.</summary>
    public const int ValueFormatFieldNumber = 1;

    /// <summary>Field number for the "bet_format" field.</summary>
    public const int BetFormatFieldNumber = 4;

    /// <summary>Field number for the "win_format" field.</summary>
    public const int WinFormatFieldNumber = 2;

    /// <summary>Field number for the "jackpot_format" field.</summary>
    public const int JackpotFormatFieldNumber = 3;

    /// <summary>Field number for the "entries_format" field.</summary>
    public const int EntriesFormatFieldNumber = 5;

    /// <summary>Field number for the "winnings_format" field.</summary>
    public const int WinningsFormatFieldNumber = 6;

    /// <summary>Field number for the "final_bonus_format" field.</summary>
    public const int FinalBonusFormatFieldNumber = 7;

    /// <summary>Field number for the "promo_bonus_format" field.</summary>
    public const int PromoBonusFormatFieldNumber = 8;

    /// <summary>
    /// Like all eight format strings in this class, it defaults to "" (meaning absent on the wire),
    /// and its setter rejects null with ArgumentNullException.
    /// </summary>
    private string valueFormat_ = "";
    /// <summary>
    /// Format used to display a bet, win, jackpot values
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ValueFormat {
      get { return valueFormat_; }
      set {
        valueFormat_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string betFormat_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string BetFormat {
      get { return betFormat_; }
      set {
        betFormat_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string winFormat_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string WinFormat {
      get { return winFormat_; }
      set {
        winFormat_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string jackpotFormat_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string JackpotFormat {
      get { return jackpotFormat_; }
      set {
        jackpotFormat_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string entriesFormat_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string EntriesFormat {
      get { return entriesFormat_; }
      set {
        entriesFormat_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string winningsFormat_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string WinningsFormat {
      get { return winningsFormat_; }
      set {
        winningsFormat_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string finalBonusFormat_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string FinalBonusFormat {
      get { return finalBonusFormat_; }
      set {
        finalBonusFormat_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string promoBonusFormat_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string PromoBonusFormat {
      get { return promoBonusFormat_; }
      set {
        promoBonusFormat_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // An argument that is null or of another type becomes null through the as cast and compares
      // unequal.
      return Equals(other as PEventFormats);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(PEventFormats other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares the eight strings in declaration order, then the unknown fields; the order only
      // affects how early a mismatch returns, not the result.
      if (ValueFormat != other.ValueFormat) return false;
      if (BetFormat != other.BetFormat) return false;
      if (WinFormat != other.WinFormat) return false;
      if (JackpotFormat != other.JackpotFormat) return false;
      if (EntriesFormat != other.EntriesFormat) return false;
      if (WinningsFormat != other.WinningsFormat) return false;
      if (FinalBonusFormat != other.FinalBonusFormat) return false;
      if (PromoBonusFormat != other.PromoBonusFormat) return false;
      return object.Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Same scheme as the message above: start at 1 and XOR in each non-empty string, then the
      // unknown fields if any exist.
      if (ValueFormat.Length != 0) hash ^= ValueFormat.GetHashCode();
      if (BetFormat.Length != 0) hash ^= BetFormat.GetHashCode();
      if (WinFormat.Length != 0) hash ^= WinFormat.GetHashCode();
      if (JackpotFormat.Length != 0) hash ^= JackpotFormat.GetHashCode();
      if (EntriesFormat.Length != 0) hash ^= EntriesFormat.GetHashCode();
      if (WinningsFormat.Length != 0) hash ^= WinningsFormat.GetHashCode();
      if (FinalBonusFormat.Length != 0) hash ^= FinalBonusFormat.GetHashCode();
      if (PromoBonusFormat.Length != 0) hash ^= PromoBonusFormat.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Returns a JSON rendering produced by the library's diagnostic formatter.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands the stream to the buffer-based path, which ends in InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in ascending field-number order rather than declaration order, so
      // BetFormat (field 4, tag 34) comes after JackpotFormat (field 3, tag 26). For fields 1
      // through 8, the tags run from 10 to 66 in steps of 8, each with wire type 2.
      if (ValueFormat.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ValueFormat);
      }
      if (WinFormat.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(WinFormat);
      }
      if (JackpotFormat.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(JackpotFormat);
      }
      if (BetFormat.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(BetFormat);
      }
      if (EntriesFormat.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(EntriesFormat);
      }
      if (WinningsFormat.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(WinningsFormat);
      }
      if (FinalBonusFormat.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(FinalBonusFormat);
      }
      if (PromoBonusFormat.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(PromoBonusFormat);
      }
      if (_unknownFields != null) {
        // Unrecognised fields are appended after the eight known ones.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Each non-empty string adds one tag byte plus its length prefix and UTF-8 bytes. For
      // example, ValueFormat "{0:n2} {1}" has 10 characters and costs 1 + 1 + 10 = 12 bytes. This
      // must stay in step with InternalWriteTo.
      int size = 0;
      if (ValueFormat.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ValueFormat);
      }
      if (BetFormat.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BetFormat);
      }
      if (WinFormat.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(WinFormat);
      }
      if (JackpotFormat.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(JackpotFormat);
      }
      if (EntriesFormat.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(EntriesFormat);
      }
      if (WinningsFormat.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(WinningsFormat);
      }
      if (FinalBonusFormat.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FinalBonusFormat);
      }
      if (PromoBonusFormat.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PromoBonusFormat);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(PEventFormats other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      // Non-empty source strings overwrite; empty ones keep the target's value, so a merge cannot
      // clear a format.
      if (other.ValueFormat.Length != 0) {
        ValueFormat = other.ValueFormat;
      }
      if (other.BetFormat.Length != 0) {
        BetFormat = other.BetFormat;
      }
      if (other.WinFormat.Length != 0) {
        WinFormat = other.WinFormat;
      }
      if (other.JackpotFormat.Length != 0) {
        JackpotFormat = other.JackpotFormat;
      }
      if (other.EntriesFormat.Length != 0) {
        EntriesFormat = other.EntriesFormat;
      }
      if (other.WinningsFormat.Length != 0) {
        WinningsFormat = other.WinningsFormat;
      }
      if (other.FinalBonusFormat.Length != 0) {
        FinalBonusFormat = other.FinalBonusFormat;
      }
      if (other.PromoBonusFormat.Length != 0) {
        PromoBonusFormat = other.PromoBonusFormat;
      }
      // Unknown fields from both messages are combined into one set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Delegates to the buffer-based parsing path, InternalMergeFrom below.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // The loop ends when ReadTag returns 0 at the end of the input; an unlisted tag value,
      // including a known field with another wire type, goes to default.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Stores any tag this switch does not handle, so it can be written back out by
            // InternalWriteTo.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            ValueFormat = input.ReadString();
            break;
          }
          case 18: {
            WinFormat = input.ReadString();
            break;
          }
          case 26: {
            JackpotFormat = input.ReadString();
            break;
          }
          // Tag 34 is field 4, so it sets BetFormat even though BetFormat is declared second among
          // the properties.
          case 34: {
            BetFormat = input.ReadString();
            break;
          }
          case 42: {
            EntriesFormat = input.ReadString();
            break;
          }
          case 50: {
            WinningsFormat = input.ReadString();
            break;
          }
          case 58: {
            FinalBonusFormat = input.ReadString();
            break;
          }
          // Field 8 is the highest number handled here; higher field numbers fall into default and
          // are kept as unknown fields.
          case 66: {
            PromoBonusFormat = input.ReadString();
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
