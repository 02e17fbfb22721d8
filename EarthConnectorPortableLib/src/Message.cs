/*
 * Builds and parses a framed message made of one header sub-message followed by any number of
 * sub-messages, each protobuf-encoded and preceded by a two-byte length. The header's
 * ContainedSubMessages list records the type of each appended sub-message in order, and parsing
 * uses that list to know how many blocks follow. A Message is filled with Append calls and written
 * with SerializeToByteStream, or read back with DeserializeFromByteStream, after which the
 * accessors return the parsed parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Google.Protobuf;
using BelriNorPortableLib;

namespace EarthConnectorPortableLib
{
    public class Message
    {
        //
        // -- Private members
        //
        internal SubMessage       m_header = null;
        internal List<SubMessage> m_aSubMessages = new List<SubMessage>();

        //
        // -- Public methods
        //
        public Message()
        {
            m_header = SubMessage.CreateNewInstance(ESubMsgType.Header);
        }

        /// <summary>
        /// Holds the byte count of the last serialized stream, or the received count passed to
        /// DeserializeFromByteStream exactly as given.
        /// </summary>
        private long m_nSizeBytes;
        public long Size
        {
            get { return m_nSizeBytes; }
        }

        /// <summary>
        /// Empties the sub-message list and the header's type list together so they stay in step.
        /// The client ID and references in the header are kept.
        /// </summary>
        public void Clear()
        {
            m_header.SimpleSubMsg.SubMsgHeader.ContainedSubMessages.Clear();
            m_aSubMessages.Clear();
        }

        /// <summary>
        /// Replaces, in place, the first sub-message with the same type, keeping its position so
        /// the header's type list still matches. Only when no type matches is the new one appended.
        /// </summary>
        public void AppendUniqueSubMessage(SubMessage newSubMessage)
        {
            bool bAdd = true;
            for(int i=0; i<m_aSubMessages.Count; i++)
            {
                if( newSubMessage.Type == m_aSubMessages[i].Type )
                {
                    m_aSubMessages[i] = newSubMessage;
                    bAdd = false;
                    break;
                }
            }

            if( bAdd )
                AppendSubMessage(newSubMessage);
        }

        public void AppendSubMessage(SubMessage newSubMessage )
        {
            m_aSubMessages.Add(newSubMessage);
            m_header.SimpleSubMsg.SubMsgHeader.ContainedSubMessages.Add((int)newSubMessage.Type);
        }

        public byte[] SerializeToByteStream(string strClientId, int nRunningReference, int nResponseToRunningReference, int nMinimumStreamLength, out int nMessageLength)
        {
            m_header.SimpleSubMsg.SubMsgHeader.ClientID                     = strClientId;
            m_header.SimpleSubMsg.SubMsgHeader.RunningReference             = nRunningReference;
            m_header.SimpleSubMsg.SubMsgHeader.ResponseToRunningReference   = nResponseToRunningReference;

            List<byte> aByteStream      = new List<byte>();

            byte[] aSubMsgAsBytes       = m_header.ToByteArray();
            // BitConverter writes the length prefix in the machine's byte order, and the parser
            // reads it back the same way.
            aByteStream.AddRange(BitConverter.GetBytes((UInt16)aSubMsgAsBytes.Length));
            aByteStream.AddRange(aSubMsgAsBytes);

            try
            {
                // If a sub-message fails to serialize, the error is logged and the bytes written
                // so far are returned.
                foreach( SubMessage subMessage in m_aSubMessages )
                {
                    aSubMsgAsBytes  = subMessage.ToByteArray();
                    aByteStream.AddRange(BitConverter.GetBytes((UInt16)aSubMsgAsBytes.Length));
                    aByteStream.AddRange( aSubMsgAsBytes );
                }
            }
            catch (Exception exc)
            {
                CommonLogWriter.WriteErrorLogEntry(false, ()=>{return exc.ToString();}, "Message:SerializeToByteStream");
            }

            m_nSizeBytes = nMessageLength = aByteStream.Count;
            
            return aByteStream.ToArray();
        }

        public void DeserializeFromByteStream(byte[] aBytes, int nReceivedBytesCount)
        {
            m_nSizeBytes = nReceivedBytesCount;

            // Clamps the usable count to the range from zero to the array length, so a count of
            // 100 with an 80-byte array uses 80.
            int nAvailable  = Math.Min(Math.Max(nReceivedBytesCount, 0), aBytes.Length);
            if (nAvailable < sizeof(UInt16))
                throw new ArgumentException("Received byte stream is too short for a header.", "nReceivedBytesCount");

            int nOffset     = 0;
            UInt16 nLength  = BitConverter.ToUInt16(aBytes, nOffset);
            nOffset += sizeof(UInt16);

            if (nLength > nAvailable - nOffset)
                throw new ArgumentException("Header length exceeds the received byte count.", "aBytes");

            byte[] aBufResult   = new byte[nLength];
            Array.Copy(aBytes, nOffset, aBufResult, 0, nLength);
            nOffset += nLength;
            m_header = SubMessage.Parser.ParseFrom(aBufResult);

            try
            {
                // Parsed sub-messages are added to the existing list without clearing it. A block
                // whose prefix or body runs past the available bytes ends the loop, and earlier
                // blocks are kept.
                foreach (int nSubMsgType in m_header.SimpleSubMsg.SubMsgHeader.ContainedSubMessages)
                {
                    if (nOffset + sizeof(UInt16) <= nAvailable)
                    {
                        nLength = BitConverter.ToUInt16(aBytes, nOffset);
                        nOffset += sizeof(UInt16);

                        if (nLength > nAvailable - nOffset)
                            break;

                        aBufResult = new byte[nLength];
                        Array.Copy(aBytes, nOffset, aBufResult, 0, nLength);
                        nOffset += nLength;
                        SubMessage subMessage = SubMessage.Parser.ParseFrom(aBufResult);
                        m_aSubMessages.Add(subMessage);
                    }
                }
            }
            catch (Exception exc)
            {
                CommonLogWriter.WriteErrorLogEntry(false, ()=>{return exc.ToString();}, "Message:DeserializeFromByteStream");
            }
        }

        //
        // -- Data accessors
        //
        public SubMessage GetHeader()
        {
            return m_header;
        }

        public List<SubMessage> GetSubMessages()
        {
            return m_aSubMessages;
        }

        /// <summary>
        /// Returns the first match in list order, or null when no sub-message has the type.
        /// </summary>
        public SubMessage GetFirstSubMessage(ESubMsgType eType)
        {
            foreach(SubMessage subMessage in m_aSubMessages)
            {
                if( subMessage.Type == eType )
                    return subMessage;
            }

            return null;
        }

    }
}
