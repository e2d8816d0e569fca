/*
 * Builds the request and write messages sent to the intercom through sendPackData and parses the
 * device's replies, keeping every setting in the shared WriteData state. Read requests serialize a
 * stored request struct with the password, compute a CRC from byte 4, serialize again so the CRC
 * is included, and send a fixed length. Write methods fill the shared pcWriteReq header, append
 * the serialized records and the CRC-bearing msgTail, and send the result. Reply handlers unpack
 * records from fixed offsets into the same WriteData fields and arrays that the write methods
 * later send back. Channels move in groups of 16, and WriteData.ChArrarNum tracks the group
 * position across calls.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace IntercomProgramSoft
{
    public partial class FrmMain : Form
    {
        #region Process Data

        #region Password Verify

        #region RecPCSPKeyCnf

        /// <summary>
        /// Unpacks the key confirmation from offset 0 and stores it in WriteData.spKeyCnf whatever
        /// its value. Only when keyOn is exactly 1 does it open the password form as a modal
        /// dialog. ShowDialog blocks the calling thread until the user closes the form, and the
        /// form is disposed afterwards.
        /// </summary>
        private void acceptSPPCUPDATAKeyReq(byte[] buffer)
        {
            object sPPCKeyCnf = new sSPPCKeyCnf(1);
            ByteArrayToStructure(buffer, ref sPPCKeyCnf, 0);
            WriteData.spKeyCnf = (sSPPCKeyCnf)sPPCKeyCnf;

            if (WriteData.spKeyCnf.keyOn == 1)
            {
                inputPassWordOfWrite frmInput = new inputPassWordOfWrite();
                frmInput.StartPosition = FormStartPosition.CenterScreen;
                frmInput.ShowDialog();
                frmInput.Dispose();
            }
        }

        #endregion

        #endregion

        #region Read Data

        #region Send Read PCSPDATAReq

        /// <summary>
        /// Reads go through sendReadReq with the fixed arguments 0 and 1, and nothing else in this
        /// method varies.
        /// </summary>
        private void sendPCSPReadReq()
        {
            sendReadReq(0, 1);
        }

        #endregion

        #region Send SYSVERReq

        /// <summary>
        /// WriteKey is set first so that it is part of the bytes the CRC is computed over. The CRC
        /// spans 72 bytes starting at offset 4, which is bytes 4 to 75 of the 80 bytes sent, so the
        /// first 4 and the last 4 bytes are outside it.
        /// </summary>
        private void sendSYSVER()
        {
            WriteData.psWTVERReq.WriteKey = WriteData.passWord;
            WriteData.PCSPWTVERReq = StructureToByteArray(WriteData.psWTVERReq);
            // The CRC is computed on a serialization whose crc field still holds its old value, so
            // the struct must be serialized again on the next line, or the sent bytes would carry
            // the stale CRC.
            WriteData.psWTVERReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPWTVERReq, 4, 72);
            WriteData.PCSPWTVERReq = StructureToByteArray(WriteData.psWTVERReq);

            sendPackData(WriteData.PCSPWTVERReq, 0, 80);
        }

        #endregion

        #region RecPCSPSYSINFOCnf

        /// <summary>
        /// Unpacks sysInfo starting at offset 22, while acceptSPPCSysInfoCnf reads the same
        /// structure from offset 24. The offset has to match the reply this handler is given.
        /// </summary>
        private void acceptSPPCReadCnf(byte[] buffer)
        {
            object sPPCSYSInfo = new sSYSInfo(1);
            ByteArrayToStructure(buffer, ref sPPCSYSInfo, 22);
            WriteData.sysInfo = (sSYSInfo)sPPCSYSInfo;
        }

        #endregion

        #endregion

        #region Write Data

        #region byte数组合并

        /// <summary>
        /// Returns a new array holding a followed by b, for example [1,2] and [3] give [1,2,3].
        /// Neither input is modified. A null argument throws when its Length is read. Because each
        /// call allocates a new array, callers can change the result without affecting a or b.
        /// </summary>
        public static byte[] copybyte(byte[] a, byte[] b)
        {
            byte[] c = new byte[a.Length + b.Length];
            a.CopyTo(c, 0);
            b.CopyTo(c, a.Length);
            return c;
        }

        #endregion

        #region Send PCSPWRITEREQ

        /// <summary>
        /// getcurrenttime and getWChannelAr run before any bytes are built, so whatever they change
        /// in WriteData is included in the message. The frame is the header, then sysInfo, then
        /// msgTail.
        /// </summary>
        private void sendSYSVERWrite()
        {
            getcurrenttime();
            getWChannelAr();

            // Both lengths come from the marshalled size of sysInfo. For example, a 100-byte
            // record gives len 120 and msgLen 108. DataLength is the size of one record and
            // ItemNum is 1.
            WriteData.pcWriteReq.msgHead.len = (ushort)(Marshal.SizeOf(WriteData.sysInfo) + 20);
            WriteData.pcWriteReq.msgHead.msgLen = (ushort)(Marshal.SizeOf(WriteData.sysInfo) + 8);
            WriteData.pcWriteReq.ItemNum = 1;
            WriteData.pcWriteReq.DataAddr = (ushort)SetModuleName.SYSINFO;
            WriteData.pcWriteReq.DataLength = (ushort)Marshal.SizeOf(WriteData.sysInfo);
            WriteData.PCCPWriteReq = StructureToByteArray(WriteData.pcWriteReq);
            byte[] SYSINFO = StructureToByteArray(WriteData.sysInfo);
            byte[] msgtail = StructureToByteArray(WriteData.msgTail);
            byte[] sendbuffer = copybyte(WriteData.PCCPWriteReq, SYSINFO);
            // The CRC span here is the fixed count 68 from offset 4, not derived from
            // sendbuffer.Length as in sendSYSSETWrite. If the size of the header or of sSYSInfo
            // changes, this number has to change with it.
            WriteData.msgTail.crc = BLCrc16CcittEncode(sendbuffer, 4, 68);
            // msgTail is serialized again after crc is assigned, so the tail that is appended
            // carries the new CRC.
            msgtail = StructureToByteArray(WriteData.msgTail);
            byte[] writebuffer = copybyte(sendbuffer, msgtail);
            sendPackData(writebuffer, 0, writebuffer.Length);
        }

        #endregion

        #region Send SYSSETReq

        /// <summary>
        /// Follows the same pattern as sendSYSVER: a CRC over 186 bytes from offset 4, and 194
        /// bytes sent, leaving the first and last 4 bytes outside the CRC.
        /// </summary>
        private void sendSYSSET()
        {
            WriteData.psWTSYSSETReq.WriteKey = WriteData.passWord;
            WriteData.PCSPWTSYSSETReq = StructureToByteArray(WriteData.psWTSYSSETReq);
            WriteData.psWTSYSSETReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPWTSYSSETReq, 4, 186);
            WriteData.PCSPWTSYSSETReq = StructureToByteArray(WriteData.psWTSYSSETReq);

            sendPackData(WriteData.PCSPWTSYSSETReq, 0, 194);
        }

        #endregion

        #region RecPCSPSYSSETCnf

        /// <summary>
        /// The settings record starts 24 bytes into the reply and replaces WriteData.sysSet as a
        /// whole.
        /// </summary>
        private void acceptSPPCSYSSETCnf(byte[] buffer)
        {
            object sPPCSYSSET = new sSYSSet(1);
            ByteArrayToStructure(buffer, ref sPPCSYSSET, 24);

            WriteData.sysSet = (sSYSSet)sPPCSYSSET;
            // A VoxLevel of 0 read from the device is stored as 1, so after this handler sysSet
            // never holds 0 there. sendSYSSETWrite then sends back 1 rather than the value that
            // was read.
            if (WriteData.sysSet.VoxLevel == 0)
            {
                WriteData.sysSet.VoxLevel = 1;
            }
        }

        #endregion

        #region RecPCSPBUTTONCnf

        /// <summary>
        /// Unpacks the button record from offset 24 into WriteData.button, which sendBUTTONWrite
        /// sends back.
        /// </summary>
        private void acceptSPPCBUTTONCnf(byte[] buffer)
        {
            object sPPCBUTTON = new sButton(1);
            ByteArrayToStructure(buffer, ref sPPCBUTTON, 24);

            WriteData.button = (sButton)sPPCBUTTON;
        }

        #endregion

        #region RecPCSPSCANSETCnf

        /// <summary>
        /// Unpacks the scan settings from offset 24 into WriteData.scanset, the record that
        /// sendSCANSETWrite sends.
        /// </summary>
        private void acceptSPPCSCANSETCnf(byte[] buffer)
        {
            object sPPCSCAN = new sScanSet(1);
            ByteArrayToStructure(buffer, ref sPPCSCAN, 24);

            WriteData.scanset = (sScanSet)sPPCSCAN;
        }

        #endregion

        #region RecPCSPEMGCnf

        /// <summary>
        /// Unpacks the emergency record from offset 24 into WriteData.digEme, the record that
        /// sendEMGWrite sends.
        /// </summary>
        private void acceptSPPCEMGCnf(byte[] buffer)
        {
            object sPPCEMG = new sDigEmergency(1);
            ByteArrayToStructure(buffer, ref sPPCEMG, 24);

            WriteData.digEme = (sDigEmergency)sPPCEMG;
        }

        #endregion

        #region RecPCSPSysInfoCnf

        /// <summary>
        /// Replaces sysInfo from offset 24. The model check is an exact, case-sensitive string
        /// comparison with "DM181", and getDefaultFreqScope is called only when FreqScope is also
        /// 3.
        /// </summary>
        private void acceptSPPCSysInfoCnf(byte[] buffer)
        {
            object sPPCSYSINFO = new sSYSInfo(1);
            ByteArrayToStructure(buffer, ref sPPCSYSINFO, 24);

            WriteData.sysInfo = (sSYSInfo)sPPCSYSINFO;

            //DM181没有频段配置，无线密钥设置，等路由端设置为无效配置后，可以修改9度电台为216-217
            //DM181机器支持无线密钥配置，在无线密钥支持频段216-217
            if (WriteData.IntercomModel == "DM181" && WriteData.sysInfo.FreqScope == 3)
            {
                getDefaultFreqScope();
            }
        }

        #endregion

        #region RecPCSPNoiseVcdCnf

        /// <summary>
        /// The whole reply, from offset 0, is unpacked into readNoises, with no skipped prefix.
        /// </summary>
        private void acceptSPPCNoiseVcdCnf(byte[] buffer)
        {
            object _sDEBUG_ReadNoise_Cnf = new sDEBUG_ReadNoise_Cnf(1);
            ByteArrayToStructure(buffer, ref _sDEBUG_ReadNoise_Cnf, 0);

            WriteData.readNoises = (sDEBUG_ReadNoise_Cnf)_sDEBUG_ReadNoise_Cnf;
        }

        #endregion

        #region Send SYSSETWrite

        /// <summary>
        /// The CRC span is cacheReq.Length - 4, which covers every byte of the header and record
        /// after the first 4. The span therefore follows the size of sysSet on its own. The tail
        /// appended afterwards is outside the CRC.
        /// </summary>
        private void sendSYSSETWrite()
        {
            int dataLen = Marshal.SizeOf(WriteData.sysSet);

            WriteData.pcWriteReq.msgHead.len = (ushort)(dataLen + 20);
            WriteData.pcWriteReq.msgHead.msgLen = (ushort)(dataLen + 8);
            WriteData.pcWriteReq.ItemNum = 1;
            WriteData.pcWriteReq.DataAddr = (ushort)SetModuleName.SYSSET;
            WriteData.pcWriteReq.DataLength = (ushort)dataLen;

            byte[] pCReq = StructureToByteArray(WriteData.pcWriteReq);
            byte[] SYSSETReq = StructureToByteArray(WriteData.sysSet);
            byte[] cacheReq = copybyte(pCReq, SYSSETReq);
            // msgTail is shared by all write methods, so its crc holds the value from whichever
            // message was built last.
            WriteData.msgTail.crc = BLCrc16CcittEncode(cacheReq, 4, cacheReq.Length - 4);
            byte[] msgtail = StructureToByteArray(WriteData.msgTail);

            byte[] sendCmd = copybyte(cacheReq, msgtail);
            sendPackData(sendCmd, 0, sendCmd.Length);

        }

        #endregion

        #region Send BUTTONWrite

        /// <summary>
        /// Uses the same header layout as the other single-record writes: len is the record size +
        /// 20 and msgLen is the record size + 8.
        /// </summary>
        private void sendBUTTONWrite()
        {
            int dataLen = Marshal.SizeOf(WriteData.button);

            WriteData.pcWriteReq.msgHead.len = (ushort)(dataLen + 20);
            WriteData.pcWriteReq.msgHead.msgLen = (ushort)(dataLen + 8);
            WriteData.pcWriteReq.ItemNum = 1;
            WriteData.pcWriteReq.DataAddr = (ushort)SetModuleName.BUTTON;
            WriteData.pcWriteReq.DataLength = (ushort)dataLen;

            byte[] pCReq = StructureToByteArray(WriteData.pcWriteReq);
            byte[] cache = StructureToByteArray(WriteData.button);
            byte[] cacheReq = copybyte(pCReq, cache);
            // The CRC span is the fixed count 32 from offset 4. It must be kept equal to the
            // header and button sizes minus 4 if either layout changes.
            WriteData.msgTail.crc = BLCrc16CcittEncode(cacheReq, 4, 32);
            byte[] msgtail = StructureToByteArray(WriteData.msgTail);

            byte[] sendCmd = copybyte(cacheReq, msgtail);

            sendPackData(sendCmd, 0, sendCmd.Length);

        }

        #endregion

        #region Send SCANSETWrite

        /// <summary>
        /// Writes scanset as one record with DataAddr SCANSET.
        /// </summary>
        private void sendSCANSETWrite()
        {
            int dataLen = Marshal.SizeOf(WriteData.scanset);

            WriteData.pcWriteReq.msgHead.len = (ushort)(dataLen + 20);
            WriteData.pcWriteReq.msgHead.msgLen = (ushort)(dataLen + 8);
            WriteData.pcWriteReq.ItemNum = 1;
            WriteData.pcWriteReq.DataAddr = (ushort)SetModuleName.SCANSET;
            WriteData.pcWriteReq.DataLength = (ushort)dataLen;

            byte[] pCReq = StructureToByteArray(WriteData.pcWriteReq);
            byte[] cache = StructureToByteArray(WriteData.scanset);
            byte[] cacheReq = copybyte(pCReq, cache);
            // The CRC span is the fixed count 22 from offset 4, so it depends on the current sizes
            // of the header and sScanSet.
            WriteData.msgTail.crc = BLCrc16CcittEncode(cacheReq, 4, 22);
            byte[] msgtail = StructureToByteArray(WriteData.msgTail);

            byte[] sendCmd = copybyte(cacheReq, msgtail);

            sendPackData(sendCmd, 0, sendCmd.Length);
        }

        #endregion

        #region Send EMGWrite

        /// <summary>
        /// Writes digEme as one record with DataAddr EMG and a fixed CRC span of 44 from offset 4.
        /// </summary>
        private void sendEMGWrite()
        {
            int dataLen = Marshal.SizeOf(WriteData.digEme);

            WriteData.pcWriteReq.msgHead.len = (ushort)(dataLen + 20);
            WriteData.pcWriteReq.msgHead.msgLen = (ushort)(dataLen + 8);
            WriteData.pcWriteReq.ItemNum = 1;
            WriteData.pcWriteReq.DataAddr = (ushort)SetModuleName.EMG;
            WriteData.pcWriteReq.DataLength = (ushort)dataLen;

            byte[] pCReq = StructureToByteArray(WriteData.pcWriteReq);
            byte[] cache = StructureToByteArray(WriteData.digEme);
            byte[] msgtail = StructureToByteArray(WriteData.msgTail);
            byte[] cacheReq = copybyte(pCReq, cache);
            WriteData.msgTail.crc = BLCrc16CcittEncode(cacheReq, 4, 44);
            // msgTail is serialized again here because crc was only set on the line above. This
            // second serialization is the one that gets appended.
            msgtail = StructureToByteArray(WriteData.msgTail);

            byte[] sendCmd = copybyte(cacheReq, msgtail);

            sendPackData(sendCmd, 0, sendCmd.Length);
        }

        #endregion

        #region Send ZONEReq

        /// <summary>
        /// The zone request uses a CRC over 590 bytes from offset 4 and sends 598 bytes.
        /// </summary>
        private void sendZONEReq()
        {
            WriteData.psWTZoneReq.WriteKey = WriteData.passWord;
            WriteData.PCSPWTZoneReq = StructureToByteArray(WriteData.psWTZoneReq);
            WriteData.psWTZoneReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPWTZoneReq, 4, 590);
            WriteData.PCSPWTZoneReq = StructureToByteArray(WriteData.psWTZoneReq);

            sendPackData(WriteData.PCSPWTZoneReq, 0, 598);
        }

        #endregion

        #region RecPCSPZONECnf

        /// <summary>
        /// Fills all 64 slots of WriteData.zones. Slot i is read from offset 24 + i × the size of
        /// one sZone; for example, slot 3 with a 40-byte record starts at 144. The buffer must hold
        /// 24 + 64 records.
        /// </summary>
        private void acceptSPPCZONECnf(byte[] buffer)
        {
            object temp = new sZone(1);
            int length = Marshal.SizeOf(WriteData.zone);
            for (int i = 0; i < 64; i++)
            {
                ByteArrayToStructure(buffer, ref temp, 24 + i * length);
                WriteData.zones[i] = (sZone)temp;
            }
        }

        #endregion

        #region Send write ZONE

        /// <summary>
        /// Sends the 64 zones as a single message. DataLength is the size of one zone, ItemNum is
        /// 64, and the lengths grow by 64 record sizes.
        /// </summary>
        private void sendZONEWrite()
        {
            int dataLen = Marshal.SizeOf(WriteData.zone);
            int num = 64;

            WriteData.pcWriteReq.msgHead.len = (ushort)(dataLen * num + 20);
            WriteData.pcWriteReq.msgHead.msgLen = (ushort)(dataLen * num + 8);
            WriteData.pcWriteReq.ItemNum = (ushort)num;
            WriteData.pcWriteReq.DataAddr = (ushort)SetModuleName.ZONE;
            WriteData.pcWriteReq.DataLength = (ushort)dataLen;

            byte[] pCReq = StructureToByteArray(WriteData.pcWriteReq);
            byte[] cache;
            // Zone_s is rebuilt on every call. Slot 0 replaces it and each later slot is appended,
            // so no bytes from an earlier call are left in it.
            for (int i = 0; i < num; i++)
            {
                cache = StructureToByteArray(WriteData.zones[i]);
                if (i > 0)
                {
                    WriteData.Zone_s = copybyte(WriteData.Zone_s, cache);
                }
                else
                {
                    WriteData.Zone_s = cache;
                }
            }
            byte[] cacheReq = copybyte(pCReq, WriteData.Zone_s);
            // The CRC span is the fixed count 3218 from offset 4, so it depends on the sizes of
            // the header and sZone.
            WriteData.msgTail.crc = BLCrc16CcittEncode(cacheReq, 4, 3218);
            byte[] msgtail = StructureToByteArray(WriteData.msgTail);

            byte[] sendCmd = copybyte(cacheReq, msgtail);

            sendPackData(sendCmd, 0, sendCmd.Length);
        }

        #endregion

        #region Send CHANNELReq

        private void sendCHANNELReq()
        {
            // The request slot is readModel - 2, so readModel must be at least 2. For example,
            // readModel 2 uses psWTChannelReqs[0].
            int i = WriteData.readModel - 2;
            // The header fields are written into the chosen request before it is serialized, so
            // both the CRC pass and the sent bytes carry them. The CRC covers 1424 bytes from
            // offset 4, and 1432 bytes are sent.
            WriteData.psWTChannelReqs[i].msgHead.len = 1426;
            WriteData.psWTChannelReqs[i].msgHead.receiverMID = 0x0300;
            WriteData.psWTChannelReqs[i].msgHead.senderMID = 0x2B00;
            WriteData.psWTChannelReqs[i].msgHead.msgType = 0x2;
            WriteData.psWTChannelReqs[i].msgHead.msgID = 0x119A;
            WriteData.psWTChannelReqs[i].msgHead.msgLen = 1414;
            WriteData.psWTChannelReqs[i].WriteKey = WriteData.passWord;
            WriteData.PCSPWTChannelReq = StructureToByteArray(WriteData.psWTChannelReqs[i]);
            WriteData.psWTChannelReqs[i].msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPWTChannelReq, 4, 1424);
            WriteData.PCSPWTChannelReq = StructureToByteArray(WriteData.psWTChannelReqs[i]);
            sendPackData(WriteData.PCSPWTChannelReq, 0, 1432);
        }

        #endregion

        #region RecPCSPCHANNELCnf

        /// <summary>
        /// Each reply carries one group of 16 channels. The group goes into channels[ChArrarNum*16]
        /// through channels[ChArrarNum*16+15]. For example, with ChArrarNum 2 this is slots 32 to
        /// 47, and slot 33 comes from offset 24 + one record size.
        /// </summary>
        private void acceptSPPCCHANNELCnf(byte[] buffer)
        {
            object temp = new sChannel(1);
            int length = Marshal.SizeOf(WriteData.channel);
            for (int i = WriteData.ChArrarNum * 16; i < WriteData.ChArrarNum * 16 + 16; i++)
            {
                //获取24字节后的16组channel，每组的length为sChannel结构体的大小
                ByteArrayToStructure(buffer, ref temp, (24 + (i - WriteData.ChArrarNum * 16) * length));
                WriteData.channels[i] = (sChannel)temp;
            }
            // The counter advances once per reply, so replies must arrive in group order for each
            // group to land in its own slots.
            WriteData.ChArrarNum++;
            // The file name comes from the current stack frame's debug information. When it is
            // unavailable, GetFileName returns null and the progress log below is skipped.
            StackTrace ss = new StackTrace(new StackFrame(true));
            StackFrame frame = ss.GetFrame(0);
            string str = frame.GetFileName();
            if (str != null)
            {
                // Strips everything up to and including the last backslash, leaving only the file
                // name.
                while (str.IndexOf("\\") >= 0)
                {
                    str = str.Substring(str.IndexOf("\\") + 1);
                }
                LogHelper.WriteInfoLog(string.Format("file:{0},line:{1} read next channel, WriteData.ChArrarNum={2},ChannelGroupNum={3}",
                    str, frame.GetFileLineNumber(), WriteData.ChArrarNum, WriteData.sysInfo.ChannelGroupNum));
            }
            //当ChannelGroupNum为0或者WriteData.ChArrarNum等于实际的组数时，读取结束并复位
            if (WriteData.sysInfo.ChannelGroupNum == 0 || WriteData.ChArrarNum == WriteData.sysInfo.ChannelGroupNum)
            {
                // If str is null, string.Format writes an empty file name, so this log line is
                // still written.
                LogHelper.WriteInfoLog(string.Format("file:{0},line:{1} read channel finish", str, frame.GetFileLineNumber()));
                // Once the counter is reset, the next reply fills slots 0 to 15 again. When
                // ChannelGroupNum is 0, this happens after every reply.
                WriteData.ChArrarNum = 0;
            }
            //accept the channel Contorl Cmd 400ms
            Thread.Sleep(400);
        }

        #endregion

        #region Send CHANNELWrite

        private void sendCHANNELWrite()
        {
            int dataLen = Marshal.SizeOf(WriteData.channel);
            int k = WriteData.ChArrarNum * 16;

            // The group index is sent in CHArr. This is the only method that assigns CHArr, so
            // other writes serialize whatever value it last had.
            WriteData.pcWriteReq.CHArr = (ushort)WriteData.ChArrarNum;
            int j = 1;

            WriteData.pcWriteReq.msgHead.len = (ushort)(dataLen * 16 + 20);
            WriteData.pcWriteReq.msgHead.msgLen = (ushort)(dataLen * 16 + 8);
            WriteData.pcWriteReq.ItemNum = 16;
            WriteData.pcWriteReq.DataAddr = (ushort)SetModuleName.CHANNEL;
            WriteData.pcWriteReq.DataLength = (ushort)dataLen;

            byte[] pCReq = StructureToByteArray(WriteData.pcWriteReq);
            byte[] cache;
            for (int i = k; i < k + 16; i++)
            {
                cache = StructureToByteArray(WriteData.channels[i]);
                // j is 1 only before the first channel. The first record replaces Channel_s, and
                // the remaining 15 are appended to it.
                if (j == 0)
                {
                    WriteData.Channel_s = copybyte(WriteData.Channel_s, cache);
                }
                else
                {
                    WriteData.Channel_s = cache;
                    j = 0;
                }
            }
            // The CRC covers the header and the 16 records after the first 4 bytes. The span
            // follows their actual length.
            byte[] cacheReq = copybyte(pCReq, WriteData.Channel_s);
            WriteData.msgTail.crc = BLCrc16CcittEncode(cacheReq, 4, cacheReq.Length - 4);
            byte[] msgtail = StructureToByteArray(WriteData.msgTail);

            byte[] sendCmd = copybyte(cacheReq, msgtail);
            sendPackData(sendCmd, 0, sendCmd.Length);

            // The counter moves to the next group after each send, and this method never resets
            // it.
            WriteData.ChArrarNum++;
            StackTrace ss = new StackTrace(new StackFrame(true));
            StackFrame frame = ss.GetFrame(0);
            string str = frame.GetFileName();
            if (str != null)
            {
                while (str.IndexOf("\\") >= 0)
                {
                    str = str.Substring(str.IndexOf("\\") + 1);
                }
                LogHelper.WriteInfoLog(string.Format("file:{0},line:{1} write next channel, WriteData.ChArrarNum={2},ChannelGroupNum={3}",
                    str, frame.GetFileLineNumber(), WriteData.ChArrarNum, WriteData.sysInfo.ChannelGroupNum));
            }

            // Channel_s is cleared only after the send. sendCmd is a separate array made by
            // copybyte, so the bytes already passed to sendPackData are unaffected.
            for (int i = 0; i < WriteData.Channel_s.Length; i++)
            {
                WriteData.Channel_s[i] = 0;
            }
        }

        #endregion

        #region Send Scan

        /// <summary>
        /// The scan request uses a CRC over 3854 bytes from offset 4 and sends 3862 bytes.
        /// </summary>
        private void sendSCANReq()
        {
            WriteData.psWTScanReq.WriteKey = WriteData.passWord;
            WriteData.PCSPWTScanReq = StructureToByteArray(WriteData.psWTScanReq);
            WriteData.psWTScanReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPWTScanReq, 4, 3854);
            WriteData.PCSPWTScanReq = StructureToByteArray(WriteData.psWTScanReq);

            sendPackData(WriteData.PCSPWTScanReq, 0, 3862);
        }

        #endregion

        #region Send ContactReq

        /// <summary>
        /// The contact request uses a CRC over 4414 bytes from offset 4 and sends 4422 bytes.
        /// </summary>
        private void sendCONTACTReq()
        {
            WriteData.psWTContactReq.WriteKey = WriteData.passWord;
            WriteData.PCSPWTContactReq = StructureToByteArray(WriteData.psWTContactReq);
            WriteData.psWTContactReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPWTContactReq, 4, 4414);
            WriteData.PCSPWTContactReq = StructureToByteArray(WriteData.psWTContactReq);

            sendPackData(WriteData.PCSPWTContactReq, 0, 4422);
        }

        #endregion

        #region RecPCSPCONTACT

        /// <summary>
        /// Fills all 200 contacts from offset 24, stepping by the size of one sContact. Contact i
        /// starts at 24 + i × that size.
        /// </summary>
        private void acceptSPPCCONTACTCnf(byte[] buffer)
        {
            object temp = new sContact(1);
            int length = Marshal.SizeOf(WriteData.contact);
            for (int i = 0; i < 200; i++)
            {
                ByteArrayToStructure(buffer, ref temp, 24 + i * length);
                WriteData.contacts[i] = (sContact)temp;
            }
        }

        #endregion

        #region Send CONTACTWrite

        private void sendCONTACTWrite()
        {
            int dataLen = Marshal.SizeOf(WriteData.contact);
            int num = 200;

            // In the default unchecked context, the ushort cast keeps only the low 16 bits. The
            // total therefore must stay below 65536, which with 200 records allows at most 327
            // bytes per record (200 × 327 + 20 = 65420).
            WriteData.pcWriteReq.msgHead.len = (ushort)(dataLen * num + 20);
            WriteData.pcWriteReq.msgHead.msgLen = (ushort)(dataLen * num + 8);
            WriteData.pcWriteReq.ItemNum = (ushort)num;
            WriteData.pcWriteReq.DataAddr = (ushort)SetModuleName.CONTACT;
            WriteData.pcWriteReq.DataLength = (ushort)dataLen;

            byte[] pCReq = StructureToByteArray(WriteData.pcWriteReq);
            byte[] cache;
            for (int i = 0; i < num; i++)
            {
                cache = StructureToByteArray(WriteData.contacts[i]);
                if (i > 0)
                {
                    WriteData.Contact_s = copybyte(WriteData.Contact_s, cache);
                }
                else
                {
                    WriteData.Contact_s = cache;
                }
            }
            byte[] cacheReq = copybyte(pCReq, WriteData.Contact_s);
            // The CRC span is the fixed count 4418 from offset 4, so it depends on the sizes of
            // the header and sContact.
            WriteData.msgTail.crc = BLCrc16CcittEncode(cacheReq, 4, 4418);
            byte[] msgtail = StructureToByteArray(WriteData.msgTail);

            byte[] sendCmd = copybyte(cacheReq, msgtail);

            sendPackData(sendCmd, 0, sendCmd.Length);
        }

        #endregion

        #region Send GROUPReq

        /// <summary>
        /// The group request uses a CRC over 2190 bytes from offset 4 and sends 2198 bytes.
        /// </summary>
        private void sendGROUPReq()
        {
            WriteData.psWTGroupReq.WriteKey = WriteData.passWord;
            WriteData.PCSPWTGroupReq = StructureToByteArray(WriteData.psWTGroupReq);
            WriteData.psWTGroupReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPWTGroupReq, 4, 2190);
            WriteData.PCSPWTGroupReq = StructureToByteArray(WriteData.psWTGroupReq);

            sendPackData(WriteData.PCSPWTGroupReq, 0, 2198);
        }

        #endregion

        #region RecPCSPGROUPCnf

        /// <summary>
        /// Fills the 32 group lists from offset 24, stepping by the size of one sGrouplist.
        /// sendGROUPWrite sends the same 32 entries back.
        /// </summary>
        private void acceptSPPCGROUPCnf(byte[] buffer)
        {
            object temp = new sGrouplist(1);
            int length = Marshal.SizeOf(WriteData.groupList);
            for (int i = 0; i < 32; i++)
            {
                ByteArrayToStructure(buffer, ref temp, 24 + i * length);
                WriteData.groupLists[i] = (sGrouplist)temp;
            }
        }

        #endregion

        #region SPPC_SCANLIST_CNF

        /// <summary>
        /// Fills scanlist2_210 from offset 24, using the size of scanlist1_210 as the stride.
        /// sendSCANLISTWrite uses that size too and sends the same 32 entries.
        /// </summary>
        private void acceptSPPCSCANLISTCnf(byte[] buffer)
        {
            object temp = new sScanlist_210(1);
            int length = Marshal.SizeOf(WriteData.scanlist1_210);
            for (int i = 0; i < 32; i++)
            {
                ByteArrayToStructure(buffer, ref temp, 24 + i * length);
                WriteData.scanlist2_210[i] = (sScanlist_210)temp;
            }
        }

        #endregion

        #region VOCKEYWrite

        private void sendVOCKEYWrite()
        {
            byte[] sendCmd;
            // BRILAREL_AES_SUPPORT chooses both the source array and the record size. The AES
            // branch uses a CRC span of 1518 and the other branch 1038. Both spans are fixed
            // counts from offset 4, and both branches send 30 records.
            if (BRILAREL_AES_SUPPORT)
            {
                int dataLen = Marshal.SizeOf(WriteData.vockey_aes);
                int num = 30;

                WriteData.pcWriteReq.msgHead.len = (ushort)(dataLen * num + 20);
                WriteData.pcWriteReq.msgHead.msgLen = (ushort)(dataLen * num + 8);
                WriteData.pcWriteReq.ItemNum = (ushort)num;
                WriteData.pcWriteReq.DataAddr = (ushort)SetModuleName.VOCKEY;
                WriteData.pcWriteReq.DataLength = (ushort)dataLen;
                byte[] pCReq = StructureToByteArray(WriteData.pcWriteReq);
                byte[] cache;
                for (int i = 0; i < num; i++)
                {
                    cache = StructureToByteArray(WriteData.vockeys_aes[i]);
                    if (i > 0)
                    {
                        WriteData.Vockey_s = copybyte(WriteData.Vockey_s, cache);
                    }
                    else
                    {
                        WriteData.Vockey_s = cache;
                    }
                }
                byte[] cacheReq = copybyte(pCReq, WriteData.Vockey_s);
                WriteData.msgTail.crc = BLCrc16CcittEncode(cacheReq, 4, 1518);
                byte[] msgtail = StructureToByteArray(WriteData.msgTail);
                sendCmd = copybyte(cacheReq, msgtail);
            }
            else
            {
                int dataLen = Marshal.SizeOf(WriteData.vockey);
                int num = 30;

                WriteData.pcWriteReq.msgHead.len = (ushort)(dataLen * num + 20);
                WriteData.pcWriteReq.msgHead.msgLen = (ushort)(dataLen * num + 8);
                WriteData.pcWriteReq.ItemNum = (ushort)num;
                WriteData.pcWriteReq.DataAddr = (ushort)SetModuleName.VOCKEY;
                WriteData.pcWriteReq.DataLength = (ushort)dataLen;
                byte[] pCReq = StructureToByteArray(WriteData.pcWriteReq);
                byte[] cache;
                for (int i = 0; i < num; i++)
                {
                    cache = StructureToByteArray(WriteData.vockeys[i]);
                    if (i > 0)
                    {
                        WriteData.Vockey_s = copybyte(WriteData.Vockey_s, cache);
                    }
                    else
                    {
                        WriteData.Vockey_s = cache;
                    }
                }
                byte[] cacheReq = copybyte(pCReq, WriteData.Vockey_s);
                WriteData.msgTail.crc = BLCrc16CcittEncode(cacheReq, 4, 1038);
                byte[] msgtail = StructureToByteArray(WriteData.msgTail);

                sendCmd = copybyte(cacheReq, msgtail);
            }

            sendPackData(sendCmd, 0, sendCmd.Length);
        }

        #endregion

        #region GROUPWrite

        /// <summary>
        /// Sends the 32 group lists with a fixed CRC span of 1106 from offset 4. That number
        /// depends on the sizes of the header and sGrouplist.
        /// </summary>
        private void sendGROUPWrite()
        {
            int dataLen = Marshal.SizeOf(WriteData.groupList);
            int num = 32;

            WriteData.pcWriteReq.msgHead.len = (ushort)(dataLen * num + 20);
            WriteData.pcWriteReq.msgHead.msgLen = (ushort)(dataLen * num + 8);
            WriteData.pcWriteReq.ItemNum = (ushort)num;
            WriteData.pcWriteReq.DataAddr = (ushort)SetModuleName.GROUP;
            WriteData.pcWriteReq.DataLength = (ushort)dataLen;
            byte[] pCReq = StructureToByteArray(WriteData.pcWriteReq);
            byte[] cache;
            for (int i = 0; i < num; i++)
            {
                cache = StructureToByteArray(WriteData.groupLists[i]);
                if (i > 0)
                {
                    WriteData.Group_s = copybyte(WriteData.Group_s, cache);
                }
                else
                {
                    WriteData.Group_s = cache;
                }
            }
            byte[] cacheReq = copybyte(pCReq, WriteData.Group_s);
            WriteData.msgTail.crc = BLCrc16CcittEncode(cacheReq, 4, 1106);
            byte[] msgtail = StructureToByteArray(WriteData.msgTail);

            byte[] sendCmd = copybyte(cacheReq, msgtail);

            sendPackData(sendCmd, 0, sendCmd.Length);
        }

        #endregion

        #region SendSPPCTEXT_210Write

        /// <summary>
        /// Sends 20 text records. The CRC span is derived from the buffer length, so it stays
        /// correct if the size of the text record changes.
        /// </summary>
        private void sendTEXT_210Write()
        {
            int dataLen = Marshal.SizeOf(WriteData.text);
            int num = 20;

            WriteData.pcWriteReq.msgHead.len = (ushort)(dataLen * num + 20);
            WriteData.pcWriteReq.msgHead.msgLen = (ushort)(dataLen * num + 8);
            WriteData.pcWriteReq.ItemNum = (ushort)num;
            WriteData.pcWriteReq.DataAddr = (ushort)SetModuleName.TEXT;
            WriteData.pcWriteReq.DataLength = (ushort)dataLen;
            byte[] pCReq = StructureToByteArray(WriteData.pcWriteReq);
            byte[] cache;
            for (int i = 0; i < num; i++)
            {
                cache = StructureToByteArray(WriteData.texts[i]);
                if (i > 0)
                {
                    WriteData.Text_s = copybyte(WriteData.Text_s, cache);
                }
                else
                {
                    WriteData.Text_s = cache;
                }
            }
            byte[] cacheReq = copybyte(pCReq, WriteData.Text_s);
            WriteData.msgTail.crc = BLCrc16CcittEncode(cacheReq, 4, cacheReq.Length - 4);
            byte[] msgtail = StructureToByteArray(WriteData.msgTail);

            byte[] sendCmd = copybyte(cacheReq, msgtail);

            sendPackData(sendCmd, 0, sendCmd.Length);
        }

        #endregion

        #region Send SCANLISTWrite

        /// <summary>
        /// Sends the 32 scan lists read by acceptSPPCSCANLISTCnf. The CRC span is derived from the
        /// buffer length.
        /// </summary>
        private void sendSCANLISTWrite()
        {
            int dataLen = Marshal.SizeOf(WriteData.scanlist1_210);
            int num = 32;

            WriteData.pcWriteReq.msgHead.len = (ushort)(dataLen * num + 20);
            WriteData.pcWriteReq.msgHead.msgLen = (ushort)(dataLen * num + 8);
            WriteData.pcWriteReq.ItemNum = (ushort)num;
            WriteData.pcWriteReq.DataAddr = (ushort)SetModuleName.SCANLIST;
            WriteData.pcWriteReq.DataLength = (ushort)dataLen;
            byte[] pCReq = StructureToByteArray(WriteData.pcWriteReq);
            byte[] cache;
            for (int i = 0; i < num; i++)
            {
                cache = StructureToByteArray(WriteData.scanlist2_210[i]);
                if (i > 0)
                {
                    WriteData.Scanlist_s = copybyte(WriteData.Scanlist_s, cache);
                }
                else
                {
                    WriteData.Scanlist_s = cache;
                }
            }
            byte[] cacheReq = copybyte(pCReq, WriteData.Scanlist_s);
            WriteData.msgTail.crc = BLCrc16CcittEncode(cacheReq, 4, cacheReq.Length - 4);
            byte[] msgtail = StructureToByteArray(WriteData.msgTail);

            byte[] sendCmd = copybyte(cacheReq, msgtail);

            sendPackData(sendCmd, 0, sendCmd.Length);
        }

        #endregion

        #region Send TEXTReq

        /// <summary>
        /// The text request uses a CRC over 3254 bytes from offset 4 and sends 3262 bytes.
        /// </summary>
        private void sendTEXTReq()
        {
            WriteData.psWTTextReq.WriteKey = WriteData.passWord;
            WriteData.PCSPWTTextReq = StructureToByteArray(WriteData.psWTTextReq);
            WriteData.psWTTextReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPWTTextReq, 4, 3254);
            WriteData.PCSPWTTextReq = StructureToByteArray(WriteData.psWTTextReq);

            sendPackData(WriteData.PCSPWTTextReq, 0, 3262);
        }

        #endregion

        #region SPPC_TEXT_CNF

        /// <summary>
        /// The reply is unpacked from offset 0 into psWTTextReq, the same struct that sendTEXTReq
        /// serializes. sendTEXTReq sets WriteKey and recomputes the CRC before sending, so the next
        /// request from that struct is re-keyed and re-checksummed.
        /// </summary>
        private void acceptSPPCTEXTCnf(byte[] buffer)
        {
            object temp = new sPCSPWTTextReq(1);
            ByteArrayToStructure(buffer, ref temp, 0);
            WriteData.psWTTextReq = (sPCSPWTTextReq)temp;
        }

        #endregion

        #region Send VOCKEYReq

        /// <summary>
        /// The voice key request uses a CRC over 2054 bytes from offset 4 and sends 2062 bytes.
        /// </summary>
        private void sendVOCKEYReq()
        {
            WriteData.psWTVockeyReq.WriteKey = WriteData.passWord;
            WriteData.PCSPVOCKEYReq = StructureToByteArray(WriteData.psWTVockeyReq);
            WriteData.psWTVockeyReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPVOCKEYReq, 4, 2054);
            WriteData.PCSPVOCKEYReq = StructureToByteArray(WriteData.psWTVockeyReq);

            sendPackData(WriteData.PCSPVOCKEYReq, 0, 2062);
        }

        #endregion

        #region SPPC_VOCKEY_CNF

        /// <summary>
        /// The record type follows BRILAREL_AES_SUPPORT, which changes the stride between the 30
        /// entries.
        /// </summary>
        private void acceptSPPCVOCKEYCnf(byte[] buffer)
        {
            if (BRILAREL_AES_SUPPORT)
            {
                object temp = new sVockey_Aes(1);
                int length = Marshal.SizeOf(WriteData.vockey_aes);
                for (int i = 0; i < 30; i++)
                {
                    // Entry i starts at 24 + i × the record size for the selected type. The buffer
                    // must therefore hold 30 records of that size.
                    ByteArrayToStructure(buffer, ref temp, 24 + i * length);
                    WriteData.vockeys_aes[i] = (sVockey_Aes)temp;
                }
            }
            else
            {
                object temp = new sVockey(1);
                int length = Marshal.SizeOf(WriteData.vockey);
                for (int i = 0; i < 30; i++)
                {
                    ByteArrayToStructure(buffer, ref temp, 24 + i * length);
                    WriteData.vockeys[i] = (sVockey)temp;
                }
            }
        }

        #endregion

        #region Send CCReq

        /// <summary>
        /// The CC request uses a CRC over 398 bytes from offset 4 and sends 406 bytes.
        /// </summary>
        private void sendCCReq()
        {
            WriteData.psWTCCReq.WriteKey = WriteData.passWord;
            WriteData.PCSPWTCCReq = StructureToByteArray(WriteData.psWTCCReq);
            WriteData.psWTCCReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPWTCCReq, 4, 398);
            WriteData.PCSPWTCCReq = StructureToByteArray(WriteData.psWTCCReq);

            sendPackData(WriteData.PCSPWTCCReq, 0, 406);
        }

        #endregion

        #endregion

        #endregion
    }
}
