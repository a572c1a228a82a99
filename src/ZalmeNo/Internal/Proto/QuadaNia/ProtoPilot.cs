/*
 * Defines two protobuf message classes for the Google.Protobuf runtime: PPilotInfo, a flat record
 * of unsigned numbers, strings, an enum and a bool that can nest one PPilotCustomSkin, which
 * carries two signed integers and a list of signed integers. Each class serializes through
 * InternalWriteTo and CalculateSize, which test the same non-default conditions so the computed
 * size matches the bytes written. Each parses through InternalMergeFrom, which dispatches on wire
 * tags. Scalars at their default value are not written; merging copies only non-default scalars,
 * appends repeated values and merges the nested message field by field.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.QuadaNia {

#region Messages
/// <summary>
/// Mutable message whose scalar fields start at zero, false or the empty string and whose repeated
/// fields start empty; only CustomSkin starts null, and null is how an absent nested message is
/// represented in serialization and equality.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed class PPilotInfo : pb::IMessage<PPilotInfo>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser whose factory builds a fresh empty PPilotInfo for each parse, so parsed
  /// instances do not share field state.
  /// </summary>
  private static readonly pb::MessageParser<PPilotInfo> _parser = new pb::MessageParser<PPilotInfo>(() => new PPilotInfo());
  /// <summary>
  /// Holds fields from input whose tags match no case in InternalMergeFrom; stays null until the
  /// first such field arrives, which is why the write, size, hash and merge code check it for null.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<PPilotInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Position 10 in the message list of the file descriptor; reflection and diagnostic formatting
    // find this type's field layout through that entry.
    get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaPilotReflection.Descriptor.MessageTypes[10]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotInfo() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotInfo(PPilotInfo other) : this() {
    // Repeated fields are cloned so that appending to the copy leaves the source untouched;
    // strings are shared, which is harmless because strings are immutable.
    bets_ = other.bets_.Clone();
    version_ = other.version_;
    online_ = other.online_;
    valueFormat_ = other.valueFormat_;
    skin_ = other.skin_;
    message_ = other.message_.Clone();
    stateName_ = other.stateName_;
    logoUrl_ = other.logoUrl_;
    language_ = other.language_;
    disableLogo_ = other.disableLogo_;
    // Deep copy of the nested message, keeping null as null so that a copy of a message without
    // CustomSkin also has none.
    customSkin_ = other.customSkin_ != null ? other.customSkin_.Clone() : null;
    bannerUrl_ = other.bannerUrl_;
    // Unknown fields are cloned as well, so a copy serializes to the same bytes as its source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotInfo Clone() {
    return new PPilotInfo(this);
  }

  /// <summary>Field number for the "bets" field.</summary>
  public const int BetsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with wire type 2 (1 × 8 + 2), so bets are written packed as one tag, one
  /// length and the varints back to back; for bets [1, 300] that is 1 + 1 + (1 + 2) = 5 bytes.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_bets_codec
      = pb::FieldCodec.ForUInt32(10);
  /// <summary>
  /// Readonly with no setter on Bets: callers change the list in place, and Clone and MergeFrom
  /// work on this one instance.
  /// </summary>
  private readonly pbc::RepeatedField<uint> bets_ = new pbc::RepeatedField<uint>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<uint> Bets {
    get { return bets_; }
  }

  /// <summary>Field number for the "version" field.</summary>
  public const int VersionFieldNumber = 2;
  /// <summary>
  /// Zero doubles as unset: a zero Version is neither written, hashed nor copied by MergeFrom.
  /// </summary>
  private ulong version_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong Version {
    get { return version_; }
    set {
      version_ = value;
    }
  }

  /// <summary>Field number for the "online" field.</summary>
  public const int OnlineFieldNumber = 3;
  private uint online_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public uint Online {
    get { return online_; }
    set {
      online_ = value;
    }
  }

  /// <summary>Field number for the "valueFormat" field.</summary>
  public const int ValueFormatFieldNumber = 4;
  private string valueFormat_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string ValueFormat {
    get { return valueFormat_; }
    set {
      // CheckNotNull throws on null; assign an empty string to clear the field, which then is not
      // serialized.
      valueFormat_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "skin" field.</summary>
  public const int SkinFieldNumber = 5;
  /// <summary>
  /// Default is treated as unset throughout, so it is skipped when writing, hashing and merging.
  /// </summary>
  private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotSkin skin_ = global::ZalmeNo.Internal.Proto.QuadaNia.PPilotSkin.Default;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotSkin Skin {
    get { return skin_; }
    set {
      skin_ = value;
    }
  }

  /// <summary>Field number for the "message" field.</summary>
  public const int MessageFieldNumber = 6;
  /// <summary>
  /// Tag 50 is field 6 with wire type 2; strings cannot be packed, so each entry gets its own tag
  /// and length prefix.
  /// </summary>
  private static readonly pb::FieldCodec<string> _repeated_message_codec
      = pb::FieldCodec.ForString(50);
  private readonly pbc::RepeatedField<string> message_ = new pbc::RepeatedField<string>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<string> Message {
    get { return message_; }
  }

  /// <summary>Field number for the "state_name" field.</summary>
  public const int StateNameFieldNumber = 8;
  private string stateName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string StateName {
    get { return stateName_; }
    set {
      stateName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "logo_url" field.</summary>
  public const int LogoUrlFieldNumber = 9;
  private string logoUrl_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string LogoUrl {
    get { return logoUrl_; }
    set {
      logoUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "language" field.</summary>
  public const int LanguageFieldNumber = 10;
  private string language_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string Language {
    get { return language_; }
    set {
      language_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "disable_logo" field.</summary>
  public const int DisableLogoFieldNumber = 11;
  private bool disableLogo_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool DisableLogo {
    get { return disableLogo_; }
    set {
      disableLogo_ = value;
    }
  }

  /// <summary>Field number for the "custom_skin" field.</summary>
  public const int CustomSkinFieldNumber = 12;
  /// <summary>
  /// Null means the nested message is absent; an empty PPilotCustomSkin is different, as it is
  /// still written under tag 98 with a zero length and does not equal null.
  /// </summary>
  private global::ZalmeNo.Internal.Proto.QuadaNia.PPilotCustomSkin customSkin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::ZalmeNo.Internal.Proto.QuadaNia.PPilotCustomSkin CustomSkin {
    get { return customSkin_; }
    set {
      customSkin_ = value;
    }
  }

  /// <summary>Field number for the "banner_url" field.</summary>
  public const int BannerUrlFieldNumber = 13;
  private string bannerUrl_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string BannerUrl {
    get { return bannerUrl_; }
    set {
      bannerUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    // The as-cast turns an object of any other type into null, which the typed overload answers
    // with false.
    return Equals(other as PPilotInfo);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(PPilotInfo other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality compares count and elements in order, so bets [1, 2] and [2, 1] are
    // unequal.
    if(!bets_.Equals(other.bets_)) return false;
    if (Version != other.Version) return false;
    if (Online != other.Online) return false;
    if (ValueFormat != other.ValueFormat) return false;
    if (Skin != other.Skin) return false;
    if(!message_.Equals(other.message_)) return false;
    if (StateName != other.StateName) return false;
    if (LogoUrl != other.LogoUrl) return false;
    if (Language != other.Language) return false;
    if (DisableLogo != other.DisableLogo) return false;
    // object.Equals covers the cases where one or both nested messages are null before calling
    // PPilotCustomSkin.Equals.
    if (!object.Equals(CustomSkin, other.CustomSkin)) return false;
    if (BannerUrl != other.BannerUrl) return false;
    // Unknown fields take part in equality, so messages parsed from inputs that differ only in
    // unrecognised fields compare unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only fields that are not at their default, the same test the write
    // code uses; equal messages hash alike because Equals compares the same fields.
    int hash = 1;
    hash ^= bets_.GetHashCode();
    if (Version != 0UL) hash ^= Version.GetHashCode();
    if (Online != 0) hash ^= Online.GetHashCode();
    if (ValueFormat.Length != 0) hash ^= ValueFormat.GetHashCode();
    if (Skin != global::ZalmeNo.Internal.Proto.QuadaNia.PPilotSkin.Default) hash ^= Skin.GetHashCode();
    hash ^= message_.GetHashCode();
    if (StateName.Length != 0) hash ^= StateName.GetHashCode();
    if (LogoUrl.Length != 0) hash ^= LogoUrl.GetHashCode();
    if (Language.Length != 0) hash ^= Language.GetHashCode();
    if (DisableLogo != false) hash ^= DisableLogo.GetHashCode();
    if (customSkin_ != null) hash ^= CustomSkin.GetHashCode();
    if (BannerUrl.Length != 0) hash ^= BannerUrl.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    // Returns JSON text meant for logging and debugging, built from the descriptor.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Hands the stream to InternalWriteTo through the buffer-based writer.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Field 1 goes first; an empty list writes no bytes at all.
    bets_.WriteTo(ref output, _repeated_bets_codec);
    if (Version != 0UL) {
      // Raw tags are field number × 8 + wire type: 16 is field 2 as a varint, 24 is field 3 and 40
      // is the enum in field 5.
      output.WriteRawTag(16);
      output.WriteUInt64(Version);
    }
    if (Online != 0) {
      output.WriteRawTag(24);
      output.WriteUInt32(Online);
    }
    if (ValueFormat.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(ValueFormat);
    }
    if (Skin != global::ZalmeNo.Internal.Proto.QuadaNia.PPilotSkin.Default) {
      output.WriteRawTag(40);
      // The enum is written as its int value; CalculateSize uses the same cast so the sizes agree.
      output.WriteEnum((int) Skin);
    }
    message_.WriteTo(ref output, _repeated_message_codec);
    if (StateName.Length != 0) {
      // Tag 66 is field 8 with wire type 2 (8 × 8 + 2); the string follows as a length prefix plus
      // its UTF-8 bytes.
      output.WriteRawTag(66);
      output.WriteString(StateName);
    }
    if (LogoUrl.Length != 0) {
      output.WriteRawTag(74);
      output.WriteString(LogoUrl);
    }
    if (Language.Length != 0) {
      output.WriteRawTag(82);
      output.WriteString(Language);
    }
    if (DisableLogo != false) {
      output.WriteRawTag(88);
      output.WriteBool(DisableLogo);
    }
    if (customSkin_ != null) {
      output.WriteRawTag(98);
      // WriteMessage prefixes the nested message with its length, taken from
      // PPilotCustomSkin.CalculateSize.
      output.WriteMessage(CustomSkin);
    }
    if (BannerUrl.Length != 0) {
      output.WriteRawTag(106);
      output.WriteString(BannerUrl);
    }
    // Unknown fields are written after every known field, so a round trip keeps them although not
    // their original position.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    // Must mirror InternalWriteTo condition by condition, because length prefixes for this message
    // when nested are taken from this total.
    int size = 0;
    size += bets_.CalculateSize(_repeated_bets_codec);
    if (Version != 0UL) {
      // Every field number here is at most 15, so each tag fits in one byte, hence the leading 1;
      // Version = 300 needs a two-byte varint and adds 1 + 2 = 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Version);
    }
    if (Online != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Online);
    }
    if (ValueFormat.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ValueFormat);
    }
    if (Skin != global::ZalmeNo.Internal.Proto.QuadaNia.PPilotSkin.Default) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Skin);
    }
    size += message_.CalculateSize(_repeated_message_codec);
    if (StateName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(StateName);
    }
    if (LogoUrl.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(LogoUrl);
    }
    if (Language.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Language);
    }
    if (DisableLogo != false) {
      // A true bool costs one tag byte plus one value byte.
      size += 1 + 1;
    }
    if (customSkin_ != null) {
      // ComputeMessageSize adds the size of the length prefix itself to the nested message's size.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CustomSkin);
    }
    if (BannerUrl.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(BannerUrl);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(PPilotInfo other) {
    // Merging null is a no-op rather than an error.
    if (other == null) {
      return;
    }
    // Repeated values are appended, not replaced: merging bets [3] into [1, 2] gives [1, 2, 3].
    bets_.Add(other.bets_);
    // Scalars are copied only when other holds a non-default value, so a source at default never
    // clears a value already set here.
    if (other.Version != 0UL) {
      Version = other.Version;
    }
    if (other.Online != 0) {
      Online = other.Online;
    }
    if (other.ValueFormat.Length != 0) {
      ValueFormat = other.ValueFormat;
    }
    if (other.Skin != global::ZalmeNo.Internal.Proto.QuadaNia.PPilotSkin.Default) {
      Skin = other.Skin;
    }
    // Message strings are appended the same way, so merging the same source twice duplicates them.
    message_.Add(other.message_);
    if (other.StateName.Length != 0) {
      StateName = other.StateName;
    }
    if (other.LogoUrl.Length != 0) {
      LogoUrl = other.LogoUrl;
    }
    if (other.Language.Length != 0) {
      Language = other.Language;
    }
    // By the non-default rule, merging DisableLogo false into true leaves it true.
    if (other.DisableLogo != false) {
      DisableLogo = other.DisableLogo;
    }
    // The nested message is merged field by field into this side's own instance, created empty
    // first if needed, so the two messages do not end up sharing one PPilotCustomSkin.
    if (other.customSkin_ != null) {
      if (customSkin_ == null) {
        CustomSkin = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotCustomSkin();
      }
      CustomSkin.MergeFrom(other.CustomSkin);
    }
    if (other.BannerUrl.Length != 0) {
      BannerUrl = other.BannerUrl;
    }
    // Returns the combined set, which stays null when neither side has unknown fields.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Parses into this instance: scalars from input overwrite current values and repeated fields
    // are appended to.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, ending the loop; a scalar field seen twice keeps
    // its last value.
    while ((tag = input.ReadTag()) != 0) {
      // Tags are split into ranges only to shorten each switch; every range's default case still
      // routes unmatched tags to the unknown-field set.
      if (tag <= 40) {
        switch (tag) {
          // Both encodings of bets are accepted, 10 for packed and 8 for a single unpacked varint,
          // and AddEntriesFrom appends in either case.
          case 10:
          case 8: {
            bets_.AddEntriesFrom(ref input, _repeated_bets_codec);
            break;
          }
          case 16: {
            Version = input.ReadUInt64();
            break;
          }
          case 24: {
            Online = input.ReadUInt32();
            break;
          }
          case 34: {
            // ReadString decodes UTF-8; a later tag 34 replaces the value read earlier.
            ValueFormat = input.ReadString();
            break;
          }
          case 40: {
            // ReadEnum returns the raw int, and the cast keeps values that PPilotSkin does not
            // name instead of rejecting them.
            Skin = (global::ZalmeNo.Internal.Proto.QuadaNia.PPilotSkin) input.ReadEnum();
            break;
          }
          default:
            // Skips the whole field whatever its wire type and stores it, so parsing continues at
            // the next tag.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
        }
      } else if (tag <= 88) {
        switch (tag) {
          case 50: {
            message_.AddEntriesFrom(ref input, _repeated_message_codec);
            break;
          }
          case 66: {
            StateName = input.ReadString();
            break;
          }
          case 74: {
            LogoUrl = input.ReadString();
            break;
          }
          case 82: {
            Language = input.ReadString();
            break;
          }
          case 88: {
            DisableLogo = input.ReadBool();
            break;
          }
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
        }
      } else {
        switch (tag) {
          case 98: {
            // Reuses an existing nested message, so a second tag 98 merges into it instead of
            // replacing it.
            if (customSkin_ == null) {
              CustomSkin = new global::ZalmeNo.Internal.Proto.QuadaNia.PPilotCustomSkin();
            }
            // ReadMessage reads the length prefix and parses the nested fields within that many
            // bytes.
            input.ReadMessage(CustomSkin);
            break;
          }
          case 106: {
            BannerUrl = input.ReadString();
            break;
          }
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
        }
      }
    }
  }
}

/// <summary>
/// Nested message held by PPilotInfo.CustomSkin: two signed ints and a list of signed ints, all
/// starting at zero or empty, with the same unknown-field handling as PPilotInfo.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed class PPilotCustomSkin : pb::IMessage<PPilotCustomSkin>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<PPilotCustomSkin> _parser = new pb::MessageParser<PPilotCustomSkin>(() => new PPilotCustomSkin());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<PPilotCustomSkin> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Position 11 in the message list of the file descriptor.
    get { return global::ZalmeNo.Internal.Proto.QuadaNia.QuadaniaPilotReflection.Descriptor.MessageTypes[11]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotCustomSkin() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotCustomSkin(PPilotCustomSkin other) : this() {
    background_ = other.background_;
    rocketSkin_ = other.rocketSkin_;
    // Only the list needs cloning; the two ints are plain value copies.
    rocketElements_ = other.rocketElements_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPilotCustomSkin Clone() {
    return new PPilotCustomSkin(this);
  }

  /// <summary>Field number for the "background" field.</summary>
  public const int BackgroundFieldNumber = 1;
  /// <summary>
  /// Signed int32, so negative values are legal; they are costly on the wire, as CalculateSize
  /// shows.
  /// </summary>
  private int background_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int Background {
    get { return background_; }
    set {
      background_ = value;
    }
  }

  /// <summary>Field number for the "rocketSkin" field.</summary>
  public const int RocketSkinFieldNumber = 2;
  private int rocketSkin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int RocketSkin {
    get { return rocketSkin_; }
    set {
      rocketSkin_ = value;
    }
  }

  /// <summary>Field number for the "rocketElements" field.</summary>
  public const int RocketElementsFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 with wire type 2, so rocketElements are written packed; as with bets, an
  /// empty list writes nothing.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_rocketElements_codec
      = pb::FieldCodec.ForInt32(26);
  private readonly pbc::RepeatedField<int> rocketElements_ = new pbc::RepeatedField<int>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<int> RocketElements {
    get { return rocketElements_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as PPilotCustomSkin);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(PPilotCustomSkin other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Background != other.Background) return false;
    if (RocketSkin != other.RocketSkin) return false;
    // Element-wise, order-sensitive comparison of the two lists.
    if(!rocketElements_.Equals(other.rocketElements_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Zero ints are left out of the hash, just as they are left out of the output.
    if (Background != 0) hash ^= Background.GetHashCode();
    if (RocketSkin != 0) hash ^= RocketSkin.GetHashCode();
    hash ^= rocketElements_.GetHashCode();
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
    // Tag 8 is field 1 as a varint and 16 is field 2; both are skipped when zero.
    if (Background != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Background);
    }
    if (RocketSkin != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(RocketSkin);
    }
    rocketElements_.WriteTo(ref output, _repeated_rocketElements_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Background != 0) {
      // ComputeInt32Size sign-extends negatives to 64 bits, so Background = -1 costs 1 + 10 = 11
      // bytes while Background = 5 costs 1 + 1 = 2.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Background);
    }
    if (RocketSkin != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(RocketSkin);
    }
    size += rocketElements_.CalculateSize(_repeated_rocketElements_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(PPilotCustomSkin other) {
    if (other == null) {
      return;
    }
    if (other.Background != 0) {
      Background = other.Background;
    }
    if (other.RocketSkin != 0) {
      RocketSkin = other.RocketSkin;
    }
    // Appends the source list; the ints follow the same non-zero rule as PPilotInfo.MergeFrom.
    rocketElements_.Add(other.rocketElements_);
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
    while ((tag = input.ReadTag()) != 0) {
      // Tags up to 16 cover the two scalar fields; everything above goes to the second switch.
      if (tag <= 16) {
        switch (tag) {
          case 8: {
            Background = input.ReadInt32();
            break;
          }
          case 16: {
            RocketSkin = input.ReadInt32();
            break;
          }
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
        }
      } else {
        switch (tag) {
          // 24 is a single unpacked varint for field 3 and 26 the packed form; AddEntriesFrom
          // appends in both cases.
          case 24:
          case 26: {
            rocketElements_.AddEntriesFrom(ref input, _repeated_rocketElements_codec);
            break;
          }
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
