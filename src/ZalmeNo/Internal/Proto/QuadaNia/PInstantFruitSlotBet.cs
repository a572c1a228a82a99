/*
 * Holds one bet as a protobuf message: its ids, its totals and a list of per-seat entries, each a
 * PInstantFruitSlotBetPlace nested under field 6. Parser creates an empty instance and
 * InternalMergeFrom fills it tag by tag. InternalWriteTo and CalculateSize visit fields 1 to 6 in
 * the same order and skip zero scalars, so the two must stay in step or a length prefix written
 * from CalculateSize will not match the bytes written. A PInstantFruitSlotState carries these
 * messages in its Bets list, so changes to this layout change how every state is parsed.
 * Unrecognised tags are kept in _unknownFields and written back out.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace ZalmeNo.Internal.Proto.QuadaNia
{
    public sealed class PInstantFruitSlotBet : pb::IMessage<PInstantFruitSlotBet>, pb::IBufferMessage
    {
        /// <summary>
        /// Each parse gets a new empty instance from this factory, so results from separate parses
        /// never share lists.
        /// </summary>
        private static readonly pb::MessageParser<PInstantFruitSlotBet> _parser = new pb::MessageParser<PInstantFruitSlotBet>(() => new PInstantFruitSlotBet());
        /// <summary>
        /// Stays null until an unknown tag is read. The writer, size, hash and equality methods all
        /// check for null before using it.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<PInstantFruitSlotBet> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor
        {
            // The descriptor is taken by position 4 in the reflection class's message list, so
            // this index is what links the class to its schema entry.
            get { return QuadaniaInstantFruitSlotsReflection.Descriptor.MessageTypes[4]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PInstantFruitSlotBet()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PInstantFruitSlotBet(PInstantFruitSlotBet other) : this()
        {
            id_ = other.id_;
            placeId_ = other.placeId_;
            stateId_ = other.stateId_;
            totalBet_ = other.totalBet_;
            totalWin_ = other.totalWin_;
            // Only Places needs cloning. The other five fields are value types and are copied
            // directly, and the cloned list keeps the copy's entries apart from the source's.
            places_ = other.places_.Clone();
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public PInstantFruitSlotBet Clone()
        {
            return new PInstantFruitSlotBet(this);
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

        public const int PlaceIdFieldNumber = 2;
        /// <summary>
        /// PlaceId is a uint32 on the wire, unlike the other numeric fields here, which are uint64.
        /// Values above uint.MaxValue cannot be carried.
        /// </summary>
        private uint placeId_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint PlaceId
        {
            get { return placeId_; }
            set { placeId_ = value; }
        }

        public const int StateIdFieldNumber = 3;
        private ulong stateId_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ulong StateId
        {
            get { return stateId_; }
            set { stateId_ = value; }
        }

        public const int TotalBetFieldNumber = 4;
        private ulong totalBet_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ulong TotalBet
        {
            get { return totalBet_; }
            set { totalBet_ = value; }
        }

        public const int TotalWinFieldNumber = 5;
        private ulong totalWin_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ulong TotalWin
        {
            get { return totalWin_; }
            set { totalWin_ = value; }
        }

        public const int PlacesFieldNumber = 6;
        /// <summary>
        /// Tag 50 is field 6 with wire type 2 (length-delimited): 6 &lt;&lt; 3 | 2. Each place is
        /// written as its own tagged, length-prefixed message.
        /// </summary>
        private static readonly pb::FieldCodec<PInstantFruitSlotBetPlace> _repeated_places_codec
            = pb::FieldCodec.ForMessage(50, PInstantFruitSlotBetPlace.Parser);
        private readonly pbc::RepeatedField<PInstantFruitSlotBetPlace> places_ = new pbc::RepeatedField<PInstantFruitSlotBetPlace>();

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<PInstantFruitSlotBetPlace> Places
        {
            get { return places_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as PInstantFruitSlotBet);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(PInstantFruitSlotBet other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(other, this)) return true;
            // Fields are compared in declaration order and the first mismatch returns false. The
            // places list is compared entry by entry, and unknown fields are compared last.
            if (Id != other.Id) return false;
            if (PlaceId != other.PlaceId) return false;
            if (StateId != other.StateId) return false;
            if (TotalBet != other.TotalBet) return false;
            if (TotalWin != other.TotalWin) return false;
            if (!places_.Equals(other.places_)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int hash = 1;
            if (Id != 0UL) hash ^= Id.GetHashCode();
            // Zero scalars are skipped, so a bet with every field at its default hashes to 1 XOR
            // the empty places hash XOR nothing else.
            if (PlaceId != 0U) hash ^= PlaceId.GetHashCode();
            if (StateId != 0UL) hash ^= StateId.GetHashCode();
            if (TotalBet != 0UL) hash ^= TotalBet.GetHashCode();
            if (TotalWin != 0UL) hash ^= TotalWin.GetHashCode();
            hash ^= places_.GetHashCode();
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
            // Each scalar is written only when it is non-zero. A bet with TotalWin = 0 therefore
            // sends no field 5, and the reader sees the default 0.
            if (Id != 0UL)
            {
                output.WriteRawTag(8);
                output.WriteUInt64(Id);
            }
            if (PlaceId != 0U)
            {
                // Tag 16 is field 2 with wire type 0 (varint). Tags 24, 32 and 40 below follow the
                // same rule for fields 3, 4 and 5.
                output.WriteRawTag(16);
                output.WriteUInt32(PlaceId);
            }
            if (StateId != 0UL)
            {
                output.WriteRawTag(24);
                output.WriteUInt64(StateId);
            }
            if (TotalBet != 0UL)
            {
                output.WriteRawTag(32);
                output.WriteUInt64(TotalBet);
            }
            if (TotalWin != 0UL)
            {
                output.WriteRawTag(40);
                output.WriteUInt64(TotalWin);
            }
            // Places are written after the scalars to keep field-number order. An empty list emits
            // nothing.
            places_.WriteTo(ref output, _repeated_places_codec);
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            // The size is built the same way as the write. For example, Id = 5 and TotalBet = 200
            // with no places gives (1 + 1) + (1 + 2) = 5 bytes.
            int size = 0;
            if (Id != 0UL)
            {
                size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Id);
            }
            if (PlaceId != 0U)
            {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PlaceId);
            }
            if (StateId != 0UL)
            {
                size += 1 + pb::CodedOutputStream.ComputeUInt64Size(StateId);
            }
            if (TotalBet != 0UL)
            {
                size += 1 + pb::CodedOutputStream.ComputeUInt64Size(TotalBet);
            }
            if (TotalWin != 0UL)
            {
                // The varint size grows with the value: 127 takes one byte and 128 takes two. A
                // large win therefore changes the total by more than one byte.
                size += 1 + pb::CodedOutputStream.ComputeUInt64Size(TotalWin);
            }
            size += places_.CalculateSize(_repeated_places_codec);
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(PInstantFruitSlotBet other)
        {
            if (other == null)
            {
                return;
            }
            // Only non-zero values from other overwrite this one. Merging a bet whose TotalWin is
            // 0 keeps the existing TotalWin, so merging cannot reset a field to zero.
            if (other.Id != 0UL)
            {
                Id = other.Id;
            }
            if (other.PlaceId != 0U)
            {
                PlaceId = other.PlaceId;
            }
            if (other.StateId != 0UL)
            {
                StateId = other.StateId;
            }
            if (other.TotalBet != 0UL)
            {
                TotalBet = other.TotalBet;
            }
            if (other.TotalWin != 0UL)
            {
                TotalWin = other.TotalWin;
            }
            // Places are appended rather than replaced. Merging the same bet twice duplicates its
            // place entries.
            places_.Add(other.places_);
            // Unknown fields from both messages are combined, not overwritten.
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
            // ReadTag yields 0 only at the end of input or at the end of the enclosing
            // length-limited message, so the loop reads exactly this bet's bytes.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        // An unknown tag, such as a field added on the server side later, is
                        // stored in _unknownFields rather than causing an error.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 8:
                        // If a scalar tag appears more than once, each read overwrites the last,
                        // so the final value in the stream wins.
                        Id = input.ReadUInt64();
                        break;
                    case 16:
                        PlaceId = input.ReadUInt32();
                        break;
                    case 24:
                        StateId = input.ReadUInt64();
                        break;
                    case 32:
                        TotalBet = input.ReadUInt64();
                        break;
                    case 40:
                        TotalWin = input.ReadUInt64();
                        break;
                    case 50:
                        // Each tag-50 record adds one place. Repeated records accumulate, so a
                        // stream with three tag-50 entries yields three places.
                        places_.AddEntriesFrom(ref input, _repeated_places_codec);
                        break;
                }
            }
        }
    }
}
