/*
 * Drives FrmMain's read, write and connection code over loopback TCP against a
 * RadioStandIn.RadioStandIn server, then checks three things: what the radio stores, the tree
 * built from what it returns, and the one message each run ends with. Each test sets the static
 * WriteData globals it relies on, because FrmMain and every test share them. StartMain and
 * StartRadio come first, and in finally the radio is stopped and the form disposed. Private
 * members such as PCStart_WriteData, databyread and handleReadDeviceData are reached by name as
 * strings. Answer settles each window those calls open so a run can finish.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace IntercomProgramSoft.Tests
{
    /// <summary>
    /// Reads and writes through FrmMain's own code against the radio stand-in on TCP.
    /// </summary>
    public class ReadWriteTests
    {
        /// <summary>
        /// Channels and the zone are built locally and written. The radio's stored CHANNEL and ZONE
        /// blocks must then equal the first 16 channel records and the first 64 zone records, each
        /// marshalled back to back.
        /// </summary>
        [Fact]
        public void WriteSendsChannelsAndZoneToTheRadio()
        {
            Ui.Run(() =>
            {
                FrmMain main = StartMain();
                var radio = StartRadio();
                try
                {
                    MakeChannelsAndZone();
                    var d = new Ui.Dialogs(Answer);
                    using (d)
                    {
                        Ui.Call(main, "PCStart_WriteData");
                    }
                    Assert.Equal(new[] { "prompt: Write Data Successful" }, d.Shown);
                    Assert.Equal(Records(WriteData.channels, 16), radio.Stored((int)SetModuleName.CHANNEL, 0));
                    Assert.Equal(Records(WriteData.zones, 64), radio.Stored((int)SetModuleName.ZONE, 0));
                    // Reads the second channel's name from the stored block. The offset assumes
                    // each channel record is 64 bytes with ChName starting 2 bytes in, so 64 + 2
                    // skips record one and the first two bytes of record two. The 16 bytes are
                    // UTF-16, and trailing NULs are trimmed.
                    Assert.Equal("Dig 2", Encoding.Unicode.GetString(radio.Stored((int)SetModuleName.CHANNEL, 0), 64 + 2, 16).TrimEnd('\0'));
                }
                finally
                {
                    radio.Stop();
                    main.Dispose();
                }
            });
        }

        /// <summary>
        /// The radio is seeded first. Then the local copies are spoiled: names are set to "old" and
        /// zone 0 is cleared. The expected names and zone members can therefore only have come from
        /// the read.
        /// </summary>
        [Fact]
        public void ReadBringsTheRadiosChannelsAndZoneIntoTheTree()
        {
            Ui.Run(() =>
            {
                FrmMain main = StartMain();
                var radio = StartRadio();
                try
                {
                    MakeChannelsAndZone();
                    // Set before marshalling, so the SYSINFO block the radio holds carries
                    // ChannelGroupNum 1.
                    WriteData.sysInfo.ChannelGroupNum = 1;
                    radio.Seed((int)SetModuleName.SYSINFO, 0, FrmMain.StructureToByteArray(WriteData.sysInfo));
                    radio.Seed((int)SetModuleName.ZONE, 0, Records(WriteData.zones, 64));
                    radio.Seed((int)SetModuleName.CHANNEL, 0, Records(WriteData.channels, 16));
                    for (int i = 0; i < 3; i++)
                        WriteData.channels[i].ChName = Name16("old");
                    WriteData.zones[0] = new sZone(1);
                    var d = new Ui.Dialogs(Answer);
                    using (d)
                    {
                        Ui.Call(main, "PCStart_ReadData");
                    }
                    Assert.Equal(new[] { "prompt: Read data successful" }, d.Shown);
                    // Child 2 of the first root node holds the channel groups. Its first child
                    // lists the two type-1 channels, its second the type-2 channel and its third
                    // the zone, with each channel shown as [ChNum]name.
                    TreeNode channels = Ui.Get<TreeView>(main, "treeView1").Nodes[0].Nodes[2];
                    Assert.Equal(new[] { "[1]Dig 1", "[2]Dig 2" }, channels.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                    Assert.Equal(new[] { "[3]Ana 1" }, channels.Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                    Assert.Equal(new[] { "Zone A" }, channels.Nodes[2].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                    // The first three members came back from the radio's zone block, and the
                    // fourth slot stays 0.
                    Assert.Equal(new ushort[] { 1, 2, 3, 0 }, WriteData.zones[0].ZoneChannelNum.Take(4).ToArray());
                }
                finally
                {
                    radio.Stop();
                    main.Dispose();
                }
            });
        }

        /// <summary>
        /// The radio's SYSSET has CPKey 1 and key 123456, while the local one has CPKey 0. The read
        /// must prompt with InputPassWord and accept the typed key. It must then replace the local
        /// sysSet with the radio's, which shows as CPWriteKey becoming 123456.
        /// </summary>
        [Fact]
        public void PasswordProtectedRadioAsksForThePasswordAndConnectsWithIt()
        {
            Ui.Run(() =>
            {
                FrmMain main = StartMain();
                var radio = StartRadio();
                try
                {
                    var radioSet = new sSYSSet(1);
                    radioSet.CPKey = 1;
                    radioSet.CPWriteKey = 123456;
                    radio.Seed((int)SetModuleName.SYSSET, 0, FrmMain.StructureToByteArray(radioSet));
                    WriteData.sysSet.CPKey = 0;
                    bool asked = false;
                    var d = new Ui.Dialogs(f =>
                    {
                        // Any other window goes to Answer, so progress and confirmation dialogs
                        // are handled as in the other tests.
                        if (f is InputPassWord)
                        {
                            asked = true;
                            // the prompt runs on the receive thread; typed and confirmed there
                            f.BeginInvoke((Action)(() =>
                            {
                                Ui.Get<TextBox>(f, "textBox1").Text = "123456";
                                ((Button)f.AcceptButton).PerformClick();
                            }));
                        }
                        else
                            Answer(f);
                    });
                    using (d)
                    {
                        Ui.Call(main, "databyread");
                    }
                    Assert.True(asked);
                    Assert.Equal(new[] { "prompt: Read data successful" }, d.Shown);
                    Assert.Equal(123456u, WriteData.sysSet.CPWriteKey);
                }
                finally
                {
                    radio.Stop();
                    main.Dispose();
                }
            });
        }

        /// <summary>
        /// Stops the radio once WriteData.readModel reaches 3, so the connection dies partway
        /// through the read and the run must end in the timeout message.
        /// </summary>
        [Fact]
        public void RadioStoppedDuringAReadEndsInTheTimeoutMessage()
        {
            Ui.Run(() =>
            {
                FrmMain main = StartMain();
                var radio = StartRadio();
                try
                {
                    WriteData.sysSet.CPKey = 0;
                    // Reset so that a value left by an earlier test cannot make the stopper fire
                    // before this read starts.
                    WriteData.readModel = 0;
                    var stopper = new Thread(() =>
                    {
                        // Polls every 10 ms on its own thread while databyread runs on the test
                        // thread.
                        while (WriteData.readModel < 3)
                            Thread.Sleep(10);
                        radio.Stop();
                    });
                    stopper.Start();
                    var d = new Ui.Dialogs(Answer);
                    using (d)
                    {
                        Ui.Call(main, "databyread");
                    }
                    // Joined before asserting so the radio is surely stopped; that is why this
                    // test's finally only disposes the form.
                    stopper.Join();
                    Assert.Equal(new[] { "prompt: Connection times out！" }, d.Shown);
                }
                finally
                {
                    main.Dispose();
                }
            });
        }

        /// <summary>
        /// Nothing listens on the port once the radio has stopped, so the connect fails and the
        /// expected message is the port error rather than a timeout.
        /// </summary>
        [Fact]
        public void ReadWithTheRadioStoppedEndsInThePortMessage()
        {
            Ui.Run(() =>
            {
                FrmMain main = StartMain();
                var radio = StartRadio();
                radio.Stop();
                try
                {
                    var d = new Ui.Dialogs(Answer);
                    using (d)
                    {
                        Ui.Call(main, "databyread");
                    }
                    Assert.Equal(new[] { "error: please check port" }, d.Shown);
                }
                finally
                {
                    main.Dispose();
                }
            });
        }

        /// <summary>
        /// Uses a bare TcpListener so the far side can half-close. After Shutdown(Send), the
        /// receive thread sees the end of the stream and must exit within 2 s, while the read
        /// itself still ends in the timeout message.
        /// </summary>
        [Fact]
        public void RadioClosingTheConnectionEndsTheReceiveThreadAndTheReadTimesOut()
        {
            Ui.Run(() =>
            {
                FrmMain main = StartMain();
                // Port 0 lets the OS pick a free port, which is read back from LocalEndpoint.
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                WriteData.protocolUseTcp = 1;
                WriteData.protocolTcpUrl = "127.0.0.1";
                WriteData.protocolTcpPort = ((IPEndPoint)listener.LocalEndpoint).Port;
                WriteData.portname = "TCP";
                WriteData.sysSet.CPKey = 0;
                TcpClient radio = null;
                bool ended = false;
                // The radio closes its side once connected; what the program sends it still takes.
                var closer = new Thread(() =>
                {
                    radio = listener.AcceptTcpClient();
                    // The 300 ms pause gives databyread time to connect and start
                    // WriteData.tcpRecvThread before that thread is captured.
                    Thread.Sleep(300);
                    Thread receive = WriteData.tcpRecvThread;
                    radio.Client.Shutdown(SocketShutdown.Send);
                    // Join(2000) returns false if the receive thread is still alive after 2 s,
                    // which fails the Assert.True below.
                    ended = receive.Join(2000);
                });
                closer.Start();
                try
                {
                    var d = new Ui.Dialogs(Answer);
                    using (d)
                    {
                        Ui.Call(main, "databyread");
                    }
                    closer.Join();
                    Assert.True(ended);
                    Assert.Equal(new[] { "prompt: Connection times out！" }, d.Shown);
                }
                finally
                {
                    // radio is still null if no connection was ever accepted.
                    radio?.Close();
                    listener.Stop();
                    main.Dispose();
                }
            });
        }

        // With the 0x7E envelope, a frame that unescapes to fewer bytes than its 9-byte header and
        // closing flag (a short ack, noise) is passed over like any frame that is not for us.
        [Fact]
        public void ShortEnvelopedFrameIsPassedOver()
        {
            Ui.Run(() =>
            {
                FrmMain main = StartMain();
                try
                {
                    WriteData.protocolUseTcp = 1;
                    WriteData.protocolCode = 1;
                    WriteData.tcpclient = new TcpClient();
                    // Six bytes between two 0x7E flags, handed to handleReadDeviceData as if they
                    // had just been received. bufferOffset 0 afterwards means nothing is kept back
                    // for a later call.
                    byte[] frame = { 0x7E, 0x01, 0x7D, 0x5E, 0x02, 0x7E };
                    frame.CopyTo(WriteData.buffer, 0);
                    WriteData.bufferOffset = 0;
                    Ui.Call(main, "handleReadDeviceData", WriteData.buffer, frame.Length);
                    Assert.Equal(0, WriteData.bufferOffset);
                }
                finally
                {
                    // protocolCode and tcpclient are shared globals, put back so later tests start
                    // with the plain framing and no client.
                    WriteData.protocolCode = 0;
                    WriteData.tcpclient = null;
                    main.Dispose();
                }
            });
        }

        // disconnectDevice aborts the TCP receive thread, which starts and stops the timeout timer
        // as it handles replies. Aborts that land there must leave the process's timers running.
        [Fact]
        public void DisconnectAbortingTheReceiveThreadInsideTheTimeoutTimerKeepsTimersRunning()
        {
            Ui.Run(() =>
            {
                FrmMain main = StartMain();
                try
                {
                    var timer = Ui.Get<System.Timers.Timer>(main, "timer");
                    // At 60 s the timer cannot fire during the loop, so only the Start and Stop
                    // calls matter.
                    timer.Interval = 60000;
                    var start = timer.GetType().GetMethod("Start");
                    var stop = timer.GetType().GetMethod("Stop");
                    WriteData.protocolUseTcp = 1;
                    // 300 rounds make it likely that at least one abort lands inside Start or
                    // Stop. Each thread loops forever, so Join returns only after disconnectDevice
                    // has ended it.
                    for (int i = 0; i < 300; i++)
                    {
                        WriteData.tcpclient = new System.Net.Sockets.TcpClient();
                        WriteData.tcpRecvThread = new Thread(() => { while (true) { start.Invoke(timer, null); stop.Invoke(timer, null); } });
                        WriteData.tcpRecvThread.Start();
                        // The 1 ms sleep lets the new thread get into its loop before the
                        // disconnect.
                        Thread.Sleep(1);
                        Ui.Call(main, "disconnectDevice");
                        WriteData.tcpRecvThread.Join();
                    }
                    timer.Stop();
                    // A System.Threading.Timer due in 10 ms must fire within 5 s, which shows the
                    // process's timers still run after all the aborts.
                    var fired = new ManualResetEvent(false);
                    using (new System.Threading.Timer(_ => fired.Set(), null, 10, Timeout.Infinite))
                        Assert.True(fired.WaitOne(5000));
                }
                finally
                {
                    main.Dispose();
                }
            });
        }

        // The progress dialogs stay until the job closes them; the confirmation is answered OK
        // outside the Dialogs tick, since the job runs inside it; every other window is closed.
        static void Answer(Form f)
        {
            if (f is ProgessbarForm || f is ProgessbarFormbywrite)
                return;
            if (f is MessageBox_RW)
                f.BeginInvoke((Action)(() => ((Button)f.AcceptButton).PerformClick()));
            else
                f.Close();
        }

        /// <summary>
        /// Returns the started FrmMain after making a Ui.PostTo built from it the
        /// SynchronizationContext of the calling thread.
        /// </summary>
        static FrmMain StartMain()
        {
            FrmMain main = Ui.StartMain();
            SynchronizationContext.SetSynchronizationContext(new Ui.PostTo(main));
            return main;
        }

        static RadioStandIn.RadioStandIn StartRadio()
        {
            // Port 0 picks a free port, and radio.Port is read only after Start. WriteData is then
            // pointed at it over TCP, so databyread and PCStart_WriteData connect to this radio.
            var radio = new RadioStandIn.RadioStandIn("127.0.0.1", 0);
            radio.Start();
            WriteData.protocolUseTcp = 1;
            WriteData.protocolTcpUrl = "127.0.0.1";
            WriteData.protocolTcpPort = radio.Port;
            WriteData.portname = "TCP";
            return radio;
        }

        // Two digital channels and an analog one, all three in zone 1.
        static void MakeChannelsAndZone()
        {
            // Every channel and zone is reset first, so the slots past the third are empty records
            // on both sides of the 16- and 64-record comparisons.
            for (int i = 0; i < WriteData.channels.Length; i++)
                WriteData.channels[i] = new sChannel(1);
            for (int i = 0; i < WriteData.zones.Length; i++)
                WriteData.zones[i] = new sZone(1);
            string[] names = { "Dig 1", "Dig 2", "Ana 1" };
            for (int i = 0; i < 3; i++)
            {
                WriteData.channels[i].ChNum = (ushort)(i + 1);
                // ChType is 1 for the first two channels and 2 for the third; the read test
                // expects them under separate tree groups by this type.
                WriteData.channels[i].ChType = (byte)(i < 2 ? 1 : 2);
                WriteData.channels[i].ChName = Name16(names[i]);
                WriteData.channels[i].ChRxFreq = 400000000;
                WriteData.channels[i].ChTxFreq = 400000000;
            }
            WriteData.zones[0].ZoneNum = 1;
            WriteData.zones[0].ZoneName = Name16("Zone A");
            for (int i = 0; i < 3; i++)
                WriteData.zones[0].ZoneChannelNum[i] = (ushort)(i + 1);
            WriteData.sysSet.CPKey = 0;
        }

        /// <summary>
        /// Marshals the first count records and joins them back to back; with 50-byte sZone
        /// records, Records(zones, 64) gives 3200 bytes. An array shorter than count contributes
        /// only what it has.
        /// </summary>
        static byte[] Records<T>(T[] records, int count)
        {
            return records.Take(count).SelectMany(r => FrmMain.StructureToByteArray(r)).ToArray();
        }

        /// <summary>
        /// Pads to 8 chars with NULs, so UTF-16 gives 16 bytes for names of up to 8 chars; "Dig 1"
        /// becomes 5 letters and 3 NULs. Longer names are not cut and give more bytes.
        /// </summary>
        static byte[] Name16(string name)
        {
            return Encoding.Unicode.GetBytes(name.PadRight(8, '\0'));
        }
    }
}
