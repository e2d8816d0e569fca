/*
 * Helpers for the main form: a digit-range check on call numbers, recovery after serial read or
 * write failures, localized popups through a shared modal dialog, tree icon setup and a bitwise
 * 16-bit CRC. The error handlers and the serial buffer clear all act on the shared serialPort1.
 * Text and settings pass through static WriteData fields rather than parameters, so
 * MessageBox_show reads the language setting and clears russianflag after each use.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace IntercomProgramSoft
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Splits the number into eight decimal digits as a 3-2-3 pattern and checks each group's
        /// range. For example "32820900" with calltype 2 gives 328, 20 and 900, all in range, so it
        /// returns true.
        /// </summary>
        public static bool PCJudgeCallNumberEn(byte calltype, string Callid)
        {
            // Convert.ToUInt32 throws on text that is not an unsigned number, so callers must pass
            // digits only.
            uint idvaltmp = Convert.ToUInt32(Callid);
            ushort tmp = 0, tmp1 = 0;
            byte[] id_data = new byte[3];
            byte[] id_data1 = new byte[2];
            byte[] id_data2 = new byte[3];
            // Each digit is found by subtracting the higher digits already taken and dividing by
            // the next power of ten.
            id_data[0] = (byte)(idvaltmp / 10000000);
            id_data[1] = (byte)((idvaltmp - (id_data[0] * 10000000)) / 1000000);
            id_data[2] = (byte)((idvaltmp - id_data[0] * 10000000 - id_data[1] * 1000000) / 100000);
            id_data1[0] = (byte)((idvaltmp - id_data[0] * 10000000 - id_data[1] * 1000000 - id_data[2] * 100000) / 10000);
            id_data1[1] = (byte)((idvaltmp - id_data[0] * 10000000 - id_data[1] * 1000000 - id_data[2] * 100000 - id_data1[0] * 10000) / 1000);
            id_data2[0] = (byte)((idvaltmp - id_data[0] * 10000000 - id_data[1] * 1000000 - id_data[2] * 100000 - id_data1[0] * 10000 - id_data1[1] * 1000) / 100);
            id_data2[1] = (byte)((idvaltmp - id_data[0] * 10000000 - id_data[1] * 1000000 - id_data[2] * 100000 - id_data1[0] * 10000 - id_data1[1] * 1000 - id_data2[0] * 100) / 10);
            id_data2[2] = (byte)(idvaltmp - id_data[0] * 10000000 - id_data[1] * 1000000 - id_data[2] * 100000 - id_data1[0] * 10000 - id_data1[1] * 1000 - id_data2[0] * 100 - id_data2[1] * 10);
            tmp = (ushort)(id_data[0] * 100 + id_data[1] * 10 + id_data[2]);
            // The leading three digits must be 328..806 for every call type.
            if (tmp > 806 || tmp < 328)
            {
                return false;
            }
            else
            {
                // Type 2 needs middle digits 20..89 and last three digits 900..999.
                if (calltype == 2)
                {
                    tmp = (ushort)(id_data1[0] * 10 + id_data1[1]);
                    if ((tmp < 20) | (tmp > 89))
                    {
                        return false;
                    }
                    tmp = (ushort)(id_data2[0] * 100 + id_data2[1] * 10 + id_data2[2]);
                    if (tmp < 900 || tmp > 999)
                    {
                        return false;
                    }
                }
                else if (calltype == 1)
                {
                    tmp = (ushort)(id_data1[0] * 10 + id_data1[1]);
                    if (tmp >= 20 && tmp <= 41)
                    {
                        tmp1 = (ushort)(id_data2[0] * 100 + id_data2[1] * 10 + id_data2[2]);
                        if (tmp1 < 200 || tmp1 > 899)
                        {
                            return false;
                        }
                    }
                    else if (tmp >= 42 && tmp <= 89)
                    {
                        tmp1 = (ushort)(id_data2[0] * 100 + id_data2[1] * 10 + id_data2[2]);
                        if (tmp1 < 200 || tmp1 > 549)
                        {
                            return false;
                        }
                    }

                }
                else
                {
                    return false;
                }
                return true;
            }
        }


        public void D30_InitData()
        {
            // The "Close" value is saved to the InitDat section of FileName before OpenCurCpscData
            // runs, so the reload sees the saved value.
            WriteData.CpscInitDat = "Close";
            WritePrivateProfileString("InitDat", "CpscInitDat", WriteData.CpscInitDat, FileName);
            OpenCurCpscData();
        }


        private void cleanSerialportData()
        {
            // DiscardInBuffer and DiscardOutBuffer throw on a closed port, so they run only while
            // it is open.
            if (serialPort1.IsOpen)
            {
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
            }

        }
        /// <summary>
        /// Hides and then re-shows frm12 after activating it.
        /// </summary>
        private void psw12()
        {
            frm12.Hide();
            frm12.Activate();
            frm12.Show();
        }

        private void psw3()
        {
            frm3.Hide();
            frm3.Activate();
            frm3.Show();
        }
        /// <summary>
        /// Sends the 24-byte PCSPEffectReq frame while the port is still open, then closes the
        /// port. It then shows a message in the chosen language and cancels the write worker if it
        /// is running. Only the Chinese text includes the error code.
        /// </summary>
        private void errorHandle(int err) //写出现错误的处理程序
        {
            if (serialPort1.IsOpen)
                serialPort1.Write(WriteData.PCSPEffectReq, 0, 24);
            if (serialPort1.IsOpen)
            {
                serialPort1.Close();
            }
            if (WriteData.language == "English")
            {
                MessageBox_show("error，please retry", "error");
            }
            else if (WriteData.language == "Russian")
            {
                MessageBox_show("Ошибка записи\u00A0", "error");
            }
            else
            {
                MessageBox_show("写入出错，请重试" + err.ToString(), "注意");
            }
            if (bkWorkerbywrite.IsBusy)
            {
                bkWorkerbywrite.CancelAsync();
            }

        }

        /// <summary>
        /// Same recovery for a read failure. Here bkWorker is cancelled without first checking
        /// IsBusy.
        /// </summary>
        private void errorHandleOfRead(int err) //读出现错误的处理程序
        {
            if (serialPort1.IsOpen)
                serialPort1.Write(WriteData.PCSPEffectReq, 0, 24);
          if (serialPort1.IsOpen)
            {
                serialPort1.Close();
            }
            if (WriteData.language == "English")
            {
                MessageBox_show("read error，please retry", "NOTICE");
            }

            else if (WriteData.language == "Russian")
            {
                MessageBox_show("Ошибка чтения\u00A0", "NOTICE");
            }
            else
            {
                MessageBox_show("读取出错，请重试" + err.ToString(), "注意");
            }
            bkWorker.CancelAsync();

        }

        /// <summary>
        /// Sets fixed icons 0..16 by tree position. All children of Nodes[1], of Nodes[3].Nodes[2]
        /// and of Nodes[4] share one icon each. The tree must already hold every indexed node, or
        /// an index exception is thrown.
        /// </summary>
        private void ShowIcoOfTreeNode()
        {
            treeView1.Nodes[0].ImageIndex = 0;
            treeView1.Nodes[0].SelectedImageIndex = 0;

            treeView1.Nodes[0].Nodes[0].ImageIndex = 1;
            treeView1.Nodes[0].Nodes[0].SelectedImageIndex = 1;

            treeView1.Nodes[0].Nodes[1].ImageIndex = 2;
            treeView1.Nodes[0].Nodes[1].SelectedImageIndex = 2;

            foreach (TreeNode node in (treeView1.Nodes[0].Nodes[1].Nodes))
            {
                node.ImageIndex = 3;
                node.SelectedImageIndex = 3;
            }

            treeView1.Nodes[0].Nodes[2].ImageIndex = 4;
            treeView1.Nodes[0].Nodes[2].SelectedImageIndex = 4;

            treeView1.Nodes[0].Nodes[2].Nodes[0].ImageIndex = 5;
            treeView1.Nodes[0].Nodes[2].Nodes[0].SelectedImageIndex = 5;

            treeView1.Nodes[0].Nodes[2].Nodes[1].ImageIndex = 6;
            treeView1.Nodes[0].Nodes[2].Nodes[1].SelectedImageIndex = 6;

            treeView1.Nodes[0].Nodes[2].Nodes[2].ImageIndex = 7;
            treeView1.Nodes[0].Nodes[2].Nodes[2].SelectedImageIndex = 7;

            treeView1.Nodes[0].Nodes[3].ImageIndex = 8;
            treeView1.Nodes[0].Nodes[3].SelectedImageIndex = 8;

            treeView1.Nodes[0].Nodes[3].Nodes[0].ImageIndex = 9;
            treeView1.Nodes[0].Nodes[3].Nodes[0].SelectedImageIndex = 9;

            treeView1.Nodes[0].Nodes[3].Nodes[1].ImageIndex = 10;
            treeView1.Nodes[0].Nodes[3].Nodes[1].SelectedImageIndex = 10;

            treeView1.Nodes[0].Nodes[3].Nodes[2].ImageIndex = 11;
            treeView1.Nodes[0].Nodes[3].Nodes[2].SelectedImageIndex = 11;

            foreach (TreeNode node in (treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes))
            {
                node.ImageIndex = 12;
                node.SelectedImageIndex = 12;
            }


            treeView1.Nodes[0].Nodes[4].ImageIndex = 13;
            treeView1.Nodes[0].Nodes[4].SelectedImageIndex = 13;
            foreach (TreeNode node in (treeView1.Nodes[0].Nodes[4].Nodes))
            {
                node.ImageIndex = 14;
                node.SelectedImageIndex = 14;
            }

            treeView1.Nodes[0].Nodes[5].ImageIndex = 15;
            treeView1.Nodes[0].Nodes[5].SelectedImageIndex = 15;

            treeView1.Nodes[0].Nodes[6].ImageIndex = 16;
            treeView1.Nodes[0].Nodes[6].SelectedImageIndex = 16;
        }
        public static void MessageBox_show(string str1, string str2)
        {
            // In Russian the caption is replaced: russianflag 1 gives the read title, 2 gives the
            // write title, and anything else gives a generic title.
            if (WriteData.language == "Russian")
            {
                if (WriteData.russianflag == 1)
                {
                    str2 = "Чтение";
                }
                else  if (WriteData.russianflag == 2)
                {
                    str2 = "Запись";
                }
                else
                {
                    str2 = "Подсказка";
                }
            }
            // Text and caption go into static WriteData fields instead of being passed to
            // MSG_Show.
            WriteData.promes = str1;
            WriteData.maintext = str2;
            // russianflag is reset so a later popup does not reuse the read or write caption.
            WriteData.russianflag = 0;
            MSG_Show MSG_Show1 = new MSG_Show();
            // ShowDialog blocks until the dialog closes. The form is then disposed because a modal
            // form is not disposed on close.
            MSG_Show1.ShowDialog();
            MSG_Show1.Dispose();
        }
        public void test_crc()
        {
            byte[] buffer = {0x00,0x01,0x00,0x08,0x40,0x00,0x40,0x00,0x00,0x00,0x1b,0xd0};
            ushort tst;
            // The CRC of the fixed 12-byte frame is kept only in the local tst.
            tst = this.crc_test(buffer, 12);

        }
        /// <summary>
        /// Bitwise CRC-16 with polynomial 0x1021 and initial value 0. It takes len bytes of bf,
        /// most significant bit first. A len of 0 returns 0, and a len larger than bf.Length
        /// throws.
        /// </summary>
        public ushort crc_test(byte[] bf, ushort len)
        {

            int i;
            ushort crc = 0;
            int j = 0;
            while (len-- != 0)
            {

                // i steps 0x80, 0x40, ... 0x01 to test each bit of the byte in turn.
                for (i = 0x80; i != 0; i /= 2)
                {
                    if ((crc & 0x8000) != 0)
                    {
                        // The shift drops bit 15 when stored back into the ushort. The XOR applies
                        // the polynomial when the old top bit was set.
                        crc *= 2;
                        crc ^= 0x1021;
                    }
                    else
                    {
                        crc *= 2;
                    }

                    // A second XOR for a set data bit means the polynomial is applied once, in
                    // net, only when the old top bit and the data bit differ. This matches the
                    // usual non-augmented CRC-16 update.
                    if ((bf[j] & i) != 0)

                        crc ^= 0x1021;

                }
                j++;


            }
            return crc;

        }
    }
}
