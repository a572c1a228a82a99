/*
 * Holds one round's state as a protobuf message and converts it to and from the binary wire
 * format. Parser builds an empty instance and fills it through InternalMergeFrom. WriteTo and
 * CalculateSize walk the same fields in field-number order and skip zero scalars, so a default
 * value costs no bytes. Each entry in Bets is a PInstantFruitSlotBet written under field 2, so
 * parsing or writing a state recurses into that class. Clone, Equals and MergeFrom treat the four
 * fields, plus any unknown fields kept from parsing, as the whole state.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace ZalmeNo.Internal.Proto.QuadaNia
{
    public sealed class PInstantFruitSlotState : pb::IMessage<PInstantFruitSlotState>, pb::IBufferMessage
    {
        /// <summary>
        /// The factory returns a new instance on every call, so each parse fills its own object and
        /// never touches an earlier result.
        /// </summary>
        private static readonly pb::MessageParser<PInstantFruitSlotState> _parser = new pb::MessageParser<PInstantFruitSlotState>(() => new PInstantFruitSlotState());
        /// <summary>
        /// Holds any tags that InternalMergeFrom does not recognise. It stays null until one
        /// arrives, and WriteTo emits it again, so a parse-then-write round trip keeps fields this
        /// class has no property for.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<PInstantFruitSlotState> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor
        {
            // The descriptor is picked by position in the reflection class's message list, so
            // index 3 ties this class to one entry there.
            get { return QuadaniaInstantFruitSlotsReflection.Descriptor.MessageTypes[3]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PInstantFruitSlotState()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PInstantFruitSlotState(PInstantFruitSlotState other) : this()
        {
            id_ = other.id_;
            // Bets and Sectors are cloned rather than shared, so adding or removing entries on the
            // copy does not change the source's lists.
            bets_ = other.bets_.Clone();
            sectors_ = other.sectors_.Clone();
            betValue_ = other.betValue_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PInstantFruitSlotState Clone()
        {
            return new PInstantFruitSlotState(this);
        }

        public const int IdFieldNumber = 1;
        private ulong id_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ulong Id
        {
            get { return id_; }
            set { id_ = value; }
        }

        public const int BetsFieldNumber = 2;
        /// <summary>
        /// Tag 18 is field 2 shifted left by three bits, combined with wire type 2
        /// (length-delimited): 2 &lt;&lt; 3 | 2.
        /// </summary>
        private static readonly pb::FieldCodec<PInstantFruitSlotBet> _repeated_bets_codec
            = pb::FieldCodec.ForMessage(18, PInstantFruitSlotBet.Parser);
        private readonly pbc::RepeatedField<PInstantFruitSlotBet> bets_ = new pbc::RepeatedField<PInstantFruitSlotBet>();

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<PInstantFruitSlotBet> Bets
        {
            get { return bets_; }
        }

        public const int SectorsFieldNumber = 3;
        /// <summary>
        /// Tag 26 is field 3 with wire type 2, which is the packed form that writes all sector
        /// values in a single length-prefixed block.
        /// </summary>
        private static readonly pb::FieldCodec<uint> _repeated_sectors_codec
            = pb::FieldCodec.ForUInt32(26);
        private readonly pbc::RepeatedField<uint> sectors_ = new pbc::RepeatedField<uint>();

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<uint> Sectors
        {
            get { return sectors_; }
        }

        public const int BetValueFieldNumber = 8;
        private long betValue_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public long BetValue
        {
            get { return betValue_; }
            set { betValue_ = value; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as PInstantFruitSlotState);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(PInstantFruitSlotState other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(other, this)) return true;
            if (Id != other.Id) return false;
            if (!bets_.Equals(other.bets_)) return false;
            if (!sectors_.Equals(other.sectors_)) return false;
            if (BetValue != other.BetValue) return false;
            // Unknown fields take part in equality, so two states with equal properties but
            // different unrecognised data are not equal.
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int hash = 1;
            // Zero fields are left out of the hash, so an unset Id and an explicit 0 give the same
            // hash, matching how Equals and the writer treat them.
            if (Id != 0UL) hash ^= Id.GetHashCode();
            hash ^= bets_.GetHashCode();
            hash ^= sectors_.GetHashCode();
            if (BetValue != 0L) hash ^= BetValue.GetHashCode();
            if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString()
        {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
        {
            // A zero Id is not written, so a reader cannot tell a zero Id from a missing one; both
            // read back as 0.
            if (Id != 0UL)
            {
                output.WriteRawTag(8);
                output.WriteUInt64(Id);
            }
            // An empty list writes nothing at all, not even a tag.
            bets_.WriteTo(ref output, _repeated_bets_codec);
            sectors_.WriteTo(ref output, _repeated_sectors_codec);
            if (BetValue != 0L)
            {
                // Tag 64 is field 8 with wire type 0 (varint): 8 << 3 | 0.
                output.WriteRawTag(64);
                output.WriteInt64(BetValue);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            int size = 0;
            if (Id != 0UL)
            {
                // The leading 1 is the single-byte tag, because field numbers below 16 fit in one
                // tag byte. For example, Id = 300 needs a two-byte varint, so it adds 1 + 2 = 3
                // bytes.
                size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Id);
            }
            size += bets_.CalculateSize(_repeated_bets_codec);
            size += sectors_.CalculateSize(_repeated_sectors_codec);
            if (BetValue != 0L)
            {
                // BetValue is a signed int64 varint, so any negative value always takes 10 bytes
                // plus the tag.
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(BetValue);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(PInstantFruitSlotState other)
        {
            if (other == null)
            {
                return;
            }
            // Merging never clears a field. A zero in other leaves this value as it is, and lists
            // are appended: two bets here plus one in other gives three.
            if (other.Id != 0UL)
            {
                Id = other.Id;
            }
            bets_.Add(other.bets_);
            sectors_.Add(other.sectors_);
            if (other.BetValue != 0L)
            {
                BetValue = other.BetValue;
            }
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input)
        {
            uint tag;
            // ReadTag returns 0 at the end of the message, which ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        // Unrecognised tags are kept rather than dropped, so they survive a later
                        // write.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 8:
                        Id = input.ReadUInt64();
                        break;
                    case 18:
                        bets_.AddEntriesFrom(ref input, _repeated_bets_codec);
                        break;
                    case 26:
                    // Both the packed form (26) and the one-value-per-tag form (24) are accepted
                    // for sectors, so a sender may use either encoding.
                    case 24:
                        sectors_.AddEntriesFrom(ref input, _repeated_sectors_codec);
                        break;
                    case 64:
                        // If field 8 appears more than once, the last value read wins.
                        BetValue = input.ReadInt64();
                        break;
                }
            }
        }
    }
}
