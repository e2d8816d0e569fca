/*
 * Loads and saves the radio configuration as a binary .dat file, keeps the configuration tree view
 * in step with added and removed channels, zones, groups and scan lists, shows localized
 * connection and CRC error prompts, and builds a few checksummed protocol messages. Opening a file
 * reads a version record, then a device-info record, then the remaining records in a fixed order,
 * each sized by Marshal.SizeOf of the matching WriteData field, so the file layout must match
 * those struct sizes and that order exactly. All state lives in the static-style WriteData fields
 * that the rest of the form reads. The CRC helpers and message builders share WriteData.Crc and
 * the BLCrc16CcittEncode routine.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public partial class Form1 : Form
    {
        public void Opendata_Save()
        {
            byte[] buffer = new byte[10000];
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "(*.dat)|*.dat|(*.*)|*.*";
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileStream File_Reader = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read);
                BinaryReader reader = new BinaryReader(File_Reader);
                WriteData.openpath = openFileDialog.FileName;
                // The first 34 bytes hold the version record, and its secretKey is decoded as
                // UTF-16 with trailing NUL characters trimmed ('\0' is the only char in the new
                // char[1] array). A file saved by Savedata_Open stores "V1.0.7", so it reopens
                // only when intercomSoftDataVersion_ok holds that same text.
                buffer = reader.ReadBytes(34);
                object obj34 = new sDARALIMIT3(1);
                ByteArrayToStructure(buffer, ref obj34, 0);
                string str = Encoding.Unicode.GetString(((sDARALIMIT3) obj34).secretKey).TrimEnd(new char[1]);
                if (str != WriteData.intercomSoftDataVersion_ok)
                {
                    // On a version mismatch the streams are closed and no WriteData field has been
                    // changed yet.
                    reader.Close();
                    File_Reader.Close();
                    if (WriteData.language == "English")
                    {
                        MessageBox_show("save the data version error", "error");
                    }
                    else if(WriteData.language == "Russian")
                    {
                        MessageBox_show("Ошибка сохранения версии файла", "11");
                    }
                    else
                    {
                        MessageBox_show("保存文件的数据版本错误", "错误");
                    }
                }
                else
                {
                    // The version record is committed before the model check, so a file rejected
                    // for a model mismatch below still replaces dataLimit3.
                    WriteData.dataLimit3 = (sDARALIMIT3) obj34;
                    buffer = reader.ReadBytes(Marshal.SizeOf(WriteData.sysInfo));
                    object obj35 = new sSYSInfo(1);
                    ByteArrayToStructure(buffer, ref obj35, 0);
                    // The current model is kept so that it can be restored if the file is
                    // rejected. The chain below maps the stored device type string to the display
                    // model name, and an unlisted type leaves IntercomModel unchanged.
                    string model = WriteData.IntercomModel;
                    string deviceModel = Encoding.ASCII.GetString(((sSYSInfo) obj35).Protype).TrimEnd(new char[1]);
                    if (deviceModel == "D702SM")
                    {
                        WriteData.IntercomModel = "PD660";
                    }
                    else if (deviceModel == "D702V")
                    {
                        WriteData.IntercomModel = "PD660V";
                    }
                    else if (deviceModel == "DM186")
                    {
                        WriteData.IntercomModel = "IRCDMR001";
                    }
                    else if (deviceModel == "DM186V")
                    {
                        WriteData.IntercomModel = "IRCDMR001V";
                    }
                    else if (deviceModel == "D720")
                    {
                        WriteData.IntercomModel = "Welromex D30";
                    }
                    else if (deviceModel == "D720V")
                    {
                        WriteData.IntercomModel = "Welromex D30V";
                    }
                    else if (deviceModel == "D660")
                    {
                        WriteData.IntercomModel = "D8288";
                    }
                    else if (deviceModel == "D550")
                    {
                        WriteData.IntercomModel = "TA250M UHF";
                    }
                    else if (deviceModel == "D550V")
                    {
                        WriteData.IntercomModel = "TA250M VHF";
                    }
                    // When the current model is one of these two, a file whose stored type differs
                    // is rejected before any configuration section is read, and the model stays.
                    if ((model == "D780") && (deviceModel != "D780"))
                    {
                        WriteData.IntercomModel = model;
                        reader.Close();
                        File_Reader.Close();
                        if (WriteData.language == "English")
                        {
                            MessageBox.Show("The saved data does not match the current model, please recheck", "error");
                        }
                        else
                        {
                            MessageBox.Show("保存数据与当前机型不匹配，请重新检查", "错误");
                        }
                    }
                    else if ((model == "D780V") && (deviceModel != "D780V"))
                    {
                        WriteData.IntercomModel = model;
                        reader.Close();
                        File_Reader.Close();
                        if (WriteData.language == "English")
                        {
                            MessageBox.Show("The saved data does not match the current model, please recheck", "error");
                        }
                        else
                        {
                            MessageBox.Show("保存数据与当前机型不匹配，请重新检查", "错误");
                        }
                    }
                    else
                    {
                        // From here each record is read in the order it sits in the file. A change
                        // to any struct size or to this order shifts every record that follows.
                        WriteData.sysInfo = (sSYSInfo) obj35;
                        buffer = reader.ReadBytes(Marshal.SizeOf(WriteData.sysSet));
                        object obj36 = new sSYSSet(1);
                        ByteArrayToStructure(buffer, ref obj36, 0);
                        WriteData.sysSet = (sSYSSet) obj36;
                        WriteData.PassWord = WriteData.sysSet.CPWriteKey;
                        buffer = reader.ReadBytes(Marshal.SizeOf(WriteData.button));
                        object obj37 = new sButton(1);
                        ByteArrayToStructure(buffer, ref obj37, 0);
                        WriteData.button = (sButton) obj37;
                        buffer = reader.ReadBytes(Marshal.SizeOf(WriteData.digEme));
                        object obj38 = new sDigEmergency(1);
                        ByteArrayToStructure(buffer, ref obj38, 0);
                        WriteData.digEme = (sDigEmergency) obj38;
                        buffer = reader.ReadBytes(Marshal.SizeOf(WriteData.scanset));
                        object obj39 = new sScanSet(1);
                        ByteArrayToStructure(buffer, ref obj39, 0);
                        WriteData.scanset = (sScanSet) obj39;
                        // The fixed counts are 64 zones, 1024 channels, 200 contacts, 32 group
                        // lists, 32 scan lists, 30 voice keys and 20 texts.
                        for (int k = 0; k < 0x40; k++)
                        {
                            buffer = reader.ReadBytes(Marshal.SizeOf(WriteData.zone));
                            object obj40 = new sZone(1);
                            ByteArrayToStructure(buffer, ref obj40, 0);
                            WriteData.zones[k] = (sZone) obj40;
                        }
                        for (int m = 0; m < 0x400; m++)
                        {
                            buffer = reader.ReadBytes(Marshal.SizeOf(WriteData.channel));
                            object obj41 = new sChannel(1);
                            ByteArrayToStructure(buffer, ref obj41, 0);
                            WriteData.channels[m] = (sChannel) obj41;
                        }
                        for (int n = 0; n < 200; n++)
                        {
                            buffer = reader.ReadBytes(Marshal.SizeOf(WriteData.contact));
                            object obj42 = new sContact(1);
                            ByteArrayToStructure(buffer, ref obj42, 0);
                            WriteData.contacts[n] = (sContact) obj42;
                        }
                        for (int i = 0; i < 0x20; i++)
                        {
                            buffer = reader.ReadBytes(Marshal.SizeOf(WriteData.groupList));
                            object obj43 = new sGrouplist(1);
                            ByteArrayToStructure(buffer, ref obj43, 0);
                            WriteData.groupLists[i] = (sGrouplist) obj43;
                        }
                        for (int i = 0; i < 0x20; i++)
                        {
                            buffer = reader.ReadBytes(Marshal.SizeOf(WriteData.scanlist1_210));
                            object obj44 = new sScanlist_210(1);
                            ByteArrayToStructure(buffer, ref obj44, 0);
                            WriteData.scanlist2_210[i] = (sScanlist_210) obj44;
                        }
                        // The flag chooses which voice-key struct layout is read, so a file must
                        // be opened with the same flag setting that matches its record size.
                        if (BRILAREL_AES_SUPPORT == true)
                        {
                            for (int i = 0; i < 30; i++)
                            {
                                buffer = reader.ReadBytes(Marshal.SizeOf(WriteData.vockey_aes));
                                object obj45 = new sVockey_Aes(1);
                                ByteArrayToStructure(buffer, ref obj45, 0);
                                WriteData.vockeys_aes[i] = (sVockey_Aes) obj45;
                            }
                        }
                        else
                        {
                            for (int i = 0; i < 30; i++)
                            {
                                buffer = reader.ReadBytes(Marshal.SizeOf(WriteData.vockey));
                                object obj46 = new sVockey(1);
                                ByteArrayToStructure(buffer, ref obj46, 0);
                                WriteData.vockeys[i] = (sVockey) obj46;
                            }
                        }
                        for (int i = 0; i < 0x14; i++)
                        {
                            buffer = reader.ReadBytes(Marshal.SizeOf(WriteData.text));
                            object obj47 = new sText(1);
                            ByteArrayToStructure(buffer, ref obj47, 0);
                            WriteData.texts[i] = (sText) obj47;
                        }
                        WriteData.fileName = openFileDialog.FileName;
                        if (WriteData.IntercomModel == "D720")
                        {
                            this.Text = "Welromex D30 - " + WriteData.fileName;
                        }
                        else
                        {
                            this.Text = WriteData.IntercomModel + WriteData.softName + " - " + WriteData.fileName;
                        }
                        // The streams are closed only after every record has been read, and before
                        // the UI reload runs.
                        reader.Close();
                        File_Reader.Close();
                        uselessf.Show();
                        uselessf.Hide();
                        // The UI is refreshed from WriteData only after all records are in place.
                        dataReload();
                        judgeChmode();
                        // Only the first 16 zones are checked. A ZoneNum of 0 or 0xff counts as an
                        // empty slot and is skipped.
                        for (int i = 0; i < 0x10; i++)
                        {
                            if ((WriteData.zones[i].ZoneNum != 0) && (WriteData.zones[i].ZoneNum != 0xff))
                            {
                                zonelistForm.CheckZonelistItems(i);
                            }
                        }
                        if (WriteData.language == "English")
                        {
                            this.MessageBox_show("Open successfully", "prompt");
                        }
                        else if(WriteData.language == "Russian")
                        {
                            this.MessageBox_show("Открыть успешно", "提示");
                        }
                        else
                        {
                            this.MessageBox_show("打开成功", "提示");
                        }
                        // The password taken from the file before the reload is written back here,
                        // so CPWriteKey ends up as the file's value whatever dataReload and
                        // judgeChmode did to sysSet.
                        WriteData.sysSet.CPWriteKey = WriteData.PassWord;
                        displayPSW.Invoke();
                    }
                }
            }
        }

        public void Savedata_Open()
        {
            // These calls run before serialization, so any changes they make to WriteData are
            // included in the saved bytes.
            pswadd.Invoke();
            frm11.TextBox1_Leave();
            zonelistForm.ZoneName_Leave();
            frm7.TextBox3_Leave();
            string str = "V1.0.7";
            // "V1.0.7" has 6 chars and is padded to "V1.0.7\0\0". As UTF-16 that gives 16 bytes,
            // which the open path decodes and trims back to "V1.0.7".
            WriteData.dataLimit3.secretKey = System.Text.Encoding.Unicode.GetBytes(str.PadRight(8, '\0'));
            WriteData.DATAVERSION3 = StructureToByteArray(WriteData.dataLimit3);
            WriteData.SYSINFO = StructureToByteArray(WriteData.sysInfo);
            WriteData.SYSSET = StructureToByteArray(WriteData.sysSet);
            WriteData.BUTTON = StructureToByteArray(WriteData.button);
            WriteData.DIGEME = StructureToByteArray(WriteData.digEme);
            WriteData.SCANSET = StructureToByteArray(WriteData.scanset);
            // Only zone 0 is serialized into ZONES here.
            WriteData.ZONES = StructureToByteArray(WriteData.zones[0]);
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "(*.dat)|*.dat|(*.*)|*.*";
            saveFileDialog.AddExtension = true;
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // An existing file is opened for writing and emptied. A new file is created. Both
                // branches hand the writer to saveData.
                if (File.Exists(saveFileDialog.FileName))
                {
                    // FileMode.Create truncates the existing file, so the old contents are fully
                    // replaced rather than partly overwritten.
                    FileStream File_Writer = File.Open(saveFileDialog.FileName, FileMode.Create, FileAccess.Write);
                    BinaryWriter writer = new BinaryWriter(File_Writer);
                    saveData(writer);
                    File_Writer.Close();
                }
                else
                {
                    FileStream newFile = new FileStream(saveFileDialog.FileName, FileMode.Create);
                    BinaryWriter newWriter = new BinaryWriter(newFile);
                    saveData(newWriter);
                    newFile.Close();
                }
            }
        }

        private void addChannel()
        {
            // Appends the active channel's name, decoded as UTF-16 with trailing NULs trimmed,
            // under child 0 of the second branch. addAnaChannel does the same under child 1.
            treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes.Add(Encoding.Unicode.GetString(WriteData.channels[WriteData.actchn].ChName).TrimEnd(new char[1]));
        }

        private void addAnaChannel()
        {
            treeView1.Nodes[0].Nodes[1].Nodes[1].Nodes.Add(Encoding.Unicode.GetString(WriteData.channels[WriteData.actchn].ChName).TrimEnd(new char[1]));
        }

        /// <summary>
        /// Searches both channel lists by node text. Only the first match in each list is removed,
        /// and the loop stops right after RemoveAt, so the shifted indexes are never read.
        /// </summary>
        private void delChannel()
        {
            int count = treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes.Count;
            for (int i = 0; i < count; i++)
            {
                if (treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[i].Text == WriteData.delChannelName)
                {
                    treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes.RemoveAt(i);
                    break;
                }
            }
            int analogCount = treeView1.Nodes[0].Nodes[1].Nodes[1].Nodes.Count;
            for (int j = 0; j < analogCount; j++)
            {
                if (treeView1.Nodes[0].Nodes[1].Nodes[1].Nodes[j].Text == WriteData.delChannelName)
                {
                    treeView1.Nodes[0].Nodes[1].Nodes[1].Nodes.RemoveAt(j);
                    return;
                }
            }
        }

        private void addZone()
        {
            treeView1.Nodes[0].Nodes[1].Nodes[2].Nodes.Add(Encoding.Unicode.GetString(WriteData.zones[WriteData.actZone].ZoneName));
        }

        private void delZone()
        {
            // The AutoRecord_incall setting decides whether the zone node is removed from child 4
            // or child 2. delZoneNode must be a valid index in that list, or the indexer throws.
            if (WriteData.AutoRecord_incall == "CLOSE_OPEN")
            {
                treeView1.Nodes[0].Nodes[1].Nodes[4].Nodes[WriteData.delZoneNode].Remove();
            }
            else
            {
                treeView1.Nodes[0].Nodes[1].Nodes[2].Nodes[WriteData.delZoneNode].Remove();
            }
        }

        private void addGroup()
        {
            treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes.Add(Encoding.Unicode.GetString(WriteData.groupLists[WriteData.curGroup].GroupListName));
        }

        private void delGroup()
        {
            treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes[WriteData.delGroup].Remove();
        }

        private void addScan()
        {
            // The image is set by curScanList rather than by the returned node, so this relies on
            // curScanList equalling the node count before the add. For example, with 3 nodes
            // present, curScanList must be 3.
            treeView1.Nodes[0].Nodes[4].Nodes.Add(Encoding.Unicode.GetString(WriteData.scanlist2_210[WriteData.curScanList].ScanListName).TrimEnd(new char[1]));
            treeView1.Nodes[0].Nodes[4].Nodes[WriteData.curScanList].ImageIndex = 14;
        }

        private void delScan()
        {
            // Like delGroup and delZone, this removes the node by a stored index, not by a name
            // match.
            treeView1.Nodes[0].Nodes[4].Nodes[WriteData.delScanList].Remove();
        }

        /// <summary>
        /// ConnectfailRemind, CrcerrorRemind and ConnectAbnormal each show a message for the
        /// current language, with any language other than English or Russian falling to Chinese.
        /// Each then calls exitRW.
        /// </summary>
        private void ConnectfailRemind()
        {
            if (WriteData.language == "English")
            {
                this.MessageBox_show("Connection failed,please try again", "error");
            }
            else if(WriteData.language == "Russian")
            {
                this.MessageBox_show("Ошибка соединения, повторите попытку", "11");
            }
            else
            {
                this.MessageBox_show("连接失败，请重试", "错误");
            }
            this.exitRW();
        }

        private void CrcerrorRemind()
        {
            if (WriteData.language == "English")
            {
                this.MessageBox_show("CRC Validation error，Please try again", "Error");
            }
            else if(WriteData.language == "Russian")
            {
                this.MessageBox_show("Ошибка проверки CRC, повторите попытку", "11");
            }
            else
            {
                this.MessageBox_show("CRC验证错误，请重试", "错误");
            }
            this.exitRW();
        }

        private void ConnectAbnormal()
        {
            if (WriteData.language == "English")
            {
                this.MessageBox_show("Connection abnormal,Please try again", "Error");
            }
            else if(WriteData.language == "Russian")
            {
                this.MessageBox_show("Аномальное соединение, попробуйте еще раз", "Error");
            }
            else
            {
                this.MessageBox_show("连接异常，请重试", "错误");
            }
            this.exitRW();
        }

        private void 打开ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Opendata_Save();
        }

        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Savedata_Open();
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Ctrl+R starts a read from the device and Ctrl+W starts a write to it.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Control && (e.KeyCode == Keys.R)))
            {
                this.databyread();
            }
            else if ((e.Control && (e.KeyCode == Keys.W)))
            {
                this.databywrite();
            }
        }

        private void setMicSpkGainToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setmicspkform.ShowDialog();
        }

        private void 测试模式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The test-mode dialog is not offered when the model is DM281.
            if (WriteData.IntercomModel != "DM281")
            {
                testMode.ShowDialog();
            }
        }

        /// <summary>
        /// Only the first bufferlength bytes are copied, and the CRC is taken with start 4 and
        /// count bufferlength - 8. For bufferlength 20 that is 4 and 12. The result is stored in
        /// WriteData.Crc before the next read request is sent.
        /// </summary>
        private void crcVerification(byte[] buffer_ex, int bufferlength, ushort moduleID, ushort items = 1)
        {
            byte[] buffer = new byte[bufferlength];
            Array.Copy(buffer_ex, buffer, bufferlength);
            WriteData.Crc = BLCrc16CcittEncode(buffer, 4, bufferlength - 8);
            this.sendReadReq(moduleID, items);
        }

        /// <summary>
        /// Uses the same CRC span as crcVerification and returns WriteData.Crc as bytes from
        /// BitConverter, which uses the machine's byte order. The two-byte array allocated first is
        /// replaced by that result.
        /// </summary>
        private byte[] crcyanzheng_write(byte[] buffer_ex, int bufferlength)
        {
            byte[] dst = new byte[2];
            byte[] buffer = new byte[bufferlength];
            Array.Copy(buffer_ex, buffer, bufferlength);
            WriteData.Crc = BLCrc16CcittEncode(buffer, 4, bufferlength - 8);
            dst = BitConverter.GetBytes(WriteData.Crc);
            return dst;
        }

        /// <summary>
        /// Removes the CR of each CR LF pair in place by shifting the bytes from the CR onward left
        /// by one, and counts each removal in AddNums. The array keeps its length. Example: with
        /// len 3 and bytes 0x41,13,10, the match at i=2 gives 0x41,10 in the first two slots and
        /// AddNums 1.
        /// </summary>
        public byte[] CheckArrBf_0x0d(byte[] TempBf, int len)
        {
            this.AddNums = 0;
            for (int i = 1; i < len; i++)
            {
                if ((TempBf[i] == 10) && (TempBf[i - 1] == 13))
                {
                    this.AddNums++;
                    for (int j = i - 1; j < len; j++)
                    {
                        TempBf[j] = TempBf[j + 1];
                    }
                }
            }
            return TempBf;
        }

        /// <summary>
        /// The header is filled first, then the struct is serialized to compute the CRC, then it is
        /// serialized again so the returned bytes carry that CRC. The CRC count is len - 2 (12 to
        /// 10), the same rule as the write message (20 to 18).
        /// </summary>
        public byte[] InitReadVcdNoiseReqMsg()
        {
            WriteData.psreadmicspkgainreq.msgHead.len = 0xc;
            WriteData.psreadmicspkgainreq.msgHead.receiverMID = 0x300;
            WriteData.psreadmicspkgainreq.msgHead.senderMID = 0x2b00;
            WriteData.psreadmicspkgainreq.msgHead.msgType = 3;
            WriteData.psreadmicspkgainreq.msgHead.msgID = 0x203e;
            WriteData.psreadmicspkgainreq.msgHead.msgLen = 0;
            byte[] buffer = StructureToByteArray(WriteData.psreadmicspkgainreq);
            WriteData.psreadmicspkgainreq.msgTail.crc = BLCrc16CcittEncode(buffer, 4, 10);
            return StructureToByteArray(WriteData.psreadmicspkgainreq);
        }

        public byte[] InitWriteVcdNoiseReqMsg()
        {
            // A len of 20 is the 12-byte total of the empty read message plus the msgLen of 8
            // payload bytes. The receiver and sender values equal those of the read message,
            // written here in decimal.
            WriteData.readNoises.msgHead.len = 20;
            WriteData.readNoises.msgHead.receiverMID = 768;
            WriteData.readNoises.msgHead.senderMID = 11008;
            WriteData.readNoises.msgHead.msgType = 3;
            WriteData.readNoises.msgHead.msgID = 8256;
            WriteData.readNoises.msgHead.msgLen = 8;
            byte[] buffer = StructureToByteArray(WriteData.readNoises);
            WriteData.readNoises.msgTail.crc = BLCrc16CcittEncode(buffer, 4, 18);
            return StructureToByteArray(WriteData.readNoises);
        }

        /// <summary>
        /// Subtracts FreqOffset from the receive frequency of each of the first 32 channels whose
        /// ChType is 2. Only D780 sets the offset to 500, and other models use whatever FreqOffset
        /// already holds.
        /// </summary>
        public void WriteDataAnaFreqReq()
        {
            if (WriteData.IntercomModel == "D780")
            {
                this.FreqOffset = 500;
            }
            for (int i = 0; i < 0x20; i++)
            {
                if (WriteData.channels[i].ChType == 2)
                {
                    WriteData.channels[i].ChRxFreq -= this.FreqOffset;
                }
            }
        }

        /// <summary>
        /// This is the inverse of WriteDataAnaFreqReq. With the same offset a round trip restores
        /// the value, for example 4000000 to 3999500 and back to 4000000 for D780.
        /// </summary>
        public void ReadDataAnaFreqReq()
        {
            if (WriteData.IntercomModel == "D780")
            {
                this.FreqOffset = 500;
            }
            for (int i = 0; i < 0x20; i++)
            {
                if (WriteData.channels[i].ChType == 2)
                {
                    WriteData.channels[i].ChRxFreq += this.FreqOffset;
                }
            }
        }
    }
}
