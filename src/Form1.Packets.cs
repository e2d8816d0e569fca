/*
 * Builds request and write frames for the device's settings, sends them on serialPort1, and
 * unpacks the device's confirmation frames into fields of WriteData. Fixed-size requests copy
 * passWord into WriteKey, serialize, checksum from byte 4, store the checksum in msgTail,
 * serialize again and send a fixed byte count. Write frames reuse the shared pcWriteReq header:
 * the first 22 serialized bytes go out, then each item, then a 4-byte tail whose checksum is
 * computed after the rest has already been written. The key-change requests take the current key
 * from the last key confirmation, and sendPCSPUPKEYDATAReqOFWrite sets the passWord the later
 * requests send. ChArrarNum steps through 16-channel groups in both the channel read handler and
 * the channel write.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;//C#中调用windows API函数时必须加载的命名空间
using System.IO.Ports;
using System.Timers;
using System.Media;
using System.Media;
using System.Threading;
using System.Drawing.Drawing2D;

namespace IntercomProgramSoft
{
    public partial class Form1 : Form
    {
        #region 包发送解析
        /// <summary>
        /// 更改写or读匙
        /// </summary>
        private void sendPCSPUPKEYDATAReq()
        {
            // Runs only when changeRead is 1; otherwise nothing is sent. Here keyType 0 is paired
            // with keyRead, while the write variant pairs keyType 1 with keyWrite.
            if (WriteData.changeRead == 1)
            {
                // The current key comes from spKeyCnf, which acceptSPPCUPDATAKeyReq fills, so that
                // confirmation has to be parsed first or the frame carries whatever spKeyCnf held
                // before.
                WriteData.psUpDateKey.writeKey = WriteData.spKeyCnf.key;
                WriteData.psUpDateKey.keyType = 0x00;
                // A new key of 0xffffffff is sent with keyOn 0 and any other value with keyOn 1;
                // for example keyRead 1234 gives keyOn 1 and key 1234.
                if (WriteData.keyRead == 0xffffffff)
                {
                    WriteData.psUpDateKey.keyOn = 0x00;
                }
                else
                {
                    WriteData.psUpDateKey.keyOn = 0x01;
                }
                WriteData.psUpDateKey.key = WriteData.keyRead;

                // Serialized twice: the first bytes feed the checksum, which is stored into
                // msgTail, and the second serialization puts it into the bytes sent; without the
                // second pass the previous checksum would go out.
                WriteData.SPPCUpDateKeyReq = StructureToByteArray(WriteData.psUpDateKey);
                // The checksum starts at byte 4 and spans 12 + 10 = 22 bytes, bytes 4 to 25; the
                // 30 bytes written are that span plus the 4 bytes before it and the 4 after it.
                WriteData.psUpDateKey.msgTail.crc = BLCrc16CcittEncode(WriteData.SPPCUpDateKeyReq, 4, 12 + 10);
                WriteData.SPPCUpDateKeyReq = StructureToByteArray(WriteData.psUpDateKey);
                // Only the first 30 bytes of the serialized structure are sent, whatever its
                // marshalled size.
                serialPort1.Write(WriteData.SPPCUpDateKeyReq, 0, 30);
            }            
        }
        /// <summary>
        /// 更改为写权限
        /// </summary>
        private void sendPCSPUPKEYDATAReqOFWrite()
        {
            // Runs only when changeWrite is 1 and otherwise matches sendPCSPUPKEYDATAReq, with
            // keyType 1 and keyWrite in place of keyType 0 and keyRead.
            if (WriteData.changeWrite == 1)
            {
                WriteData.psUpDateKey.writeKey = WriteData.spKeyCnf.key;
                WriteData.psUpDateKey.keyType = 0x01;
                if (WriteData.keyWrite == 0xffffffff)
                {
                    WriteData.psUpDateKey.keyOn = 0x00;
                }
                else
                {
                    WriteData.psUpDateKey.keyOn = 0x01;
                }
                WriteData.psUpDateKey.key = WriteData.keyWrite;

                WriteData.SPPCUpDateKeyReq = StructureToByteArray(WriteData.psUpDateKey);
                WriteData.psUpDateKey.msgTail.crc = BLCrc16CcittEncode(WriteData.SPPCUpDateKeyReq, 4, 12 + 10);
                WriteData.SPPCUpDateKeyReq = StructureToByteArray(WriteData.psUpDateKey);
                serialPort1.Write(WriteData.SPPCUpDateKeyReq, 0, 30);
            }
            // Set even when changeWrite is not 1; sendSYSVER, sendSYSSET, sendZONEReq,
            // sendCHANNELReq and the other request builders copy passWord into WriteKey, so this
            // line decides the key they send.
            WriteData.passWord = WriteData.keyWrite;
        }
        private void acceptSPPCUPDATAKeyReq(byte[] buffer)
        {
            // The structure is boxed so ByteArrayToStructure can fill it by ref, and the cast
            // copies it back out; offset 0 means it is read from the start of the buffer, header
            // included.
            object sKeyCnf = new sSPPCKeyCnf(1);
            ByteArrayToStructure(buffer, ref sKeyCnf, 0);
            WriteData.spKeyCnf = (sSPPCKeyCnf)sKeyCnf;
            // keyOn 1 opens the password dialog; ShowDialog blocks this thread until the dialog
            // closes, and Dispose is called because a form shown modally is not disposed when it
            // closes.
            if (WriteData.spKeyCnf.keyOn == 0x01)
            {
                inputPassWordOfWrite ipw = new inputPassWordOfWrite();
                ipw.StartPosition = FormStartPosition.CenterScreen;
                ipw.ShowDialog();
                ipw.Dispose();
            }
        }
        /// <summary>
        /// 读请求，查询读数据
        /// </summary>
        private void sendPCSPReadReq()
        {
            // Delegates to sendReadReq with the fixed arguments 0x00000000 and 0x01.
            sendReadReq(0x00000000, 0x01);
        }

        /// <summary>
        /// 发送系统版本读写req
        /// </summary>
        private void sendSYSVER()
        {
            // Same checksum-then-reserialize pattern as the key request; the span is 12 + 60 = 72
            // and the 80 bytes written are span plus 8, a relation every fixed-size request in
            // this file keeps, so the two numbers have to move together if the structure's size
            // changes.
            WriteData.psWTVERReq.WriteKey = WriteData.passWord;
            WriteData.PCSPWTVERReq = StructureToByteArray(WriteData.psWTVERReq);
            WriteData.psWTVERReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPWTVERReq, 4, 12 + 60);
            WriteData.PCSPWTVERReq = StructureToByteArray(WriteData.psWTVERReq);
            serialPort1.Write(WriteData.PCSPWTVERReq, 0, 80);
        }
        private void acceptSPPCReadCnf(byte[] buffer)
        {
            object sSysInfo = new sSYSInfo(1);
            // Reads sSYSInfo from offset 22, while acceptSPPCSysInfoCnf reads the same type from
            // offset 24; both overwrite WriteData.sysInfo.
            ByteArrayToStructure(buffer, ref sSysInfo, 22);
            WriteData.sysInfo = (sSYSInfo)sSysInfo;
        }
        /// <summary>
        /// Returns a new array holding a followed by b, leaving both inputs unchanged; empty arrays
        /// give a copy of the other one, and a null argument throws NullReferenceException at its
        /// Length.
        /// </summary>
        public static byte[] copybyte(byte[] a, byte[] b)
        {
            byte[] c = new byte[a.Length + b.Length];
            a.CopyTo(c, 0);
            b.CopyTo(c, a.Length);
            return c;
        }

        private void sendSYSVERWrite()
        {
            // Both run before sysInfo is measured and serialized below.
            getcurrenttime();
            getWChannelAr();

            // Header len is payload size plus 20 and msgLen payload size plus 8; a 40-byte payload
            // would give 60 and 48. The ushort casts truncate without error if the sum passes
            // 65535.
            int len = Marshal.SizeOf(WriteData.sysInfo);
            WriteData.pcWriteReq.msgHead.len = (ushort)(Marshal.SizeOf(WriteData.sysInfo) + 20);
            WriteData.pcWriteReq.msgHead.msgLen = (ushort)(Marshal.SizeOf(WriteData.sysInfo) + 8);
            WriteData.pcWriteReq.ItemNum = 0x0001;
            WriteData.pcWriteReq.DataAddr = 0x0001;
            WriteData.pcWriteReq.DataLength = (ushort)len;
            WriteData.PCCPWriteReq = StructureToByteArray(WriteData.pcWriteReq);
            // Only the first 22 serialized bytes of pcWriteReq go out as the header; the payload
            // and tail follow in separate Write calls.
            serialPort1.Write(WriteData.PCCPWriteReq, 0, 22);
            byte[] info = StructureToByteArray(WriteData.sysInfo);
            serialPort1.Write(info, 0, len);
            byte[] crc = StructureToByteArray(WriteData.msgTail);
            // Header, payload and current tail are joined so the checksum offsets refer to the
            // same layout that is being sent.
            byte[] temp_s1 = copybyte(WriteData.PCCPWriteReq, info);
            byte[] temp_s2 = copybyte(temp_s1, crc);
            // The span is the constant 12 + 56 = 68 rather than derived from len; with a 22-byte
            // header and 4-byte tail it equals temp_s2.Length - 8 only when sysInfo marshals to 50
            // bytes.
            WriteData.msgTail.crc = BLCrc16CcittEncode(temp_s2, 4, 12 + 56);
            crc = StructureToByteArray(WriteData.msgTail);
            serialPort1.Write(crc, 0, 4);
        }
        /// <summary>
        /// 发送系统设置读写req
        /// </summary>
        private void sendSYSSET()
        {
            // Same pattern as sendSYSVER: span 12 + 174 = 186 bytes from byte 4, 194 bytes
            // written.
            WriteData.psWTSYSSETReq.WriteKey = WriteData.passWord;
            WriteData.PCSPWTSYSSETReq = StructureToByteArray(WriteData.psWTSYSSETReq);
            WriteData.psWTSYSSETReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPWTSYSSETReq, 4, 12 + 174);
            WriteData.PCSPWTSYSSETReq = StructureToByteArray(WriteData.psWTSYSSETReq);
            serialPort1.Write(WriteData.PCSPWTSYSSETReq, 0, 194);
        }
        private void acceptSPPCSYSSETCnf(byte[] buffer)
        {
            object sYSSet = new sSYSSet(1);
            // The structure starts at offset 24, past the frame header, as in the other
            // single-structure handlers below.
            ByteArrayToStructure(buffer, ref sYSSet, 24);
            WriteData.sysSet = (sSYSSet)sYSSet;
            // A VoxLevel of 0 is raised to 1, so after a read the stored level is at least 1;
            // every other value is kept.
            if (WriteData.sysSet.VoxLevel == 0)
            {
                WriteData.sysSet.VoxLevel = 1;
            }
        }

        /// <summary>
        /// 处理UPDATE_BUTTON_CNF
        /// </summary>
        private void acceptSPPCBUTTONCnf(byte[] buffer)
        {
            // Same unpacking as acceptSPPCSYSSETCnf, with no value adjustment.
            object sbutton = new sButton(1);
            ByteArrayToStructure(buffer, ref sbutton, 24);
            WriteData.button = (sButton)sbutton;
        }
        /// <summary>
        /// 处理UPDATE_SCANSET_CNF
        /// </summary>
        private void acceptSPPCSCANSETCnf(byte[] buffer)
        {
            // Unpacks sScanSet from offset 24 into WriteData.scanset unchanged.
            object sscanset = new sScanSet(1);
            ByteArrayToStructure(buffer, ref sscanset, 24);
            WriteData.scanset = (sScanSet)sscanset;
        }
        /// <summary>
        /// 处理数字急救合取值
        /// </summary>
        private void acceptSPPCEMGCnf(byte[] buffer)
        {
            // Unpacks sDigEmergency from offset 24 into WriteData.digEme unchanged.
            object s = new sDigEmergency(1);
            ByteArrayToStructure(buffer, ref s, 24);
            WriteData.digEme = (sDigEmergency)s;
        }
        /// <summary>
        /// 处理系统版本号
        /// </summary>
        private void acceptSPPCSysInfoCnf(byte[] buffer)
        {
            object s = new sSYSInfo(1);
            ByteArrayToStructure(buffer, ref s, 24);
            WriteData.sysInfo = (sSYSInfo)s;
            // Debug.Print calls are compiled only when DEBUG is defined, so these traces do
            // nothing in release builds; SWVer is copied to uitemp only for printing.
            Debug.Print("sysInfo_range = " + WriteData.sysInfo.FreqScope.ToString());         
            uint uitemp = WriteData.sysInfo.SWVer;
            Debug.Print("TEST_V = " + uitemp.ToString());
        }
        private void acceptSPPCNoiseVcdCnf(byte[] buffer)
        { 
            object s = new sDEBUG_ReadNoise_Cnf(1);
            // Offset 0: the whole frame, header included, is mapped onto sDEBUG_ReadNoise_Cnf.
            ByteArrayToStructure(buffer, ref s, 0);
            WriteData.readNoises = (sDEBUG_ReadNoise_Cnf)s;
        }

        private void sendSYSSETWrite()
        {

            // Same three-part frame as sendSYSVERWrite, sent to DataAddr 2, but the checksum span
            // is derived from the assembled length.
            int len = Marshal.SizeOf(WriteData.sysSet);
            WriteData.pcWriteReq.msgHead.len = (ushort)(len + 20);
            WriteData.pcWriteReq.msgHead.msgLen = (ushort)(len + 8);
            WriteData.pcWriteReq.ItemNum = 0x0001;
            WriteData.pcWriteReq.DataAddr = 0x0002;
            WriteData.pcWriteReq.DataLength = (ushort)len;
            byte[] req = StructureToByteArray(WriteData.pcWriteReq);
            serialPort1.Write(req, 0, 22);
            byte[] sysSet = StructureToByteArray(WriteData.sysSet);
            serialPort1.Write(sysSet, 0, len);
            byte[] msgCrc = StructureToByteArray(WriteData.msgTail);
            byte[] temp_s1 = copybyte(req, sysSet);
            byte[] temp_s2 = copybyte(temp_s1, msgCrc);
            // Assuming the 22-byte header and a 4-byte tail, Length - 8 = len + 18, so from byte 4
            // the checksum covers the rest of the header and the payload and stops before the
            // tail; a 30-byte payload gives a 56-byte array and bytes 4 to 51.
            WriteData.msgTail.crc = BLCrc16CcittEncode(temp_s2, 4, temp_s2.Length - 8);
            msgCrc = StructureToByteArray(WriteData.msgTail);
            serialPort1.Write(msgCrc, 0, 4);
        }
        /// <summary>
        /// button_configure
        /// </summary>
        private void sendBUTTONWrite()
        {

            int len = Marshal.SizeOf(WriteData.button);
            WriteData.pcWriteReq.msgHead.len = (ushort)(len + 20);
            WriteData.pcWriteReq.msgHead.msgLen = (ushort)(len + 8);
            WriteData.pcWriteReq.ItemNum = 0x0001;
            // DataAddr 3 with one item; the frame layout matches sendSYSSETWrite.
            WriteData.pcWriteReq.DataAddr = 0x0003;
            WriteData.pcWriteReq.DataLength = (ushort)len;
            byte[] req = StructureToByteArray(WriteData.pcWriteReq);
            serialPort1.Write(req, 0, 22);
            byte[] knob = StructureToByteArray(WriteData.button);
            serialPort1.Write(knob, 0, len);
            byte[] msgCrc = StructureToByteArray(WriteData.msgTail);
            byte[] temp_s1 = copybyte(req, knob);
            byte[] temp_s2 = copybyte(temp_s1, msgCrc);
            // Fixed span 32 equals len + 18 only when the button structure marshals to 14 bytes.
            WriteData.msgTail.crc = BLCrc16CcittEncode(temp_s2, 4, 32);
            msgCrc = StructureToByteArray(WriteData.msgTail);
            serialPort1.Write(msgCrc, 0, 4);
        }
        /// <summary>
        /// 发送扫描设置读写req
        /// </summary>
        private void sendSCANSETWrite()
        {

            int len = Marshal.SizeOf(WriteData.scanset);
            WriteData.pcWriteReq.msgHead.len = (ushort)(len + 20);
            WriteData.pcWriteReq.msgHead.msgLen = (ushort)(len + 8);
            WriteData.pcWriteReq.ItemNum = 0x0001;
            // DataAddr 8 with one item.
            WriteData.pcWriteReq.DataAddr = 0x0008;
            WriteData.pcWriteReq.DataLength = (ushort)len;
            byte[] req = StructureToByteArray(WriteData.pcWriteReq);
            serialPort1.Write(req, 0, 22);
            byte[] scanset = StructureToByteArray(WriteData.scanset);
            serialPort1.Write(scanset, 0, len);
            byte[] msgCrc = StructureToByteArray(WriteData.msgTail);
            byte[] temp_s1 = copybyte(req, scanset);
            byte[] temp_s2 = copybyte(temp_s1, msgCrc);
            // Fixed span 22 equals len + 18 only when the scan settings marshal to 4 bytes.
            WriteData.msgTail.crc = BLCrc16CcittEncode(temp_s2, 4, 22);
            msgCrc = StructureToByteArray(WriteData.msgTail);
            serialPort1.Write(msgCrc, 0, 4);
        }
        /// <summary>
        /// 发送EMG
        /// </summary>
        private void sendEMGWrite()
        {

            int len = Marshal.SizeOf(WriteData.digEme);
            WriteData.pcWriteReq.msgHead.len = (ushort)(len + 20);
            WriteData.pcWriteReq.msgHead.msgLen = (ushort)(len + 8);
            WriteData.pcWriteReq.ItemNum = 0x0001;
            // DataAddr 7 with one item.
            WriteData.pcWriteReq.DataAddr = 0x0007;
            WriteData.pcWriteReq.DataLength = (ushort)len;
            byte[] req = StructureToByteArray(WriteData.pcWriteReq);
            serialPort1.Write(req, 0, 22);
            byte[] digEme = StructureToByteArray(WriteData.digEme);
            serialPort1.Write(digEme, 0, len);
            byte[] msgCrc = StructureToByteArray(WriteData.msgTail);
            byte[] temp_s1 = copybyte(req, digEme);
            byte[] temp_s2 = copybyte(temp_s1, msgCrc);
            // Fixed span 44 equals len + 18 only when sDigEmergency marshals to 26 bytes.
            WriteData.msgTail.crc = BLCrc16CcittEncode(temp_s2, 4, 44);
            msgCrc = StructureToByteArray(WriteData.msgTail);
            serialPort1.Write(msgCrc, 0, 4);
        }
        /// <summary>
        /// 发送区域设置读写req
        /// </summary>
        private void sendZONEReq()
        {
            // Same request pattern: span 12 + 578 = 590, 598 bytes written.
            WriteData.psWTZoneReq.WriteKey = WriteData.passWord;
            WriteData.PCSPWTZoneReq = StructureToByteArray(WriteData.psWTZoneReq);
            WriteData.psWTZoneReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPWTZoneReq, 4, 12 + 578);
            WriteData.PCSPWTZoneReq = StructureToByteArray(WriteData.psWTZoneReq);
            serialPort1.Write(WriteData.PCSPWTZoneReq, 0, 598);
        }
        /// <summary>
        /// 处理SPPC_ZONE_CNF
        /// </summary>
        private void acceptSPPCZONECnf(byte[] buffer)
        {
            object sZ = new sZone(1);
            // All 64 zones are read at stride len from offset 12 + 4 * 3 = 24, zone i at 24 + i *
            // len, so zone 2 sits at 24 + 2 * len; the buffer must hold 24 + 64 * len bytes.
            int len = Marshal.SizeOf(WriteData.zone);
            for (int i = 0; i < 64; i++)
            {
                // One boxed object is reused for every zone; each unboxing cast copies the value,
                // so the entries of zones stay independent.
                ByteArrayToStructure(buffer, ref sZ, 12 + 4 * 3 + i * len);
                WriteData.zones[i] = (sZone)sZ;
            }
        }

        /// <summary>
        /// 发送区域配置
        /// </summary>
        private void sendZONEWrite()
        {

            int len = Marshal.SizeOf(WriteData.zone);
            // All 64 zones go in one frame: ItemNum is the count and DataLength the size of one
            // zone, so header len is 64 * len + 20.
            int n = 64;
            WriteData.pcWriteReq.msgHead.len = (ushort)(len * n + 20);
            WriteData.pcWriteReq.msgHead.msgLen = (ushort)(len * n + 8);
            WriteData.pcWriteReq.ItemNum = (ushort)n;
            WriteData.pcWriteReq.DataAddr = 0x000A;
            WriteData.pcWriteReq.DataLength = (ushort)len;
            byte[] req = StructureToByteArray(WriteData.pcWriteReq);
            serialPort1.Write(req, 0, 22);
            for (int i = 0; i < n; i++)
            {
                byte[] temp_Z = StructureToByteArray(WriteData.zones[i]);
                serialPort1.Write(temp_Z, 0, len);
                // The first item replaces Zone_s instead of appending, so bytes left from a
                // previous call are not carried into this checksum.
                if (i > 0)
                {
                    WriteData.Zone_s = copybyte(WriteData.Zone_s, temp_Z);
                }
                else
                {
                    WriteData.Zone_s = temp_Z;
                }
            }
            byte[] temp_s1 = copybyte(req, WriteData.Zone_s);
            byte[] temp_crc = StructureToByteArray(WriteData.msgTail);
            byte[] temp_s2 = copybyte(temp_s1, temp_crc);
            // Fixed span 3202 + 16 = 3218 equals 64 * len + 18 only when a zone marshals to 50
            // bytes.
            WriteData.msgTail.crc = BLCrc16CcittEncode(temp_s2, 4, 3202 + 16);
            temp_crc = StructureToByteArray(WriteData.msgTail);
            serialPort1.Write(temp_crc, 0, 4);
        }
        /// <summary>
        /// 发送频道设置读写req
        /// </summary>
        private void sendCHANNELReq()
        {
            // readModel - 2 picks the request entry, so readModel must be at least 2 and within
            // the array; readModel 3 uses entry 1.
            int readmod = WriteData.readModel - 2;
            // Unlike the other request builders, this one fills the header before serializing; len
            // 1426 and msgLen 1414 are set here, and the span 1424 with 1432 bytes written keeps
            // the span-plus-8 relation.
            WriteData.psWTChannelReqs[readmod].msgHead.len = 12 + 1414;
            WriteData.psWTChannelReqs[readmod].msgHead.receiverMID = 0x0300;
            WriteData.psWTChannelReqs[readmod].msgHead.senderMID = 0x002B00;
            WriteData.psWTChannelReqs[readmod].msgHead.msgType = 0x02;
            WriteData.psWTChannelReqs[readmod].msgHead.msgID = 0x119A;
            WriteData.psWTChannelReqs[readmod].msgHead.msgLen = 1414;
            WriteData.psWTChannelReqs[readmod].WriteKey = WriteData.passWord;
            WriteData.PCSPWTChannelReq = StructureToByteArray(WriteData.psWTChannelReqs[readmod]);
            WriteData.psWTChannelReqs[readmod].msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPWTChannelReq, 4, 12 + 1412);
            WriteData.PCSPWTChannelReq = StructureToByteArray(WriteData.psWTChannelReqs[readmod]);
            serialPort1.Write(WriteData.PCSPWTChannelReq, 0, 1432);
        }
        /// <summary>
        /// 处理SPPC_CHANNEL_CNF
        /// </summary>
        private void acceptSPPCCHANNELCnf(byte[] buffer)
        {
            object sc = new sChannel(1);
            int len = Marshal.SizeOf(WriteData.channel);
            // ChArrarNum selects a 16-channel group: channels ChArrarNum * 16 to ChArrarNum * 16 +
            // 15 come from offset 24 at stride len; with ChArrarNum 2 channels 32 to 47 are filled
            // and channel 33 is read at 24 + len.
            for (int i = WriteData.ChArrarNum * 16; i < WriteData.ChArrarNum * 16 + 16; i++)
            {
                ByteArrayToStructure(buffer, ref sc, 24 + (i - WriteData.ChArrarNum * 16) * len);
                WriteData.channels[i] = (sChannel)sc;
            }
            // Moves to the next group and wraps to 0 on reaching sysInfo.ChannelGroupNum, so
            // sysInfo has to be read first; with 4 groups, replies fill groups 0 to 3 and the
            // counter returns to 0, while a ChannelGroupNum of 0 is never matched after the
            // increment.
            WriteData.ChArrarNum++;
            if (WriteData.ChArrarNum == WriteData.sysInfo.ChannelGroupNum)
            {
                WriteData.ChArrarNum = 0;
            }
            // Every channel confirmation holds the calling thread for 400 ms before returning.
            Thread.Sleep(400);
        }
        /// <summary>
        /// 发送频道配置信息
        /// </summary>
        private void sendCHANNELWrite()
        {

            int len = Marshal.SizeOf(WriteData.channel);
            // Sends the group ChArrarNum points at, channels n to n + 15 with n = ChArrarNum * 16,
            // and puts the group index in CHArr; ChArrarNum 1 sends channels 16 to 31 with CHArr
            // 1.
            int n = WriteData.ChArrarNum*16;
            WriteData.pcWriteReq.CHArr = (ushort)WriteData.ChArrarNum;//发送sp当前频段
            int first = 1;
            // The header always counts 16 channels, whichever group is sent.
            WriteData.pcWriteReq.msgHead.len = (ushort)(len * 16 + 20);
            WriteData.pcWriteReq.msgHead.msgLen = (ushort)(len * 16 + 8);
            WriteData.pcWriteReq.ItemNum = 16;
            WriteData.pcWriteReq.DataAddr = 0x000B;//修改频道
            WriteData.pcWriteReq.DataLength = (ushort)len;
            byte[] req = StructureToByteArray(WriteData.pcWriteReq);
            serialPort1.Write(req, 0, 22);
            for (int i = n; i < n +16; i++)
            {
                byte[] temp_c = StructureToByteArray(WriteData.channels[i]);
                serialPort1.Write(temp_c, 0, len);
                // The first flag does the job i > 0 does in the other loops, because i starts at n
                // rather than 0.
                if (first == 0)
                {
                    WriteData.Channel_s = copybyte(WriteData.Channel_s, temp_c);
                }
                else
                {
                    WriteData.Channel_s = temp_c;
                    first = 0;
                }
            }
            byte[] temp_reqs = copybyte(req, WriteData.Channel_s);
            byte[] temp_crc = StructureToByteArray(WriteData.msgTail);
            byte[] temp_sum = copybyte(temp_reqs, temp_crc);
            // Span derived as in sendSYSSETWrite: with a 4-byte tail it covers header from byte 4
            // and all 16 channels.
            WriteData.msgTail.crc = BLCrc16CcittEncode(temp_sum, 4, temp_sum.Length - 8);
            temp_crc = StructureToByteArray(WriteData.msgTail);
            serialPort1.Write(temp_crc, 0, 4);
            // Advanced after the frame so the next call writes the following group; unlike
            // acceptSPPCCHANNELCnf, it is not wrapped at ChannelGroupNum here.
            WriteData.ChArrarNum++;//进入下一个频段的写数据
            // Clears the accumulated channel bytes once the checksum has been computed and the
            // tail sent.
            for (int j = 0; j < WriteData.Channel_s.Length; j++)
            {
                WriteData.Channel_s[j] = 0;
            }
        }

        private void sendSCANReq()
        {
            // Same request pattern: span 12 + 3842 = 3854, 3862 bytes written.
            WriteData.psWTScanReq.WriteKey = WriteData.passWord;
            WriteData.PCSPWTScanReq = StructureToByteArray(WriteData.psWTScanReq);
            WriteData.psWTScanReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPWTScanReq, 4, 12 + 3842);
            WriteData.PCSPWTScanReq = StructureToByteArray(WriteData.psWTScanReq);
            serialPort1.Write(WriteData.PCSPWTScanReq, 0, 3862);
        }

        private void sendCONTACTReq()
        {
            // Same request pattern: span 12 + 4402 = 4414, 4422 bytes written.
            WriteData.psWTContactReq.WriteKey = WriteData.passWord;
            WriteData.PCSPWTContactReq = StructureToByteArray(WriteData.psWTContactReq);
            WriteData.psWTContactReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPWTContactReq, 4, 12 + 4402);
            WriteData.PCSPWTContactReq = StructureToByteArray(WriteData.psWTContactReq);
            serialPort1.Write(WriteData.PCSPWTContactReq, 0, 4422);
        }
        /// <summary>
        /// 处理SPPC_CONTACT_CNF
        /// </summary>
        private void acceptSPPCCONTACTCnf(byte[] buffer)
        {
            object sCont = new sContact(1);
            // All 200 contacts are read at stride len from offset 24, so the buffer must hold 24 +
            // 200 * len bytes; the reused box is copied out on each cast.
            int len = Marshal.SizeOf(WriteData.contact);
            for (int i = 0; i < 200; i++)
            {
                ByteArrayToStructure(buffer, ref sCont, 24 + i * len);
                WriteData.contacts[i] = (sContact)sCont;
            }
        }

        /// <summary>
        /// 发送联系人配置
        /// </summary>
        private void sendCONTACTWrite()
        {

            int len = Marshal.SizeOf(WriteData.contact);
            // All 200 contacts go in one frame to DataAddr 5; len * 200 + 20 is cast to ushort and
            // truncates without error past 65535.
            int n = 200;
            WriteData.pcWriteReq.msgHead.len = (ushort)(len * n + 20);
            WriteData.pcWriteReq.msgHead.msgLen = (ushort)(len * n + 8);
            WriteData.pcWriteReq.ItemNum = (ushort)n;
            WriteData.pcWriteReq.DataAddr = 0x0005;
            WriteData.pcWriteReq.DataLength = (ushort)len;
            byte[] req = StructureToByteArray(WriteData.pcWriteReq);
            serialPort1.Write(req, 0, 22);
            for (int i = 0; i < n; i++)
            {
                byte[] temp_cont = StructureToByteArray(WriteData.contacts[i]);
                serialPort1.Write(temp_cont, 0, len);
                if (i > 0)
                {
                    WriteData.Contact_s = copybyte(WriteData.Contact_s, temp_cont);
                }
                else
                {
                    WriteData.Contact_s = temp_cont;
                }

            }
            byte[] cont_s = copybyte(req, WriteData.Contact_s);
            byte[] cont_crc = StructureToByteArray(WriteData.msgTail);
            byte[] temp_c = copybyte(cont_s, cont_crc);
            // Fixed span 4402 + 16 = 4418 equals 200 * len + 18 only when a contact marshals to 22
            // bytes.
            WriteData.msgTail.crc = BLCrc16CcittEncode(temp_c, 4, 4402 + 16);
            cont_crc = StructureToByteArray(WriteData.msgTail);
            serialPort1.Write(cont_crc, 0, 4);
        }

        /// <summary>
        /// 发送组设置读写req
        /// </summary>
        private void sendGROUPReq()
        {
            // Same request pattern: span 12 + 2178 = 2190, 2198 bytes written.
            WriteData.psWTGroupReq.WriteKey = WriteData.passWord;
            WriteData.PCSPWTGroupReq = StructureToByteArray(WriteData.psWTGroupReq);
            WriteData.psWTGroupReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPWTGroupReq, 4, 12 + 2178);
            WriteData.PCSPWTGroupReq = StructureToByteArray(WriteData.psWTGroupReq);
            serialPort1.Write(WriteData.PCSPWTGroupReq, 0, 2198);
        }
        /// <summary>
        /// 处理SPPC_GROUP_CNF
        /// </summary>
        private void acceptSPPCGROUPCnf(byte[] buffer)
        {
            object sGrou = new sGrouplist(1);
            // 32 group lists are read at stride len from offset 24; the buffer must hold 24 + 32 *
            // len bytes.
            int len = Marshal.SizeOf(WriteData.groupList);
            for (int i = 0; i < 32; i++)
            {
                ByteArrayToStructure(buffer, ref sGrou, 24 + i * len);
                WriteData.groupLists[i] = (sGrouplist)sGrou;
            }
        }

        private void acceptSPPCSCANLISTCnf(byte[] buffer)
        {
            object sScanl = new sScanlist_210(1);
            // Stride comes from the marshalled size of scanlist1_210 while the 32 entries are
            // stored in scanlist2_210, read from offset 24.
            int len = Marshal.SizeOf(WriteData.scanlist1_210);
            for (int i = 0; i < 32; i++)
            {
                ByteArrayToStructure(buffer, ref sScanl, 24 + i * len);
                WriteData.scanlist2_210[i] = (sScanlist_210)sScanl;
            }
        }

        private void sendVOCKEYWrite()
        {
            // The item layout depends on BRILAREL_AES_SUPPORT. Both layouts send 30 items to
            // address 4 but have different CRC lengths, 1506 + 12 and 1026 + 12.
            if (BRILAREL_AES_SUPPORT)
            {
                // In either layout the 30 keys are streamed one by one while Vockey_s gathers them
                // for the checksum, the first key replacing the old buffer.
                int len = Marshal.SizeOf(WriteData.vockey_aes);
                int n = 30;
                WriteData.pcWriteReq.msgHead.len = (ushort)(len * n + 20);
                WriteData.pcWriteReq.msgHead.msgLen = (ushort)(len * n + 8);
                WriteData.pcWriteReq.ItemNum = (ushort)n;
                WriteData.pcWriteReq.DataAddr = 0x0004;
                WriteData.pcWriteReq.DataLength = (ushort)len;
                byte[] req = StructureToByteArray(WriteData.pcWriteReq);
                serialPort1.Write(req, 0, 22);
                for (int i = 0; i < n; i++)
                {
                    byte[] temp_key = StructureToByteArray(WriteData.vockeys_aes[i]);
                    serialPort1.Write(temp_key, 0, len);
                    if (i > 0)
                    {
                        WriteData.Vockey_s = copybyte(WriteData.Vockey_s, temp_key);

                    }
                    else
                    {
                        WriteData.Vockey_s = temp_key;
                    }

                }
                byte[] temp_s1 = copybyte(req, WriteData.Vockey_s);
                byte[] temp_crc = StructureToByteArray(WriteData.msgTail);
                byte[] temp_s2 = copybyte(temp_s1, temp_crc);
                // 1506 + 12 = 1518 equals 30 * len + 18 only when sVockey_Aes marshals to 50
                // bytes.
                WriteData.msgTail.crc = BLCrc16CcittEncode(temp_s2, 4, 1506 + 12);
                temp_crc = StructureToByteArray(WriteData.msgTail);
                serialPort1.Write(temp_crc, 0, 4);
            }
            else
            {
                int len = Marshal.SizeOf(WriteData.vockey);
                int n = 30;
                WriteData.pcWriteReq.msgHead.len = (ushort)(len * n + 20);
                WriteData.pcWriteReq.msgHead.msgLen = (ushort)(len * n + 8);
                WriteData.pcWriteReq.ItemNum = (ushort)n;
                WriteData.pcWriteReq.DataAddr = 0x0004;
                WriteData.pcWriteReq.DataLength = (ushort)len;
                byte[] req = StructureToByteArray(WriteData.pcWriteReq);
                serialPort1.Write(req, 0, 22);
                for (int i = 0; i < n; i++)
                {
                    byte[] temp_key = StructureToByteArray(WriteData.vockeys[i]);
                    serialPort1.Write(temp_key, 0, len);
                    if (i > 0)
                    {
                        WriteData.Vockey_s = copybyte(WriteData.Vockey_s, temp_key);

                    }
                    else
                    {
                        WriteData.Vockey_s = temp_key;
                    }

                }
                byte[] temp_s1 = copybyte(req, WriteData.Vockey_s);
                byte[] temp_crc = StructureToByteArray(WriteData.msgTail);
                byte[] temp_s2 = copybyte(temp_s1, temp_crc);
                // 1026 + 12 = 1038 equals 30 * len + 18 only when sVockey marshals to 34 bytes.
                WriteData.msgTail.crc = BLCrc16CcittEncode(temp_s2, 4, 1026 + 12);
                temp_crc = StructureToByteArray(WriteData.msgTail);
                serialPort1.Write(temp_crc, 0, 4);
            }
        }

        private void sendGROUPWrite()
        {

            // All 32 group lists go to DataAddr 6 in one frame, streamed one by one while Group_s
            // collects them.
            int len = Marshal.SizeOf(WriteData.groupList);
            int n = 32;
            WriteData.pcWriteReq.msgHead.len = (ushort)(len * n + 20);
            WriteData.pcWriteReq.msgHead.msgLen = (ushort)(len * n + 8);
            WriteData.pcWriteReq.ItemNum = (ushort)n;
            WriteData.pcWriteReq.DataAddr = 0x0006;
            WriteData.pcWriteReq.DataLength = (ushort)len;
            byte[] req = StructureToByteArray(WriteData.pcWriteReq);
            serialPort1.Write(req, 0, 22);
            for (int i = 0; i < n; i++)
            {
                byte[] temp_group = StructureToByteArray(WriteData.groupLists[i]);
                serialPort1.Write(temp_group, 0, len);
                if (i > 0)
                {
                    WriteData.Group_s = copybyte(WriteData.Group_s, temp_group);

                }
                else
                {
                    WriteData.Group_s = temp_group;
                }

            }
            byte[] temp_s1 = copybyte(req, WriteData.Group_s);
            byte[] temp_crc = StructureToByteArray(WriteData.msgTail);
            byte[] temp_sum = copybyte(temp_s1, temp_crc);
            // Fixed span 12 + 1094 = 1106 equals 32 * len + 18 only when a group list marshals to
            // 34 bytes.
            WriteData.msgTail.crc = BLCrc16CcittEncode(temp_sum, 4, 12 + 1094);
            temp_crc = StructureToByteArray(WriteData.msgTail);
            serialPort1.Write(temp_crc, 0, 4);
        }

        private void sendTEXT_210Write()
        {

            // 20 text items go to DataAddr 0x000C; the checksum span below is derived from the
            // assembled length, as in sendSYSSETWrite.
            int len = Marshal.SizeOf(WriteData.text);
            int n = 20;
            WriteData.pcWriteReq.msgHead.len = (ushort)(len * n + 20);
            WriteData.pcWriteReq.msgHead.msgLen = (ushort)(len * n + 8);
            WriteData.pcWriteReq.ItemNum = (ushort)n;
            WriteData.pcWriteReq.DataAddr = 0x000C;
            WriteData.pcWriteReq.DataLength = (ushort)len;
            byte[] req = StructureToByteArray(WriteData.pcWriteReq);
            serialPort1.Write(req, 0, 22);
            for (int i = 0; i < n; i++)
            {
                byte[] temp_group = StructureToByteArray(WriteData.texts[i]);
                serialPort1.Write(temp_group, 0, len);
                if (i > 0)
                {
                    WriteData.Text_s = copybyte(WriteData.Text_s, temp_group);

                }
                else
                {
                    WriteData.Text_s = temp_group;
                }

            }
            byte[] temp_s1 = copybyte(req, WriteData.Text_s);
            byte[] temp_crc = StructureToByteArray(WriteData.msgTail);
            byte[] temp_sum = copybyte(temp_s1, temp_crc);
            WriteData.msgTail.crc = BLCrc16CcittEncode(temp_sum, 4, temp_sum.Length - 8);
            temp_crc = StructureToByteArray(WriteData.msgTail);
            serialPort1.Write(temp_crc, 0, 4);
        }


        private void sendSCANLISTWrite()
        {

            // Item size comes from scanlist1_210 but the items sent are the 32 entries of
            // scanlist2_210, matching how acceptSPPCSCANLISTCnf reads them.
            int len = Marshal.SizeOf(WriteData.scanlist1_210);

            int n = 32;
            WriteData.pcWriteReq.msgHead.len = (ushort)(len * n + 20);
            WriteData.pcWriteReq.msgHead.msgLen = (ushort)(len * n + 8);
            WriteData.pcWriteReq.ItemNum = (ushort)n;
            WriteData.pcWriteReq.DataAddr = 0x0009;
            WriteData.pcWriteReq.DataLength = (ushort)len;
            byte[] req = StructureToByteArray(WriteData.pcWriteReq);
            serialPort1.Write(req, 0, 22);
            for (int i = 0; i < n; i++)
            {
                byte[] temp_scanlist = StructureToByteArray(WriteData.scanlist2_210[i]);
                serialPort1.Write(temp_scanlist, 0, len);
                if (i > 0)
                {
                    WriteData.Scanlist_s = copybyte(WriteData.Scanlist_s, temp_scanlist);

                }
                else
                {
                    WriteData.Scanlist_s = temp_scanlist;
                }

            }
            byte[] temp_s1 = copybyte(req, WriteData.Scanlist_s);
            byte[] temp_crc = StructureToByteArray(WriteData.msgTail);
            byte[] temp_sum = copybyte(temp_s1, temp_crc);
            // Derived span, so it follows any change in the scan list size without editing a
            // constant.
            WriteData.msgTail.crc = BLCrc16CcittEncode(temp_sum, 4, temp_sum.Length - 8);
            temp_crc = StructureToByteArray(WriteData.msgTail);
            serialPort1.Write(temp_crc, 0, 4);
        }

        private void sendTEXTReq()
        {
            // Same request pattern: span 12 + 3242 = 3254, 3262 bytes written.
            WriteData.psWTTextReq.WriteKey = WriteData.passWord;
            WriteData.PCSPWTTextReq = StructureToByteArray(WriteData.psWTTextReq);
            WriteData.psWTTextReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPWTTextReq, 4, 12 + 3242);
            WriteData.PCSPWTTextReq = StructureToByteArray(WriteData.psWTTextReq);
            serialPort1.Write(WriteData.PCSPWTTextReq, 0, 3262);
        }

        /// <summary>
        /// 处理SPPC_TEXT_210_CNF
        /// </summary>
        private void acceptSPPCTEXTCnf(byte[] buffer)
        {

            // The whole frame from offset 0 overwrites psWTTextReq, the structure sendTEXTReq
            // sends; sendTEXTReq then resets WriteKey and recomputes the checksum, so received
            // text goes back out with the current passWord.
            object sT = new sPCSPWTTextReq(1);
            ByteArrayToStructure(buffer, ref sT, 0);
            WriteData.psWTTextReq = (sPCSPWTTextReq)sT;
        }
        private void sendVOCKEYReq()
        {
            // Same request pattern: span 12 + 2042 = 2054, 2062 bytes written, whichever key
            // layout is in use.
            WriteData.psWTVockeyReq.WriteKey = WriteData.passWord;
            WriteData.PCSPVOCKEYReq = StructureToByteArray(WriteData.psWTVockeyReq);
            WriteData.psWTVockeyReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPVOCKEYReq, 4, 12 + 2042);
            WriteData.PCSPVOCKEYReq = StructureToByteArray(WriteData.psWTVockeyReq);
            serialPort1.Write(WriteData.PCSPVOCKEYReq, 0, 2062);
        }
        /// <summary>
        /// 处理SPPC_VOCKEY_CNF
        /// </summary>
        private void acceptSPPCVOCKEYCnf(byte[] buffer)
        {
            // Must select the same layout as sendVOCKEYWrite; both branches read 30 keys from
            // offset 24 at the stride of their own structure.
            if (BRILAREL_AES_SUPPORT)
            {
                int n = 30;
                object sVoc = new sVockey_Aes(1);
                int len = Marshal.SizeOf(WriteData.vockey_aes);
                for (int i = 0; i < n; i++)
                {
                    ByteArrayToStructure(buffer, ref sVoc, 24 + i * len);
                    WriteData.vockeys_aes[i] = (sVockey_Aes)sVoc;
                }
            }
            else
            {
                int n = 30;
                object sVoc = new sVockey(1);
                int len = Marshal.SizeOf(WriteData.vockey);
                for (int i = 0; i < n; i++)
                {
                    ByteArrayToStructure(buffer, ref sVoc, 24 + i * len);
                    WriteData.vockeys[i] = (sVockey)sVoc;
                }
            }
        }
        private void sendCCReq()
        {
            // Same request pattern: span 12 + 386 = 398, 406 bytes written.
            WriteData.psWTCCReq.WriteKey = WriteData.passWord;
            WriteData.PCSPWTCCReq = StructureToByteArray(WriteData.psWTCCReq);
            WriteData.psWTCCReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPWTCCReq, 4, 12 + 386);
            WriteData.PCSPWTCCReq = StructureToByteArray(WriteData.psWTCCReq);
            serialPort1.Write(WriteData.PCSPWTCCReq, 0, 406);
        }
        #endregion
    }
}
