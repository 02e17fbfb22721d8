/*
 * A protobuf message with three int64 fields (numbers 1, 2 and 3). It can be copied, compared,
 * hashed, turned into diagnostic JSON, written to a coded stream and merged from another instance
 * or from a stream. A zero value counts as absent: it is not written, adds no bytes in
 * CalculateSize and is not copied by MergeFrom(other). WriteTo and CalculateSize use the same zero
 * checks, so the computed size matches the bytes written.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

    #region Messages

    #region SubMessageTestContainer
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class SubMessageTestContainer : pb::IMessage<SubMessageTestContainer>
    {
        /// <summary>
        /// One shared parser whose factory makes an empty instance for each parse, which
        /// MergeFrom(CodedInputStream) then fills.
        /// </summary>
        private static readonly pb::MessageParser<SubMessageTestContainer> _parser = new pb::MessageParser<SubMessageTestContainer>(() => new SubMessageTestContainer());
        public const int RennorexsTxTSFieldNumber = 1;
        private long rennorexsTxTS_;
        public const int RelayServerRxTSFieldNumber = 2;
        private long relayServerRxTS_;
        public const int RelayServerTxTSFieldNumber = 3;
        private long relayServerTxTS_;

        public static pb::MessageParser<SubMessageTestContainer> Parser { get { return _parser; } }

        public static pbr::MessageDescriptor Descriptor {
            // Takes the first message type of the reflection descriptor, so this message must stay
            // at index 0 in that file's type list.
            get { return SubMessageTestContainerReflection.Descriptor.MessageTypes[0]; }
        }

        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        public SubMessageTestContainer()
        {
        }

        /// <summary>
        /// All three fields are plain longs, so copying them gives a fully independent instance.
        /// </summary>
        public SubMessageTestContainer(SubMessageTestContainer other) : this() {
            rennorexsTxTS_ = other.rennorexsTxTS_;
            relayServerRxTS_ = other.relayServerRxTS_;
            relayServerTxTS_ = other.relayServerTxTS_;
        }

        public SubMessageTestContainer Clone() {
            return new SubMessageTestContainer(this);
        }

        public long RennorexsTxTS {
            get { return rennorexsTxTS_; }
            set {
                rennorexsTxTS_ = value;
            }
        }

        public long RelayServerRxTS {
            get { return relayServerRxTS_; }
            set {
                relayServerRxTS_ = value;
            }
        }

        public long RelayServerTxTS {
            get { return relayServerTxTS_; }
            set {
                relayServerTxTS_ = value;
            }
        }

        public override bool Equals(object other) {
            // The `as` cast yields null for any other type, and the typed overload then returns
            // false.
            return Equals(other as SubMessageTestContainer);
        }

        public bool Equals(SubMessageTestContainer other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (RennorexsTxTS != other.RennorexsTxTS) return false;
            if (RelayServerRxTS != other.RelayServerRxTS) return false;
            if (RelayServerTxTS != other.RelayServerTxTS) return false;
            return true;
        }

        public override int GetHashCode() {
            // XOR of the field hashes, consistent with Equals. Equal values cancel each other:
            // with fields 5, 5 and 0 the hash is 1^5^5^0 = 1, the same as an all-zero message.
            return 1 ^ RennorexsTxTS.GetHashCode() ^ RelayServerRxTS.GetHashCode() ^ RelayServerTxTS.GetHashCode();
        }

        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Each tag is (field number &lt;&lt; 3) | wire type 0 (varint): 1&lt;&lt;3 = 8, 2&lt;&lt;3
        /// = 16, 3&lt;&lt;3 = 24.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            if (RennorexsTxTS != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(RennorexsTxTS);
            }
            if (RelayServerRxTS != 0L) {
                output.WriteRawTag(16);
                output.WriteInt64(RelayServerRxTS);
            }
            if (RelayServerTxTS != 0L) {
                output.WriteRawTag(24);
                output.WriteInt64(RelayServerTxTS);
            }
        }

        public int CalculateSize() {
            int size = 0;
            if (RennorexsTxTS != 0L) {
                // The tag takes 1 byte because the field numbers are below 16. A negative value
                // always takes the 10-byte varint maximum.
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(RennorexsTxTS);
            }
            if (RelayServerRxTS != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(RelayServerRxTS);
            }
            if (RelayServerTxTS != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(RelayServerTxTS);
            }
            return size;
        }

        public void MergeFrom(SubMessageTestContainer other) {
            // A null source leaves this instance unchanged.
            if (other == null) {
                return;
            }
            // A zero in the source is skipped, so merging can never reset a field here back to
            // zero.
            if (other.RennorexsTxTS != 0L) {
                RennorexsTxTS = other.RennorexsTxTS;
            }
            if (other.RelayServerRxTS != 0L) {
                RelayServerRxTS = other.RelayServerRxTS;
            }
            if (other.RelayServerTxTS != 0L) {
                RelayServerTxTS = other.RelayServerTxTS;
            }
        }

        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of input, which ends the loop.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Fields with unknown tags are skipped and not kept, so they are lost when
                        // the message is written again.
                        input.SkipLastField();
                        break;
                    case 8: {
                        // If a field appears more than once in the input, the last value read
                        // wins.
                        RennorexsTxTS = input.ReadInt64();
                        break;
                    }
                    case 16: {
                        RelayServerRxTS = input.ReadInt64();
                        break;
                    }
                    case 24: {
                        RelayServerTxTS = input.ReadInt64();
                        break;
                    }
                }
            }
        }
    }

    #endregion

    #endregion

