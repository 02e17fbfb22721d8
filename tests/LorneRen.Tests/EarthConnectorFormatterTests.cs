/*
 * Checks that each sub-message type listed in Fill survives a protobuf round trip with its
 * payload. The theory runs once per key of Fill. Each run creates the sub-message for the type,
 * sets one field through the mapped action, serializes it with ToByteArray and parses it back. It
 * then compares both the messages and their text forms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using Xunit;

namespace LorneRen.Tests
{
    public class EarthConnectorFormatterTests
    {
        // One field per payload of every type SubMessage.CreateNewInstance makes.
        static readonly Dictionary<ESubMsgType, Action<SubMessage>> Fill = new Dictionary<ESubMsgType, Action<SubMessage>>
        {
            { ESubMsgType.Header,                        m => m.SimpleSubMsg.SubMsgHeader.ClientID = "client" },
            { ESubMsgType.SensorFeed,                    m => m.SimpleSubMsg.SubMsgFeed.Acceleration = new EarthConnectorVector { Z = 9.81f } },
            { ESubMsgType.SensorLocationOnlyFeed,        m => m.SimpleSubMsg.SubMsgLocationOnlyFeed.Lat = 47.5 },
            { ESubMsgType.AutopilotState,                m => m.SimpleSubMsg.SubMsgAPState.IsOn = true },
            { ESubMsgType.TestContainer,                 m => m.SimpleSubMsg.SubMsgTestContainer.RelayServerRxTS = 42 },
            { ESubMsgType.Command,                       m => m.ReliableSubMsg.SubMsgCmd.Cmd = SubMessageCommand.Types.ECommand.AutopilotCmdOn },
            { ESubMsgType.FileTransferInitiation,        m => m.ReliableSubMsg.SubMsgFileTransferQuery.FileName = "video.mp4" },
            { ESubMsgType.FileTransfer,                  m => m.ReliableSubMsg.SubMsgFileTransfer.Chunk = ByteString.CopyFrom(1, 2, 3) },
            { ESubMsgType.DatasetTransferFileBasedQuery, m => m.ReliableSubMsg.SubMsgDataTransferQuery.QueryType = EDataTransferQueryType.Dataset },
            { ESubMsgType.DatasetTransfer,               m => m.ReliableSubMsg.SubMsgDataTransfer.Records.Add(new KeyValue { Key = "k", Value = "v" }) },
            { ESubMsgType.AutopilotNavigationData,       m => m.ReliableSubMsg.SubMsgAPNavData.WaypointsLatitude.Add(1.5) },
            { ESubMsgType.AutopilotRadioNavigationData,  m => m.ReliableSubMsg.SubMsgAPRadioNavData.Course = 270f },
            { ESubMsgType.MAVLinkMessage,                m => m.ReliableSubMsg.SubMsgMAVLinkMessage.RawMsg = ByteString.CopyFrom(0xFE, 9) },
        };

        /// <summary>
        /// Wraps each key of Fill as a one-element argument array for MemberData, so an entry added
        /// to Fill becomes one more test case.
        /// </summary>
        public static IEnumerable<object[]> Types => Fill.Keys.Select(t => new object[] { t });

        [Theory, MemberData(nameof(Types))]
        public void SubMessage_round_trips_with_its_payload(ESubMsgType type)
        {
            SubMessage sent = SubMessage.CreateNewInstance(type);
            // The values set are non-default (Z = 9.81f, IsOn = true, an added record), because
            // protobuf leaves default values out of the bytes. IsOn = false, for instance, would
            // encode nothing, and a lost payload field could go unnoticed.
            Fill[type](sent);

            SubMessage received = SubMessage.Parser.ParseFrom(sent.ToByteArray());

            // Generated message equality compares every field recursively, so a payload in the
            // wrong oneof case or with a changed value fails here.
            Assert.Equal(sent, received);
            // ToString walks the descriptors, so every .proto descriptor must load and match its class.
            Assert.Equal(sent.ToString(), received.ToString());
        }
    }
}
