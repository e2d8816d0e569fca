/*
 * Drives the form's link to the radio and the import and export of its channel and contact tables,
 * with all shared data held in the static WriteData fields. A device is reached either over TCP or
 * over serialPort1, as chosen by WriteData.protocolUseTcp: connectDevice opens the link,
 * sendPackData writes to it, and a TCP receive thread passes each chunk it reads to
 * handleReadDeviceData while it holds conMutex. fetchRecvCmd cuts 0x7e-delimited frames out of a
 * receive buffer and undoes their byte escaping. sendREADEffectReq closes a read job or a write
 * job, depending on which background worker is busy. timer1_Tick ends a job that has timed out,
 * and timer3_Tick refreshes the clock label and the tree selection.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;
using System.Net.Sockets;
using System.IO;
using System.Timers;

namespace IntercomProgramSoft
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// 发送查询数据请求
        /// </summary>
        private void sendREADEffectReq()
        {
            // Resets the reply-parsing flags before the closing request goes out. timer1_Tick
            // resets readModel and modelFlag to the same value 0 when a job times out.
            WriteData.readModel = 0;//答应标识 如果答应全部读标识为1
            WriteData.modelFlag = 0;//节点列表标识 为0载入基本标识
            WriteData.channelModel = 0x54;//全频段方式下找到该型号

            
            // The busy worker decides which job is ending. If both workers are busy, the read
            // worker's branch runs. If neither is busy, nothing is sent and nothing is shown.
            if (bkWorker.IsBusy)//如果线程在工作
            {
                // Opt 1 marks the request that ends a read job. The write branch uses 2, and the
                // cancel and timeout paths use 3.
                WriteData.pcEffectReq.Opt = 1;
                // The struct is serialized first so that the CRC can be computed from its bytes,
                // with the arguments 4 and 16 passed to BLCrc16CcittEncode.
                byte[] bytesReq = StructureToByteArray(WriteData.pcEffectReq);//获取自定义数据类型的大小即数量
                WriteData.pcEffectReq.msgTail.crc = BLCrc16CcittEncode(bytesReq, 4, 16);//计算CRC
                // The struct is serialized again so the bytes sent carry the CRC just stored. The
                // first array still holds the previous CRC value.
                bytesReq = StructureToByteArray(WriteData.pcEffectReq);
                // Only the first 24 bytes of the serialized struct are written to the link.
                sendPackData(bytesReq, 0, 24);//说明参数的含义
                // Reports 100 percent through the read worker before the reply wait and the
                // success message.
                bkWorker.ReportProgress(100);//报告进度更新

                // Gives the device 500 ms to answer, then adds the receive-frequency offset back to
                // the analog channels just read.
                System.Threading.Thread.Sleep(500);
                ReadDataAnaFreqReq();

                // The UI language picks the message text. The Russian branch also sets russianflag
                // to 1, while the write branch sets it to 2.
                if (WriteData.language == "English")
                {
                    MessageBox_show("Read data successful", "prompt");
                }
                else if (WriteData.language == "Russian")
                {
                    WriteData.russianflag = 1;
                    MessageBox_show("Успешное чтение данных", "提示");
                }
                else
                {
                    MessageBox_show("读取数据成功", "提示");
                }

                WriteData.panduan = 0;//读取标志
                // modelDict maps keys to values. If the current model string is one of the values,
                // it is replaced by the first key that maps to it. For example, with an entry "A"
                // to "B" and the model "B", the model becomes "A" before it goes into the title.
                if (modelDict.ContainsValue(WriteData.IntercomModel))
                {
                    WriteData.IntercomModel = modelDict.FirstOrDefault(keyv => keyv.Value == WriteData.IntercomModel).Key;
                }

                this.Text = WriteData.IntercomModel+ WriteData.softName + " - default.dat";
                this.treeView1.Nodes[0].Text = NodeStr;

                // CancelAsync only raises the worker's cancellation request. The work itself has
                // to check CancellationPending to stop.
                bkWorker.CancelAsync();//声明取消u
                //获取频段值
                WriteData.freqrange = WriteData.sysInfo.FreqScope;
                // The band just read from the device is written under the FreqRange section of the
                // profile file named by FileName, through the Win32 profile-string call, so the
                // value outlives the session.
                WritePrivateProfileString("FreqRange", "FreqRangeValue", WriteData.freqrange.ToString(), FileName);//写入到配置文件

                // 异步操作
                BeginInvoke(new Action(() => {
                    treeView1.CollapseAll();//折叠所有支点
                    treeView1.Nodes[0].Expand();
                    displayPSW();   // the Settings boxes take the password just read, as after an open
                }));
            }
            else if (bkWorkerbywrite.IsBusy)
            {//如果线程在工作
                #region 发写请求
                // Builds the packet the same way as the read branch, with Opt 2 marking the end of
                // a write job.
                WriteData.pcEffectReq.Opt = 2;
                byte[] bytesReq = StructureToByteArray(WriteData.pcEffectReq);//获取自定义数据类型的大小即数量
                WriteData.pcEffectReq.msgTail.crc = BLCrc16CcittEncode(bytesReq, 4, 16);//计算CRC
                bytesReq = StructureToByteArray(WriteData.pcEffectReq);
                sendPackData(bytesReq, 0, 24);//说明参数的含义
                bkWorkerbywrite.ReportProgress(100);//报告进度更新
                #endregion

                // Waits one second after the request before the link is checked. Success or
                // failure is judged only from isDeviceConnect, not from any reply content.
                System.Threading.Thread.Sleep(1000);

                if(isDeviceConnect())  //判断连接是否打开
                {
                    if (WriteData.language == "English")
                    {
                        MessageBox_show("Write Data Successful", "prompt");
                    }
                    else if (WriteData.language == "Russian")
                    {
                        WriteData.russianflag = 2;
                        MessageBox_show("Запись данных прошла успешно", "prompt");
                    }
                    else
                    {
                        MessageBox_show("数据写入成功", "提示");
                    }


                    // addid runs only when addnumflag is 1 and the link is still open.
                    if (WriteData.addnumflag == 1)
                    {
                        addid();
                    }


                    // Maps the model string from its dictionary value back to its key, the same
                    // way as the read branch.
                    if (modelDict.ContainsValue(WriteData.IntercomModel))
                    {
                        WriteData.IntercomModel = modelDict.FirstOrDefault(keyv => keyv.Value == WriteData.IntercomModel).Key;
                    }

                    // Unlike the read branch, the title uses a fixed prefix here instead of the
                    // model string.
                    this.Text = "Dorledex"+WriteData.softName + " - default.dat";


                    this.treeView1.Nodes[0].Text = NodeStr;
                }
                else
                {
                    if (WriteData.language == "English")
                    {
                        MessageBox_show("write data fail", "Prompt");
                    }
                    else if (WriteData.language == "Russian")
                    {
                        MessageBox_show("Ошибка записи данных", "11");
                    }
                    else
                    {
                        MessageBox_show("数据写入失败", "提示");
                    }

                }
                // The write worker gets its cancel request whether the write was reported as a
                // success or a failure.
                bkWorkerbywrite.CancelAsync();
            }

        }

        public static void getcurrenttime() {

            // Copies the local clock into the sysInfo stamp fields. The year is stored as a
            // ushort, and month (1–12), day, hour, minute and second each fit in a byte.
            var currentTime = DateTime.Now;

            WriteData.sysInfo.CPYear = (ushort)currentTime.Year;
            WriteData.sysInfo.CPMonth = (byte)currentTime.Month;
            WriteData.sysInfo.CPDay = (byte)currentTime.Day;

            WriteData.sysInfo.CPHour = (byte)currentTime.Hour;
            WriteData.sysInfo.CPMinute = (byte)currentTime.Minute;
            WriteData.sysInfo.CPSecond = (byte)currentTime.Second;
        }

        /// <summary>
        /// 计算连续信道组数
        /// </summary>
        public static void getWChannelAr()
        {
            // Counts channels from index 0 up to the first one whose ChNum is 0. Channels after
            // such a gap are not counted.
            int num = 0;
            for (int i = 0; i < maxChannelNum; i++)
            {
                if (WriteData.channels[i].ChNum == 0)
                {
                    break;
                }
                num++;
            }
            // Channels form groups of 16, rounded up: 33 channels give (33+15)/16 = 3 groups, 32
            // give 2, and none give 0.
            WriteData.sysInfo.ChannelGroupNum = (byte)((num + 15) / 16);
            #region D320, DM322, DM322T, DM322R
            // For these four model strings, the group count is capped at 16, which covers 256
            // channels.
            if (WriteData.IntercomModel == "D320" || WriteData.IntercomModel == "DM322" || WriteData.IntercomModel == "DM322T" ||
                       WriteData.IntercomModel == "DM322R")
            {
                if (WriteData.sysInfo.ChannelGroupNum >= 16)
                    WriteData.sysInfo.ChannelGroupNum = 16;//最多16组
            }
            #endregion
        }

        /// <summary>
        /// 发送取消链接命令
        /// </summary>
        public void SendCancelReq()
        {
            // The timer is stopped before the request is built, even when no device is connected.
            timer.Stop();//关闭计时器
            WriteData.pcEffectReq.Opt = 3;
            byte[] bytesReq = StructureToByteArray(WriteData.pcEffectReq);//获取自定义数据类型的大小即数量
            WriteData.pcEffectReq.msgTail.crc = BLCrc16CcittEncode(bytesReq, 4, 16);//计算CRC
            bytesReq = StructureToByteArray(WriteData.pcEffectReq);
            // The packet and its CRC are built in every case, but the packet is written only over
            // an open link. With no link, the call only stops the timer and updates the stored
            // CRC.
            if (isDeviceConnect())
            {
                sendPackData(bytesReq, 0, 24);//说明参数的含义
            }

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // This is the timeout path. The timer stops first, and then the whole receive state is
            // reset.
            timer.Stop();//暂停计时器计数

            // Resetting bufferOffset as well makes any later data land at the start of
            // WriteData.buffer, where the TCP receive thread writes.
            WriteData.readModel = 0;//重置读取类型
            WriteData.modelFlag = 0;//重置答应请求类型
            WriteData.bufferOffset = 0;//重置读取缓冲区的下标

            // serialFlag is set back to 1 as part of the same reset.
            WriteData.serialFlag = 1;//重置串口标志位
            WriteData.pcEffectReq.Opt = 3;
            byte[] bytesReq = StructureToByteArray(WriteData.pcEffectReq);//获取自定义数据类型的大小即数量
            WriteData.pcEffectReq.msgTail.crc = BLCrc16CcittEncode(bytesReq, 4, 16);//计算CRC
            bytesReq = StructureToByteArray(WriteData.pcEffectReq);
            // The cancel packet and the timeout message both need an open link. Without one, this
            // handler only resets state and cancels the workers.
            if (isDeviceConnect())
            {
                try
                {
                    sendPackData(bytesReq, 0, 24);//说明参数的含义
                }
                catch (IOException)
                {
                    // The radio has closed the connection: the cancel can't go out, the timeout
                    // message still ends the job.
                }
                WriteData.panduan = 0;//读取标志
                // Leaves 400 ms after the cancel before the modal message box blocks the thread.
                System.Threading.Thread.Sleep(400);
                if (WriteData.language == "English")
                {
                    MessageBox_show("Connection times out！", "prompt");
                }
                else if (WriteData.language == "Russian")
                {
                    MessageBox_show("Время ожидания соединения, повторите попытку", "提示");
                }
                else
                {
                    MessageBox_show("连接超时！", "提示");
                }
                // pswflag goes back to 0 only on this connected path.
                WriteData.pswflag = 0;
            }
            // Both workers get a cancel request, whichever was running. CancelAsync throws
            // InvalidOperationException when a worker does not support cancellation, and that
            // exception is swallowed here.
            try
            {
                bkWorker.CancelAsync();//后台取消工作
                bkWorkerbywrite.CancelAsync();//写入后台取消工作
            }
            catch (System.Exception)
            {
               
            }
        }
        /// <summary>
        /// 取消读写
        /// </summary>
        private void exitRW() {
            // Both workers are asked to stop. This takes effect only where their work checks
            // CancellationPending.
            bkWorker.CancelAsync();//读入后台取消工作
            bkWorkerbywrite.CancelAsync();//写入后台取消工作
        }

        /// <summary>
        /// 取消读写和键盘隐藏
        /// </summary>
        private void exit()
        {
            // Does the same as exitRW and also hides the inputPW form.
            bkWorker.CancelAsync();//读入后台取消工作
            bkWorkerbywrite.CancelAsync();//写入后台取消工作
            inputPW.Hide();
        }
        /// <summary>
        /// 设置mic增益
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 设置mic增益ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the gain dialog modally, so the main form waits until it closes.
            setmicspkgain2.ShowDialog();//自适应mic增益
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
        /// <summary>
        /// 显示语音增益对话框
        /// </summary>
        private void 设置MIC语音增益ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Show opens the gain form without blocking. Activate brings it to the front when it
            // is already open.
            setmicspkgain_ok.Show();//显示语音增益对话框
            setmicspkgain_ok.Activate();
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // The tree's height follows the form's height minus 107 pixels, while its width stays
            // at 215.
            treeView1.Height = Height - 107;
            treeView1.Width = 215;
        }
        /// <summary>
        /// 设置语音增益对话框
        /// </summary>
        private void 设置语音增益ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setmicspkgain_ok.ShowDialog();//设mic增益和语音增益
        }



        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            DateTime time2 = DateTime.Now;
        }


        private void JudgeTempNode()
        {
            // Restores the tree selection by node text. TempNodeType says which branch to search:
            // 0 returns at once, and 4 to 6 leave the selection as it is.
            if (WriteData.TempNodeType == 0)
            {

                return;
            }
            else if (WriteData.TempNodeType == 1)
            {
                // Types 1 to 3 search children 0, 1 and 2 of the branch at index chNode. That path
                // must exist, or the Nodes indexer throws ArgumentOutOfRangeException. The first
                // node whose text equals TempNodeName is selected, so of two nodes with the same
                // name, the first wins.
                for (int i = 0; i < treeView1.Nodes[0].Nodes[chNode].Nodes[0].Nodes.Count; i++)
                {
                    if (treeView1.Nodes[0].Nodes[chNode].Nodes[0].Nodes[i].Text == WriteData.TempNodeName)
                    {
                        treeView1.SelectedNode = treeView1.Nodes[0].Nodes[chNode].Nodes[0].Nodes[i];
                        break;
                    }
                }
            }
            else if (WriteData.TempNodeType == 2)
            {
                // Type 2 searches the second child of the chNode branch, with the same first-match
                // rule.
                for (int i = 0; i < treeView1.Nodes[0].Nodes[chNode].Nodes[1].Nodes.Count; i++)
                {
                    if (treeView1.Nodes[0].Nodes[chNode].Nodes[1].Nodes[i].Text == WriteData.TempNodeName)
                    {
                        treeView1.SelectedNode = treeView1.Nodes[0].Nodes[chNode].Nodes[1].Nodes[i];
                        break;
                    }
                }

            }
            else if (WriteData.TempNodeType == 3)
            {
                // Type 3 searches the third child of the chNode branch, with the same first-match
                // rule.
                for (int i = 0; i < treeView1.Nodes[0].Nodes[chNode].Nodes[2].Nodes.Count; i++)
                {
                    if (treeView1.Nodes[0].Nodes[chNode].Nodes[2].Nodes[i].Text == WriteData.TempNodeName)
                    {
                        treeView1.SelectedNode = treeView1.Nodes[0].Nodes[chNode].Nodes[2].Nodes[i];
                        break;
                    }
                }

            }
            else if (WriteData.TempNodeType == 4)
            {


            }
            else if (WriteData.TempNodeType == 5)
            {


            }
            else if (WriteData.TempNodeType == 6)
            {


            }
            else if (WriteData.TempNodeType == 7)
            {
                // Type 7 searches a fixed path instead, child 2 of top-level child 3, and does not
                // depend on chNode.
                for (int i = 0; i < treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes.Count; i++)
                {
                    if (treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes[i].Text == WriteData.TempNodeName)
                    {
                        treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes[i];
                        break;
                    }
                }
            }
        }

        private string jugetimelenth(string time)
        {
            // Left-pads a one-character string with a zero: "5" becomes "05". "12", a four-digit
            // year and an empty string pass through unchanged.
            if (time.Length == 1)
            {
                time = "0" + time;
            }
            return time;
        }

        /// <summary>
        /// 获取当前时间，登录时判断是否超时
        /// </summary>
        /// <returns></returns>
        private string GetCurTimeInfo()
        {
            // Builds "year-month-day hour:minute:second" with every field padded to at least two
            // digits, for example 9 h 5 min 3 s becomes "09:05:03".
            var currentTime = DateTime.Now;
            string currentYear = currentTime.Year.ToString();
            string Year = jugetimelenth(currentYear);
            string currentMonth = currentTime.Month.ToString();
            string Month = jugetimelenth(currentMonth);
            string currentDay = currentTime.Day.ToString();
            string Day = jugetimelenth(currentDay);
            string currentHour = currentTime.Hour.ToString();
            string Hour = jugetimelenth(currentHour);
            string currentMinute = (currentTime.Minute).ToString();
            string Minute = jugetimelenth(currentMinute);
            string currentSecond = currentTime.Second.ToString();
            string scend = jugetimelenth(currentSecond);
            return Year + "-" + Month + "-" + Day + " " + Hour + ":" + Minute + ":" + scend;
        }
        private void timer3_Tick(object sender, EventArgs e)
        {
            // Each tick updates the clock label and re-applies the stored tree selection. A
            // selection lost when the tree was rebuilt therefore returns by the next tick.
            toolStripStatusLabel6.Text = GetCurTimeInfo();
        
            JudgeTempNode();
        
        }

        /// <summary>
        /// 频段显示
        /// </summary>
        internal string flushFreqscope()
        {

            // Maps band codes 1 to 12 to label text. Codes 3 and 4 show a different lower bound
            // for one model string each. Any other code, 0 included, shows the same text as code 3
            // for the other models. The label text is also returned to the caller.
            if (WriteData.sysInfo.FreqScope == 1)
                toolStripStatusLabel4.Text = "[136-174MHz]";
            else if (WriteData.sysInfo.FreqScope == 2)
                toolStripStatusLabel4.Text = "[350-390MHz]";
            else if (WriteData.sysInfo.FreqScope == 3)
            {
                if (WriteData.IntercomModel == "P3688")
                    toolStripStatusLabel4.Text = "[403-470MHz]";
                else
                    toolStripStatusLabel4.Text = "[400-470MHz]";
            }
            else if (WriteData.sysInfo.FreqScope == 4)
            {
                if (WriteData.IntercomModel == "C1200")
                    toolStripStatusLabel4.Text = "[403-480MHz]";
                else
                    toolStripStatusLabel4.Text = "[400-480MHz]";
            }
            else if (WriteData.sysInfo.FreqScope == 5)
                toolStripStatusLabel4.Text = "[400-520MHz]";
            else if (WriteData.sysInfo.FreqScope == 6)
                toolStripStatusLabel4.Text = "[320-400MHz]";
            else if (WriteData.sysInfo.FreqScope == 7)
                toolStripStatusLabel4.Text = "[350-400MHz]";
            else if (WriteData.sysInfo.FreqScope == 8)
                toolStripStatusLabel4.Text = "[136-150MHz]";
            else if (WriteData.sysInfo.FreqScope == 9)
                toolStripStatusLabel4.Text = "[150-174MHz]";
            else if (WriteData.sysInfo.FreqScope == 10)
                toolStripStatusLabel4.Text = "[450-520MHz]";
            else if (WriteData.sysInfo.FreqScope == 11)
                toolStripStatusLabel4.Text = "[740-1120MHz]";
            else if (WriteData.sysInfo.FreqScope == 12)
                toolStripStatusLabel4.Text = "[200-260MHz]";
            else
                toolStripStatusLabel4.Text = "[400-470MHz]";
            return toolStripStatusLabel4.Text;
        }



        /// <summary>
        /// 机型选择
        /// </summary>
        private void 机型选择ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            modelChoose.ShowDialog();
            // Mono raises no Activated here when a modal dialog closes: the title follows the choice now.
            Form1_Activated(this, EventArgs.Empty);
        }

        private void 关于ToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            // Four model strings get the separate about form. Every other model gets the common
            // one, centered on the screen.
            if (
                WriteData.IntercomModel == "DM281" ||
                      WriteData.IntercomModel == "TT-281" ||
                      WriteData.IntercomModel == "DM326" ||
                      WriteData.IntercomModel == "TT481" )
            {
                AboutForm_TT tt_about = new AboutForm_TT();
                tt_about.ShowDialog();
            }
            else
            {
                aboutForm aboutFrm = new aboutForm();
                aboutFrm.StartPosition = FormStartPosition.CenterScreen; 
                aboutFrm.ShowDialog();
            }
        }
      


        /// <summary>
        /// 帮助主题
        /// </summary>
        private void 帮助主题ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // English gets one help file, and Russian and Chinese share the other. The file is
                // opened from the program folder through its shell association, and any failure,
                // such as a missing file, is ignored without a message.
                if (WriteData.language == "English")
                {
                    Process.Start(Application.StartupPath.ToString() + @"\HelpEn.chm");
                }
                else
                {
                    Process.Start(Application.StartupPath.ToString() + @"\CPSC_HELP.CHM");
                }   
            }
            catch
            {
            }

        }

       

        private void 帮助主题ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 导入信道清空信道zone，scanlist数据
        /// </summary>
        public void ClearZonesandScanlistData()
        {
            // Zones and scan lists refer to channels by position, so a channel import clears them.
            // All 16 zones and their 16 channel slots each are zeroed.
            for (int i = 0; i < 16; i++)
            {
                WriteData.zones[i].ZoneNum = 0;
                for (int j = 0; j < 16; j++)
                {
                    WriteData.zones[i].ZoneChannelNum[j] = 0;
                }
            }

            for (int i = 0; i < 32; i++)
            {

                // Each of the 32 scan lists gets its two count fields set to 0, and its two
                // transmit-channel slots and 32 list slots set to 255.
                WriteData.scanlist2_210[i].ScanListNum = 0;
                WriteData.scanlist2_210[i].ScanChnum = 0;
                WriteData.scanlist2_210[i].ScanTxChannel[0] = 255;
                WriteData.scanlist2_210[i].ScanTxChannel[1] = 255;
                for (int j = 0; j < 32; j++)
                {
                    WriteData.scanlist2_210[i].ScanListChannel[j] = 255;
                }
            }

        }
        /// <summary>
        /// 清空旧版本联系人信息
        /// </summary>
        public void ClearOldContactsData()
        {
            // ChTxContact is 1-based, and 0 means no contact. A channel in use whose contact
            // points at an empty slot (ContactNum 0) is redirected to contact 1. For example,
            // ChTxContact 5 checks contacts[4]. A value beyond the length of contacts would throw
            // IndexOutOfRangeException.
            for (int i = 0; i < 256; i++)
            {
                if ((WriteData.channels[i].ChNum != 0) && (WriteData.channels[i].ChTxContact != 0)
                    && (WriteData.contacts[WriteData.channels[i].ChTxContact - 1].ContactNum == 0))
                {
                    WriteData.channels[i].ChTxContact = 1;
                }
            }

            // Group lists hold contact numbers, so all 32 lists are cleared along with their 16
            // member slots each.
            for (int i = 0; i < 32; i++)
            {

                WriteData.groupLists[i].GroupListNum = 0;
                WriteData.groupLists[i].GroupListMenNum = 0;
                for (int j = 0; j < 16; j++)
                {
                    WriteData.groupLists[i].ConNum[j] = 0;
                }
            }

        }


        /// <summary>
        /// 信道导入
        /// </summary>
        private void 信道导入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            byte[] temp = new byte[10000];
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "(*.ch)|*.ch|(*.*)|*.*";
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The file layout is a 50-byte header, which is the tag padded to 25 UTF-16
                // characters as the export writes it, followed by 256 channel records of
                // Marshal.SizeOf(WriteData.channel) bytes each.
                FileStream fileStream = new FileStream(openFileDialog1.FileName, FileMode.Open, FileAccess.Read);
                BinaryReader binaryReader = new BinaryReader(fileStream);
                temp = binaryReader.ReadBytes(50);
                // The header is decoded as UTF-16 and its trailing NUL padding is trimmed before
                // the comparison.
                string tempStr = System.Text.Encoding.Unicode.GetString(temp).TrimEnd('\0');
                // Any other tag closes the file and returns before any channel is changed.
                if (tempStr != "D930M_CHANNEL")
                {
                    binaryReader.Close();
                    fileStream.Close();
                    if (WriteData.language == "English")
                    {
                        MessageBox_show("The data does not match. The data type is channel data. Please check", "Error");
                    }
                    else
                    {
                        MessageBox_show("数据不匹配，数据类型为信道数据，请检查", "错误");
                    }
                    return;
                }
                for (int i = 0; i < 256; i++)
                {
                    // Each record is unmarshalled into a fresh sChannel and stored in order, so
                    // all 256 slots are replaced.
                    temp = binaryReader.ReadBytes(Marshal.SizeOf(WriteData.channel));
                    object channelObj = new sChannel(1);
                    ByteArrayToStructure(temp, ref channelObj, 0);
                    WriteData.channels[i] = (sChannel)channelObj;
                }

                WriteData.fileName = openFileDialog1.FileName;
                // The title shows the imported file's path for every model string except one.
                if (WriteData.IntercomModel != "D720")
                {
                    this.Text = "Dorledex"+WriteData.softName + " - " + WriteData.fileName;
                }
                binaryReader.Close();
                fileStream.Close();
                // Zones and scan lists are cleared only after all records are in place. The
                // channel, zone, group and scan-list views are then rebuilt from the new tables.
                ClearZonesandScanlistData();
                Channel_flush();
                FlushZoneNodes();
                FlushGroupNodes();
                FlushScanlistNodes();
                uselessf.Show();
                uselessf.Hide();
                dataReload();
                judgeChmode();//判断信道的tone格式

                if (WriteData.language == "English")
                {
                    MessageBox_show("Import succeeded", "Prompt");
                }
                else
                {
                    MessageBox_show("导入成功", "提示");
                }
            }

        }

        /// <summary>
        /// 信道导出
        /// </summary>
        private void 信道导出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
          
            // Runs pswadd and the leave handlers of three child forms before the channel table is
            // read. The contact export uses the same sequence.
            pswadd();
            frm11.TextBox1_Leave();
            zonelistForm.ZoneName_Leave();
            frm7.TextBox3_Leave();
            string TempDataString = "D930M_CHANNEL";

            // Padding the tag to 25 characters gives 50 bytes in UTF-16, which matches the 50
            // bytes the import reads. The import trims the NUL padding again.
            byte[] Channeldata = System.Text.Encoding.Unicode.GetBytes(TempDataString.PadRight(25, '\0'));
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "(*.ch)|*.ch|(*.*)|*.*";
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create truncates an existing file, so a longer old file leaves no
                // trailing bytes behind.
                if (System.IO.File.Exists(saveFileDialog1.FileName))
                {
                    #region 已存在文件

                    FileStream fs = System.IO.File.Open(saveFileDialog1.FileName, FileMode.Create, FileAccess.Write);
                    BinaryWriter m_streamWriter = new BinaryWriter(fs);
                    m_streamWriter.Write(Channeldata);
                    // Writes 256 records in array order, each one the marshalled bytes of one
                    // channel. WriteData.CHANNELS is reused as scratch space for each record.
                    for (int j = 0; j < 256; j++)
                    {
                        
                        WriteData.CHANNELS = StructureToByteArray(WriteData.channels[j]);
                        //将byte[]类型数据写入文件

                        m_streamWriter.Write(WriteData.CHANNELS);

                    }
                    m_streamWriter.Flush();
                    m_streamWriter.Close();
                    fs.Close();
                    #endregion
                }
                else
                {
                    #region 需新建文件
                    FileStream aFile = new FileStream(saveFileDialog1.FileName, FileMode.Create);
                    BinaryWriter m_streamWriter = new BinaryWriter(aFile);
                    m_streamWriter.Write(Channeldata);
                    // The new-file branch writes the same header and the same 256 records.
                    for (int j = 0; j < 256; j++)
                    {
                        WriteData.CHANNELS = StructureToByteArray(WriteData.channels[j]);
                        //将byte[]类型数据写入文件
                        m_streamWriter.Write(WriteData.CHANNELS);
                    }
                    m_streamWriter.Flush();
                    m_streamWriter.Close();
                    aFile.Close();
                    #endregion
                }
            }
        }


        /// <summary>
        ///联系人导出
        /// </summary>
        private void 联系人导出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pswadd();
            frm11.TextBox1_Leave();
            zonelistForm.ZoneName_Leave();
            frm7.TextBox3_Leave();
            string TempDataString = "D930M_CONTACTS";

            byte[] ContactData = System.Text.Encoding.Unicode.GetBytes(TempDataString.PadRight(25, '\0'));
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "(*.cts)|*.cts|(*.*)|*.*";
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (System.IO.File.Exists(saveFileDialog1.FileName))
                {
                    #region 已存在文件

                    FileStream fs = System.IO.File.Open(saveFileDialog1.FileName, FileMode.Create, FileAccess.Write);
                    BinaryWriter m_streamWriter = new BinaryWriter(fs);
                    m_streamWriter.Write(ContactData);
                    // Uses the same layout as the channel export, with its own tag and 200 contact
                    // records.
                    for (int j = 0; j < 200; j++)
                    {
                       
                        WriteData.CONTACTS = StructureToByteArray(WriteData.contacts[j]);
                        //将byte[]类型数据写入文件

                        m_streamWriter.Write(WriteData.CONTACTS);

                    }
                    m_streamWriter.Flush();
                    m_streamWriter.Close();
                    fs.Close();
                    #endregion
                }
                else
                {
                    #region 需新建文件
                    FileStream aFile = new FileStream(saveFileDialog1.FileName, FileMode.Create);
                    BinaryWriter m_streamWriter = new BinaryWriter(aFile);
                    m_streamWriter.Write(ContactData);
                    // The new-file branch writes the same header and the same 200 contact records.
                    for (int j = 0; j < 200; j++)
                    {
                        WriteData.CONTACTS = StructureToByteArray(WriteData.contacts[j]);
                        //将byte[]类型数据写入文件
                        m_streamWriter.Write(WriteData.CONTACTS);
                    }
                    m_streamWriter.Flush();
                    m_streamWriter.Close();
                    aFile.Close();
                    #endregion
                }
            }
        }

        /// <summary>
        /// 联系人导入
        /// </summary>
        private void 联系人导入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            byte[] temp = new byte[10000];
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "(*.cts)|*.cts|(*.*)|*.*";
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                FileStream fileStream = new FileStream(openFileDialog1.FileName, FileMode.Open, FileAccess.Read);
                BinaryReader binaryReader = new BinaryReader(fileStream);
                // The header check works as in the channel import, against the contact tag.
                temp = binaryReader.ReadBytes(50);
                string tempStr = System.Text.Encoding.Unicode.GetString(temp).TrimEnd('\0');
                if (tempStr != "D930M_CONTACTS")
                {
                    binaryReader.Close();
                    fileStream.Close();
                    if (WriteData.language == "English")
                    {
                        MessageBox_show("The data does not match. The data type is contact data. Please check", "Error");
                    }
                    else
                    {
                        MessageBox_show("数据不匹配，数据类型为联系人数据，请检查", "错误");
                    }
                    return;
                }
                // All 200 contact slots are replaced in file order.
                for (int i = 0; i < 200; i++)
                {
                    temp = binaryReader.ReadBytes(Marshal.SizeOf(WriteData.contact));
                    object contactObj = new sContact(1);
                    ByteArrayToStructure(temp, ref contactObj, 0);
                    WriteData.contacts[i] = (sContact)contactObj;
                }

                WriteData.fileName = openFileDialog1.FileName;
                if(WriteData.IntercomModel!="D720")
                {
                    this.Text = "Dorledex"+WriteData.softName + " - " + WriteData.fileName;
                }
                binaryReader.Close();
                fileStream.Close();
                // After the contacts are replaced, channels pointing at now-empty contacts are
                // redirected and the group lists are cleared.
                ClearOldContactsData();
                Channel_flush();
                FlushZoneNodes();
                FlushGroupNodes();
                FlushScanlistNodes();
                uselessf.Show();
                uselessf.Hide();
                dataReload();
                judgeChmode();//判断信道的tone格式
                if (WriteData.language == "English")
                {
                    MessageBox_show("Import succeeded", "Prompt");
                }
                else
                {
                    MessageBox_show("导入成功", "提示");
                }
            }
        }

        /// <summary>
        /// 编程
        /// </summary>
        private void 编程ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void TreeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        /// <summary>
        /// 打开
        /// </summary>
        private void ToolStripButton1_Click(object sender, EventArgs e)
        {
            OpenProjectFile();

        }

        /// <summary>
        /// 保存
        /// </summary>
        private void ToolStripButton2_Click(object sender, EventArgs e)
        {
            SaveProjectFile();
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void ToolStripButton3_Click(object sender, EventArgs e)
        {
            // English uses the shared prompt dialog with ReadWritePrompt set to 2. Russian and
            // Chinese ask OK/Cancel with Cancel as the default button, and close the form only on
            // OK.
            if (WriteData.language == "English")
            {
                WriteData.ReadWritePrompt = 2;
                MessageBox_RW.ShowDialog();
            }
            else if (WriteData.language == "Russian")
            {
                string a = "Определить выход?";
                string b = "предупреждение";
                if (MessageBox.Show(a, b, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    Close();
                }
            }
            else
            {
                string a = "确定退出？ ";
                string b = "警告";
                if (MessageBox.Show(a, b, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    Close();

                }
            }
        }
        /// <summary>
        /// 从文件读取byte数组
        /// </summary>
        private byte[] ReadFiles(string path)
        {
            // Sizes the array from the file's length and fills it with a single Read call.
            // FileMode.Open throws FileNotFoundException if the file is missing.
            FileStream fs = new FileStream(path, FileMode.Open);
            byte[] b = new Byte[fs.Length];
            fs.Read(b, 0, b.Length);
            fs.Close();
            return b;
        }

        /// <summary>
        /// 写入文件
        /// </summary>
        public void OutputTofile(byte[] Tempbf)
        {
            // 创建临时文件  
            string path = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\tempbf_2.dat";

            // Writes the buffer to tempbf_2.dat in the desktop folder, replacing any existing
            // file, and then reads it back through ReadFiles.
            FileStream fstream1 = new FileStream(path, FileMode.Create);  // tempbf.bin
            fstream1.Write(Tempbf, 0, Tempbf.Length); //写入数值 
            fstream1.Close();

            byte[] result = ReadFiles(path); //这里把tempbf.bin转成byte
        }
        /// <summary>
        /// 存储btye数组到storedata文件中
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {

            sSystemSet aSys = WriteData.sysSet;

            ushort[] chNumArray = new ushort[256];
            ushort[] znNumArray = new ushort[16];
            for (int i = 0; i < 256; i++)
            {
                chNumArray[i] = WriteData.channels[i].ChNum;
            }
            for (int i = 0; i < 16; i++)
            {
                znNumArray[i] = WriteData.zones[i].ZoneNum;
            }
            // The save itself is done by SaveCurCpscData.
            SaveCurCpscData();
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void berToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void bER校准测试ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new BER test form is created and shown modally on each click.
            BERTest aBertest = new BERTest();
            aBertest.ShowDialog();
        }

        private void 设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="buf">数据</param>
        /// <param name="len">数组的长度</param>
        /// <param name="processLen">已经处理过的数组下标</param>
        /// <returns></returns>
        private byte[] fetchRecvCmd(byte[] buf, int len, ref int processLen)
        {
            // Scans buf[0..len) for a frame between two 0x7e flags whose unescaped bytes 7 and 8
            // are 0x29 and 0x01, and returns that frame's body. processLen reports how far the
            // buffer has been consumed.
            int z;
            int start = -1;
            int end = -1;
            int cmdlen = 0;
            // processLen is reset on entry, so every call scans from the start of buf.
            processLen = 0;
            //fe 56 7e 57 

            while (true)
            {
                start = -1;
                end = -1;
                // Looks for an opening flag from processLen onward. If no flag is left, it returns
                // null, with processLen still at the end of the last frame it took.
                for (z = processLen; z < len; z++)
                {
                    if (0x7e == buf[z])
                    {
                        start = z;//找到开头0x7e
                        break;
                    }
                }
                if (-1 == start)
                {
                    return null;
                }
                for (z = start + 1; z < len; z++)
                {
                    if (0x7e == buf[z])
                    {
                        // For two adjacent flags, the second is taken as the start of the frame,
                        // so an empty frame is never returned.
                        if (z == start + 1)//判断为两个连续的0x7e
                        {
                            start = z;
                        }
                        else//找到1个包
                        {
                            end = z;
                            break;
                        }
                    }
                }
                // If no closing flag is found, processLen points at the opening flag. The caller
                // can then keep those bytes and call again once more data has arrived.
                if (end < 1)
                {
                    processLen = start;//剩下的一点包留着下次加上后续数据再处理
                    return null;
                }
                // The frame is consumed through its closing flag, and the next pass starts right
                // after it.
                processLen = end + 1;
                //根据7E取包
                cmdlen = end - start + 1;
                byte[] b = new byte[cmdlen];
                int datalen = 0;
                bool notModelData = false;
                // Undoes the escaping: 7D 5E becomes 7E and 7D 5D becomes 7D, so each pair yields
                // one byte. datalen therefore counts unescaped bytes and can end up below cmdlen.
                for (z = 0; z < cmdlen; z++)
                {
                    if (z + 1 < cmdlen && 0x7d == buf[z + start] && 0x5e == buf[z + start + 1])
                    {
                        b[datalen++] = 0x7e;
                        ++z;
                    }
                    else if (z + 1 < cmdlen && 0x7d == buf[z + start] && 0x5d == buf[z + start + 1])
                    {
                        b[datalen++] = 0x7d;
                        ++z;
                    }
                    else
                    {
                        b[datalen++] = buf[z + start];
                    }
                    //判断是否是读取型号的得到的数据
                    if (datalen == 9 && (0x29 != b[7] || 0x01 != b[8]))//如果发现不是则取下一个包
                    {
                        notModelData = true;
                        break;
                    }

                }
                // A frame too short to hold the 9 leading bytes and the closing flag is skipped too.
                if (notModelData || datalen < 10)
                {
                    // continue searches again from processLen, which is just past the rejected
                    // frame.
                    continue;
                }

                //只取帧数据下标从9到3之前的值 msg体
                byte[] buffer = new byte[datalen - 10];
                Array.Copy(b, 9, buffer, 0, datalen - 10);
                return buffer;

            }
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        private void disconnectDevice()
        {
            // For TCP, the receive thread is aborted before the client is closed, and nothing
            // happens when there is no client. For serial, serialPort1 is closed and
            // WriteData.serialPort is cleared.
            if (1 == WriteData.protocolUseTcp)
            {
                if (WriteData.tcpclient != null)
                {
                    WriteData.tcpRecvThread.Abort();
                    WriteData.tcpclient.Close();
                    WriteData.tcpclient = null;
                }
            }
            else
            {
                serialPort1.Close();
                WriteData.serialPort = null;
            }
        }
        /// <summary>
        /// 连接
        /// </summary>
        public void connectDeviceTcp()
        {
            String ipurl = WriteData.protocolTcpUrl;
            int port = WriteData.protocolTcpPort;
            // The TcpClient(host, port) constructor connects synchronously. On failure it throws
            // SocketException, which leaves tcpclient unchanged and starts no thread.
            TcpClient client = new TcpClient(ipurl, port);
            Console.WriteLine("Connected to server.");
            WriteData.tcpclient = client;
            Thread t = new Thread(new ThreadStart(() =>
            {
                NetworkStream tcpStream = WriteData.tcpclient.GetStream();
                // The thread reads into the shared WriteData.buffer, appending at bufferOffset.
                // The read size 18000 - bufferOffset requires the buffer to hold at least 18000
                // bytes and bufferOffset to stay at or below 18000.
                byte[] recvbuffer = WriteData.buffer;
                while (true)
                {
                    int len;
                    try
                    {
                        len = tcpStream.Read(recvbuffer, WriteData.bufferOffset, 18000 - WriteData.bufferOffset);
                    }
                    catch (IOException)
                    {
                        // disconnectDevice aborts this thread inside Read; Mono reports that as an
                        // IOException, which would end the program.
                        return;
                    }
                    // A read of 0 bytes means the peer closed the connection: the thread ends, and
                    // the timeout ends the job.
                    if (len == 0)
                    {
                        return;
                    }
                    if (len > 0)
                    {
                        try
                        {
                            // conMutex serializes this handling with any other code that holds the
                            // mutex. finally releases it even when handleReadDeviceData throws.
                            conMutex.WaitOne();
                            handleReadDeviceData(recvbuffer, len);
                        }
                        finally
                        {
                            conMutex.ReleaseMutex();
                        }
                    }


                }

            }));
            t.Start();
            // The thread is stored after Start, and disconnectDevice aborts it through this field.
            WriteData.tcpRecvThread = t;
        }

        /// <summary>
        /// 写入数据
        /// </summary>
        public void sendPackData(byte[] data, int offset, int len)
        {
            // Routes the bytes to the TCP stream or to serialPort1, according to protocolUseTcp.
            if (1 == WriteData.protocolUseTcp)
            {

                // With TCP and no client, the packet is dropped without any error.
                if (WriteData.tcpclient != null)
                {
                    NetworkStream tcpStream = WriteData.tcpclient.GetStream();
                    // When debugOut is 1, the bytes sent are logged as hex without dashes, for
                    // example 7E 01 becomes "7E01".
                    if (1 == WriteData.debugOut)
                        LogHelper.WriteInfoLog("write:{wd}" + BitConverter.ToString(data, offset, len).Replace("-", ""));
                    tcpStream.Write(data, offset, len);
                }

            }
            else
            {
                if (1 == WriteData.debugOut)
                    LogHelper.WriteInfoLog("write:{wd}" + BitConverter.ToString(data, offset, len).Replace("-", ""));
                serialPort1.Write(data, offset, len);
            }
        }
        /// <summary>
        /// 判断是否连接设备
        /// </summary>
        public bool isDeviceConnect()
        {
            // For TCP, being connected only means a client object exists. The socket's own state
            // is not checked.
            if (1 == WriteData.protocolUseTcp)
            {
                return WriteData.tcpclient != null;
            }
            return serialPort1.IsOpen;
        }

        /// <summary>
        /// 连接设备
        /// </summary>
        public void connectDevice(SerialPort ser)
        {
            // TCP ignores ser. Serial opens ser and keeps it in WriteData.serialPort.
            if (1 == WriteData.protocolUseTcp)
            {
                connectDeviceTcp();
            }
            else
            {
                ser.Open();
                WriteData.serialPort = ser;
            }
        }

        /// <summary>
        /// 获得默认频段值
        /// </summary>
        private ushort getDefaultFreqScope()
        {
            // Takes the default band for the model string from modelfreq, or 4 when the model is
            // not listed. The value is also stored in sysInfo.FreqScope, not only returned.
            if (modelfreq.ContainsKey(WriteData.IntercomModel))
            {
                WriteData.sysInfo.FreqScope = modelfreq[WriteData.IntercomModel];
            }
            else
            {
                WriteData.sysInfo.FreqScope = 4;
            }
            return WriteData.sysInfo.FreqScope;
        }

        /// <summary>
        /// 获得信道数量
        /// </summary>
        /// <returns></returns>
        public static int getChannelMax()
        {
            // Returns maxChannelNum.
            int maxChan = 16;//common//16
            maxChan = maxChannelNum;
            return maxChan;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container only on explicit disposal, then lets
            // the base Form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
