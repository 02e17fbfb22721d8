using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using EarthConnectorPortableLib;
using LorneRen;
using LorneRen.Connection;
using Xunit;

// The relay, the navigation data folders and NavigationData.Instance are shared by the whole
// test process, so the test classes run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorneRen.Tests
{
    /// <summary>
    /// Every test class that talks to the relay joins this collection, so they run one at a time
    /// against the one MessageHub of the test process.
    /// </summary>
    [CollectionDefinition("Relay")]
    public class RelayCollection { }

    /// <summary>
    /// Starts MessageHub.Instance.Run() once, as Program does, with a main window that is never
    /// shown, and lets a test act as either peer over loopback.
    /// </summary>
    public static class Relay
    {
        private static readonly object s_lock = new object();
        private static MainFrame s_mainFrame;

        public static MainFrame Start()
        {
            lock (s_lock)
            {
                if (s_mainFrame == null)
                {
                    s_mainFrame = new MainFrame();
                    MessageHub.Instance.SetMainFrame(s_mainFrame);
                    new Thread(() => MessageHub.Instance.Run()) { IsBackground = true }.Start();
                    Assert.True(SpinWait.SpinUntil(() => MessageHub.Instance.TerminatorToGroundStation != null, 10000));
                }
                return s_mainFrame;
            }
        }

        public static UdpClient NewPeer()
        {
            UdpClient peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            peer.Client.ReceiveTimeout = 5000;
            return peer;
        }

        public static Message NewMessage(bool bFromRennorexs, uint nSystemState, params SubMessage[] aSubMessages)
        {
            Message msg = new Message();
            msg.GetHeader().SimpleSubMsg.SubMsgHeader.IsFromRennorexs = bFromRennorexs;
            msg.GetHeader().SimpleSubMsg.SubMsgHeader.SystemState = nSystemState;
            foreach (SubMessage subMsg in aSubMessages)
                msg.AppendSubMessage(subMsg);
            return msg;
        }

        public static void Send(UdpClient peer, Message msg, int nRunningReference, int nResponseToRunningReference)
        {
            int nLength;
            byte[] aBytes = msg.SerializeToByteStream("peer", nRunningReference, nResponseToRunningReference, 0, out nLength);
            peer.Send(aBytes, nLength, new IPEndPoint(IPAddress.Loopback, MessageHub.RelayServerPort));
        }

        public static Message Receive(UdpClient peer)
        {
            IPEndPoint remote = null;
            byte[] aBytes = peer.Receive(ref remote);
            Message reply = new Message();
            reply.DeserializeFromByteStream(aBytes, aBytes.Length);
            return reply;
        }

        /// <summary>
        /// Sends the message and returns the relay's reply to it.
        /// </summary>
        public static Message Exchange(UdpClient peer, Message msg, int nRunningReference = 1, int nResponseToRunningReference = 0)
        {
            Send(peer, msg, nRunningReference, nResponseToRunningReference);
            return Receive(peer);
        }

        public static SubMessage Feed(double fLat, double fLong)
        {
            SubMessage feed = SubMessage.CreateNewInstance(ESubMsgType.SensorFeed);
            feed.SimpleSubMsg.SubMsgFeed.Lat = fLat;
            feed.SimpleSubMsg.SubMsgFeed.Long = fLong;
            return feed;
        }
    }
}
