/*
 * Loads and saves the radio's programming data as a flat binary project file, and holds the
 * tree-view, error-prompt, CRC, message-building and serial-receive helpers around it. Opening
 * reads fixed-size blocks one after another and unmarshals each into a struct on the shared
 * WriteData state. The blocks are, in order: a version header, system info, system settings,
 * buttons, digital emergency, scan settings, 64 zones, the channels, 200 contacts, 32 group lists,
 * 32 scan lists, 30 keys and 20 texts. Nothing in the file marks where a block begins, so every
 * read size must match what was written. Saving serializes the header blocks and hands a
 * BinaryWriter to saveData. Serial input is appended to WriteData.buffer under conMutex.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using log4net;
namespace IntercomProgramSoft
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Asks for a .dat file and rejects it unless its version key matches. It then overwrites
        /// every WriteData block in file order and refreshes the UI with dataReload and
        /// judgeChmode. Finally it shows a success prompt in the current language.
        /// </summary>
        public void OpenProjectFile()
        {
            Byte[] FileBuff = new Byte[10000]; //初始化字符串缓存区大小
            OpenFileDialog Open = new OpenFileDialog();
            Open.Filter = "(*.dat)|*.dat|(*.*)|*.*";
            Open.RestoreDirectory = true;
            if (Open.ShowDialog() == DialogResult.OK)
            {
                FileStream pFileStream = new FileStream(Open.FileName, FileMode.Open, FileAccess.Read);
                BinaryReader pReader = new BinaryReader(pFileStream);
                // openpath is set before the version check, so it keeps the chosen path even when
                // the file is then rejected.
                WriteData.openpath = Open.FileName;

                // The header is read as a fixed 34-byte block, unlike the later blocks, which take
                // their length from Marshal.SizeOf of the matching struct.
                byte[] dataStruct = pReader.ReadBytes(34);
                object myP = new sDARALIMIT3(1);
                ByteArrayToStructure(dataStruct, ref myP, 0);
                // The first 34 bytes hold a UTF-16 version key; a file whose key differs from the
                // supported version is rejected before any block, this one included, is kept.
                if (System.Text.Encoding.Unicode.GetString(((sDARALIMIT3)myP).secretKey).TrimEnd('\0') != WriteData.intercomSoftDataVersion_ok)
                {
                    pReader.Close();
                    pFileStream.Close();
                    if (WriteData.language == "English")//英语
                    {
                        MessageBox_show("save the data version error", "error");
                        return;
                    }
                    else if (WriteData.language == "Russian")//俄语
                    {
                        MessageBox_show("Ошибка сохранения версии файла", "11");
                        return;
                    }
                    else//中文
                    {
                        MessageBox_show("保存文件的数据版本错误", "错误");
                        return;
                    }
                }
                // The header struct is stored only after the key matched, so a rejected file
                // leaves dataLimit3 unchanged.
                WriteData.dataLimit3 = (sDARALIMIT3)myP;

                //读取systeminfo
                byte[] data = pReader.ReadBytes((Marshal.SizeOf(WriteData.sysInfo)));
                // The read length comes from the size of the struct currently held in
                // WriteData.sysInfo, so any change to that struct layout shifts every later block.
                object SysInfo = new sSYSInfo(1);
                ByteArrayToStructure(data, ref SysInfo, 0);
                WriteData.sysInfo = (sSYSInfo)SysInfo;
                // The model name is stored as ASCII padded with NULs. It is trimmed and then
                // looked up by value in modelDict. When no entry matches, IntercomModel keeps
                // whatever it held before.
                string deviceModel = System.Text.Encoding.ASCII.GetString(WriteData.sysInfo.Protype).TrimEnd('\0');
                if (modelDict.ContainsValue(deviceModel))
                {
                    WriteData.IntercomModel = modelDict.FirstOrDefault(kvp => kvp.Value == deviceModel).Key;

                }

                //读取SYSSET
                byte[] datasysset = pReader.ReadBytes((Marshal.SizeOf(WriteData.sysSet)));
                object PsysSet = new sSYSSet(1);
                ByteArrayToStructure(datasysset, ref PsysSet, 0);
                WriteData.sysSet = (sSYSSet)PsysSet;
                // The password is taken from the file's CPWriteKey here and written back into
                // sysSet at the end of the method, after the reload routines have run.
                WriteData.PassWord = WriteData.sysSet.CPWriteKey;
                //读取button
                byte[] databutton = pReader.ReadBytes(Marshal.SizeOf(WriteData.button));
                object Pbutton = new sButton(1);
                ByteArrayToStructure(databutton, ref Pbutton, 0);
                WriteData.button = (sButton)Pbutton;


                byte[] datadmeme = pReader.ReadBytes(Marshal.SizeOf(WriteData.digEme));
                object PDigEme = new sDigEmergency(1);
                ByteArrayToStructure(datadmeme, ref PDigEme, 0);
                WriteData.digEme = (sDigEmergency)PDigEme;

                //寻频
                byte[] datascanset = pReader.ReadBytes(Marshal.SizeOf(WriteData.scanset));
                object PScanSet = new sScanSet(1);
                ByteArrayToStructure(datascanset, ref PScanSet, 0);
                WriteData.scanset = (sScanSet)PScanSet;

                //读取zone
                for (int i = 0; i < 64; i++)
                {
                    // Zones are always read as 64 blocks, whatever the model, and each one
                    // replaces the matching entry of WriteData.zones.
                    byte[] datazones = pReader.ReadBytes(Marshal.SizeOf(WriteData.zone));
                    object Pzones = new sZone(1);
                    ByteArrayToStructure(datazones, ref Pzones, 0);
                    WriteData.zones[i] = (sZone)Pzones;
                }

                //读取channel
                for (int i = 0; i < maxChannelNum; i++)
                {
                    // The channel count comes from maxChannelNum, so a file written while that
                    // value differed would misalign every block after the channels.
                    byte[] datachannels = pReader.ReadBytes(Marshal.SizeOf(WriteData.channel));
                    object Pchannels = new sChannel(1);
                    ByteArrayToStructure(datachannels, ref Pchannels, 0);
                    WriteData.channels[i] = (sChannel)Pchannels;
                }

                for (int i = 0; i < 200; i++)
                {
                    // Exactly 200 contact blocks are read; a short file makes ReadBytes return
                    // fewer bytes for the last blocks.
                    byte[] datacontacts = pReader.ReadBytes(Marshal.SizeOf(WriteData.contact));
                    object Pcontacts = new sContact(1);
                    ByteArrayToStructure(datacontacts, ref Pcontacts, 0);
                    WriteData.contacts[i] = (sContact)Pcontacts;
                }

                for (int i = 0; i < 32; i++)
                {
                    byte[] dataGroupLists = pReader.ReadBytes(Marshal.SizeOf(WriteData.groupList));
                    object PgroupLists = new sGrouplist(1);
                    ByteArrayToStructure(dataGroupLists, ref PgroupLists, 0);
                    WriteData.groupLists[i] = (sGrouplist)PgroupLists;
                }
                //读取扫描
                for (int i = 0; i < 32; i++)
                {
                    // The block size is taken from scanlist1_210, but the result is stored into
                    // scanlist2_210. Both are of type sScanlist_210.
                    byte[] dataScanlist2 = pReader.ReadBytes(Marshal.SizeOf(WriteData.scanlist1_210));
                    object Scanlist2 = new sScanlist_210(1);
                    ByteArrayToStructure(dataScanlist2, ref Scanlist2, 0);
                    WriteData.scanlist2_210[i] = (sScanlist_210)Scanlist2;
                }
                //读取验证钥
                if (BRILAREL_AES_SUPPORT == true)
                {
                    // BRILAREL_AES_SUPPORT decides both which struct the 30 key blocks are read as
                    // and which array receives them. The read size comes from whichever struct is
                    // chosen.
                    for (int i = 0; i < 30; i++)
                    {
                        byte[] dataVadeKeys = pReader.ReadBytes(Marshal.SizeOf(WriteData.vockey_aes));
                        object PvadeKeys = new sVockey_Aes(1);
                        ByteArrayToStructure(dataVadeKeys, ref PvadeKeys, 0);
                        WriteData.vockeys_aes[i] = (sVockey_Aes)PvadeKeys;
                    }
                }
                else
                {
                    for (int i = 0; i < 30; i++)
                    {
                        byte[] dataVadeKeys = pReader.ReadBytes(Marshal.SizeOf(WriteData.vockey));
                        object PvadeKeys = new sVockey(1);
                        ByteArrayToStructure(dataVadeKeys, ref PvadeKeys, 0);
                        WriteData.vockeys[i] = (sVockey)PvadeKeys;
                    }
                }
                //读取文本
                for (int i = 0; i < 20; i++)
                {
                    byte[] datatexts = pReader.ReadBytes(Marshal.SizeOf(WriteData.text));
                    object Ptexts = new sText(1);
                    ByteArrayToStructure(datatexts, ref Ptexts, 0);
                    WriteData.texts[i] = (sText)Ptexts;
                }
                WriteData.fileName = Open.FileName;
                // The window title shows the software name and the full path of the opened file.
                this.Text = "Dorledex" + WriteData.softName + " - " + WriteData.fileName;//修改标题显示文件路径
                pReader.Close();
                pFileStream.Close();
                uselessf.Show();
                uselessf.Hide();
                // The refresh runs only after all blocks are loaded and the reader is closed, so
                // the UI sees a complete data set.
                dataReload();
                judgeChmode();
                // Only the first 16 zones are checked in the zone list form. A zone whose ZoneNum
                // is 0 or 255 is treated as unused, so a ZoneNum of 3 is checked while 0 and 255
                // are skipped.
                for(int i=0;i<16;i++)
                {
                    if (WriteData.zones[i].ZoneNum != 0&&WriteData.zones[i].ZoneNum != 255)
                    {
                        this.zonelistForm.CheckZonelistItems(i);
                    }
                }
                if (WriteData.language == "English")//英语
                {
                    MessageBox_show("Open successfully", "prompt");
                }
                else if (WriteData.language == "Russian")//俄语
                {
                    MessageBox_show("Открыть успешно", "提示");
                }
                else//中文
                {
                    MessageBox_show("打开成功", "提示");
                }
                // Puts the password read from the file back into sysSet before displayPSW shows
                // it.
                WriteData.sysSet.CPWriteKey = WriteData.PassWord;
                displayPSW();
            }
        }

        /// <summary>
        /// Commits pending edits through pswadd and the Leave handlers of the child forms, so text
        /// typed but not yet left reaches WriteData before anything is serialized.
        /// </summary>
        public void SaveProjectFile()
        {
            pswadd();
            frm11.TextBox1_Leave();
            zonelistForm.ZoneName_Leave();
            frm7.TextBox3_Leave();
            string aaaa = "V1.0.7";
            // The key is padded to 8 characters and encoded as UTF-16. "V1.0.7" is 6 characters
            // plus 2 NULs, which makes 8 characters and 16 bytes. Opening trims the NULs before it
            // compares the key.
            WriteData.dataLimit3.secretKey = System.Text.Encoding.Unicode.GetBytes(aaaa.PadRight(8, '\0'));
            // These byte arrays are refreshed on WriteData before the dialog opens, so they are
            // updated even when the user cancels.
            WriteData.DATAVERSION3 = StructureToByteArray(WriteData.dataLimit3);
            WriteData.SYSINFO = StructureToByteArray(WriteData.sysInfo);
            WriteData.SYSSET = StructureToByteArray(WriteData.sysSet);
            WriteData.BUTTON = StructureToByteArray(WriteData.button);
            WriteData.DIGEME = StructureToByteArray(WriteData.digEme);
            WriteData.SCANSET = StructureToByteArray(WriteData.scanset);
            // Only the first zone is serialized into ZONES here.
            WriteData.ZONES = StructureToByteArray(WriteData.zones[0]);
            SaveFileDialog dialog = new SaveFileDialog();//初始化对话框
            dialog.Filter = "(*.dat)|*.dat|(*.*)|*.*";//过滤文件类型
            dialog.AddExtension = true;//如果在文件名文本框中，用户省略了扩展名，是否应给出扩展名
            dialog.RestoreDirectory = true;
            // Cancelling the dialog writes nothing to disk.
            if (DialogResult.OK == dialog.ShowDialog())
            {
                BinaryWriter pWriter;//别忘了包含命名空间 using System.IO；
                if (File.Exists(dialog.FileName))//判断文件是否存在
                {
                    // FileMode.Create truncates, so a shorter save over a longer existing file
                    // leaves no old trailing bytes in place.
                    FileStream pFile = File.Open(dialog.FileName, FileMode.Create, FileAccess.Write);//创建文件流
                    pWriter = new BinaryWriter(pFile);
                    saveData(pWriter);
                    pFile.Close();
                }
                else
                {
                    // For a new file, FileMode.Create creates it. Both branches then hand the
                    // writer to saveData and close the stream.
                    FileStream pFile = new FileStream(dialog.FileName, FileMode.Create);//创建文件流
                    pWriter = new BinaryWriter(pFile);//二进制写入流
                    saveData(pWriter);
                    pFile.Close();
                }
            }
        }
        private void 打开ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OpenProjectFile();
        }
        private void 保存ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SaveProjectFile();
            
        }

        private void 退出ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        //ctrl+r 手动从机器读取数据  ctrl+w 手动向机器写入数据
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.R)
            {
                databyread();
            }
            else if (e.Control && e.KeyCode == Keys.W)
            {
                databywrite();
            }
        }



        private void setMicSpkGainToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            setmicspkform.ShowDialog();
        }

        private void 测试模式ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The test mode dialog opens for every model except the one named here.
            if(WriteData.IntercomModel!="DM281")
            {
                this.testMode.ShowDialog();
            }
        }

        private void addChannel()
        {
            // Digital channels go under child 0 of the channel node and analog channels under
            // child 1. The name is decoded from UTF-16 and has its trailing NULs trimmed.
            treeView1.Nodes[0].Nodes[chNode].Nodes[0].Nodes.Add(Encoding.Unicode.GetString(WriteData.channels[WriteData.actchn].ChName).TrimEnd('\0'));
        }

        private void addAnaChannel()
        {
            treeView1.Nodes[0].Nodes[chNode].Nodes[1].Nodes.Add(Encoding.Unicode.GetString(WriteData.channels[WriteData.actchn].ChName).TrimEnd('\0'));
        }

        private void delChannel()
        {
            // In each of the two channel lists, only the first node whose text equals
            // delChannelName is removed. The loop breaks right away, so it never indexes past the
            // shortened collection.
            int Amount = treeView1.Nodes[0].Nodes[chNode].Nodes[0].Nodes.Count; //获取该节点下的节点数目
            for (int i = 0; i < Amount; i++)
            {
                if (treeView1.Nodes[0].Nodes[chNode].Nodes[0].Nodes[i].Text == WriteData.delChannelName)
                {
                    treeView1.Nodes[0].Nodes[chNode].Nodes[0].Nodes.RemoveAt(i); break;
                }
            }
            int Amount1 = treeView1.Nodes[0].Nodes[chNode].Nodes[1].Nodes.Count; //获取该节点下的节点数目
            for (int i = 0; i < Amount1; i++)
            {
                if (treeView1.Nodes[0].Nodes[chNode].Nodes[1].Nodes[i].Text == WriteData.delChannelName)
                {
                    treeView1.Nodes[0].Nodes[chNode].Nodes[1].Nodes.RemoveAt(i); break;
                }
            }
        }


        private void addZone()
        {
            if (WriteData.language == "English")//英语
            {
                string ss = "";
                // Unlike the channel names, the zone name is added without trimming NULs. Both
                // branches produce the same node text.
                ss = Encoding.Unicode.GetString(WriteData.zones[WriteData.actZone].ZoneName);
                treeView1.Nodes[0].Nodes[chNode].Nodes[2].Nodes.Add(ss);
            }
            else
            {
                treeView1.Nodes[0].Nodes[chNode].Nodes[2].Nodes.Add(Encoding.Unicode.GetString(WriteData.zones[WriteData.actZone].ZoneName));
            }
        }

        private void delZone()
        {
            // Zones are removed from child 4 or child 2 of the channel node, depending on the
            // AutoRecord_incall setting. delZoneNode is the index of the zone within that child.
            if (WriteData.AutoRecord_incall == "CLOSE_OPEN")
            {
                treeView1.Nodes[0].Nodes[chNode].Nodes[4].Nodes[WriteData.delZoneNode].Remove();
            }
            else
            {
                treeView1.Nodes[0].Nodes[chNode].Nodes[2].Nodes[WriteData.delZoneNode].Remove();
            }
        }

        private void addGroup()
        {
            // Group lists live under the fixed path Nodes[0].Nodes[3].Nodes[2].
            treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes.Add(Encoding.Unicode.GetString(WriteData.groupLists[WriteData.curGroup].GroupListName));
        }

        private void delGroup()
        {
            treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes[WriteData.delGroup].Remove();
        }

        private void addScan()
        {
            treeView1.Nodes[0].Nodes[4].Nodes.Add(Encoding.Unicode.GetString(WriteData.scanlist2_210[WriteData.curScanList].ScanListName).TrimEnd('\0'));
            // The icon is set on the node at index curScanList, so this only marks the node just
            // added when that index equals its position in the list.
            treeView1.Nodes[0].Nodes[4].Nodes[WriteData.curScanList].ImageIndex = 14;
        }

        private void delScan()
        {
            treeView1.Nodes[0].Nodes[4].Nodes[WriteData.delScanList].Remove();
        }


        /// <summary>
        /// Shows the failure prompt in the current language and then ends the read/write session
        /// through exitRW. CrcerrorRemind and ConnectAbnormal follow the same pattern.
        /// </summary>
        private void ConnectfailRemind()
        {
            if (WriteData.language == "English")
            {
                MessageBox_show("Connection failed,please try again", "error");
            }
            else if (WriteData.language == "Russian")
            {
                MessageBox_show("Ошибка соединения, повторите попытку", "11");
            }
            else
            {
                MessageBox_show("连接失败，请重试", "错误");
            }
            exitRW();
        }

        private void CrcerrorRemind()
        {
            if (WriteData.language == "English")
            {
                MessageBox_show("CRC Validation error，Please try again", "Error");
            }
            else if (WriteData.language == "Russian")
            {
                MessageBox_show("Ошибка проверки CRC, повторите попытку", "11");
            }
            else
            {
                MessageBox_show("CRC验证错误，请重试", "错误");
            }
            exitRW();
        }
        private void ConnectAbnormal()
        {
            if (WriteData.language == "English")
            {
                MessageBox_show("Connection abnormal,Please try again", "Error");
            }
            else if (WriteData.language == "Russian")
            {
                MessageBox_show("Аномальное соединение, попробуйте еще раз", "Error");
            }
            else
            {
                MessageBox_show("连接异常，请重试", "错误");
            }
            exitRW();
        }


        /// <summary>
        /// 检查数据crc函数
        /// </summary>
        /// <param name="buffer_ex"></param>
        /// <param name="bufferlength"></param>
        private void crcVerification(byte[] buffer_ex, int bufferlength, ushort moduleID, ushort items = 1)
        {
            // Only the first bufferlength bytes are used. The CRC covers bufferlength minus 8
            // bytes starting at offset 4, so for a 20-byte packet it covers bytes 4 to 15. The
            // result is left in WriteData.Crc before the next read request for moduleID is sent.
            byte[] reData = new byte[bufferlength];
                       
            Array.Copy(buffer_ex, reData, bufferlength);
            WriteData.Crc = BLCrc16CcittEncode(reData, 4, bufferlength - 8);//4包头 4-6crc其余为数据
            sendReadReq(moduleID, items);

        }


        //crc查看函数
        private byte[] crcyanzheng_write(byte[] buffer_ex, int bufferlength)
        {
            byte[] ee = new byte[2];
            byte[] reData = new byte[bufferlength];
            Array.Copy(buffer_ex, reData, bufferlength);
            WriteData.Crc = BLCrc16CcittEncode(reData, 4, bufferlength - 8);//4包头 4-6crc其余为数据|不要求都从4开始了，下位机计算寻址
            // The CRC is turned into 2 bytes in the machine's byte order, which is little-endian
            // on x86 Windows, and returned to the caller to append.
            ee = System.BitConverter.GetBytes(WriteData.Crc);
            return ee;

        }

        public byte[] CheckArrBf_0x0d(byte[] TempBf, int len)
        {
            // Each time a 0x0D 0x0A pair is found, everything from the 0x0D onward is shifted one
            // place left, which drops the 0x0D. AddNums counts the drops. For example, 01 0D 0A 05
            // becomes 01 0A 05 05. The array keeps its length, so the tail repeats its last byte.
            AddNums = 0;
            for (int i = 0; i < len; i++)
            {
                if (i > 0 && TempBf[i] == 0x0a && TempBf[i - 1] == 0x0d)
                {
                    AddNums++;
                    for (int j = i - 1; j < len; j++)
                    {
                        TempBf[j] = TempBf[j + 1];
                    }
                }
            }
            return TempBf;
        }

        /// <summary>
        /// 读取话咪喇叭增益表格
        /// </summary>
        /// <returns></returns>
        public byte[] InitReadVcdNoiseReqMsg()
        {
            // The header is filled in and serialized once so the CRC can be computed over 10 bytes
            // from offset 4. The struct is then serialized again so the returned bytes carry that
            // CRC in the tail.
            WriteData.psreadmicspkgainreq.msgHead.len = 12;
            WriteData.psreadmicspkgainreq.msgHead.receiverMID = 0x0300;
            WriteData.psreadmicspkgainreq.msgHead.senderMID = 0x2b00;
            WriteData.psreadmicspkgainreq.msgHead.msgType = 3;
            WriteData.psreadmicspkgainreq.msgHead.msgID = 0x203E;
            WriteData.psreadmicspkgainreq.msgHead.msgLen = 0;
            byte[] condi2 = StructureToByteArray(WriteData.psreadmicspkgainreq);
            WriteData.psreadmicspkgainreq.msgTail.crc = BLCrc16CcittEncode(condi2, 4, 10);//5+1+4 crc为短整型，占2个长度
            condi2 = StructureToByteArray(WriteData.psreadmicspkgainreq);
            return condi2;
        }


        /// <summary>
        /// 写话咪喇叭增益表格
        /// </summary>
        /// <returns></returns>
        public byte[] InitWriteVcdNoiseReqMsg()
        {
            // Same two-pass build as the read request, this time with an 8-byte payload and a CRC
            // over 18 bytes from offset 4. readNoises must already hold the gain values to write.
            WriteData.readNoises.msgHead.len = 20;
            WriteData.readNoises.msgHead.receiverMID = 0x0300;
            WriteData.readNoises.msgHead.senderMID = 0x2b00;
            WriteData.readNoises.msgHead.msgType = 3;
            WriteData.readNoises.msgHead.msgID = 0x2040;
            WriteData.readNoises.msgHead.msgLen = 8;
            byte[] condi2 = StructureToByteArray(WriteData.readNoises);
            WriteData.readNoises.msgTail.crc = BLCrc16CcittEncode(condi2, 4, 18);
            condi2 = StructureToByteArray(WriteData.readNoises);
            return condi2;
        }

        /// <summary>
        /// Shifts the receive frequency of analog channels (ChType 2) among the first 32 channels
        /// down by FreqOffset before writing. ReadDataAnaFreqReq adds the same amount back.
        /// FreqOffset is set to 500 only for the model named in the case; for other models it keeps
        /// its previous value.
        /// </summary>
        public void WriteDataAnaFreqReq()
        {
            switch (WriteData.IntercomModel)
            {
                case "D780":
                    FreqOffset = 500;
                    break;
                default:
                    break;
            }
            for (int i = 0; i < 32; i++)
            {
                if (WriteData.channels[i].ChType == 2)
                {
                    // With FreqOffset at 500, a receive frequency of 1000 becomes 500 here and
                    // returns to 1000 after a read. Calling this twice without a read shifts it
                    // twice.
                    WriteData.channels[i].ChRxFreq -= FreqOffset;
                }
            }
        }
        public void ReadDataAnaFreqReq()
        {
            switch (WriteData.IntercomModel)
            {
                case "D780":
                    FreqOffset = 500;
                    break;
                default:
                    break;
            }
            for (int i = 0; i < 32; i++)
            {
                if (WriteData.channels[i].ChType == 2)
                {
                    WriteData.channels[i].ChRxFreq += FreqOffset;
                }
            }
        }


        /// <summary>
        /// Runs on the serial port's event thread. The 360 ms sleep lets more of a reply arrive
        /// before the read. Bytes are appended at WriteData.bufferOffset, never past 18000 in
        /// total; with an offset of 100, at most 17900 bytes are read.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            Byte[] ReadDT_buffer = WriteData.buffer;//读取数据存在这个缓冲区
            int bytesRead = 0;
            Thread.Sleep(360);
            if (isDeviceConnect() == true)
            {
                try
                {
                    // conMutex serializes access to the shared receive buffer. The finally block
                    // releases it even after the exception path returns.
                    conMutex.WaitOne();

                    bytesRead = serialPort1.Read(ReadDT_buffer, WriteData.bufferOffset, 18000 - WriteData.bufferOffset);
                    // Data is passed on only after a connect request has been sent; otherwise the
                    // bytes stay in the buffer and are not handled.
                    if (1 == haveSendConnect)
                    {
                        handleReadDeviceData(ReadDT_buffer, bytesRead);
                    }
                }
                catch
                {
                    return;
                }
                finally
                {
                    conMutex.ReleaseMutex();
                }
            }
        }
    }
}
