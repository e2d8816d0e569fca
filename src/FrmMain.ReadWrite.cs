using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Microsoft.Win32;
using log4net;

namespace IntercomProgramSoft
{
    public partial class FrmMain : Form
    {
        private void databywrite()
        {
            uselessf.Show();
            // A pswnull value of 1 means the password step was abandoned. The flag is cleared here
            // so the next write attempt starts fresh, and nothing is sent.
            if (WriteData.pswnull == 1)
            {
                uselessf.Hide();
                WriteData.pswnull = 0;
            }
            else
            {
                uselessf.Hide();
                if (WriteData.portname == "")
                {
                    if (WriteData.language == "English")
                    {
                        MessageBox_show("please check port", "error");
                    }
                    else if (WriteData.language == "Russian")
                    {
                        MessageBox_show("\u00A0Проверьте, пожалуйста.", "错误");
                    }
                    else
                    {
                        MessageBox_show("请检查串口", "错误");
                    }
                }
                else if (WriteData.channels[0].ChNum == 0)
                {
                    MessageBox_show(rm.GetString("missChannel"), rm.GetString("error"));
                }
                else if (WriteData.zones[0].ZoneNum == 0 || WriteData.zones[0].ZoneChannelNum[0] == 0)
                {
                    MessageBox_show(rm.GetString("zoneNoChannel"), rm.GetString("error"));
                }
                else
                {
                    // Emergency and lone-worker flags are cleared on all 1024 channels, and the
                    // alarm type is reset, before anything is serialized for writing.
                    for (int k = 0; k < 1024; k++)
                    {
                        WriteData.channels[k].ChEmergency = 0;
                        WriteData.channels[k].ChLoneWorked = 0;
                    }
                    WriteData.digEme.AlarmType = 0;
                    serialPort1.PortName = WriteData.portname;
                    serialPort1.BaudRate = WriteData.BaudRate;
                    Thread.Sleep(100);
                    WriteData.pcConnectReq.msgHead.len = 34;
                    WriteData.pcConnectReq.msgHead.receiverMID = 768;
                    WriteData.pcConnectReq.msgHead.senderMID = 11008;
                    WriteData.pcConnectReq.msgHead.msgType = 2;
                    WriteData.pcConnectReq.msgHead.msgID = 4416;
                    WriteData.pcConnectReq.msgHead.msgLen = 22;
                    WriteData.pcConnectReq.connectFlag = 178282485u;
                    WriteData.pcConnectReq.connectType = 1;
                    WriteData.rwModelFlag = 0;
                    for (int i = 0; i < 8; i++)
                    {
                        WriteData.pcConnectReq.Protype[i] = WriteData.sysInfo.Protype[i];
                    }
                    // Each request is serialized, its checksum set, and serialized again so these
                    // arrays carry the checksum. The worker serializes the connect request again
                    // before sending it.
                    WriteData.PCCPConnectReq = StructureToByteArray(WriteData.pcConnectReq);
                    WriteData.pcConnectReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCCPConnectReq, 4, WriteData.PCCPConnectReq.Length - 8);
                    WriteData.PCCPConnectReq = StructureToByteArray(WriteData.pcConnectReq);
                    WriteData.PCSPConnectReq = StructureToByteArray(WriteData.psConnectReq);
                    // The other fixed requests are checksummed over a fixed 14, 12 or 16 bytes
                    // starting at byte 4, not over a length taken from the array.
                    WriteData.psConnectReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPConnectReq, 4, 14);
                    WriteData.PCSPConnectReq = StructureToByteArray(WriteData.psConnectReq);
                    WriteData.psKeyReq.keyType = 1;
                    WriteData.PCSPKeyReq = StructureToByteArray(WriteData.psKeyReq);
                    WriteData.psKeyReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPKeyReq, 4, 12);
                    WriteData.PCSPKeyReq = StructureToByteArray(WriteData.psKeyReq);
                    WriteData.psWTVERReq.msgHead.receiverMID = 768;
                    WriteData.psWTVERReq.msgHead.senderMID = 11008;
                    WriteData.psWTVERReq.msgHead.msgType = 2;
                    WriteData.psWTVERReq.msgHead.msgID = 4503;
                    WriteData.psWTVERReq.WriteKey = 0u;
                    WriteData.pcWriteReq.msgHead.receiverMID = 768;
                    WriteData.pcWriteReq.msgHead.senderMID = 11008;
                    WriteData.pcWriteReq.msgHead.msgType = 2;
                    WriteData.pcWriteReq.msgHead.msgID = 4420;

