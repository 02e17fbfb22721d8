// Replacement for the MavLinkNet library (MAVLink message classes and packet encoder), which no
// package registry serves. Written from its callers in LorneRen/src (ReplayFlightData.cs;
// ThreadHelperClass.cs only has the `using`), with only what they use: the WIND and STATUSTEXT
// messages and the encoder that turns one into a MAVLink 1 frame.
//
// MAVLink 1 frame, as written here:
//   byte 0      0xFE start byte
//   byte 1      payload length
//   byte 2      sequence number
//   byte 3      system id
//   byte 4      component id
//   byte 5      message id
//   byte 6..    payload, fields in wire order, multi-byte values little-endian
//   last 2      checksum, low byte first: CRC-16/MCRF4XX ("X.25" in MAVLink; polynomial 0x1021
//               reflected, start value 0xFFFF, no final xor) over bytes 1.. to the end of the
//               payload, then over the message's CRC_EXTRA byte.
// WIND        id 168, CRC_EXTRA 1,  payload 12 bytes: float direction, float speed, float speed_z.
// STATUSTEXT  id 253, CRC_EXTRA 83, payload 51 bytes: uint8 severity, char[50] text (one byte per
//             character, cut at 50, padded with zero bytes).

using System;

namespace MavLinkNet
{
    /// <summary>A MAVLink message that knows its id, CRC_EXTRA byte and payload.</summary>
    public abstract class UasMessage
    {
        internal abstract byte MessageId { get; }

        internal abstract byte CrcExtra { get; }

        internal abstract byte[] GetPayload();
    }

    /// <summary>WIND (168): wind direction in degrees and speed in m/s.</summary>
    public class UasWind : UasMessage
    {
        public float Direction { get; set; }

        public float Speed { get; set; }

        internal override byte MessageId { get { return 168; } }

        internal override byte CrcExtra { get { return 1; } }

        internal override byte[] GetPayload()
        {
            byte[] payload = new byte[12];
            PutFloat(payload, 0, Direction);
            PutFloat(payload, 4, Speed);
            PutFloat(payload, 8, 0f); // speed_z: the program never sets it
            return payload;
        }

        private static void PutFloat(byte[] buffer, int offset, float value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            Buffer.BlockCopy(bytes, 0, buffer, offset, 4);
        }
    }

    /// <summary>STATUSTEXT (253): a text of up to 50 characters. Severity is sent as 0.</summary>
    public class UasStatustext : UasMessage
    {
        private const int TextLength = 50;

        public char[] Text { get; set; }

        internal override byte MessageId { get { return 253; } }

        internal override byte CrcExtra { get { return 83; } }

        internal override byte[] GetPayload()
        {
            byte[] payload = new byte[1 + TextLength]; // all zero: severity 0, zero padding
            if (Text != null)
            {
                for (int i = 0; i < Text.Length && i < TextLength; i++)
                {
                    payload[1 + i] = (byte)Text[i]; // one byte per char; ASCII is kept as is
                }
            }
            return payload;
        }
    }

    public static class MavLinkPacket
    {
        /// <summary>
        /// Returns the MAVLink 1 frame for <paramref name="message"/> (layout at the top of this
        /// file). The program passes 0 as <paramref name="reserved"/>; a MAVLink 1 frame has no
        /// field for it, so it is not used.
        /// </summary>
        public static byte[] GetBytesForMessage(UasMessage message, byte systemId, byte componentId, byte sequenceNumber, byte reserved)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }
            byte[] payload = message.GetPayload();
            byte[] frame = new byte[6 + payload.Length + 2];
            frame[0] = 0xFE;
            frame[1] = (byte)payload.Length;
            frame[2] = sequenceNumber;
            frame[3] = systemId;
            frame[4] = componentId;
            frame[5] = message.MessageId;
            Buffer.BlockCopy(payload, 0, frame, 6, payload.Length);

            ushort crc = 0xFFFF;
            for (int i = 1; i < 6 + payload.Length; i++)
            {
                crc = Accumulate(crc, frame[i]);
            }
            crc = Accumulate(crc, message.CrcExtra);
            frame[frame.Length - 2] = (byte)(crc & 0xFF);
            frame[frame.Length - 1] = (byte)(crc >> 8);
            return frame;
        }

        // One byte into the CRC-16/MCRF4XX checksum.
        private static ushort Accumulate(ushort crc, byte data)
        {
            int tmp = data ^ (crc & 0xFF);
            tmp = (tmp ^ (tmp << 4)) & 0xFF;
            return (ushort)((crc >> 8) ^ (tmp << 8) ^ (tmp << 3) ^ (tmp >> 4));
        }
    }
}
