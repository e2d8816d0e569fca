/*
 * Checks Marshal.SizeOf for the structs whose byte lengths the program relies on. Plain records
 * are compared with their size directly, and messages with msgLen + 18. The fixed write-frame CRC
 * lengths are rebuilt as 18 plus the record count times the record size. Size mismatches are
 * gathered into one list, so a single run names every wrong struct.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Xunit;

namespace IntercomProgramSoft.Tests
{
    /// <summary>
    /// The marshalled sizes the code depends on: the fixed CRC lengths of the write frames, the
    /// .dat file layout and the msgLen values set for each message.
    /// </summary>
    public class RecordSizeTests
    {
        [Fact]
        public void RecordAndMessageSizesMatchTheCode()
        {
            var records = new Dictionary<Type, int>
            {
                { typeof(sSYSInfo), 50 },
                { typeof(sButton), 14 },
                { typeof(sScanSet), 4 },
                { typeof(sDigEmergency), 26 },
                { typeof(sZone), 50 },
                { typeof(sContact), 22 },
                { typeof(sGrouplist), 34 },
                { typeof(sVockey), 34 },
                { typeof(sVockey_Aes), 50 },
                { typeof(sDARALIMIT3), 34 },
                { typeof(sMsgHead), 14 },
                { typeof(sMsgTail), 4 },
                { typeof(sPCCPWriteReq), 22 },
            };

            // Every other message is a whole frame: msgLen + 18 bytes.
            var messagesByMsgLen = new Dictionary<Type, int>
            {
                { typeof(sPCCPConnectReq), 22 },
                { typeof(sPCCPReadReq), 12 },
                { typeof(sPCSPEffectReq), 6 },
                { typeof(sPCCPDisconnectReq), 6 },
                { typeof(sPCSPConnectReq), 4 },
                { typeof(sPCSPKeyReq), 2 },
                { typeof(sPCSPUpDateKeyReq), 12 },
                { typeof(sPCSPReadReq), 8 },
                { typeof(sPCSPWTVERReq), 62 },
                { typeof(sPCSPWTSYSSETReq), 176 },
                { typeof(sPCSPWTZoneReq), 580 },
                { typeof(sPCSPWTChannelReq), 1414 },
                { typeof(sPCSPWTVockeyReq), 2044 },
                { typeof(sPCSPWTScanReq), 3844 },
                { typeof(sPCSPWTContactReq), 4404 },
                { typeof(sPCSPWTGroupReq), 2180 },
                { typeof(sPCSPWTTextReq), 3244 },
                { typeof(sPCSPWTCCReq), 388 },
                { typeof(sPCSPReadMicSpkGainReq), 0 },
                { typeof(sDEBUG_ReadNoise_Cnf), 8 },
            };

            var wrong = new List<string>();
            foreach (var entry in records)
            {
                int size = Marshal.SizeOf(entry.Key);
                if (size != entry.Value)
                {
                    wrong.Add(entry.Key.Name + " is " + size + ", expected " + entry.Value);
                }
            }
            foreach (var entry in messagesByMsgLen)
            {
                int size = Marshal.SizeOf(entry.Key);
                // The 18 equals sMsgHead's 14 plus sMsgTail's 4 bytes from the table above.
                // sPCSPReadMicSpkGainReq, with msgLen 0, must therefore be exactly 18 bytes, and
                // sPCSPWTZoneReq with msgLen 580 must be 598.
                if (size != entry.Value + 18)
                {
                    wrong.Add(entry.Key.Name + " is " + size + ", expected msgLen " + entry.Value + " + 18");
                }
            }

            // The fixed CRC lengths of the write frames are 18 + the data bytes.
            Assert.Equal(68, 18 + Marshal.SizeOf(WriteData.sysInfo));
            // 64 zones of 50 bytes give 18 + 3200 = 3218. These Assert.Equal calls run before
            // Assert.Empty, so if one fails, the gathered list is not reported.
            Assert.Equal(3218, 18 + 64 * Marshal.SizeOf(WriteData.zone));
            Assert.Equal(4418, 18 + 200 * Marshal.SizeOf(WriteData.contact));
            // 30 sVockey_Aes records of 50 bytes give 18 + 1500 = 1518, and 32 group lists of 34
            // bytes give 18 + 1088 = 1106.
            Assert.Equal(1518, 18 + 30 * Marshal.SizeOf(WriteData.vockey_aes));
            Assert.Equal(1106, 18 + 32 * Marshal.SizeOf(WriteData.groupList));

            Assert.Empty(wrong);
        }
    }
}