                    // Each date field is printed in decimal and parsed back as hex, which stores
                    // the digits as packed decimal. For example, year 2024 becomes 0x2024, and
                    // minute 59 becomes 0x59.
                    WriteData.psWTSYSSETReq.CPYear = Convert.ToUInt16(DateTime.Now.Year.ToString(),16);
                    WriteData.psWTSYSSETReq.CPMonth = Convert.ToByte(DateTime.Now.Month.ToString(),16);
                    WriteData.psWTSYSSETReq.CPDay = Convert.ToByte(DateTime.Now.Day.ToString(), 16);
                    WriteData.psWTSYSSETReq.CPHour = Convert.ToByte(DateTime.Now.Hour.ToString(), 16);
                    WriteData.psWTSYSSETReq.CPMinute = Convert.ToByte(DateTime.Now.Minute.ToString(), 16);
                    WriteData.psWTSYSSETReq.CPSecond = Convert.ToByte(DateTime.Now.Second.ToString(), 16);

                    WriteData.psWTSYSSETReq.msgHead.receiverMID = 768;
                    WriteData.psWTSYSSETReq.msgHead.senderMID = 11008;
                    WriteData.psWTSYSSETReq.msgHead.msgType = 2;
                    WriteData.psWTSYSSETReq.msgHead.msgID = 4504;
                    WriteData.psWTSYSSETReq.WriteKey = 0u;
                    WriteData.psWTZoneReq.msgHead.msgID = 4505;
                    WriteData.psWTZoneReq.msgHead.receiverMID = 768;
                    WriteData.psWTZoneReq.msgHead.senderMID = 11008;
                    WriteData.psWTZoneReq.msgHead.msgType = 2;
                    WriteData.psWTChannelReq.msgHead.receiverMID = 768;
                    WriteData.psWTChannelReq.msgHead.senderMID = 11008;
                    WriteData.psWTChannelReq.msgHead.msgType = 2;
                    WriteData.psWTChannelReq.msgHead.msgID = 4506;
                    WriteData.psWTChannelReq.WriteKey = 0u;
                    WriteData.psWTScanReq.msgHead.receiverMID = 768;
                    WriteData.psWTScanReq.msgHead.senderMID = 11008;
                    WriteData.psWTScanReq.msgHead.msgType = 2;
                    WriteData.psWTScanReq.msgHead.msgID = 4508;
                    WriteData.psWTScanReq.WriteKey = 0u;
                    WriteData.psWTContactReq.msgHead.receiverMID = 768;
                    WriteData.psWTContactReq.msgHead.senderMID = 11008;
                    WriteData.psWTContactReq.msgHead.msgType = 2;
                    WriteData.psWTContactReq.msgHead.msgID = 4509;
                    WriteData.psWTContactReq.WriteKey = 0u;
                    WriteData.psWTGroupReq.msgHead.receiverMID = 768;
                    WriteData.psWTGroupReq.msgHead.senderMID = 11008;
                    WriteData.psWTGroupReq.msgHead.msgType = 2;
                    WriteData.psWTGroupReq.msgHead.msgID = 4510;
                    WriteData.psWTGroupReq.WriteKey = 0u;
                    WriteData.psWTTextReq.msgHead.receiverMID = 768;
                    WriteData.psWTTextReq.msgHead.senderMID = 11008;
                    WriteData.psWTTextReq.msgHead.msgType = 2;
                    WriteData.psWTTextReq.msgHead.msgID = 4511;
                    WriteData.psWTVockeyReq.msgHead.receiverMID = 768;
                    WriteData.psWTVockeyReq.msgHead.senderMID = 11008;
                    WriteData.psWTVockeyReq.msgHead.msgType = 2;
                    WriteData.psWTVockeyReq.msgHead.msgID = 4507;
                    WriteData.psWTVockeyReq.WriteKey = 0u;
                    WriteData.psEffectReq.Opt = 3;
                    WriteData.PCSPEffectReq = StructureToByteArray(WriteData.psEffectReq);
                    WriteData.psEffectReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPEffectReq, 4, 16);
                    WriteData.PCSPEffectReq = StructureToByteArray(WriteData.psEffectReq);
                    CloseALLFrm_Displayfrm2();
                    try
                    {
                        // The port is opened only when it is not already connected. If opening
                        // fails, the error is logged, a localized message is shown, and the port
                        // is closed again before returning.
                        if (!isDeviceConnect())
                        {
                            try
                            {
                                connectDevice(serialPort1);
                                Thread.Sleep(100);
                            }
                            catch (Exception ex)
                            {
                                LogHelper.WriteErrorLog("databywrite()1", ex);
                                if (WriteData.language == "English")
                                {
                                    MessageBox_show("please check port", "error");
                                }
                                else if (WriteData.language == "Russian")
                                {
                                    MessageBox_show("\u00A0Проверьте, пожалуйста.", "错误");
                                }
                                else
                                {
                                    MessageBox_show("请检查串口", "错误");
                                }
                                disconnectDevice();
                                return;
                            }
                        }
                        // The worker starts before the modal progress dialog opens, so its first
                        // progress reports can arrive while the dialog is still being created.
                        bkWorkerbywrite.RunWorkerAsync();
                        // If the dialog was not closed by the user, it is closed, disposed and
                        // recreated, so ShowDialog always gets a usable instance.
                        if (!notifyFormbywrite.isClickClose)
                        {
                            notifyFormbywrite.Close();
                            try
                            {
                                notifyFormbywrite.Dispose();
                                notifyFormbywrite = new ProgessbarFormbywrite();
                            }
                            catch (Exception ex)
                            {
                                LogHelper.WriteErrorLog("databywrite()2", ex);
                            }
                        }
                        notifyFormbywrite.StartPosition = FormStartPosition.CenterParent;
                        // ShowDialog blocks here until the write worker's completion handler or
                        // the user closes the dialog.
                        notifyFormbywrite.ShowDialog();
                    }
                    catch (Exception ex2)
                    {
                        LogHelper.WriteErrorLog("databywrite()3", ex2);
                        if (WriteData.language == "English")
                        {
                            MessageBox_show("write failed!", "error");
                        }
                        else if (WriteData.language == "Russian")
                        {
                            MessageBox_show("write failed!", "error");
                        }
                        else
                        {
                            MessageBox_show("写入失败！", "错误");
                        }
                        disconnectDevice();
                    }
                }
            }
        }

        public void DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = ProcessProgress(bkWorker, e);
        }

        public void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (WriteData.language == "English")
            {
                notifyForm.SetNotifyInfo(e.ProgressPercentage, "Read Progress  " + Convert.ToString(e.ProgressPercentage) + "%");
            }
            else if (WriteData.language == "Russian")
            {
                notifyForm.SetNotifyInfo(e.ProgressPercentage, "Прогресс чтения данных:   " + Convert.ToString(e.ProgressPercentage) + "%");
            }
            else
            {
                notifyForm.SetNotifyInfo(e.ProgressPercentage, "读频进度  " + Convert.ToString(e.ProgressPercentage) + "%");
            }
        }

        /// <summary>
        /// After a read finishes, the tree and the loaded data are refreshed, and then the timer
        /// handler is run once by hand.
        /// </summary>
        public void CompleteWork(object sender, RunWorkerCompletedEventArgs e)
        {
            completeWorkWithRead();
            timer1_Tick(null, null);
        }

        private void completeWorkWithRead()
        {
            notifyForm.isClickClose = false;
            notifyForm.Close();
            dataReload();
        }

        /// <summary>
        /// The channel sub-lists and the node at [3][2] are emptied before readCnf, so nodes are
        /// not added twice when data is reloaded.
        /// </summary>
        public void dataReload()
        {
            treeView1.Nodes[0].Nodes[chNode].Nodes[0].Nodes.Clear();
            treeView1.Nodes[0].Nodes[chNode].Nodes[1].Nodes.Clear();
            treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes.Clear();
            readCnf();
            uselessf.Show();
            uselessf.Hide();
        }

        private int ProcessProgress(object sender, DoWorkEventArgs e)
        {
            // The password is reset before every read attempt, so a value left by an earlier
            // session is never reused.
            WriteData.passWord = 0u;

            bkWorker.ReportProgress(0);
            timer.Interval = WriteData.timer_interval_value;
            if (WriteData.sysSet.CPKey == 1)
            {
                WriteData.pcConnectReq.readKey = WriteData.sysSet.CPWriteKey;
            }
            else
            {
                WriteData.pcConnectReq.readKey = 0u;
            }
            // The connect request is serialized, its checksum computed over that array, and then
            // serialized again so the bytes that get sent carry the new checksum. Dropping the
            // second serialization would send the checksum left over from the previous build.
            WriteData.PCCPConnectReq = StructureToByteArray(WriteData.pcConnectReq);
            // The checksum skips the first 4 bytes and the last 8 bytes of the array. For a
            // 34-byte array it covers bytes 4 through 29, which is 26 bytes.
            WriteData.pcConnectReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCCPConnectReq, 4, WriteData.PCCPConnectReq.Length - 8);
            WriteData.PCCPConnectReq = StructureToByteArray(WriteData.pcConnectReq);
            timer.Start();
            WriteData.serialFlag = 0;
            WriteData.bufferOffset = 0;
            haveSendConnect = 0;
            // Up to 8 connect attempts are made, 400 ms apart, so connecting can take about 3.2
            // seconds. The loop stops early once serialFlag becomes 1.
            for (int i = 0; i < 8; i++)
            {
                // serialFlag is read under conMutex because other code sets it concurrently. The
                // mutex is released on both paths so it is never held across the sleep.
                conMutex.WaitOne();
                if (WriteData.serialFlag == 1)
                {
                    conMutex.ReleaseMutex();
                    break;
                }
                conMutex.ReleaseMutex();
                if (isDeviceConnect())
                {
                    sendPackData(WriteData.PCCPConnectReq, 0, WriteData.PCCPConnectReq.Length);
                    haveSendConnect = 1;
                    // Progress is capped at 6% while connecting. Attempt 1 reports 1%, and
                    // attempts 6 to 8 all report 6%.
                    bkWorker.ReportProgress((i + 1 < 7) ? (i + 1) : 6);
                }
                Thread.Sleep(400);
            }
            Thread.Sleep(1000);
            // The worker does not return on its own. It returns only after CancelAsync is called,
            // as notifyFormClose does. The result is then always -1 with e.Cancel set.
            while (true)
            {
                if (bkWorker.CancellationPending)
                {
                    break;
                }
            }
            e.Cancel = true;
            if (isDeviceConnect())
            {
                disconnectDevice();
            }
            return -1;
        }

        /// <summary>
        /// Stopping the timer and disconnecting come before cancelling, and both workers are
        /// cancelled because only one of them is running. Cancelling is what lets a worker's wait
        /// loop finish.
        /// </summary>
        private void notifyFormClose()
        {
            timer.Stop();
            if (isDeviceConnect())
            {
                disconnectDevice();
            }
            bkWorker.CancelAsync();
            bkWorkerbywrite.CancelAsync();
        }

        public void DoWorkbywrite(object sender, DoWorkEventArgs e)
        {
            e.Result = ProcessProgressbywrite(bkWorkerbywrite, e);
        }

        public void ProgessChangedbywrite(object sender, ProgressChangedEventArgs e)
        {
            if (WriteData.language == "English")
            {
                notifyFormbywrite.SetNotifyInfo(e.ProgressPercentage, "Write Progress:  " + Convert.ToString(e.ProgressPercentage) + "%");
            }
            else if (WriteData.language == "Russian")
            {
                notifyFormbywrite.SetNotifyInfo(e.ProgressPercentage, "Ход записи данных\u00A0:  " + Convert.ToString(e.ProgressPercentage) + "%");
            }
            else
            {
                notifyFormbywrite.SetNotifyInfo(e.ProgressPercentage, "写频进度:  " + Convert.ToString(e.ProgressPercentage) + "%");
            }
        }

        public void CompleteWorkbywrite(object sender, RunWorkerCompletedEventArgs e)
        {
            notifyFormbywrite.isClickClose = false;
            notifyFormbywrite.Close();
            timer1_Tick(null, null);
        }


        private int ProcessProgressbywrite(object sender, DoWorkEventArgs e)
        {
            WriteData.passWord = 0u;

            timer.Interval = WriteData.timer_interval_value;
            bkWorkerbywrite.ReportProgress(0);
            if (WriteData.sysSet.CPKey == 1)
            {
                WriteData.pcConnectReq.readKey = WriteData.sysSet.CPWriteKey;
            }
            else
            {
                WriteData.pcConnectReq.readKey = 0u;
            }
            // As in the read path, the connect request is serialized a second time after the
            // checksum is stored, so the sent bytes include it.
            WriteData.PCCPConnectReq = StructureToByteArray(WriteData.pcConnectReq);
            WriteData.pcConnectReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCCPConnectReq, 4, WriteData.PCCPConnectReq.Length - 8);
            WriteData.PCCPConnectReq = StructureToByteArray(WriteData.pcConnectReq);
            WriteData.serialFlag = 0;
            WriteData.bufferOffset = 0;
            haveSendConnect = 0;
            timer.Start();
            // Writing allows up to 16 connect attempts, about 6.4 seconds at 400 ms apart, twice
            // as many as reading.
            for (int i = 0; i < 16; i++)
            {
                conMutex.WaitOne();
                if (WriteData.serialFlag == 1)
                {
                    conMutex.ReleaseMutex();
                    break;
                }
                conMutex.ReleaseMutex();
                if (isDeviceConnect())
                {
                    sendPackData(WriteData.PCCPConnectReq, 0, WriteData.PCCPConnectReq.Length);
                    haveSendConnect = 1;
                    bkWorkerbywrite.ReportProgress((i + 1 < 7) ? (i + 1) : 6);
                }
                Thread.Sleep(400);
            }
            Thread.Sleep(1000);
            while (true)
            {
                if (bkWorkerbywrite.CancellationPending)
                {
                    break;
                }
            }
            e.Cancel = true;
            if (isDeviceConnect())
            {
                disconnectDevice();
            }
            return -1;
        }

        /// <summary>
        /// This is a table-driven CRC-16 that starts at 0xFFFF and shifts right, consuming one byte
        /// per step from data[offset] for datalength bytes. If datalength is zero or negative, it
        /// returns 0xFFFF unchanged.
        /// </summary>
        public static ushort BLCrc16CcittEncode(byte[] data, int offset, int datalength)
        {
            ushort num = 65535;
            while (datalength > 0)
            {
                // Only the low byte of the running value XOR the data byte indexes the table, so
                // the table must hold 256 entries.
                num = (ushort)((num >> 8) ^ WriteData.gDllCrc16ccittTable[(num ^ data[offset]) & 255]);
                datalength--;
                offset++;
            }
            return num;
        }

        /// <summary>
        /// The file must hold the records in exactly this order: system info, system settings,
        /// buttons, digital emergency, scan settings, 64 zones, 1024 channels, 200 contacts, 32
        /// group lists, 32 scan lists, 30 keys and 20 texts. Each record is as large as its
        /// marshalled structure.
        /// </summary>
        public void OpenCurCpscData()
        {
            // OpenOrCreate makes an empty file if none exists. ReadBytes then returns fewer bytes
            // than requested instead of throwing.
            BinaryReader binaryReader = new BinaryReader(new FileStream(AppDomain.CurrentDomain.BaseDirectory + "TempData.bin", FileMode.OpenOrCreate));
            byte[] bytearrdata = binaryReader.ReadBytes(Marshal.SizeOf(WriteData.sysInfo));
            object result = new sSYSInfo(1);
            ByteArrayToStructure(bytearrdata, ref result, 0);
            WriteData.sysInfo = (sSYSInfo)result;
            byte[] bytearrdata2 = binaryReader.ReadBytes(Marshal.SizeOf(WriteData.sysSet));
            object result2 = new sSYSSet(1);
            ByteArrayToStructure(bytearrdata2, ref result2, 0);
            WriteData.sysSet = (sSYSSet)result2;
            byte[] bytearrdata3 = binaryReader.ReadBytes(Marshal.SizeOf(WriteData.button));
            object result3 = new sButton(1);
            ByteArrayToStructure(bytearrdata3, ref result3, 0);
            WriteData.button = (sButton)result3;
            byte[] bytearrdata4 = binaryReader.ReadBytes(Marshal.SizeOf(WriteData.digEme));
            object result4 = new sDigEmergency(1);
            ByteArrayToStructure(bytearrdata4, ref result4, 0);
            WriteData.digEme = (sDigEmergency)result4;
            byte[] bytearrdata5 = binaryReader.ReadBytes(Marshal.SizeOf(WriteData.scanset));
            object result5 = new sScanSet(1);
            ByteArrayToStructure(bytearrdata5, ref result5, 0);
            WriteData.scanset = (sScanSet)result5;
            for (int i = 0; i < 64; i++)
            {
                byte[] bytearrdata6 = binaryReader.ReadBytes(Marshal.SizeOf(WriteData.zone));
                object result6 = new sZone(1);
                ByteArrayToStructure(bytearrdata6, ref result6, 0);
                WriteData.zones[i] = (sZone)result6;
            }
            for (int j = 0; j < 1024; j++)
            {
                byte[] bytearrdata7 = binaryReader.ReadBytes(Marshal.SizeOf(WriteData.channel));
                object result7 = new sChannel(1);
                ByteArrayToStructure(bytearrdata7, ref result7, 0);
                WriteData.channels[j] = (sChannel)result7;
            }
            for (int k = 0; k < 200; k++)
            {
                byte[] bytearrdata8 = binaryReader.ReadBytes(Marshal.SizeOf(WriteData.contact));
                object result8 = new sContact(1);
                ByteArrayToStructure(bytearrdata8, ref result8, 0);
                WriteData.contacts[k] = (sContact)result8;
            }
            for (int l = 0; l < 32; l++)
            {
                byte[] bytearrdata9 = binaryReader.ReadBytes(Marshal.SizeOf(WriteData.groupList));
                object result9 = new sGrouplist(1);
                ByteArrayToStructure(bytearrdata9, ref result9, 0);
                WriteData.groupLists[l] = (sGrouplist)result9;
            }
            for (int m = 0; m < 32; m++)
            {
                byte[] bytearrdata10 = binaryReader.ReadBytes(Marshal.SizeOf(WriteData.scanlist1_210));
                object result10 = new sScanlist_210(1);
                ByteArrayToStructure(bytearrdata10, ref result10, 0);
                WriteData.scanlist2_210[m] = (sScanlist_210)result10;
            }
            for (int n = 0; n < 30; n++)
            {
                byte[] bytearrdata11 = binaryReader.ReadBytes(Marshal.SizeOf(WriteData.vockey));
                object result11 = new sVockey(1);
                ByteArrayToStructure(bytearrdata11, ref result11, 0);
                WriteData.vockeys[n] = (sVockey)result11;
            }
            for (int num = 0; num < 20; num++)
            {
                byte[] bytearrdata12 = binaryReader.ReadBytes(Marshal.SizeOf(WriteData.text));
                object result12 = new sText(1);
                ByteArrayToStructure(bytearrdata12, ref result12, 0);
                WriteData.texts[num] = (sText)result12;
            }
            binaryReader.Close();
        }

        public void SaveCurCpscData()
        {
        }

        /// <summary>
        /// The chosen language is saved to the INI file, and then a new instance is started. Kill
        /// ends this process at once, so the exit calls after it are not reached.
        /// </summary>
        private void 中文ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (WriteData.language != "Chinese")
            {
                WriteData.language = "Chinese";
                // The language is stored under the Setup section, Language key, so the restarted
                // instance can pick it up at startup.
                WritePrivateProfileString("Setup", "Language", WriteData.language, FileName);
                Process.Start(Application.ExecutablePath);
                Process.GetCurrentProcess().Kill();
                Application.Exit();
                Environment.Exit(0);
            }
        }

        private void 英文ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (WriteData.language != "English")
            {
                WriteData.language = "English";
                WritePrivateProfileString("Setup", "Language", WriteData.language, FileName);
                Process.Start(Application.ExecutablePath);
                Process.GetCurrentProcess().Kill();
                Application.Exit();
                Environment.Exit(0);
            }
        }

        private void rusiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (WriteData.language != "Russian")
            {
                WriteData.language = "Russian";
                WritePrivateProfileString("Setup", "Language", WriteData.language, FileName);
                Process.Start(Application.ExecutablePath);
                Process.GetCurrentProcess().Kill();
                Application.Exit();
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// A channel with equal receive and transmit frequencies gets mode 0. Any difference gives
        /// mode 1. This runs over all 1024 entries, empty ones included.
        /// </summary>
        private void judgeChmode()
        {
            int num = 1024;
            for (int i = 0; i < num; i++)
            {
                if (WriteData.channels[i].ChRxFreq == WriteData.channels[i].ChTxFreq)
                {
                    WriteData.channels[i].ChMode = 0;
                }
                else
                {
                    WriteData.channels[i].ChMode = 1;
                }
            }
        }

        /// <summary>
        /// Each pass overwrites the file with random 512-byte blocks. The block count is rounded
        /// up, so a 1000-byte file takes 2 blocks and 1024 bytes are written. The file is then
        /// truncated, given a fixed timestamp and deleted. Any exception is ignored.
        /// </summary>
        public void WipeFile(string filename, int timesToWrite)
        {
            try
            {
                if (File.Exists(filename))
                {
                    // Attributes are reset first so that a read-only file can still be opened for
                    // writing and deleted.
                    File.SetAttributes(filename, FileAttributes.Normal);
                    double num = Math.Ceiling(new FileInfo(filename).Length / 512.0);
                    byte[] array = new byte[512];
                    RNGCryptoServiceProvider rNGCryptoServiceProvider = new RNGCryptoServiceProvider();
                    // The file is shared for reading and writing so it can be opened while other
                    // handles exist. If timesToWrite is zero or less, it is only truncated.
                    FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
                    for (int i = 0; i < timesToWrite; i++)
                    {
                        fileStream.Position = 0L;
                        for (int j = 0; j < num; j++)
                        {
                            rNGCryptoServiceProvider.GetBytes(array);
                            fileStream.Write(array, 0, array.Length);
                        }
                    }
                    fileStream.SetLength(0L);
                    fileStream.Close();
                    DateTime dateTime = new DateTime(2037, 1, 1, 0, 0, 0);
                    File.SetCreationTime(filename, dateTime);
                    File.SetLastAccessTime(filename, dateTime);
                    File.SetLastWriteTime(filename, dateTime);
                    File.Delete(filename);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The handle.exe tool must be reachable by that name, because the shell is not used. Every
        /// number after "pid:" in its output is taken as a process id, and that process is ended.
        /// </summary>
        public void deleteProcessFile(string filepath)
        {
            Process process = new Process();
            process.StartInfo.FileName = "handle.exe";
            // The file path is quoted so paths with spaces reach the tool as one argument.
            process.StartInfo.Arguments = "\"" + filepath + "\" /accepteula";
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.Start();
            // Output is read to its end before waiting for the tool to exit, so a listing larger
            // than the pipe can hold does not block the tool; it is parsed at once.
            string input = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            string pattern = "(?<=\\s+pid:\\s+)\\b(\\d+)\\b(?=\\s+)";
            foreach (Match item in Regex.Matches(input, pattern))
            {
                int id = int.Parse(item.Value);
                Process processById = Process.GetProcessById(id);
                processById.Kill();
            }
        }

        /// <summary>
        /// This layout starts with a data-version field and picks the AES key records when AES
        /// support is on. Readers must follow the same order and the same counts.
        /// </summary>
        public void saveData(BinaryWriter bw)
        {
            bw.Write(WriteData.DATAVERSION3);
            bw.Write(WriteData.SYSINFO);
            bw.Write(WriteData.SYSSET);
            bw.Write(WriteData.BUTTON);
            bw.Write(WriteData.DIGEME);
            bw.Write(WriteData.SCANSET);
            for (int i = 0; i < 64; i++)
            {
                WriteData.ZONES = StructureToByteArray(WriteData.zones[i]);
                bw.Write(WriteData.ZONES);
            }
            for (int i = 0; i < 1024; i++)
            {
                WriteData.CHANNELS = StructureToByteArray(WriteData.channels[i]);
                bw.Write(WriteData.CHANNELS);
            }
            for (int i = 0; i < 200; i++)
            {
                WriteData.CONTACTS = StructureToByteArray(WriteData.contacts[i]);
                bw.Write(WriteData.CONTACTS);
            }
            for (int i = 0; i < 32; i++)
            {
                WriteData.GROUPLISTS = StructureToByteArray(WriteData.groupLists[i]);
                bw.Write(WriteData.GROUPLISTS);
            }
            for (int i = 0; i < 32; i++)
            {
                WriteData.SCANLIST2 = StructureToByteArray(WriteData.scanlist2_210[i]);
                bw.Write(WriteData.SCANLIST2);
            }
            for (int i = 0; i < 30; i++)
            {
                if (BRILAREL_AES_SUPPORT)
                {
                    WriteData.VOCKEYS = StructureToByteArray(WriteData.vockeys_aes[i]);
                }
                else
                {
                    WriteData.VOCKEYS = StructureToByteArray(WriteData.vockeys[i]);
                }
                bw.Write(WriteData.VOCKEYS);
            }
            for (int i = 0; i < 20; i++)
            {
                byte[] buffer = StructureToByteArray(WriteData.texts[i]);
                bw.Write(buffer);
            }
            // Flush and Close here also close the writer passed in, so the caller must not use it
            // afterwards.
            bw.Flush();
            bw.Close();
        }
    }
}
