/*
 * Finishes serial transfers with the radio and handles the menu actions around them. A read or
 * write ends in sendREADEffectReq, which picks Opt 1 or Opt 2 from whichever BackgroundWorker is
 * busy and sends a 24-byte request whose CRC is set after a first serialization. It then shows the
 * result, renames the reported model, and updates the title, the tree root and the saved band. A
 * timeout in timer1_Tick, or a call to SendCancelReq, sends the same frame with Opt 3 instead. All
 * of these read and write the static WriteData state, serialPort1 and the two workers, so only one
 * transfer's state is held at a time. The rest imports and exports channel and contact tables as
 * binary files with a 50-byte UTF-16 header, resets zones, scan lists and group lists that would
 * point at stale data, keeps the status bar clock and band text current, and opens dialogs.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;


namespace IntercomProgramSoft
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region 读写完成请求和当前时间
        //发送读/写完成请求
        private void sendREADEffectReq()
        {
            // Resets the read state before the final request so that a later read starts from
            // model detection again.
            WriteData.readModel = 0;
            WriteData.modelFlag = 0;
            // channelModel goes back to 84 here, while the timeout path in timer1_Tick resets only
            // readModel and modelFlag and leaves channelModel as it was.
            WriteData.channelModel = 84;
            // Shared by both branches; when neither worker is busy the method only resets the
            // fields above and sends nothing.
            byte[] TempBuffer;
            // The same method finishes both a read and a write; which background worker is busy
            // decides whether Opt 1 (read done) or Opt 2 (write done) is sent.
            if (this.bkWorker.IsBusy)
            {
                // Only Opt changes before the CRC is redone, so every other field of pcEffectReq
                // goes out exactly as it was last set, including values left by an earlier
                // request.
                WriteData.pcEffectReq.Opt = 1;

                // The CRC is computed over the serialized request and then the struct is
                // serialized again, so the frame sent carries the new CRC; dropping the second
                // StructureToByteArray would send the stale CRC from the previous request.
                TempBuffer = StructureToByteArray(WriteData.pcEffectReq);
                // The CRC covers 16 bytes starting at offset 4 of the request, and the full frame
                // written to the port is 24 bytes, so resizing the request struct means changing
                // all three numbers together.
                WriteData.pcEffectReq.msgTail.crc = BLCrc16CcittEncode(TempBuffer,4,16);
                TempBuffer = StructureToByteArray(WriteData.pcEffectReq);
                serialPort1.Write(TempBuffer, 0, 24);
                // Raises the read worker's ProgressChanged with 100 percent before the half-second
                // wait and the reply parsing, so that report always comes first.
                bkWorker.ReportProgress(100);
                // Gives the radio half a second to answer the read-done request before the
                // frequency reply is parsed.
                Thread.Sleep(500);
                // Runs on the calling thread after the pause; the success message, the model
                // rename and the title update below all wait until it returns.
                ReadDataAnaFreqReq();
                // Language is matched as an exact string: only English and Russian have their own
                // text, and any other value gets the Chinese message.
                if (WriteData.language == "English")
                {
                    MessageBox_show("Read data successful", "prompt");
                }
                else if (WriteData.language == "Russian")
                {
                    // russianflag is set to 1 on a Russian read success and to 2 on a Russian
                    // write success; the English and Chinese paths leave it untouched.
                    WriteData.russianflag = 1;
                    MessageBox_show("Успешное чтение данных", "提示");
                }
                else
                {
                    MessageBox_show("读取数据成功", "提示");
                }

                // panduan is cleared here on a finished read and in timer1_Tick on a timeout with
                // the port open; the write branch does not touch it.
                WriteData.panduan = 0;
                // Maps the model code reported by the radio to the name shown in the title bar and
                // tree; codes not listed keep their reported name.
                if (WriteData.IntercomModel == "DM280H")
                {
                    // The chain compares only against codes the radio reports, so a name that is
                    // already a display name matches nothing and passes through unchanged; at most
                    // one branch runs per call.
                    WriteData.IntercomModel = "HDM36S";
                }
                else if (WriteData.IntercomModel == "DM280LA")
                {
                    WriteData.IntercomModel = "HDM36SLA";
                }
                else if (WriteData.IntercomModel == "DM280LB")
                {
                    WriteData.IntercomModel = "HDM36SLB";
                }
                else if (WriteData.IntercomModel == "DM281")
                {
                    WriteData.IntercomModel = "HDM33S";
                }
                else if (WriteData.IntercomModel == "D720")
                {
                    // Display names may contain spaces or hyphens; they go verbatim into the title
                    // and are compared verbatim in the checks that follow.
                    WriteData.IntercomModel = "Welromex D30";
                }
                else if (WriteData.IntercomModel == "DM181")
                {
                    WriteData.IntercomModel = "HDM33N";
                }
                else if (WriteData.IntercomModel == "DM181V")
                {
                    WriteData.IntercomModel = "HDM33NV";
                }
                else if (WriteData.IntercomModel == "DM186")
                {
                    WriteData.IntercomModel = "IRCDMR001";
                }
                else if (WriteData.IntercomModel == "DM186V")
                {
                    WriteData.IntercomModel = "IRCDMR001V";
                }
                else if (WriteData.IntercomModel == "D431")
                {
                    WriteData.IntercomModel = "P3688";
                }
                else if (WriteData.IntercomModel == "D321M")
                {
                    WriteData.IntercomModel = "SDP310";
                }
                else if (WriteData.IntercomModel == "DM280A")
                {
                    WriteData.IntercomModel = "SDM380";
                }
                else if (WriteData.IntercomModel == "D430")
                {
                    WriteData.IntercomModel = "C1200";
                }
                else if (WriteData.IntercomModel == "DM326")
                {
                    WriteData.IntercomModel = "TT481";
                }
                else if (WriteData.IntercomModel == "D752")
                {
                    WriteData.IntercomModel = "DM1260PLUS";
                }
                else if (WriteData.IntercomModel == "D720V")
                {
                    WriteData.IntercomModel = "Welromex D30V";
                }
                else if (WriteData.IntercomModel == "D320M")
                {
                    WriteData.IntercomModel = "XJ-V9D";
                }
                else if (WriteData.IntercomModel == "D702SM")
                {
                    WriteData.IntercomModel = "PD660";
                    // This model reports its band differently, so the band is forced to 4 before
                    // it is stored as the frequency range below.
                    WriteData.sysInfo.FreqScope = 4;
                }
                else if (WriteData.IntercomModel == "D702V")
                {
                    WriteData.IntercomModel = "PD660V";
                }
                else if (WriteData.IntercomModel == "D660")
                {
                    WriteData.IntercomModel = "D8288";
                }
                else if (WriteData.IntercomModel == "D750")
                {
                    WriteData.IntercomModel = "DM900";
                }
                else if (WriteData.IntercomModel == "D550")
                {
                    // Codes that share a base name and differ only by a band letter are each
                    // mapped on their own, so a new code needs its own else-if here and, if it
                    // should also be renamed after writing, in the write branch.
                    WriteData.IntercomModel = "TA250M UHF";
                }
                else if (WriteData.IntercomModel == "D550V")
                {
                    WriteData.IntercomModel = "TA250M VHF";
                }
                // The title is rebuilt after the rename so it shows the display name, not the
                // radio's code.
                this.Text = WriteData.IntercomModel + WriteData.softName + " - default.dat";
                // Only these names change the tree root text; for any other model NodeStr keeps
                // whatever value it had before.
                if (WriteData.IntercomModel == "P3688")
                {
                    NodeStr = "P3688";
                }
                else if (WriteData.IntercomModel == "C1200")
                {
                    NodeStr = "C1200";
                }
                else if (WriteData.IntercomModel == "D430V")
                {
                    // This third name is never produced by the renames above, so this branch
                    // matches only when the radio itself reported that code.
                    NodeStr = "D430V";
                }
                // Needs treeView1 to have a root node; the indexer throws if the tree is empty.
                treeView1.Nodes[0].Text = NodeStr;
                // CancelAsync only sets CancellationPending on the worker; the read worker stops
                // when its own work loop sees that flag, not at this line.
                bkWorker.CancelAsync();
                // The band read from the radio is saved to the settings file so it is kept across
                // runs.
                WriteData.freqrange = WriteData.sysInfo.FreqScope;
                // Stored as decimal text through the Windows profile API, so band 4 becomes the
                // line FreqRangeValue=4 under the [FreqRange] section of FileName.
                WritePrivateProfileString("FreqRange", "FreqRangeValue", WriteData.freqrange.ToString(), FileName);
            }
            else if (bkWorkerbywrite.IsBusy)
            {
                WriteData.pcEffectReq.Opt = 2;
                TempBuffer = StructureToByteArray(WriteData.pcEffectReq);
                WriteData.pcEffectReq.msgTail.crc = BLCrc16CcittEncode(TempBuffer,4,16);
                TempBuffer = StructureToByteArray(WriteData.pcEffectReq);
                serialPort1.Write(TempBuffer, 0, 24);
                // Progress reaches 100 before the acknowledgement is checked, so the report is
                // made even when the write is then reported as failed.
                bkWorkerbywrite.ReportProgress(100);
                // Waits one second for the radio to acknowledge the write; the acknowledgement is
                // taken from up to 22 bytes in the receive buffer.
                Thread.Sleep(1000);
                byte[] tempBuff = new byte[128];
                // Any bytes waiting count as success; their content is not checked, and an empty
                // buffer after the wait is reported as a failed write.
                if (serialPort1.IsOpen && this.serialPort1.BytesToRead > 0)
                {
                    // Read returns at most 22 bytes and may return fewer; any further bytes stay
                    // in the port's receive buffer for whatever reads next.
                    int BytesRead = serialPort1.Read(tempBuff, 0, 22);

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
                    // addnumflag is tested only on a successful write; a failed write never calls
                    // addid.
                    if (WriteData.addnumflag == 1)
                    {
                        // Runs the registered id-add callback only when the write was started with
                        // addnumflag set.
                        addid.Invoke();
                    }
                    // The write path renames fewer models than the read path; D321M deliberately
                    // keeps its code as the shown name.
                    if (WriteData.IntercomModel == "D431")
                    {
                        WriteData.IntercomModel = "P3688";
                    }
                    else if (WriteData.IntercomModel == "D430")
                    {
                        WriteData.IntercomModel = "C1200";
                    }
                    else if (WriteData.IntercomModel == "DM326")
                    {
                        WriteData.IntercomModel = "TT481";
                    }
                    else if (WriteData.IntercomModel == "D321M")
                    {
                        //保持型号不变
                    }
                    else if (WriteData.IntercomModel == "D752")
                    {
                        WriteData.IntercomModel = "DM1260PLUS";
                    }
                    else if (WriteData.IntercomModel == "D320M")
                    {
                        WriteData.IntercomModel = "XJ-V9D";
                    }
                    else if (WriteData.IntercomModel == "DM280A")
                    {
                        WriteData.IntercomModel = "SDM380";
                    }
                    else if (WriteData.IntercomModel == "DM186")
                    {
                        WriteData.IntercomModel = "IRCDMR001";
                    }
                    else if (WriteData.IntercomModel == "DM186V")
                    {
                        WriteData.IntercomModel = "IRCDMR001V";
                    }
                    else if (WriteData.IntercomModel == "DM181")
                    {
                        WriteData.IntercomModel = "HDM33N";
                    }
                    else if (WriteData.IntercomModel == "DM181V")
                    {
                        WriteData.IntercomModel = "HDM33NV";
                    }
                    else if (WriteData.IntercomModel == "D702SM")
                    {
                        WriteData.IntercomModel = "PD660";
                        // As in the read branch the band is forced to 4, but this branch does not
                        // copy it into freqrange or the settings file.
                        WriteData.sysInfo.FreqScope = 4;
                    }
                    else if (WriteData.IntercomModel == "D702V")
                    {
                        WriteData.IntercomModel = "PD660V";
                    }
                    else if (WriteData.IntercomModel == "D750")
                    {
                        WriteData.IntercomModel = "DM900";
                    }
                    else if (WriteData.IntercomModel == "D660")
                    {
                        WriteData.IntercomModel = "D8288";
                    }
                    // The title is reset to default.dat after a successful write too, whatever
                    // file name was shown before.
                    this.Text = WriteData.IntercomModel + WriteData.softName + " - default.dat";
                    if (WriteData.IntercomModel == "P3688")
                    {
                        NodeStr = "P3688";
                    }
                    else if (WriteData.IntercomModel == "C1200")
                    {
                        NodeStr = "C1200";
                    }
                    // This branch lacks the third name checked in the read path, so for that model
                    // NodeStr keeps its previous value.
                    treeView1.Nodes[0].Text = NodeStr;
                }
                else
                {
                    // On failure nothing is renamed and the title and tree stay as they were; only
                    // the message is shown.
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
                // Runs on both outcomes, so the write worker is always asked to stop once this
                // branch finishes.
                bkWorkerbywrite.CancelAsync();
            }
        }

        /// <summary>
        /// Copies the PC clock into sysInfo so the time written to the radio matches the moment of
        /// writing; the year is kept as a full ushort, every other part fits in a byte.
        /// </summary>
        public static void getcurrenttime()
        {
            System.DateTime CurDateTime = new System.DateTime();
            CurDateTime = DateTime.Now;
            ushort year = (ushort)CurDateTime.Year;
            byte month = (byte)CurDateTime.Month;
            byte day = (byte)CurDateTime.Day;
            byte hour = (byte)CurDateTime.Hour;
            byte minute = (byte)CurDateTime.Minute;
            byte second = (byte)CurDateTime.Second;

            WriteData.sysInfo.CPYear = (ushort)CurDateTime.Year;
            string CPYear1 = CurDateTime.Year.ToString();
            // Month, day, hour, minute and second are all at most 59, so these byte casts never
            // lose data.
            WriteData.sysInfo.CPMonth = (byte)CurDateTime.Month;
            WriteData.sysInfo.CPDay = (byte)CurDateTime.Day;
            WriteData.sysInfo.CPHour = (byte)CurDateTime.Hour;
            WriteData.sysInfo.CPMinute = (byte)CurDateTime.Minute;
            WriteData.sysInfo.CPSecond = (byte)CurDateTime.Second;
        }
        #endregion
        /// <summary>
        /// Derives how many 16-channel groups are in use from the first empty channel slot.
        /// Example: slot 20 empty gives a = 19 and 19 / 16 + 1 = 2 groups. If slot 0 is empty, a =
        /// -1 and the result is still 1; if no slot is empty, a = 255 gives 16.
        /// </summary>
        public static void getWChannelAr()
        {
            int a = 255;
            for (int i = 0; i < 256; i++)
            {
                // Only the first slot with ChNum 0 counts; channels stored after a gap do not
                // raise the group count.
                if (WriteData.channels[i].ChNum == 0)
                {
                    a = i - 1;
                    break;
                }

            }
            // Integer division puts 16 channels in one group and 17 in two: 17 used slots give a =
            // 16, then 16 / 16 + 1 = 2, while 16 used slots give a = 15 and 15 / 16 + 1 = 1.
            WriteData.sysInfo.ChannelGroupNum = (byte)((a / 16) + 1);
            // These models allow at most 16 channel groups, so the count is capped for them.
            if ((WriteData.IntercomModel == "D320" || WriteData.IntercomModel == "DM322" || WriteData.IntercomModel == "DM322T") || WriteData.IntercomModel == "DM322R")
            {
                if (WriteData.sysInfo.ChannelGroupNum >= 16)
                {
                    //信道组最多16
                    WriteData.sysInfo.ChannelGroupNum = 16;
                }
            }
        }
        #region 取消读写请求
        /// <summary>
        /// Opt 3 tells the radio to abandon the current transfer; the request is only sent when the
        /// port is open.
        /// </summary>
        public void SendCancelReq()
        {
            // Stops the timeout timer first so it cannot also fire and send a second cancel.
            timer.Stop();
            WriteData.pcEffectReq.Opt = 3;
            byte[] TempBuffer = StructureToByteArray(WriteData.pcEffectReq);
            WriteData.pcEffectReq.msgTail.crc = BLCrc16CcittEncode(TempBuffer, 4, 16);
            TempBuffer = StructureToByteArray(WriteData.pcEffectReq);
            // Opt and the CRC are written into pcEffectReq even when the port is closed, so the
            // stored request changes although nothing is sent.
            if (serialPort1.IsOpen)
            {
                serialPort1.Write(TempBuffer, 0, 24);
            }
        }
        #endregion
        //定时器事件函数
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Handles a read or write timeout: resets the receive state, tells the radio to
            // cancel, and stops both workers.
            timer.Stop();
            // Of the two cancel paths only this one clears readModel, modelFlag and bufferOffset;
            // SendCancelReq sends the frame without resetting receive state.
            WriteData.readModel = 0;
            WriteData.modelFlag = 0;
            // Clears the receive offset so a later transfer does not append to a half-filled
            // buffer.
            WriteData.bufferOffset = 0;
            WriteData.serialFlag = 1;
            // Builds the same Opt 3 frame as SendCancelReq inline, after the receive state is
            // reset and without going through that method.
            WriteData.pcEffectReq.Opt = 3;
            byte[] TempBuffer = StructureToByteArray(WriteData.pcEffectReq);
            WriteData.pcEffectReq.msgTail.crc = BLCrc16CcittEncode(TempBuffer, 4, 16);
            TempBuffer = StructureToByteArray(WriteData.pcEffectReq);
            if (serialPort1.IsOpen)
            {
                serialPort1.Write(TempBuffer, 0, 24);

                // panduan and, below, pswflag are cleared only when the port is open; with a
                // closed port no frame, wait or message happens and both keep their values.
                WriteData.panduan = 0;
                // Gives the cancel frame time to go out before the modal message blocks the
                // thread.
                Thread.Sleep(400);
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
                WriteData.pswflag = 0;
            }
            // CancelAsync is wrapped because this can be reached while neither worker is running.
            try
            {
                bkWorker.CancelAsync();
                bkWorkerbywrite.CancelAsync();
            }
            catch (Exception)
            {
                
            }

        }
        #region 退出读写
        /// <summary>
        /// Only asks both workers to stop: no Opt 3 frame goes to the radio, the timer keeps
        /// running and no receive state is reset.
        /// </summary>
        private void exitRW()           //退出读/写中
        {
            bkWorker.CancelAsync();
            bkWorkerbywrite.CancelAsync();
        }
        /// <summary>
        /// Hide keeps the inputPW instance alive, so the same password window can be shown again
        /// later.
        /// </summary>
        private void exit()             //退出读/写并隐藏密码窗口
        {
            bkWorker.CancelAsync();
            bkWorkerbywrite.CancelAsync();
            inputPW.Hide();
        }
        #endregion

        #region 菜单点击事件
        //设置mic增益 菜单内容

        private void 设置mic增益ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Modal: the main form is blocked until the gain dialog closes, and the same instance
            // is reused on every click.
            setmicspkgain2.ShowDialog();
        }
        //工具栏按钮 菜单内容
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }
        //设置MIC语音 菜单内容
        private void 设置MIC语音增益ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Opens the shared setmicspkgain_ok instance modeless and brings it to the front; the
            // voice gain menu item shows the same instance modally, and ShowDialog cannot be
            // called on a form that is already visible.
            setmicspkgain_ok.Show();
            setmicspkgain_ok.Activate();
        }

        #endregion
        //窗体大小变化
        private void Form1_Resize(object sender, System.EventArgs e)
        {
            //设置树形菜单高度
            treeView1.Height = (this.Height - (119 - 12));
            //设置树形菜单宽度
            if (WriteData.language == "English")
            {
                treeView1.Width = 265;
            }
            else if (WriteData.language == "Russian")
            {
                treeView1.Width = 265;
            }
            else
            {
                treeView1.Width = 265;
            }
        }
        //设置语音增益 菜单内容
        private void 设置语音增益ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            setmicspkgain_ok.ShowDialog();
        }
        private void Form1_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            System.DateTime CurDateTime = new System.DateTime();
            CurDateTime = DateTime.Now;
        }

        //判断跳转
        private void JudgeTempNode()
        {
            // Selects a node by name under one fixed branch: types 1 to 3 search the first, second
            // and third children of the root's second child, type 7 searches the third child of
            // the root's fourth child, and every other type does nothing.
            switch (WriteData.TempNodeType)
            {
                case 0:
                    break;
                case 1:
                    // Only the first child whose Text equals TempNodeName is selected; when none
                    // matches, the current selection stays.
                    for (int i = 0; i < this.treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes.Count; i++)
                    {
                        if (this.treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[i].Text == WriteData.TempNodeName)
                        {
                            // Setting SelectedNode raises the tree's BeforeSelect and AfterSelect
                            // events, the same as a user click on that node.
                            this.treeView1.SelectedNode = this.treeView1.Nodes[0].Nodes[1].Nodes[0].Nodes[i];
                            break;
                        }
                    }
                    break;
                case 2:
                    for (int i = 0; i < this.treeView1.Nodes[0].Nodes[1].Nodes[1].Nodes.Count; i++)
                    {
                        if (this.treeView1.Nodes[0].Nodes[1].Nodes[1].Nodes[i].Text == WriteData.TempNodeName)
                        {
                            this.treeView1.SelectedNode = this.treeView1.Nodes[0].Nodes[1].Nodes[1].Nodes[i];
                            break;
                        }
                    }
                    break;
                case 3:
                    for (int i = 0; i < this.treeView1.Nodes[0].Nodes[1].Nodes[2].Nodes.Count; i++)
                    {
                        if (this.treeView1.Nodes[0].Nodes[1].Nodes[2].Nodes[i].Text == WriteData.TempNodeName)
                        {
                            this.treeView1.SelectedNode = this.treeView1.Nodes[0].Nodes[1].Nodes[2].Nodes[i];
                            break;
                        }
                    }
                    break;
                case 4:
                    break;
                case 5:
                    break;
                case 6:
                    break;
                case 7:
                    // Assumes the root has at least four children and the fourth has at least
                    // three; otherwise the indexer throws.
                    for (int i = 0; i < this.treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes.Count; i++)
                    {
                        if (this.treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes[i].Text == WriteData.TempNodeName)
                        {
                            this.treeView1.SelectedNode = this.treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes[i];
                            break;
                        }
                    }
                    break;
                default:
                    break;

            }
        }

        //改变时间字符个数
        private string jugetimelenth(string time)
        {
            // Pads a one-character value to two, e.g. 7 becomes 07; strings of two or more
            // characters, such as a four-digit year, pass through unchanged.
            if (time.Length == 1)
            {
                time = "0" + time;
            }
            return time;
        }

        //获取当前时间信息
        private string GetCurTimeInfo()
        {
            System.DateTime CurDateTime = new System.DateTime();
            CurDateTime = DateTime.Now;
            string CurTimeYear = CurDateTime.Year.ToString();//年

            //不足2位前面补0
            CurTimeYear = jugetimelenth(CurTimeYear);
            string CurTimeMonth = CurDateTime.Month.ToString();//月             
            CurTimeMonth = jugetimelenth(CurTimeMonth);
            string CurTimeDay = CurDateTime.Day.ToString();
            CurTimeDay = jugetimelenth(CurTimeDay);
            string CurTimeHour = CurDateTime.Hour.ToString();//小时                     
            CurTimeHour = jugetimelenth(CurTimeHour);
            string CurTimeMinute = CurDateTime.Minute.ToString();//分钟
            CurTimeMinute = jugetimelenth(CurTimeMinute);
            string CurTimeSecond = CurDateTime.Second.ToString();//秒
            CurTimeSecond = jugetimelenth(CurTimeSecond);
            // The result has the form year-month-day hour:minute:second with two-digit parts, e.g.
            // 9 h 5 min 3 s end the text with 09:05:03.
            string CurTimeNow = CurTimeYear + "-" + CurTimeMonth + "-" + CurTimeDay + " " + CurTimeHour + ":" + CurTimeMinute + ":" + CurTimeSecond;
            return CurTimeNow;
        }

        //定时器
        private void timer3_Tick(object sender, System.EventArgs e)
        {
            
            // Each tick refreshes the clock label and repeats JudgeTempNode; that method never
            // resets TempNodeType or TempNodeName, so the same search runs on every tick until
            // other code changes them.
            this.toolStripStatusLabel6.Text = GetCurTimeInfo();
            //判断跳转的部分
            JudgeTempNode();
        }
        //刷新状态栏中的频段信息
        private void flushFreqscope()
        {
            // Band codes 1 to 12 each map to a fixed label; codes 3 and 4 also depend on the model
            // name, and 0 or any code above 12 falls back to the label code 3 shows for most
            // models.
            if (WriteData.sysInfo.FreqScope == 1)
            {
                this.toolStripStatusLabel4.Text = "[136-174MHz]";
            }
            else if (WriteData.sysInfo.FreqScope == 2)
            {
                this.toolStripStatusLabel4.Text = "[350-390MHz]";
            }
            else if (WriteData.sysInfo.FreqScope == 3)
            {
                if (WriteData.IntercomModel == "P3688")
                {
                    this.toolStripStatusLabel4.Text = "[403-470MHz]";
                }
                else
                {
                    this.toolStripStatusLabel4.Text = "[400-470MHz]";
                }
            }
            else if (WriteData.sysInfo.FreqScope == 4)
            {
                if (WriteData.IntercomModel == "C1200")
                {
                    this.toolStripStatusLabel4.Text = "[403-480MHz]";
                }
                else
                {
                    this.toolStripStatusLabel4.Text = "[400-480MHz]";
                }
            }
            else if (WriteData.sysInfo.FreqScope == 5)
            {
                this.toolStripStatusLabel4.Text = "[400-520MHz]";
            }
            else if (WriteData.sysInfo.FreqScope == 6)
            {
                this.toolStripStatusLabel4.Text = "[320-400MHz]";
            }
            else if (WriteData.sysInfo.FreqScope == 7)
            {
                this.toolStripStatusLabel4.Text = "[350-400MHz]";
            }
            else if (WriteData.sysInfo.FreqScope == 8)
            {
                this.toolStripStatusLabel4.Text = "[136-150MHz]";
            }
            else if (WriteData.sysInfo.FreqScope == 9)
            {
                this.toolStripStatusLabel4.Text = "[150-174MHz]";
            }
            else if (WriteData.sysInfo.FreqScope == 10)
            {
                this.toolStripStatusLabel4.Text = "[450-520MHz]";
            }
            else if (WriteData.sysInfo.FreqScope == 11)
            {
                this.toolStripStatusLabel4.Text = "[740-1120MHz]";
            }
            else if(WriteData.sysInfo.FreqScope == 12)
            {
                this.toolStripStatusLabel4.Text = "[200-260MHz]";
            }
            else
            {
                this.toolStripStatusLabel4.Text = "[400-470MHz]";
            }
        }

        private void 机型选择ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            t2.ShowDialog();
        }
        //关于
        private void 关于ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The list holds both a radio code and the name the transfer paths rename it to, so
            // the check holds before and after a read.
            if (WriteData.IntercomModel == "DM281" || WriteData.IntercomModel == "TT-281" || WriteData.IntercomModel == "DM326" || WriteData.IntercomModel == "TT481")
            {
                AboutForm_TT abt = new AboutForm_TT();
                abt.ShowDialog();
            }
            else
            {
                // Every other model gets the standard about form, explicitly centred on screen.
                aboutForm abt = new aboutForm();
                abt.StartPosition = FormStartPosition.CenterScreen;
                abt.ShowDialog();
            }
        }

        //帮助
        private void 帮助主题ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starting the help file goes through the shell; any exception, such as a missing
            // file, is caught and ignored, so the click then does nothing.
            try
            {
                //说明书
                if (WriteData.language == "English")
                {
                    // English opens one .chm from the program folder; every other language,
                    // Russian included, opens the other.
                    System.Diagnostics.Process.Start(Application.StartupPath + "\\HelpEn.chm");
                }
                else
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + "\\CPSC_HELP.CHM");
                }
            }
            catch
            { }
        }

        private void 帮助主题ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {

        }
        #region 清除区域、扫描列表和旧联系人数据
        /// <summary>
        /// 将所有区域和扫描列表设为0
        /// </summary>
        public void ClearZonesandScanlistData()
        {
            //区域
            for (int i = 0; i < 16; i++)
            {
                // Zones are emptied with 0 in both the number and every channel slot, while the
                // scan lists below use 0xff for their slots, so each table has its own empty
                // marker.
                WriteData.zones[i].ZoneNum = 0;
                for (int j = 0; j < 16; j++)
                {
                    WriteData.zones[i].ZoneChannelNum[j] = 0;
                }
            }
            //扫描列表
            for (int i = 0; i < 32; i++)
            {
                // All 32 scan lists lose their number and count, and both Tx channel entries and
                // all 32 channel entries are set to 0xff.
                WriteData.scanlist2_210[i].ScanListNum = 0;
                WriteData.scanlist2_210[i].ScanChnum = 0;
                WriteData.scanlist2_210[i].ScanTxChannel[0] = 0xff;
                WriteData.scanlist2_210[i].ScanTxChannel[1] = 0xff;
                for (int j = 0; j < 32; j++)
                {
                    WriteData.scanlist2_210[i].ScanListChannel[j] = 0xff;
                }
            }
        }
        // Channels whose Tx contact slot is empty get contact 1, and all group lists are cleared.
        public void ClearOldContactsData()
        {
            //信道无效的联系人置为默认联系人
            for (int i = 0; i < 256; i++)
            {
                // ChTxContact is 1-based: a value of 5 looks up contacts[4]; 0 means no contact
                // and is skipped, so index -1 is never read.
                if (WriteData.channels[i].ChNum != 0 && WriteData.channels[i].ChTxContact != 0)
                {
                    if (WriteData.contacts[WriteData.channels[i].ChTxContact - 1].ContactNum == 0)
                    {
                        // Falls back to contact 1 without checking whether contact 1 is itself
                        // filled.
                        WriteData.channels[i].ChTxContact = 1;
                    }
                }
            }
            //恢复群列表到默认状态
            for (int i = 0; i < 32; i++)
            {
                // All 32 group lists are emptied, not only those that named a missing contact.
                WriteData.groupLists[i].GroupListNum = 0;
                WriteData.groupLists[i].GroupListMenNum = 0;
                for (int j = 0; j < 16; j++)
                {
                    WriteData.groupLists[i].ConNum[j] = 0;
                }
            }
        }
        #endregion
        #region 导入信道数据
        private void 信道导入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The header is 50 bytes: the type name in UTF-16 padded with NUL to 25 characters,
            // which is what the export writes.
            byte[] buff = new byte[10000];
            // The filter offers .ch files first with an all-files fallback; the header check, not
            // the extension, decides whether a file is accepted.
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "(*.ch)|*.ch|(*.*)|*.*";
            open.RestoreDirectory = true;
            if (open.ShowDialog() == DialogResult.OK)
            {
                FileStream FileStream1 = new FileStream(open.FileName, FileMode.Open, FileAccess.Read);
                BinaryReader BinaryReader = new BinaryReader(FileStream1);
                // On a file shorter than 50 bytes ReadBytes returns what is there, and the decoded
                // text then fails the header check below.
                buff = BinaryReader.ReadBytes(50);
                // Encoding.Unicode is UTF-16 little-endian, two bytes per character, the same
                // encoding the export uses for the header.
                string str = System.Text.Encoding.Unicode.GetString(buff).TrimEnd('\0');
                // Rejects files whose header is not a channel file; the name must match exactly
                // after trailing NULs are removed.
                if (str != "D930M_CHANNEL")
                {
                    // Both streams are closed before the message, so the file is released while
                    // the error waits for the user.
                    BinaryReader.Close();
                    FileStream1.Close();
                    if(WriteData.language == "English")
                    {
                        MessageBox_show("The data does not match. The data type is channel data. Please check", "Error");
                    }
                    else
                    {
                        MessageBox_show("数据不匹配，数据类型为信道数据，请检查", "错误");
                    }
                }
                else
                {
                    // The body is read as 256 records, each the marshalled size of sChannel, in
                    // the order the export writes them.
                    for (int i = 0; i < 256; i++)
                    {
                        // The record size is taken from the current WriteData.channel, so a file
                        // imports correctly only while sChannel keeps the marshalled size it had
                        // when exported.
                        buff = BinaryReader.ReadBytes(Marshal.SizeOf(WriteData.channel));
                        // The struct travels boxed as an object by ref; whatever
                        // ByteArrayToStructure leaves in objchannel is cast back and stored in
                        // channels[i].
                        object objchannel = new sChannel(1);
                        ByteArrayToStructure(buff, ref objchannel, 0);
                        WriteData.channels[i] = (sChannel)objchannel;
                    }
                    // The imported file becomes the current file name used in the title.
                    WriteData.fileName = open.FileName;
                    // The read path renames this code, so the test skips the title update only
                    // while IntercomModel still holds the raw code.
                    if (WriteData.IntercomModel != "D720")
                    {
                        this.Text = WriteData.IntercomModel + WriteData.softName + " - " + WriteData.fileName;
                    }
                    BinaryReader.Close();
                    FileStream1.Close();
                    // Zones and scan lists point at channel numbers, so they are cleared after a
                    // channel import rather than kept pointing at the old channels.
                    ClearZonesandScanlistData();
                    // The refresh calls come after the clear, so they see the emptied zones and
                    // scan lists together with the new channels.
                    Channel_flush();
                    FlushZoneNodes();
                    FlushGroupNodes();
                    FlushScanlistNodes();
                    // Showing and then hiding this form makes it refresh before dataReload reads
                    // from it.
                    uselessf.Show();
                    uselessf.Hide();
                    // dataReload and judgeChmode run last, after the tree nodes are rebuilt; the
                    // success message follows only once they return.
                    dataReload();
                    judgeChmode();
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
        }
        #endregion
        #region 导出信道数据
        private void 信道导出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Commits pending text box edits into the data before it is exported.
            pswadd.Invoke();
            frm11.TextBox1_Leave();
            zonelistForm.ZoneName_Leave();
            frm7.TextBox3_Leave();
            // This type string is the header the channel import compares against after trimming
            // NULs; changing it here without changing the import makes exported files unreadable
            // to it.
            string str = "D930M_CHANNEL";
            // 25 characters padded with NUL encode as 50 bytes of UTF-16, the header size the
            // import reads back.
            byte[] type = System.Text.Encoding.Unicode.GetBytes(str.PadRight(25, '\0'));
            string path = null;
            SaveFileDialog open = new SaveFileDialog();
            open.Filter = "(*.ch)|*.ch|(*.*)|*.*";
            open.AddExtension = true;
            open.RestoreDirectory = true;
            // Nothing is written if the save dialog is cancelled, but the edits committed above
            // stay in the data either way.
            if (open.ShowDialog() == DialogResult.OK)
            {
                path = open.FileName;
                // Both branches give the same result: FileMode.Create truncates an existing file
                // and creates a missing one, so the export always replaces the whole file.
                if (File.Exists(open.FileName))//判断文件如果存在的话
                {
                    FileStream file = File.Open(path, FileMode.Create, FileAccess.Write); ;
                    BinaryWriter BinaryWriter = new BinaryWriter(file);
                    // The layout is the header followed by 256 records back to back with no count
                    // or padding, so the file size is 50 plus 256 times the record size.
                    BinaryWriter.Write(type);

                    for (int i = 0; i < 256; i++)
                    {
                        // WriteData.CHANNELS is overwritten on each pass and after the loop holds
                        // the bytes of the last channel.
                        WriteData.CHANNELS = StructureToByteArray(WriteData.channels[i]);
                        BinaryWriter.Write(WriteData.CHANNELS);
                    }
                    BinaryWriter.Flush();
                    BinaryWriter.Close();
                    file.Close();
                }
                else
                {
                    FileStream file = new FileStream(path, System.IO.FileMode.Create);
                    BinaryWriter BinaryWriter = new BinaryWriter(file);

                    BinaryWriter.Write(type);

                    for (int i = 0; i < 256; i++)
                    {
                        WriteData.CHANNELS = StructureToByteArray(WriteData.channels[i]);
                        BinaryWriter.Write(WriteData.CHANNELS);
                    }
                    BinaryWriter.Flush();
                    BinaryWriter.Close();
                    file.Close();
                }
            }
        }
        #endregion
        #region 导出联系人数据

        private void 联系人导出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pswadd.Invoke();
            frm11.TextBox1_Leave();
            zonelistForm.ZoneName_Leave();
            frm7.TextBox3_Leave();
            // The contact export uses its own type string, so the channel and contact imports
            // reject each other's files.
            string str = "D930M_CONTACTS";
            byte[] type = System.Text.Encoding.Unicode.GetBytes(str.PadRight(25, '\0'));
            string path = null;
            SaveFileDialog open = new SaveFileDialog();
            // Contact files use the .cts filter, but as with channels the extension has no effect
            // on the format written.
            open.Filter = "(*.cts)|*.cts|(*.*)|*.*";
            open.AddExtension = true;
            open.RestoreDirectory = true;
            if (open.ShowDialog() == DialogResult.OK)
            {
                path = open.FileName;
                if (File.Exists(open.FileName))//判断文件如果存在的话
                {
                    FileStream file = File.Open(path, FileMode.Create, FileAccess.Write);
                    BinaryWriter BinaryWriter = new BinaryWriter(file);
                    BinaryWriter.Write(type);
                    // Contact files always hold 200 records, and the import reads exactly that
                    // many.
                    for (int i = 0; i < 200; i++)
                    {
                        // As with channels, WriteData.CONTACTS is reused as scratch space and ends
                        // holding the last contact's bytes.
                        WriteData.CONTACTS = StructureToByteArray(WriteData.contacts[i]);
                        BinaryWriter.Write(WriteData.CONTACTS);
                    }
                    BinaryWriter.Flush();
                    BinaryWriter.Close();
                    file.Close();
                }
                else
                {
                    FileStream file = new FileStream(path, System.IO.FileMode.Create);
                    BinaryWriter BinaryWriter = new BinaryWriter(file);
                    BinaryWriter.Write(type);
                    for (int i = 0; i < 200; i++)
                    {
                        WriteData.CONTACTS = StructureToByteArray(WriteData.contacts[i]);
                        BinaryWriter.Write(WriteData.CONTACTS);
                    }
                    BinaryWriter.Flush();
                    BinaryWriter.Close();
                    file.Close();
                }
            }
        }
        #endregion
        #region 导入联系人数据
        private void 联系人导入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            byte[] buff = new byte[10000];
            OpenFileDialog open = new OpenFileDialog();

            open.Filter = "(*.cts)|*.cts|(*.*)|*.*";
            open.RestoreDirectory = true;
            if (open.ShowDialog() == DialogResult.OK)
            {
                FileStream FileStream1 = new FileStream(open.FileName, FileMode.Open, FileAccess.Read);
                BinaryReader BinaryReader = new BinaryReader(FileStream1);
                buff = BinaryReader.ReadBytes(50);
                string str = System.Text.Encoding.Unicode.GetString(buff).TrimEnd('\0');
                // The same header check as the channel import, against the contact type string, so
                // a channel file offered here is rejected.
                if (str != "D930M_CONTACTS")
                {
                    BinaryReader.Close();
                    FileStream1.Close();
                    if(WriteData.language == "English")
                    {
                        MessageBox_show("The data does not match. The data type is contact data. Please check", "Error");
                    }
                    else
                    {
                        MessageBox_show("数据不匹配，数据类型为联系人数据，请检查", "错误");
                    }
                }
                else
                {
                    // Reads 200 records, each the marshalled size of sContact, matching the
                    // export.
                    for (int i = 0; i < 200; i++)
                    {
                        buff = BinaryReader.ReadBytes(Marshal.SizeOf(WriteData.contact));
                        object objcontact = new sContact(1);
                        ByteArrayToStructure(buff, ref objcontact, 0);
                        WriteData.contacts[i] = (sContact)objcontact;
                    }
                    WriteData.fileName = open.FileName;
                    if (WriteData.IntercomModel != "D720")
                    {
                        this.Text = WriteData.IntercomModel + WriteData.softName + " - " + WriteData.fileName;
                    }
                    BinaryReader.Close();
                    FileStream1.Close();
                    // Runs after import so channels never point at a contact slot that is now
                    // empty.
                    ClearOldContactsData();
                    // Unlike the channel import, zones and scan lists are kept; only channel
                    // contacts and group lists are reset before the refresh.
                    Channel_flush();
                    FlushZoneNodes();
                    FlushGroupNodes();
                    FlushScanlistNodes();
                    uselessf.Show();
                    uselessf.Hide();
                    dataReload();
                    judgeChmode();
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
        }
        #endregion
        //编程
        private void 编程ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        //打开数据
        private void ToolStripButton1_Click(object sender, EventArgs e)
        {
            Opendata_Save();
        }
        //保存数据
        private void ToolStripButton2_Click(object sender, EventArgs e)
        {
            Savedata_Open();
        }
        /// <summary>
        /// English uses the custom MessageBox_RW dialog; the other languages ask with a standard
        /// OK/Cancel box whose default button is Cancel and close the form only on OK.
        /// </summary>
        private void ToolStripButton3_Click(object sender, EventArgs e)
        {
            if (WriteData.language == "English")
            {
                WriteData.ReadWritePrompt = 2;
                // On this path the handler itself never calls Close; it only sets ReadWritePrompt
                // to 2 and shows the shared MessageBox_RW modally.
                MessageBox_RW.ShowDialog();
            }
            else if (WriteData.language == "Russian")
            {
                string Temp = "Определить выход?";
                string Temp0 = "предупреждение";
                DialogResult result = MessageBox.Show(Temp, Temp0, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.OK)
                {
                    Close();
                }
            }
            else
            {
                string Temp = "确定退出？ ";
                string Temp0 = "警告";
                DialogResult result = MessageBox.Show(Temp, Temp0, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.OK)
                {
                    Close();
                }
            }
        }

       
        //读取文件为字节数组
        private byte[] ReadFiles(string path)
        {
            // The array is sized from the stream length and read with one Read call, so the whole
            // file is returned as a single buffer.
            FileStream fs = new FileStream(path, FileMode.Open);
            long size = fs.Length;
            byte[] array = new byte[size];
            fs.Read(array, 0, array.Length);
            fs.Close();
            return array;
        }
        //输出文件保存到桌面，文件名为tempbf_2
        public void OutputTofile(byte[] Tempbf)
        {
            // The file always goes to the user's desktop, and FileMode.Create replaces any earlier
            // tempbf_2.dat there, so only the latest buffer is kept.
            string file = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            string path = file + "\\tempbf_2.dat";
            //先保存文件
            FileStream fs = new FileStream(path, FileMode.Create);
            fs.Write(Tempbf, 0, Tempbf.Length);
            fs.Close();
            byte[] de = ReadFiles(path);
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            byte satemp = WriteData.sysSet.Aslotenable;
            ushort[] ctemp = new ushort[256];
            ushort[] atemp = new ushort[16];
            ushort[] btemp = new ushort[16];
            for (int i = 0; i < 256; i++)
                ctemp[i] = WriteData.channels[i].ChNum;
            for (int i = 0; i < 16; i++)
                atemp[i] = WriteData.zones[0].ZoneChannelNum[i];
            for (int i = 0; i < 16; i++)
                btemp[i] = WriteData.zones[1].ZoneChannelNum[i];
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void berToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        //bER测试
        private void bER校准测试ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new test dialog is built on each click and shown modally; its single button has
            // DialogResult Cancel and is also the form's CancelButton, so clicking it or pressing
            // Escape closes the dialog.
            BERTest frm18 = new BERTest();
            frm18.ShowDialog();
        }

        //清除信道名
        private void ClearChannelData(ushort ChannelIndex)
        {
            // Only the number, type and the 16 name bytes are cleared; other fields such as the Tx
            // contact keep their values, and the zero ChNum is what getWChannelAr treats as the
            // first empty slot.
            WriteData.channels[ChannelIndex].ChNum = 0;
            WriteData.channels[ChannelIndex].ChType = 0;
            for (int i = 0; i < 16; i++)
                WriteData.channels[ChannelIndex].ChName[i] = 0;
        }

        /// <summary>
        /// Returns how many channels the active zone holds: the index of the first empty slot, or
        /// 16 if all slots are used.
        /// </summary>
        private int ChannelCountInZone()
        {
            int ChannelCountinZone = 16;
            for (int j = 0; j < 16; j++)
            {
                // Zone slots holding 3, 7, 0 give a count of 2; the zone read is the one at
                // actZone, which must index an existing zone.
                if (WriteData.zones[WriteData.actZone].ZoneChannelNum[j] == 0)
                {
                    ChannelCountinZone = j;
                    break;
                }
            }
            return ChannelCountinZone;
        }
    }

}
