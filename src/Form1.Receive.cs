/*
 * Turns bytes from the serial port into whole protocol frames and uses them to drive the read and
 * write sequences with a radio. Each DataReceived event appends to the shared WriteData.buffer and
 * looks for a frame whose 0x55 0xaa tail and little-endian length field agree. It copies that
 * frame to a new array, adding a missing final 0xaa or a second 0x5f header byte where needed. The
 * frame's message ID then goes to the handler of whichever worker is busy: bkWorker while reading
 * from the radio, bkWorkerbywrite while writing to it. Each confirmation advances
 * WriteData.readModel and sends the next request, so modules are read in the order 1 to 7, 12, 8
 * to 11 and written in a similar chain, and most handlers stop the timer while they work.
 * sendReadReq builds and checksums a read request, and the accept methods unpack reply payloads
 * into WriteData.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.Diagnostics;

namespace IntercomProgramSoft
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs once per DataReceived event. SerialPort raises this event on a secondary thread, so
        /// the sleeps and modal dialogs below block that thread rather than the UI loop. Partial
        /// data survives between events through WriteData.buffer and WriteData.bufferOffset, and a
        /// frame is dispatched only when the held bytes end in a recognised tail and agree with the
        /// length field.
        /// </summary>
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {

            // When the read worker already has a cancellation pending, CancelAsync is called again
            // and the rest of the handler still runs as usual.
            if (bkWorker.CancellationPending)
            {
                bkWorker.CancelAsync();
            }
            // buffer starts as a reference to the shared WriteData.buffer, not a copy, so the read
            // below writes straight after the bytes kept from earlier events.
            byte[] buffer = WriteData.buffer;
            // frame is allocated anew on every event and receives the extracted frame starting at
            // its header. Once a frame is found, buffer is pointed at it, so every later index
            // such as buffer[10] counts from the header rather than from the start of the held
            // data.
            byte[] frame = new byte[18000];
            // Stays 0 when the port is closed, so the framing step below is skipped and nothing is
            // dispatched on that event.
            int readCount = 0;
            bool frameFound = false;
            Thread.Sleep(400);//有时候可能需要延时久一点才能开始接收到数据
            if (serialPort1.IsOpen)
            {
                try
                {
                    // Appends after the bytes kept from earlier events. The count is capped so
                    // that the total never passes 18000. A failed read leaves readCount at 0, so only
                    // the kept bytes are counted.
                    readCount = serialPort1.Read(buffer, WriteData.bufferOffset, 18000 - WriteData.bufferOffset);
                }
                catch
                {

                }

                readCount += WriteData.bufferOffset;
                // From here readCount is the total number of bytes held, old and new. The offset keeps
                // that total so that an incomplete frame is extended on the next event rather than
                // overwritten.
                WriteData.bufferOffset = readCount;
            }
            //非常重要。====。数据出现连包现象头和数据头已经变了
            if (readCount > 2)
            {
                // The held data must end with 0x55 followed by 0xaa. Data that does not end in
                // that pair falls to the branches below, which either repair a missing 0xaa or
                // keep waiting.
                if (buffer[readCount - 1] == 0xaa && buffer[readCount - 2] == 0x55)
                {
                    // Bytes 6 and 7 equal to 0x81 0x0a mark an abnormal-connection reply: the port
                    // is closed, a warning in the chosen language is shown, and the session is
                    // left. These offsets count from the start of the held data, not from a
                    // located header.
                    if (buffer[6] == 0x81 && buffer[7] == 0x0a)
                    {
                        serialPort1.Close();
                        if (WriteData.language == "English")
                        {
                            MessageBox_show("Connection abnormal", "Warning");
                        }
                        else if (WriteData.language == "Russian")
                        {
                            MessageBox_show("Аномальное соединение,", "112");
                        }
                        else
                        {
                            MessageBox_show("连接异常", "警告");
                        }

                        // pswflag is cleared before exitRW, and exitRW sits in its own try block,
                        // so any exception it throws is swallowed here.
                        WriteData.pswflag = 0;
                        try
                        {
                            exitRW();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        //判断头,从00 01开始
                        for (int i = 0; i < readCount; i++)
                        {
                            //标准头
                            if (buffer[i] == 0x5f && buffer[i + 1] == 0x5f)
                            {
                                // Standard header: two 0x5f bytes followed by a little-endian
                                // length. The frame is complete when the bytes from the header to
                                // the end exceed that length by exactly 6. Example: a header at i
                                // = 2 with length bytes 18 00 gives len 24, so 32 held bytes
                                // match, since 32 - 2 - 6 = 24.
                                UInt16 len = (UInt16)((buffer[i + 3] << 8) | buffer[i + 2]);
                                if ((readCount - i - 6) == len)
                                {
                                    // A match zeroes the offset so the next message starts an
                                    // empty buffer, and it raises serialFlag. It also sets panduan
                                    // so that later data without a tail is no longer treated as a
                                    // failed connection.
                                    WriteData.bufferOffset = 0;
                                    WriteData.serialFlag = 1;
                                    WriteData.panduan = 1;
                                    frameFound = true;
                                    // Bytes before the header are dropped: readCount becomes the
                                    // frame length, and the frame is copied to offset 0 of frame.
                                    readCount -= i;
                                    Array.Copy(buffer, i, frame, 0, readCount);
                                    buffer = frame;
                                    // The first header whose length fits ends the search. A 0x5f
                                    // pair whose length does not fit is passed over, and the scan
                                    // goes on from the next byte.
                                    break;
                                }
                            }
                            //整合D640的头
                            else if (buffer[i] == 0x5f)
                            {
                                // Single-0x5f header variant, reached only when the following byte
                                // is not 0x5f. The length sits right after the one 0x5f, and the
                                // frame exceeds it by 5 bytes. Example: a header at 0 with len 24
                                // needs 29 held bytes.
                                UInt16 len = (UInt16)((buffer[i + 2] << 8) | buffer[i + 1]);
                                if ((readCount - i - 5) == len)
                                {
                                    WriteData.bufferOffset = 0;
                                    WriteData.serialFlag = 1;
                                    WriteData.panduan = 1;
                                    frameFound = true;
                                    readCount -= i;
                                    Array.Copy(buffer, i, frame, 0, readCount);
                                    // Shifting the copy right by one leaves frame[0] holding the
                                    // copied 0x5f. The frame therefore starts with two 0x5f bytes,
                                    // and every field sits at its standard-layout offset.
                                    // readCount grows by one, so 29 bytes become a 30-byte frame.
                                    for (int j = readCount; j > 0; j--)
                                    {
                                        frame[j] = frame[j - 1];
                                    }
                                    buffer[0] = 0x5f;
                                    readCount++;
                                    buffer = frame;
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (buffer[readCount - 1] == 0x55)
                {
                    // Data ending in a lone 0x55 is treated as a frame whose final 0xaa is
                    // missing. The same header search runs with each length rule one byte shorter,
                    // and 0xaa is appended to the copy. Example: a standard header at 0 with len
                    // 24 and 29 held bytes yields a 30-byte frame ending 55 aa.
                    for (int i = 0; i < readCount; i++)
                    {
                        //标准头
                        if (buffer[i] == 0x5f && buffer[i + 1] == 0x5f)
                        {
                            UInt16 len = (UInt16)((buffer[i + 3] << 8) | buffer[i + 2]);
                            if ((readCount - i - 5) == len)
                            {
                                WriteData.bufferOffset = 0;
                                WriteData.serialFlag = 1;
                                WriteData.panduan = 1;
                                frameFound = true;
                                readCount -= i;
                                Array.Copy(buffer, i, frame, 0, readCount);
                                // Appending 0xaa restores the two-byte tail, so the frame has the
                                // same length and layout as one that arrived complete.
                                frame[readCount++] = 0xaa;
                                buffer = frame;
                                break;
                            }
                        }
                        //整合D640的头
                        else if (buffer[i] == 0x5f)
                        {
                            // Both repairs at once, a single 0x5f header and a missing 0xaa, so
                            // the frame exceeds the length by only 4. Example: a header at 0 with
                            // len 24 and 28 held bytes; the shift makes 29 and the appended 0xaa
                            // makes 30.
                            UInt16 len = (UInt16)((buffer[i + 2] << 8) | buffer[i + 1]);
                            if ((readCount - i - 4) == len)
                            {
                                WriteData.bufferOffset = 0;
                                WriteData.serialFlag = 1;
                                WriteData.panduan = 1;
                                frameFound = true;
                                readCount -= i;
                                Array.Copy(buffer, i, frame, 0, readCount);
                                for (int j = readCount; j > 0; j--)
                                {
                                    frame[j] = frame[j - 1];
                                }
                                buffer[0] = 0x5f;
                                readCount++;
                                frame[readCount++] = 0xaa;
                                buffer = frame;
                                break;
                            }
                        }
                    }
                }
                else
                {

                    // Data with no recognised tail counts as an error only while panduan is 0.
                    // Accepting a frame sets it to 1, and the password reconnect branches below
                    // set it back to 0. Otherwise the bytes stay in the shared buffer for the next
                    // event to extend.
                    if (WriteData.panduan == 0)
                    {
                        try
                        {
                            // Closing the port, the message and exitRW share one try block, so an
                            // exception in any step silently skips the steps after it.
                            serialPort1.Close();
                            if (WriteData.language == "English")
                            {
                                MessageBox_show("Connection abnormal，Please check the machine again！", "Warning");
                            }
                            else if (WriteData.language == "Russian")
                            {
                                MessageBox_show("Аномальное соединение, пожалуйста, проверьте машину заново\u00A0", "警告");
                            }
                            else
                            {
                                MessageBox_show("连接异常，请重新检查机器！", "警告");
                            }

                            WriteData.pswflag = 0;
                            exitRW();
                        }
                        catch
                        {
                        }

                    }

                }
            }
            // Only a frame that passed the length check is dispatched. Partial data leaves frameFound
            // false.
            if (frameFound)
            {
                // The message ID is read little-endian from bytes 10 and 11 of the extracted
                // frame. For example, bytes 50 11 give 0x1150, the case labelled as the connect
                // confirmation.
                UInt16 pcMsgId = (UInt16)((buffer[11] << 8) | buffer[10]);
                // Whichever worker is busy sets the direction: bkWorker handles replies during a
                // read from the radio, and bkWorkerbywrite handles replies during a write. When
                // neither is busy, the frame is dropped.
                if (bkWorker.IsBusy)
                {
                    //获取写频进度
                    if (WriteData.readModel == 11)
                    {
                        // During the channel phase (readModel 11), progress is channelModel, which
                        // the channel case raises as groups arrive. Before that, progress is
                        // readModel as a share of 84 spread over 12 steps.
                        bkWorker.ReportProgress(WriteData.channelModel);
                    }
                    else
                    {
                        // Integer division: readModel 6 gives 6 * 84 / 12 = 42.
                        bkWorker.ReportProgress(WriteData.readModel * 84 / 12);
                    }


                    switch (pcMsgId)
                    {

                        // Connect confirmation. More than 30 bytes reports a failed connection.
                        // Otherwise bytes 14 and 15 select the outcome.
                        case 0x1150://PCSP_CONNECT_CNF
                            timer.Stop();
                            int cont = 0;
                            if (readCount > 30)//说明有乱码数据
                            {
                                cont = 1;
                                ConnectfailRemind();//连接异常   
                            }

                            if (cont == 0)
                            {
                                // The checksum covers the 30-byte reply and is compared with bytes
                                // 26 and 27, but only in the 00 ff success branch.
                                byte[] crc = crcyanzheng_write(buffer, 30);
                                byte[] macName = new byte[8];
                                string macNameStr = "";
                                // Status 00 ff is success. For PD660 and PD660V, bytes 24 and 25
                                // must equal 0x17 0x03. Otherwise the session ends, and return
                                // leaves the handler with the timer still stopped.
                                if (buffer[14] == 0x00 && buffer[15] == 0xff)//连接数据crc校验
                                {
                                    if (WriteData.IntercomModel == "PD660" || WriteData.IntercomModel == "PD660V")
                                    {
                                        if (buffer[24] != 0x17 || buffer[25] != 0x03)
                                        {
                                            if (WriteData.language == "English")
                                            {
                                                MessageBox.Show("Software version does not match,please check", "error");
                                            }
                                            else if (WriteData.language == "Russian")
                                            {
                                                MessageBox_show("Версии не совпадают, проверьте", "11");
                                            }
                                            else
                                            {
                                                MessageBox.Show("版本不匹配，请检查", "错误");
                                            }
                                            exitRW();
                                            return;
                                        }
                                    }

                                    // A matching checksum takes the model name from bytes 16 to 23
                                    // as ASCII with trailing NULs removed. It then starts the read
                                    // chain by requesting module 1.
                                    if (buffer[26] == crc[0] && buffer[27] == crc[1])
                                    {
                                        for (int a = 0; a < 8; a++)
                                        {
                                            macName[a] = buffer[16 + a];
                                        }
                                        macNameStr = System.Text.Encoding.ASCII.GetString(macName).TrimEnd('\0');
                                        // IntercomModel is replaced by the name the radio reports,
                                        // so later model comparisons use that name instead of the
                                        // user's selection.
                                        WriteData.IntercomModel = macNameStr;
                                        sendReadReq(1);
                                    }
                                    else
                                    {
                                        CrcerrorRemind();
                                    }
                                }
                                else if (buffer[14] == 0xff && buffer[15] == 0x00)
                                {//总部写频软件连接总部对讲机
                                    // Status ff 00 reports a version mismatch. The version shown
                                    // is byte 25 in decimal, then the high and low hex digits of
                                    // byte 24. Example: byte 25 = 2 and byte 24 = 0x13 give
                                    // V2.1.3.
                                    byte serialdata1 = buffer[24];
                                    byte serialdata2 = buffer[25];
                                    string serialdata = serialdata2.ToString();
                                    string nn = Convert.ToString(serialdata1, 16).PadLeft(2, '0');
                                    string zhengshu = nn.Substring(0, 1);
                                    string xiaoshu = nn.Substring(1, 1);
                                    if (WriteData.language == "English")
                                    {
                                        MessageBox_show("Software version does not match，Please use V" + serialdata + "." + zhengshu + "." + xiaoshu + " Cpsc.exe", "Error");
                                    }
                                    else if (WriteData.language == "Russian")
                                    {
                                        MessageBox_show("Версии не совпадают, используйте V" + serialdata + "." + zhengshu + "." + xiaoshu + " Cpsc.exe", "11");
                                    }
                                    else
                                    {
                                        MessageBox_show("版本不匹配，请使用 V" + serialdata + "." + zhengshu + "." + xiaoshu + " 写频软件", "错误");
                                    }
                                    exitRW();
                                }
                                else if (buffer[14] == 0xff && buffer[15] == 0x01)//接受PC和机器之间进行通讯加密的信息
                                {//写频重新连接一次机器
                                    // Status ff 01 asks for a password. After the modal dialog
                                    // closes, the connect request is serialised and its checksum
                                    // from BLCrc16CcittEncode is computed over Length - 8 bytes
                                    // from offset 4. The checksum is stored in the tail and the
                                    // structure is serialised again, so the bytes sent carry it;
                                    // for a 30-byte request it covers bytes 4 to 25.
                                    inputPW.ShowDialog();
                                    WriteData.PCCPConnectReq = StructureToByteArray(WriteData.pcConnectReq);
                                    WriteData.pcConnectReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCCPConnectReq, 4, WriteData.PCCPConnectReq.Length - 8);
                                    WriteData.PCCPConnectReq = StructureToByteArray(WriteData.pcConnectReq);
                                    if (serialPort1.IsOpen)
                                    {
                                        // Each pass clears the port, resends the request and sets
                                        // panduan to 0, so a following reply without a tail is
                                        // again handled as a connection failure. The loop stops as
                                        // soon as readCount equals 30.
                                        for (int cl = 0; cl < 10; cl++)
                                        {
                                            cleanSerialportData();
                                            serialPort1.Write(WriteData.PCCPConnectReq, 0, WriteData.PCCPConnectReq.Length);
                                            WriteData.panduan = 0;
                                            if (readCount == 30)
                                            {
                                                break;
                                            }
                                        }
                                        // A readCount other than 30 reports a failed connection
                                        // and returns with the timer stopped.
                                        if (readCount != 30)
                                        {
                                            ConnectfailRemind();
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        exitRW();
                                    }
                                    // readKey is cleared after the resend on both the open-port
                                    // and closed-port paths, unless the failure return above was
                                    // taken.
                                    WriteData.pcConnectReq.readKey = 0;
                                }
                                else if (buffer[14] == 0xff && buffer[15] == 0x02)
                                {
                                    // Status ff 02 reports a model mismatch. The radio's 8-byte
                                    // ASCII name is mapped to the name used for model selection
                                    // before the comparison. For D750 and D702 the result also
                                    // depends on the model already chosen, and D644 is kept
                                    // unchanged.
                                    byte[] modelBytes = new byte[8];
                                    string modelName;
                                    for (int a = 0; a < 8; a++)
                                    {
                                        modelBytes[a] = buffer[16 + a];
                                    }
                                    modelName = System.Text.Encoding.ASCII.GetString(modelBytes).TrimEnd('\0');
                                    if (modelName == "D750")
                                    {
                                        modelName = "DM900";
                                        if (WriteData.IntercomModel == "DM668D")
                                        {
                                            modelName = "DM668D";
                                        }
                                        else if (WriteData.IntercomModel == "PD11")
                                        {
                                            modelName = "PD11";
                                        }
                                    }
                                    else if (modelName == "D644")
                                    {

                                    }
                                    else if (modelName == "D702")
                                    {
                                        if (WriteData.IntercomModel == "PD660")
                                        {
                                            modelName = "PD660";
                                        }
                                        else
                                        {
                                            modelName = "PD628S";
                                        }
                                    }
                                    else if (modelName == "D864M")
                                    {
                                        modelName = "D930M";
                                    }
                                    else if (modelName == "D431")
                                    {
                                        modelName = "P3688";
                                    }
                                    else if (modelName == "D430")
                                    {
                                        modelName = "C1200";
                                    }
                                    else if (modelName == "D750")
                                    {
                                        modelName = "DM900";
                                    }
                                    else if (modelName == "D550")
                                    {
                                        modelName = "TA250M UHF";
                                    }
                                    else if (modelName == "D550V")
                                    {
                                        modelName = "TA250M VHF";
                                    }
                                    // A differing name is shown to the user, with D720 and D720V
                                    // given display names first. exitRW runs whether or not the
                                    // names differ.
                                    if (modelName != WriteData.IntercomModel)
                                    {
                                        if (modelName == "D720")
                                        {
                                            modelName = "Welromex D30";
                                        }
                                        else if (modelName == "D720V")
                                        {
                                            modelName = "Welromex D30V";
                                        }
                                        if (WriteData.language == "English")
                                        {
                                            MessageBox_show("The model does not match, please use" + modelName, "Error");
                                        }
                                        else if (WriteData.language == "Russian")
                                        {
                                            MessageBox_show("Модели не совпадают, используйте" + modelName, "11");
                                        }
                                        else
                                        {
                                            MessageBox_show("机型不匹配，请使用" + modelName, "错误");
                                        }
                                    }
                                    exitRW();
                                }
                                else
                                {
                                    //连接数据crc校验
                                    ConnectAbnormal();
                                }
                            }
                            // The timer restarts after each connect outcome that does not return
                            // early, including the failure and checksum reminders.
                            timer.Start();
                            break;
                        // Disconnect and conversation head and tail confirmations are accepted
                        // without any action, in both directions.
                        case 0x1151://PCSP_DISCONNECT_CNF
                            break;
                        case 0x1152://PCSP_CONVERSE_HEAD_CNF
                            break;
                        case 0x1153://PCSP_CONVERSE_TAIL_CNF
                            break;
                        // Read-data confirmation, with the module number little-endian at bytes 18
                        // and 19. Each module case stops the timer, unpacks the payload into
                        // WriteData and calls crcVerification, then advances readModel and
                        // restarts the timer. crcVerification receives the payload size plus 22
                        // plus 4, the number of the module handled next, and an item count. That
                        // next-module argument gives the order 1, 2, 3, 4, 5, 6, 7, 12, 8, 9, 10,
                        // 11.
                        case 0x1155://PCSP_READ_DATA_CNF
                            UInt16 tgn_item = (UInt16)((buffer[19] << 8) | buffer[18]);
                            switch (tgn_item)
                            {
                                case 1://系统信息
                                    timer.Stop();
                                    acceptSPPCSysInfoCnf(buffer);
                                    WriteData.pswflag = 0;
                                    // pswflag is cleared when the first module arrives. Length
                                    // example: a 200-byte sysInfo gives 200 + 22 + 4 = 226.
                                    crcVerification(buffer, Marshal.SizeOf(WriteData.sysInfo) + 22 + 4, 2, 1);
                                    WriteData.readModel++;
                                    timer.Start();
                                    break;
                                case 2://系统设置
                                    timer.Stop();
                                    acceptSPPCSYSSETCnf(buffer);
                                    crcVerification(buffer, Marshal.SizeOf(WriteData.sysSet) + 22 + 4, 3, 1);
                                    WriteData.readModel++;
                                    timer.Start();
                                    break;
                                case 3://按键信息
                                    timer.Stop();
                                    acceptSPPCBUTTONCnf(buffer);
                                    // The item count 30 matches the 30 voice-key entries whose
                                    // total size the next case passes on.
                                    crcVerification(buffer, Marshal.SizeOf(WriteData.button) + 22 + 4, 4, 30);
                                    WriteData.readModel++;
                                    timer.Start();
                                    break;
                                case 4://声控信息
                                    timer.Stop();
                                    acceptSPPCVOCKEYCnf(buffer);

                                    // The entry size depends on BRILAREL_AES_SUPPORT, which picks
                                    // vockey_aes or vockey. sendReadReq makes the same choice for
                                    // module 4, and 30 entries are counted.
                                    int vockey_size = 0;
                                    if (BRILAREL_AES_SUPPORT == true)
                                    {
                                        vockey_size = Marshal.SizeOf(WriteData.vockey_aes);
                                    }
                                    else
                                    {
                                        vockey_size = Marshal.SizeOf(WriteData.vockey);
                                    }
                                    crcVerification(buffer, vockey_size * 30 + 22 + 4, 5, 200);
                                    WriteData.readModel++;
                                    timer.Start();
                                    break;
                                case 5://联系人信息
                                    timer.Stop();
                                    acceptSPPCCONTACTCnf(buffer);
                                    // 200 contacts are counted. The arguments 6 and 32 lead to the
                                    // group list, whose case counts 32 entries.
                                    crcVerification(buffer, Marshal.SizeOf(WriteData.contact) * 200 + 22 + 4, 6, 32);
                                    WriteData.readModel++;
                                    timer.Start();
                                    break;
                                case 6://组呼列表
                                    timer.Stop();
                                    acceptSPPCGROUPCnf(buffer);
                                    crcVerification(buffer, Marshal.SizeOf(WriteData.groupList) * 32 + 22 + 4, 7, 1);
                                    WriteData.readModel++;
                                    timer.Start();
                                    break;
                                case 7://数字信号
                                    timer.Stop();
                                    acceptSPPCEMGCnf(buffer);
                                    // Module 7 is followed by module 12, the text entries, rather
                                    // than module 8.
                                    crcVerification(buffer, Marshal.SizeOf(WriteData.digEme) + 22 + 4, 12, 20);
                                    WriteData.readModel++;
                                    timer.Start();
                                    break;
                                case 12://回复文字
                                    timer.Stop();
                                    acceptTextCnf(buffer);
                                    // The text case makes no crcVerification call. It requests
                                    // module 8 directly, so the chain continues with scan
                                    // settings.
                                    sendReadReq(8);
                                    WriteData.readModel++;
                                    timer.Start();
                                    break;
                                case 8://扫描设置
                                    timer.Stop();
                                    acceptSPPCSCANSETCnf(buffer);
                                    crcVerification(buffer, Marshal.SizeOf(WriteData.scanset) + 22 + 4, 9, 32);
                                    WriteData.readModel++;
                                    timer.Start();
                                    break;
                                case 9://扫描列表
                                    timer.Stop();
                                    acceptSPPCSCANLISTCnf(buffer);
                                    crcVerification(buffer, Marshal.SizeOf(WriteData.scanlist1_210) * 32 + 22 + 4, 10, 64);
                                    WriteData.readModel++;
                                    timer.Start();
                                    break;
                                case 10://区域
                                    timer.Stop();
                                    acceptSPPCZONECnf(buffer);
                                    // For PD660 and D702, the second zone is overwritten with zone
                                    // number 2 and a fixed name padded with NULs to 8 UTF-16
                                    // characters, 16 bytes.
                                    if (WriteData.IntercomModel == "PD660" || WriteData.IntercomModel == "D702")
                                    {
                                        WriteData.zones[1].ZoneName = System.Text.Encoding.Unicode.GetBytes("区域 2".PadRight(8, '\0'));
                                        WriteData.zones[1].ZoneNum = 2;
                                    }
                                    // All 1024 channel ChNum values are reset before the channel
                                    // reads begin, so numbers from an earlier read are not carried
                                    // into this one.
                                    for (int i = 0; i < 1024; i++)
                                    {
                                        WriteData.channels[i].ChNum = 0;
                                    }
                                    // The zone length counts 16 zones. The arguments 11 and 16
                                    // lead to the channel phase, which asks for 16 channels per
                                    // request.
                                    crcVerification(buffer, Marshal.SizeOf(WriteData.zone) * 16 + 22 + 4, 11, 16);
                                    WriteData.readModel++;//收完10的时候
                                    timer.Start();
                                    break;
                                case 11://信道
                                    timer.Stop();
                                    acceptSPPCCHANNELCnf(buffer);
                                    // ChArrarNum 0 ends the read by sending the settings-effect
                                    // request. A positive value asks for more channels. Unlike the
                                    // other module cases, this one has no timer.Start.
                                    if (WriteData.ChArrarNum == 0)
                                    {
                                        sendREADEffectReq();
                                    }
                                    else if (WriteData.ChArrarNum > 0)
                                    {
                                        // Channel-phase progress: D320 and the DM322 variants add
                                        // 1 per reply, and other models add 8 only when ChArrarNum
                                        // is 1 or 63.
                                        if (WriteData.IntercomModel == "D320" || WriteData.IntercomModel == "DM322" || WriteData.IntercomModel == "DM322T" || WriteData.IntercomModel == "DM322R")
                                        {
                                            WriteData.channelModel += 1;
                                        }
                                        else
                                        {
                                            if (WriteData.ChArrarNum == 1 || WriteData.ChArrarNum == 63)
                                            {
                                                WriteData.channelModel += 8;
                                            };
                                        }
                                        // sendReadReq copies the current ChArrarNum into the
                                        // request, so this asks for 16 channels of that group.
                                        sendReadReq(11, 16);
                                    }
                                    break;
                            }
                            break;
                    }

                }
                else if (bkWorkerbywrite.IsBusy)
                {
                    //获取写频进度
                    if (WriteData.readModel == 11)
                    {
                        // Write progress follows the same rule as reading but spreads 84 over 11
                        // steps. readModel 6 gives 504 / 11 = 45 after integer division.
                        bkWorkerbywrite.ReportProgress(WriteData.channelModel);
                    }
                    else
                    {
                        bkWorkerbywrite.ReportProgress(WriteData.readModel * 84 / 11);
                    }

                    switch (pcMsgId)
                    {
                        // Connect confirmation while writing. It runs the same length and status
                        // checks as the read path, but success starts the write chain instead of a
                        // read request. Here break, not return, ends a rejected version, and it
                        // also skips the timer restart below.
                        case 0x1150:
                            timer.Stop();
                            int cont = 0;
                            if (readCount > 30)//说明有乱码数据
                            {
                                cont = 1;
                                ConnectfailRemind();//连接异常   
                            }

                            if (cont == 0)
                            {
                                byte[] crc = crcyanzheng_write(buffer, 30);
                                if (buffer[14] == 0x00 && buffer[15] == 0xff)//连接数据crc校验
                                {
                                    if (WriteData.IntercomModel == "PD660" || WriteData.IntercomModel == "PD660V")
                                    {
                                        if (buffer[24] != 0x17 || buffer[25] != 0x03)
                                        {
                                            if (WriteData.language == "English")
                                            {
                                                MessageBox.Show("Software version does not match,please check", "error");
                                            }
                                            else
                                            {
                                                MessageBox.Show("版本不匹配，请检查", "错误");
                                            }
                                            exitRW();
                                            break;
                                        }
                                    }
                                    byte[] macName = new byte[8];
                                    string macNameStr;
                                    for (int a = 0; a < 8; a++)
                                    {
                                        macName[a] = buffer[16 + a];
                                    }
                                    macNameStr = System.Text.Encoding.ASCII.GetString(macName).TrimEnd('\0');
                                    // Some radio names require a specific selected model: D702SM
                                    // needs PD660, D702V needs PD660V, DM181 needs HDM33N and
                                    // DM181V needs HDM33NV. A mismatch sends a cancel request,
                                    // ends the session and leaves the switch without restarting
                                    // the timer.
                                    if (macNameStr == "D702SM" && WriteData.IntercomModel != "PD660")
                                    {
                                        if (WriteData.language == "English")
                                        {
                                            MessageBox_show("The model does not match, please select the correct model", "Error");
                                        }
                                        else
                                        {
                                            MessageBox_show("机型不匹配，请使用PD660写频软件", "错误");
                                        }
                                        SendCancelReq();
                                        exitRW();
                                        break;
                                    }
                                    else if (macNameStr == "D702V" && WriteData.IntercomModel != "PD660V")
                                    {
                                        if (WriteData.language == "English")
                                        {
                                            MessageBox_show("The model does not match, please select the correct model", "Error");
                                        }
                                        else
                                        {
                                            MessageBox_show("机型不匹配，请使用PD660V写频软件", "错误");
                                        }
                                        SendCancelReq();
                                        exitRW();
                                        break;
                                    }
                                    else if (macNameStr == "DM181" && WriteData.IntercomModel != "HDM33N")
                                    {
                                        if (WriteData.language == "English")
                                        {
                                            MessageBox_show("The model does not match, please select the correct model", "Error");
                                        }
                                        else
                                        {
                                            MessageBox_show("机型不匹配，请使用HDM33N写频软件", "错误");
                                        }
                                        SendCancelReq();
                                        exitRW();
                                        break;
                                    }
                                    else if (macNameStr == "DM181V" && WriteData.IntercomModel != "HDM33NV")
                                    {
                                        if (WriteData.language == "English")
                                        {
                                            MessageBox_show("The model does not match, please select the correct model", "Error");
                                        }
                                        else
                                        {
                                            MessageBox_show("机型不匹配，请使用HDM33NV写频软件", "错误");
                                        }
                                        SendCancelReq();
                                        exitRW();
                                        break;
                                    }

                                    // Only a matching checksum counts the connect step in
                                    // readModel and sends the version write that begins the chain.
                                    if (crc[0] == buffer[26] && crc[1] == buffer[27])
                                    {
                                        WriteData.readModel++;
                                        sendSYSVERWrite();
                                    }
                                    else
                                    {
                                        CrcerrorRemind();
                                    }
                                }
                                else if (buffer[14] == 0xff && buffer[15] == 0x00)
                                {//总部写频软件连接总部对讲机
                                    byte serialdata1 = buffer[24];
                                    byte serialdata2 = buffer[25];
                                    string serialdata = serialdata2.ToString();
                                    string nn = Convert.ToString(serialdata1, 16).PadLeft(2, '0');
                                    string zhengshu = nn.Substring(0, 1);
                                    string xiaoshu = nn.Substring(1, 1);
                                    if (WriteData.language == "English")
                                    {
                                        MessageBox_show("Software version does not match，Please use V" + serialdata + "." + zhengshu + "." + xiaoshu + " Cpsc.exe", "Error");
                                    }
                                    else if (WriteData.language == "Russian")
                                    {
                                        MessageBox_show("Версии не совпадают, используйте V" + serialdata + "." + zhengshu + "." + xiaoshu + " Cpsc.exe", "Error");
                                    }
                                    else
                                    {
                                        MessageBox_show("版本不匹配，请使用 V" + serialdata + "." + zhengshu + "." + xiaoshu + " 写频软件", "错误");
                                    }
                                    exitRW();
                                }
                                else if (buffer[14] == 0xff && buffer[15] == 0x01)
                                {//写频重新连接一次机器
                                    // The same password reconnect as on the read path, except that
                                    // a failure leaves the switch with break instead of returning.
                                    inputPW.ShowDialog();
                                    WriteData.PCCPConnectReq = StructureToByteArray(WriteData.pcConnectReq);
                                    WriteData.pcConnectReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCCPConnectReq, 4, WriteData.PCCPConnectReq.Length - 8);
                                    WriteData.PCCPConnectReq = StructureToByteArray(WriteData.pcConnectReq);
                                    if (serialPort1.IsOpen)
                                    {
                                        for (int cl = 0; cl < 10; cl++)
                                        {
                                            cleanSerialportData();
                                            serialPort1.Write(WriteData.PCCPConnectReq, 0, WriteData.PCCPConnectReq.Length);
                                            WriteData.panduan = 0;
                                            if (readCount == 30)
                                            {
                                                break;
                                            }
                                        }
                                        if (readCount != 30)
                                        {
                                            ConnectfailRemind();
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        exitRW();
                                    }
                                    WriteData.pcConnectReq.readKey = 0;
                                }
                                else if (buffer[14] == 0xff && buffer[15] == 0x02)// 写频重新主动连接一次机器
                                {
                                    // This name map differs from the read path's. D750 becomes
                                    // DM900 with no exception for the chosen model, DM280S and
                                    // DM326 are mapped, and D431 and D430 are not.
                                    byte[] macName = new byte[8];
                                    string macNameStr;
                                    for (int a = 0; a < 8; a++)
                                    {
                                        macName[a] = buffer[16 + a];
                                    }
                                    macNameStr = System.Text.Encoding.ASCII.GetString(macName).TrimEnd('\0');
                                    if (macNameStr == "D750")
                                    {
                                        macNameStr = "DM900";
                                    }
                                    else if (macNameStr == "D644")
                                    {

                                    }
                                    else if (macNameStr == "D702")
                                    {
                                        if (WriteData.IntercomModel == "PD660")
                                        {
                                            macNameStr = "PD660";
                                        }
                                        else
                                        {
                                            macNameStr = "PD628S";
                                        }
                                    }
                                    else if (macNameStr == "D864M")
                                    {
                                        macNameStr = "D930M";
                                    }
                                    else if (macNameStr == "DM280S")
                                    {
                                        macNameStr = "HDM36S";
                                    }
                                    else if (macNameStr == "DM326")
                                    {
                                        macNameStr = "TT481";
                                    }
                                    else if (macNameStr == "D550")
                                    {
                                        macNameStr = "TA250M UHF";
                                    }
                                    else if (macNameStr == "D550V")
                                    {
                                        macNameStr = "TA250M VHF";
                                    }
                                    if (macNameStr != WriteData.IntercomModel)
                                    {
                                        if (macNameStr == "D720")
                                        {
                                            macNameStr = "Welromex D30";
                                        }
                                        else if (macNameStr == "D720V")
                                        {
                                            macNameStr = "Welromex D30V";
                                        }
                                        if (WriteData.language == "English")
                                        {
                                            MessageBox_show("model mismatch，please use" + macNameStr + "model", "error");
                                        }
                                        else if (WriteData.language == "Russian")
                                        {
                                            MessageBox_show("Модели не совпадают, используйте\u00A0" + macNameStr, "error");
                                        }
                                        else
                                        {
                                            MessageBox_show("机型不匹配，请使用" + macNameStr + "机型", "错误");
                                        }
                                    }

                                    exitRW();
                                }
                                else
                                {
                                    // Any other status shows a connection message and ends the
                                    // session. The timer is still restarted afterwards.
                                    if (WriteData.language == "English")
                                    {
                                        MessageBox_show("Connection abnormal,please try again", "error");
                                    }
                                    else if (WriteData.language == "Russian")
                                    {
                                        MessageBox_show("Аномальное соединение, попробуйте еще раз", "11");
                                    }
                                    else
                                    {
                                        MessageBox_show("连接异常，请重试", "错误");
                                    }
                                    exitRW();


                                }
                            }
                            timer.Start();
                            break;
                        case 0x1151:
                            break;
                        case 0x1152:
                            break;
                        case 0x1153:
                            break;
                        // Write confirmation: after the optional delay, the module number is taken
                        // from bytes 16 and 17. Most cases compute a checksum over the first 24
                        // bytes with crcyanzheng_write and compare it with bytes 20 and 21. A
                        // match sends the following module's data and advances readModel, while a
                        // mismatch shows the reminder and sends nothing.
                        case 0x1156:
                            if (RWdelaytime) Thread.Sleep(delaytime);
                            UInt16 tgn_item = (UInt16)((buffer[17] << 8) | buffer[16]);
                            switch (tgn_item)
                            {
                                case 1://系统设置
                                    timer.Stop();
                                    // pswflag is cleared on the first write confirmation, as it is
                                    // on the first read reply.
                                    WriteData.pswflag = 0;
                                    byte[] crc_1 = crcyanzheng_write(buffer, 24);
                                    if (crc_1[0] == buffer[20] && crc_1[1] == buffer[21])
                                    {
                                        sendSYSSETWrite();
                                        WriteData.readModel++;
                                    }
                                    else
                                    {
                                        CrcerrorRemind();
                                    }
                                    timer.Start();
                                    break;
                                case 2://按键信息
                                    timer.Stop();
                                    byte[] crc_2 = crcyanzheng_write(buffer, 24);
                                    if (crc_2[0] == buffer[20] && crc_2[1] == buffer[21])
                                    {
                                        sendBUTTONWrite();
                                        WriteData.readModel++;
                                    }
                                    else
                                    {
                                        CrcerrorRemind();
                                    }
                                    timer.Start();
                                    break;
                                case 3://声控信息
                                    timer.Stop();
                                    byte[] crc_3 = crcyanzheng_write(buffer, 24);
                                    if (crc_3[0] == buffer[20] && crc_3[1] == buffer[21])
                                    {
                                        sendVOCKEYWrite();
                                        WriteData.readModel++;
                                    }
                                    else
                                    {
                                        CrcerrorRemind();
                                    }
                                    timer.Start();
                                    break;
                                case 4://联系人信息
                                    timer.Stop();
                                    byte[] crc_4 = crcyanzheng_write(buffer, 24);
                                    if (crc_4[0] == buffer[20] && crc_4[1] == buffer[21])
                                    {
                                        sendCONTACTWrite();
                                        WriteData.readModel++;
                                    }
                                    else
                                    {
                                        CrcerrorRemind();
                                    }
                                    timer.Start();
                                    break;
                                case 5://组呼列表
                                    timer.Stop();
                                    byte[] crc_5 = crcyanzheng_write(buffer, 24);
                                    if (crc_5[0] == buffer[20] && crc_5[1] == buffer[21])
                                    {
                                        sendGROUPWrite();
                                        WriteData.readModel++;
                                    }
                                    else
                                    {
                                        CrcerrorRemind();
                                    }
                                    timer.Start();
                                    break;
                                case 6://数字信号
                                    timer.Stop();
                                    byte[] crc_6 = crcyanzheng_write(buffer, 24);
                                    if (crc_6[0] == buffer[20] && crc_6[1] == buffer[21])
                                    {
                                        sendEMGWrite();
                                        WriteData.readModel++;
                                    }
                                    else
                                    {
                                        CrcerrorRemind();
                                    }
                                    timer.Start();
                                    break;
                                case 7://文字数据
                                    timer.Stop();
                                    // For DM181 the text step is skipped: no checksum is compared,
                                    // and scan settings are written next.
                                    if (WriteData.IntercomModel == "DM181")
                                    {
                                        sendSCANSETWrite();
                                        WriteData.readModel++;
                                    }
                                    else
                                    {
                                        byte[] crc_7 = crcyanzheng_write(buffer, 24);
                                        if (crc_7[0] == buffer[20] && crc_7[1] == buffer[21])
                                        {
                                            sendTEXT_210Write();
                                            WriteData.readModel++;
                                        }
                                        else
                                        {
                                            CrcerrorRemind();
                                        }
                                    }

                                    timer.Start();
                                    break;
                                // Confirmation 12 sends scan settings without comparing a
                                // checksum.
                                case 12:
                                    timer.Stop();
                                    sendSCANSETWrite();
                                    WriteData.readModel++;
                                    timer.Start();
                                    break;
                                case 8://扫描设置
                                    timer.Stop();
                                    byte[] crc_8 = crcyanzheng_write(buffer, 24);
                                    if (crc_8[0] == buffer[20] && crc_8[1] == buffer[21])
                                    {
                                        sendSCANLISTWrite();
                                        WriteData.readModel++;
                                    }
                                    else
                                    {
                                        CrcerrorRemind();
                                    }
                                    timer.Start();
                                    break;
                                case 9://扫描列表
                                    timer.Stop();
                                    byte[] crc_9 = crcyanzheng_write(buffer, 24);
                                    if (crc_9[0] == buffer[20] && crc_9[1] == buffer[21])
                                    {
                                        // After the scan list confirms, WriteDataAnaFreqReq runs
                                        // before the zone data is sent.
                                        WriteDataAnaFreqReq();
                                        sendZONEWrite();
                                        WriteData.readModel++;
                                    }
                                    else
                                    {
                                        CrcerrorRemind();
                                    }
                                    timer.Start();
                                    break;
                                case 10://区域
                                    timer.Stop();
                                    byte[] crc_10 = crcyanzheng_write(buffer, 24);
                                    if (crc_10[0] == buffer[20] && crc_10[1] == buffer[21])
                                    {
                                        // The receive and transmit frequencies of the first three
                                        // channels go to the debug output just before the channel
                                        // write starts.
                                        Debug.Print("ch1 = " + WriteData.channels[0].ChRxFreq.ToString() + "  " + WriteData.channels[0].ChTxFreq.ToString());
                                        Debug.Print("ch2 = " + WriteData.channels[1].ChRxFreq.ToString() + "  " + WriteData.channels[1].ChTxFreq.ToString());
                                        Debug.Print("ch3 = " + WriteData.channels[2].ChRxFreq.ToString() + "  " + WriteData.channels[2].ChTxFreq.ToString());
                                        sendCHANNELWrite();
                                        WriteData.readModel++;
                                    }
                                    else
                                    {
                                        CrcerrorRemind();
                                    }
                                    timer.Start();
                                    break;
                                case 11://信道数据
                                    timer.Stop();
                                    // The channel phase ends when ChArrarNum is 0 or has reached
                                    // sysInfo.ChannelGroupNum: the settings-effect request is
                                    // sent, and ChArrarNum is reset to 0 only in the second case.
                                    // Otherwise the next channel group is written.
                                    if (WriteData.ChArrarNum == 0 || WriteData.ChArrarNum == WriteData.sysInfo.ChannelGroupNum)
                                    {
                                        sendREADEffectReq();
                                        if (WriteData.ChArrarNum == WriteData.sysInfo.ChannelGroupNum)
                                        {
                                            WriteData.ChArrarNum = 0;
                                        }
                                    }
                                    else
                                    {
                                        sendCHANNELWrite();
                                        // channelModel grows by 8 only at groups 1 and 63,
                                        // matching the read path for models outside the D320
                                        // family.
                                        if (WriteData.ChArrarNum == 1 || WriteData.ChArrarNum == 63)
                                        {
                                            WriteData.channelModel += 8;
                                        }
                                    }
                                    timer.Start();
                                    break;
                            }
                            break;
                        // The settings-effect confirmation only stops the timer, and nothing in
                        // this case restarts it.
                        case 0x1159://SPP_SETTING_EFFECT_CNF
                            timer.Stop();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Each timer2 tick calls exit unconditionally.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            exit();
        }

        /// <summary>
        /// Builds and sends a read request for one module. items is the number of entries asked
        /// for, 1 by default and 16 for channel groups, while DataLength is the size of a single
        /// entry of that module. A module outside 1 to 12 leaves DataLength at 0.
        /// </summary>
        private void sendReadReq(uint module, ushort items = 1)
        {
            // Header lengths come from the marshalled size: for a 40-byte request, len is 34 and
            // msgLen is 22.
            WriteData.pcReadReq.msgHead.len = (ushort)(Marshal.SizeOf(WriteData.pcReadReq) - 6);
            WriteData.pcReadReq.msgHead.msgID = 0x1145;//PCSP_READ_DATA_REQ
            WriteData.pcReadReq.msgHead.msgLen = (ushort)(Marshal.SizeOf(WriteData.pcReadReq) - 18);
            WriteData.pcReadReq.ItemNum = items;
            WriteData.pcReadReq.DataAddr = (ushort)module;

            int length = 0;
            switch (module)
            {
                case 1:
                    length = Marshal.SizeOf(WriteData.sysInfo);
                    break;
                case 2:
                    length = Marshal.SizeOf(WriteData.sysSet);
                    break;
                case 3:
                    length = Marshal.SizeOf(WriteData.button);
                    break;
                case 4:
                    {
                        if (BRILAREL_AES_SUPPORT == true)
                        {
                            length = Marshal.SizeOf(WriteData.vockey_aes);
                        }
                        else
                        {
                            length = Marshal.SizeOf(WriteData.vockey);
                        }
                    }
                    break;
                case 5:
                    length = Marshal.SizeOf(WriteData.contact);
                    break;
                case 6:
                    length = Marshal.SizeOf(WriteData.groupList);
                    break;
                case 7:
                    length = Marshal.SizeOf(WriteData.digEme);
                    break;
                case 8:
                    length = Marshal.SizeOf(WriteData.scanset);
                    break;
                case 9:
                    length = Marshal.SizeOf(WriteData.scanlist1_210);
                    break;
                case 10:
                    length = Marshal.SizeOf(WriteData.zone);
                    break;
                case 11:
                    length = Marshal.SizeOf(WriteData.channel);
                    break;
                case 12:
                    length = Marshal.SizeOf(WriteData.text);
                    break;
            }
            WriteData.pcReadReq.DataLength = (ushort)length;
            // The request carries the configured CP write key only when CPKey is 1; otherwise it
            // carries 0.
            if (WriteData.sysSet.CPKey == 1)
            {
                WriteData.pcReadReq.ReadKey = WriteData.sysSet.CPWriteKey;
            }
            else
                WriteData.pcReadReq.ReadKey = 0;
            //用于读取16組中其中一組
            WriteData.pcReadReq.ChArrarnum = (ushort)WriteData.ChArrarNum; //启用为1  不启用为0
            // The structure is serialised, and the checksum from BLCrc16CcittEncode is computed
            // over size - 8 bytes from offset 4 and stored in the tail. The structure is then
            // serialised again so the bytes written carry that checksum. For a 40-byte request,
            // the checksum covers bytes 4 to 35.
            WriteData.PCCPReadReq = StructureToByteArray(WriteData.pcReadReq);
            WriteData.pcReadReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCCPReadReq, 4, Marshal.SizeOf(WriteData.pcReadReq) - 8);
            WriteData.PCCPReadReq = StructureToByteArray(WriteData.pcReadReq);
            // With RWdelaytime set, the thread sleeps for delaytime before writing, the same pause
            // the write confirmations take before they are handled.
            if (RWdelaytime) Thread.Sleep(delaytime);
            serialPort1.Write(WriteData.PCCPReadReq, 0, Marshal.SizeOf(WriteData.pcReadReq));
        }

        /// <summary>
        /// Unpacks a key confirmation from the start of buffer into WriteData.spKeyCnf. When keyOn
        /// is 1, a new password dialog is shown modally, centred on screen, and disposed once it
        /// closes. The local inputPW hides the form's inputPW member used by the connect handlers,
        /// so this is a separate dialog instance.
        /// </summary>
        private void acceptPCSPKeyReq(byte[] buffer)
        {
            object obj = new sSPPCKeyCnf(1);
            ByteArrayToStructure(buffer, ref obj, 0);
            WriteData.spKeyCnf = (sSPPCKeyCnf)obj;
            if (WriteData.spKeyCnf.keyOn == 1)
            {
                inputPassWordOfWrite inputPW = new inputPassWordOfWrite();
                inputPW.StartPosition = FormStartPosition.CenterScreen;
                inputPW.ShowDialog();
                inputPW.Dispose();
            }
        }

        /// <summary>
        /// Unpacks 20 text entries laid end to end from offset 24 into WriteData.texts, reusing obj
        /// for each one. Example: with a 64-byte entry, entry i starts at 24 + 64 * i, and the last
        /// one at 1240.
        /// </summary>
        private void acceptTextCnf(byte[] buffer)
        {
            object obj = new sText(1);
            int bufferlong = Marshal.SizeOf(WriteData.text);
            for (int i = 0; i < 20; ++i)
            {
                ByteArrayToStructure(buffer, ref obj, 24 + i * bufferlong);
                WriteData.texts[i] = (sText)obj;
            }

        }
    }
}
