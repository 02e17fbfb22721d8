/*
 * Tests the byte framing of EarthConnectorPortableLib messages and the chunking done by
 * FileTransmitter. NewMessage builds a message holding a sensor feed, an autopilot altitude
 * command and a MAVLink sub-message. The tests either read that message back whole or cut its
 * stream inside the header and expect a refusal. The last test feeds a file of two and a half
 * chunks through FileTransmitter and checks the chunk indices, sizes, contents and reported
 * progress.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EarthConnectorPortableLib;
using Xunit;

namespace LorneRen.Tests
{
    public class EarthConnectorFramingTests
    {
        static Message NewMessage()
        {
            var message = new Message();
            SubMessage feed = SubMessage.CreateNewInstance(ESubMsgType.SensorFeed);
            feed.SimpleSubMsg.SubMsgFeed.Lat = 47.5;
            message.AppendSubMessage(feed);
            message.AppendSubMessage(SubMessage.CreateNewCmdInstance(SubMessageCommand.Types.ECommand.AutopilotCmdAlt, 3000));
            SubMessage mavlink = SubMessage.CreateNewInstance(ESubMsgType.MAVLinkMessage);
            mavlink.ReliableSubMsg.SubMsgMAVLinkMessage.Severity = 4;
            message.AppendSubMessage(mavlink);
            return message;
        }

        [Fact]
        public void Message_survives_serialize_and_deserialize()
        {
            Message sent = NewMessage();
            byte[] aBytes = sent.SerializeToByteStream("client", 7, 6, 0, out int nLength);

            var received = new Message();
            // nLength from the serializer, not aBytes.Length, is passed on as the count of valid
            // bytes.
            received.DeserializeFromByteStream(aBytes, nLength);

            Assert.Equal(sent.GetHeader(), received.GetHeader());
            Assert.Equal(sent.GetSubMessages(), received.GetSubMessages());
        }

        [Fact]
        public void Stream_shorter_than_its_header_length_is_refused()
        {
            byte[] aBytes = NewMessage().SerializeToByteStream("client", 7, 6, 0, out int _);
            // The stream starts with a UInt16 length read by BitConverter, so the header ends 2
            // bytes past that value. With a length of 40, nHeaderEnd is 42 and only 41 bytes are
            // offered.
            int nHeaderEnd = sizeof(UInt16) + BitConverter.ToUInt16(aBytes, 0);

            Assert.Throws<ArgumentException>(() => new Message().DeserializeFromByteStream(aBytes, nHeaderEnd - 1));
        }

        [Fact]
        public void FileTransmitter_sends_chunks_of_DefaultChunkSize_with_rising_progress()
        {
            int nChunk = SubMessageFileTransfer.DefaultChunkSize;
            // Byte i holds i cast to byte, wrapping at 256, so the joined chunks can be compared
            // byte for byte with the file.
            byte[] aFile = Enumerable.Range(0, 2 * nChunk + nChunk / 2).Select(i => (byte)i).ToArray();
            var progress = new List<short>();
            var transmitter = new FileTransmitter { UpdateProgress = p => progress.Add(p) };
            Assert.True(transmitter.Initialize(new StreamReader(new MemoryStream(aFile)), EFileTransferType.VideoToStorage, "video.mp4"));

            var chunks = new List<SubMessageFileTransfer>();
            for (int i = 0; i < 3; i++)
            {
                var chunk = new SubMessageFileTransfer();
                transmitter.TxFileTransferRequested(chunk);
                chunks.Add(chunk);
            }
            // Three requests exhaust the file, so a fourth would have nothing to send.
            transmitter.Stop();

            Assert.Equal(new[] { 0, 1, 2 }, chunks.Select(c => c.ChunkIndex));
            Assert.Equal(new[] { nChunk, nChunk, nChunk / 2 }, chunks.Select(c => c.Chunk.Length));
            Assert.Equal(aFile, chunks.SelectMany(c => c.Chunk.ToByteArray()));
            Assert.All(chunks, c => Assert.Equal(aFile.Length, c.FileLength));
            // Progress counts chunks, not bytes. 100·k/3 truncated gives 33, 66 and 100, while
            // byte fractions of 2.5 chunks would give 40, 80 and 100.
            Assert.Equal(new short[] { 33, 66, 100 }, progress);
        }
    }
}
