/*
 * Runs the main window's startup: it relabels menus, toolbar buttons and the navigation tree for
 * English or Russian, makes the child windows MDI children of this form, preloads several of them
 * with a Show/Hide pair, and fills the shared WriteData request structures with fixed header and
 * payload values. The tree is addressed purely by index, so its nodes must keep the order the Load
 * code expects. The static helpers count channels of one ChType among the first 32 entries of
 * WriteData.channels. FlushGroupNodes rebuilds the group-list branch from WriteData.groupLists and
 * rewrites each stored name into a padded 16-byte form as it goes. All of this reads global state
 * from WriteData, so its model, language and tables must be filled before these methods run.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace IntercomProgramSoft
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs when the form loads. It needs WriteData.IntercomModel, language, softName, fileName
        /// and the option strings already set. It also needs a tree whose root has at least seven
        /// children, with the third and fourth having three children each.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            string str = ",.";
            byte[] TestSendByte ={0x5f,0x5f,0x12,0x00,0x00,0x03,0x00,0x2b,0x02,0x00,0x58,0x11,0x06,0x00,0x20,0x12,0x20,0x12,0x03,0x00,0xff,0xff,0x55,0xaa};
            // For the 24-byte array the call gets 4 and TestSendByte.Length - 6 = 18, so the span
            // is indices 4 through 21, leaving out the first four and the last two bytes.
            UInt16 crc1 = BLCrc16CcittEncode(TestSendByte, 4, TestSendByte.Length - 6);
            byte[] TestSendByte1 = { 0x80, 0x06 };
            UInt16 crc2 = BLCrc16CcittEncode(TestSendByte1, 0, 2);

            byte[] bytes1 = {0x70,0x65,0x57,0x5b,0xe1,0x4f,0x48,0x51,0x31};
            byte[] bytes2 = {0x70,0x65,0x57,0x5b,0xe1,0x4f,0x53,0x90,0x31};
            byte[] bytes3 = {0x21,0x6a,0xdf,0x62,0x18,0x4f,0x48,0x51,0x31};
            string t1=Encoding.Unicode.GetString(bytes1);
            string t2=Encoding.Unicode.GetString(bytes2);
            string t3=Encoding.Unicode.GetString(bytes3).TrimEnd('\0');
            string str1 = "数字信道1";
            // The five-character string is padded with '\0' to eight characters, so UTF-16 gives
            // 16 bytes; trimming '\0' when decoding on the next line restores the original five
            // characters, the same fixed-width form FlushGroupNodes writes into groupLists.
            byte[] sendMsgTextByte = Encoding.Unicode.GetBytes(str1.PadRight(8, '\0'));
            string name = Encoding.Unicode.GetString(sendMsgTextByte).TrimEnd('\0');
            flushFreqscope();
            // Sets the default status text; the English and Russian branches below overwrite it,
            // so this text stays only for other language values.
            if(WriteData.IntercomModel=="D703")
            {
                toolStripStatusLabel2.Text="Cpsc 编程软件";
            }
            else
            {
                toolStripStatusLabel2.Text=WriteData.IntercomModel+"_Cpsc 编程软件";
            }
            // Only "English" and "Russian" are handled here; any other language value keeps the
            // designer texts, and its tree labels come from the final else branch after the MDI
            // setup.
            if(WriteData.language=="English")
            {
                信道导入ToolStripMenuItem.Text=    "Channel Import";
                信道导出ToolStripMenuItem.Text=    "Channel Export";
                联系人导入ToolStripMenuItem.Text=      "Contact Import";
                联系人导出ToolStripMenuItem.Text=     "Contact Export";
                测试模式ToolStripMenuItem.Text=       "Test Mode";
                bER校准测试ToolStripMenuItem.Text=       "BER Calibration test ";
                toolStripMenuItem1.Text=                "File";
                打开ToolStripMenuItem.Text=             "Open ...";
                保存ToolStripMenuItem.Text=              "Save";
                退出ToolStripMenuItem.Text=               "Exit";
                // One model string gets a fixed label; every other model shows its own model name
                // in front of the product title.
                if(WriteData.IntercomModel== "D720")
                {
                    toolStripStatusLabel2.Text =             "Welromex D30";
                }
                else
                {
                    toolStripStatusLabel2.Text =             WriteData.IntercomModel+"_Cpsc Programming software";
                }
                中文ToolStripMenuItem.Text=                "中文版本";
                英文ToolStripMenuItem.Text=               "English Version";
                机型信息ToolStripMenuItem.Text=             "Model";
                添加数字信道ToolStripMenuItem.Text=           "Add DigCh  Shfit+F6";
                添加模拟信道ToolStripMenuItem.Text=         "Add AnaCh  Shfit+F5";
                机型选择ToolStripMenuItem1.Text=                "Model Choose";
                删除ToolStripMenuItem.Text=                       "Delete";
                编程ToolStripMenuItem.Text=                  "Program";
                toolStripMenuItem3.Text=                   "Read data";
                toolStripMenuItem4.Text=                "Write data";
                读写频密码更改ToolStripMenuItem.Text=        "New Password";
                设置ToolStripMenuItem.Text=                   "Set";
                toolStripMenuItem2.Text=                       "Select SerialPort";
                设置语音增益ToolStripMenuItem.Text=          "Set voice gain";
                关于ToolStripMenuItem.Text=                  "About";
                toolStripButton4.Text=                    "Read Data";
                toolStripButton5.Text=                     "Write Data";
                toolStripButton1.Text=                            "Open data";
                toolStripButton2.Text=                          "Save data";
                toolStripButton3.Text=                              "Exit";
                 // From here the tree is addressed by position, so reordering or removing designer
                 // nodes moves labels onto the wrong nodes or throws ArgumentOutOfRangeException.
                 treeView1.Nodes[0].Text=                       "No Screen No Keypad Series";
                 treeView1.Nodes[0].Nodes[0].Text=               "Radio Information";
                 关于ToolStripMenuItem1.Text=                              "About";
                 帮助主题ToolStripMenuItem.Text=                           "Help";
                 treeView1.Nodes[0].Nodes[1].Text=                     "Channel Information";
                 // Builds CH 1 to CH 16 (i + 1 for i from 0 to 15); the language block after the
                 // MDI setup clears this branch again and puts three fixed children in their
                 // place.
                 treeView1.Nodes[0].Nodes[1].Nodes.Clear();
                    for (int i = 0; i < 16; i++)
                     {
                        treeView1.Nodes[0].Nodes[1].Nodes.Add("CH " + (i+1).ToString());
                     }
                        treeView1.Nodes[0].Nodes[2].Text=                   "General Settings";
                        treeView1.Nodes[0].Nodes[2].Nodes[0].Text =               "Settings";
                        treeView1.Nodes[0].Nodes[2].Nodes[1].Text =               "Keys Setting";
                        treeView1.Nodes[0].Nodes[2].Nodes[2].Text =               "Misc.11111";
                      treeView1.Nodes[0].Nodes[3].Text=                   "DMR Service";
                     treeView1.Nodes[0].Nodes[3].Nodes[0].Text=               "Basic Settings";
                        treeView1.Nodes[0].Nodes[3].Nodes[1].Text=               "Contact";
                        // Only in English do these three models get the receive-list label for the
                        // third DMR child; the Russian branch always uses the group-call label.
                        if(WriteData.IntercomModel=="D644"||WriteData.IntercomModel=="D643"||WriteData.IntercomModel=="D617")
                        {
                          treeView1.Nodes[0].Nodes[3].Nodes[2].Text=              "Rx List";
                        }
                        else
                        {
                            treeView1.Nodes[0].Nodes[3].Nodes[2].Text=              "Group Call";
                         }
                        // The group branch starts with a single placeholder child; FlushGroupNodes
                        // later rebuilds it from WriteData.groupLists.
                        treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes.Clear();
                        treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes.Add("List 1");
                     treeView1.Nodes[0].Nodes[4].Text=                   "Scan Information";
                    // The scan branch likewise keeps a single placeholder child after clearing.
                    treeView1.Nodes[0].Nodes[4].Nodes.Clear();
                   treeView1.Nodes[0].Nodes[4].Nodes.Add("Scan 1");
                     treeView1.Nodes[0].Nodes[5].Text=                 "Digit Emergency System";
                treeView1.Nodes[0].Nodes[6].Text=                      "Voice Encrypt";
            }else if(WriteData.language=="Russian")
         {
                // Several Russian strings contain U+00A0 no-break spaces, which are real
                // characters of the text, so any code comparing against these labels must include
                // them.
                信道导入ToolStripMenuItem.Text=    "\u00A0Импорт канала\u00A0";
                信道导出ToolStripMenuItem.Text=    "Экспорт каналов\u00A0";
                联系人导入ToolStripMenuItem.Text=      "Импорт контактов\u00A0";
                联系人导出ToolStripMenuItem.Text=     "Экспорт контактов\u00A0";
                测试模式ToolStripMenuItem.Text=       "Режим тестирования\u00A0";
                bER校准测试ToolStripMenuItem.Text=       "BER Калибровочные испытания\u00A0 ";
                toolStripMenuItem1.Text=                "Файл";
                打开ToolStripMenuItem.Text=             "Открыть ...";
                保存ToolStripMenuItem.Text=              "Сохранить";
                退出ToolStripMenuItem.Text=               "Выход";
                if(WriteData.IntercomModel== "D720")
                {
                    toolStripStatusLabel2.Text =             "Welromex D30";
                }
                else
                {
                 toolStripStatusLabel2.Text =             WriteData.IntercomModel+"_Cpsc Программное обеспечение\u00A0";
                }
                中文ToolStripMenuItem.Text=                "中文版本";
                英文ToolStripMenuItem.Text=               "English Version";
                机型信息ToolStripMenuItem.Text=             "Модель";
                机型选择ToolStripMenuItem1.Text=                "Выбор модели";
                编程ToolStripMenuItem.Text=                  "Данные";
                toolStripMenuItem3.Text=                   "Считывание данных";
                toolStripMenuItem4.Text=                "Запись данных";
                读写频密码更改ToolStripMenuItem.Text=        "Изменить пароль\u00A0";
                设置ToolStripMenuItem.Text=                   "Установки";
                toolStripMenuItem2.Text=                       "Выберите последовательный порт";
                设置语音增益ToolStripMenuItem.Text=          "Настройка усиления голоса";
                关于ToolStripMenuItem.Text=                  "О программе";
                toolStripButton4.Text=                    "Считывание данных";
                toolStripButton5.Text=                     "Запись данных";
                toolStripButton1.Text=                            "Открыть";
                toolStripButton2.Text=                          "Сохранить";
                toolStripButton3.Text=                              "Выход";
                 // Same positional updates as the English branch, except that the third DMR child
                 // is not chosen by model.
                 treeView1.Nodes[0].Text=                       "Серия без экрана";
                 treeView1.Nodes[0].Nodes[0].Text=               "Информация о рст.";
                 关于ToolStripMenuItem1.Text=                              "О программе";
                 帮助主题ToolStripMenuItem.Text=                           "Справка";
                 treeView1.Nodes[0].Nodes[1].Text=                     "Каналы";
                 treeView1.Nodes[0].Nodes[1].Nodes.Clear();
                    for (int i = 0; i < 16; i++)
                     {
                        treeView1.Nodes[0].Nodes[1].Nodes.Add("CH " + (i+1).ToString());
                     }
                        treeView1.Nodes[0].Nodes[2].Text=                   "Общие настройки";
                        treeView1.Nodes[0].Nodes[2].Nodes[0].Text =               "Настройки";
                        treeView1.Nodes[0].Nodes[2].Nodes[1].Text =               "Настройка клавиш";
                        treeView1.Nodes[0].Nodes[2].Nodes[2].Text =               "Misc.22222";
                      treeView1.Nodes[0].Nodes[3].Text=                   "Настройки DMR";
                     treeView1.Nodes[0].Nodes[3].Nodes[0].Text=               "Основные настройки";
                        treeView1.Nodes[0].Nodes[3].Nodes[1].Text=               "Контакты вызовов";
                        treeView1.Nodes[0].Nodes[3].Nodes[2].Text=              "Групповой вызов";
                       
                        treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes.Clear();
                        treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes.Add("List 1");
                     treeView1.Nodes[0].Nodes[4].Text=                   "Информация о сканировании";
                    treeView1.Nodes[0].Nodes[4].Nodes.Clear();
                   treeView1.Nodes[0].Nodes[4].Nodes.Add("Scan 1");
                     treeView1.Nodes[0].Nodes[5].Text=                 "Цифровая аварийная система";
                treeView1.Nodes[0].Nodes[6].Text=                      "Шифрование голоса";
            }
            ShowIcoOfTreeNode();
            // Each child gets MdiParent before its first Show, so it opens inside this window; the
            // Show/Hide pairs further down rely on this order.
            frm2.MdiParent = this;
            frm3.MdiParent = this;
            frm4.MdiParent = this;
            frm5.MdiParent = this;
            frm7.MdiParent = this;
            frm8.MdiParent = this;
            frm9.MdiParent = this;
            frm10.MdiParent = this;
            frm11.MdiParent = this;
             frm12.MdiParent = this;
            uselessf.MdiParent = this;
            menusetform.MdiParent = this;
            textform.MdiParent = this;
            channelInfoForm.MdiParent = this;
            DigChannelInfo.MdiParent = this;
            AnaChannelInfo.MdiParent = this;
            zonelistForm.MdiParent = this;
            MixChannel.MdiParent = this;
            zaxian.MdiParent = this;
            frm14.MdiParent = this;
            lonework.MdiParent = this;
            frm8_emg.MdiParent = this;
            frm12_aeskey.MdiParent = this;
            treeView1.ExpandAll();
            // CenterScreen forms open centered on the screen, Manual forms use their own Location;
            // chooseform, changePassWord, setmicspkform, setmicspkgain2, testMode,
            // setmicspkgain_ok and setup get a position here but no MdiParent.
            frm2.StartPosition = FormStartPosition.CenterScreen;
            frm3.StartPosition = FormStartPosition.Manual;
            frm4.StartPosition = FormStartPosition.Manual;
            frm5.StartPosition = FormStartPosition.CenterScreen;
           
            frm7.StartPosition = FormStartPosition.Manual;
            frm8.StartPosition = FormStartPosition.CenterScreen;
            frm9.StartPosition = FormStartPosition.CenterScreen;
            frm10.StartPosition = FormStartPosition.CenterScreen;
            frm11.StartPosition = FormStartPosition.CenterScreen;
            frm12.StartPosition = FormStartPosition.CenterScreen;
            chooseform.StartPosition = FormStartPosition.CenterScreen;
            changePassWord.StartPosition = FormStartPosition.CenterScreen;
            uselessf.StartPosition = FormStartPosition.Manual;
            menusetform.StartPosition = FormStartPosition.CenterScreen;
            textform.StartPosition = FormStartPosition.CenterScreen;
            setmicspkform.StartPosition = FormStartPosition.CenterScreen;
            setmicspkgain2.StartPosition = FormStartPosition.CenterScreen;
            testMode.StartPosition = FormStartPosition.CenterScreen;
            channelInfoForm.StartPosition = FormStartPosition.CenterScreen;
            DigChannelInfo.StartPosition = FormStartPosition.Manual;
            AnaChannelInfo.StartPosition = FormStartPosition.Manual;
            zonelistForm.StartPosition = FormStartPosition.Manual;
            zaxian.StartPosition = FormStartPosition.CenterScreen;
            frm14.StartPosition = FormStartPosition.CenterScreen;
            setmicspkgain_ok.StartPosition = FormStartPosition.CenterScreen;
            setup.StartPosition = FormStartPosition.CenterScreen;
            MixChannel.StartPosition = FormStartPosition.CenterScreen;
            // The title is the model, softName, " - " and the file name joined, e.g. model "A1",
            // softName "B" and file "c.dat" give "A1B - c.dat".
            this.Text = WriteData.IntercomModel + WriteData.softName + " - " + WriteData.fileName;
            if (WriteData.SetMicSpK=="Open")
            {
                设置语音增益ToolStripMenuItem.Visible = true;
            }
            else
            {
                设置语音增益ToolStripMenuItem.Visible = false;
            }
            // Both menu items leave Load hidden, so any later code that wants them must set
            // Visible to true again.
            设置语音增益ToolStripMenuItem.Visible = false;
            读写频密码更改ToolStripMenuItem.Visible = false;
            if(WriteData.language=="English")
            {
                // Leaves the channel branch with exactly three children at indices 0, 1 and 2
                // (digital, analog, zone), replacing the sixteen CH nodes.
                treeView1.Nodes[0].Nodes[1].Nodes.Clear();
                treeView1.Nodes[0].Nodes[1].Nodes.Add("Digital channel");
                treeView1.Nodes[0].Nodes[1].Nodes.Add("Analog channel");
                treeView1.Nodes[0].Nodes[1].Nodes.Add("Zone Set");
                treeView1.Nodes[0].Nodes[2].Nodes[2].Text="Tones Set";
                // Show followed by Hide creates each form's window and raises its Load event now
                // while leaving it invisible, so its controls exist before the user first opens
                // it.
                DigChannelInfo.Show();
                DigChannelInfo.Hide();
                AnaChannelInfo.Show();
                AnaChannelInfo.Hide();
                zonelistForm.Show();
                zonelistForm.Hide();
            }else if(WriteData.language=="Russian")
            {
                treeView1.Nodes[0].Nodes[1].Nodes.Clear();
                treeView1.Nodes[0].Nodes[1].Nodes.Add("Цифровые каналы");
                treeView1.Nodes[0].Nodes[1].Nodes.Add("Аналоговые каналы");
                treeView1.Nodes[0].Nodes[1].Nodes.Add("Зоны");
                treeView1.Nodes[0].Nodes[2].Nodes[2].Text="Настройка оповещений";
                DigChannelInfo.Show();
                DigChannelInfo.Hide();
                AnaChannelInfo.Show();
                AnaChannelInfo.Hide();
                zonelistForm.Show();
                zonelistForm.Hide();
            }
            else
            {
            // Any language other than English or Russian takes this branch, giving the same three
            // children and the same preload of the three forms.
            treeView1.Nodes[0].Nodes[1].Nodes.Clear();
            treeView1.Nodes[0].Nodes[1].Nodes.Add("数字信道");
            treeView1.Nodes[0].Nodes[1].Nodes.Add("模拟信道");
            treeView1.Nodes[0].Nodes[1].Nodes.Add("区域设置");
            treeView1.Nodes[0].Nodes[2].Nodes[2].Text="提示音";
                DigChannelInfo.Show();
                DigChannelInfo.Hide();
                AnaChannelInfo.Show();
                AnaChannelInfo.Hide();
                zonelistForm.Show();
                zonelistForm.Hide();
            }

            // Matches only the exact string "OPEN"; the new node lands at index 3 because the
            // general-settings branch has three children at this point, which is why the image
            // index can be set through Nodes[3].
            if(WriteData.LoneWorkVisible=="OPEN")
            {
                if(WriteData.language=="English")
                {
                     treeView1.Nodes[0].Nodes[2].Nodes.Add("LoneWork");
                }
                else if(WriteData.language=="Russian")
                {
                    treeView1.Nodes[0].Nodes[2].Nodes.Add("Работа в одиночку");
                }
                else
                {
                    treeView1.Nodes[0].Nodes[2].Nodes.Add("单独工作");
                }
                 treeView1.Nodes[0].Nodes[2].Nodes[3].ImageIndex = 19;
                treeView1.Nodes[0].Nodes[2].Nodes[3].SelectedImageIndex = 19;
            }
            
            // Same Show/Hide preload for four more children, so their Load handlers have run
            // before any of them is shown.
            frm10.Show();
            frm10.Hide();
            channelInfoForm.Show();
            channelInfoForm.Hide();
            
            frm3.Show();
            frm3.Hide();
            
             frm12.Show();
            frm12.Hide();
           
           
            // frm2 is the only child here that stays shown after Load, centered inside the MDI
            // area.
            frm2.Show();
              // In every header filled here len equals msgLen plus 12: 0x0010 = 0x0004 + 12 for
              // this connect request, and the same gap holds for every other request below, so a
              // new payload size must change both fields together.
              WriteData.psConnectReq.msgHead.len = 0x0010;
            WriteData.psConnectReq.msgHead.msgID = 0x118f;
            WriteData.psConnectReq.msgHead.msgLen = 0x0004;
            WriteData.psConnectReq.connect = 0X07260726;
            // Serialization comes after the header and connect value are set, so the byte form is
            // built from these filled fields.
            WriteData.PCSPConnectReq = StructureToByteArray(WriteData.psConnectReq);

            // 0x0190 = 0x0184 + 12, keeping the header gap of twelve.
            WriteData.psWTCCReq.msgHead.len = 0x0190;
            WriteData.psWTCCReq.msgHead.msgID = 0x11AC;
            WriteData.psWTCCReq.msgHead.msgLen = 0x0184;
            // Marks all 64 color-code entries valid; gSYSCC must hold at least 64 elements or the
            // indexing throws.
            for (UInt16 i = 0; i < 64; i++)
            {
                WriteData.psWTCCReq.gSYSCC[i].CcValid = 1;

            }

            // Each index gets its own constant from this fixed table; the values must stay paired
            // with their indices.
            WriteData.psWTCCReq.gSYSCC[0].colorCode = 0x00575F77;
            WriteData.psWTCCReq.gSYSCC[1].colorCode = 0x00577577;
            WriteData.psWTCCReq.gSYSCC[2].colorCode = 0x0057DD75;
            WriteData.psWTCCReq.gSYSCC[3].colorCode = 0x0057F775;
            WriteData.psWTCCReq.gSYSCC[4].colorCode = 0x0055577D;
            WriteData.psWTCCReq.gSYSCC[5].colorCode = 0x00557D7D;
            WriteData.psWTCCReq.gSYSCC[6].colorCode = 0x0055D57F;
            WriteData.psWTCCReq.gSYSCC[7].colorCode = 0x0055FF7F;
            WriteData.psWTCCReq.gSYSCC[8].colorCode = 0x005F555F;
            WriteData.psWTCCReq.gSYSCC[9].colorCode = 0x005F7F5F;
            WriteData.psWTCCReq.gSYSCC[10].colorCode = 0x005FD75D;
            WriteData.psWTCCReq.gSYSCC[11].colorCode = 0x005FFD5D;
            WriteData.psWTCCReq.gSYSCC[12].colorCode = 0x005D5D55;
            WriteData.psWTCCReq.gSYSCC[13].colorCode = 0x005D7755;
            WriteData.psWTCCReq.gSYSCC[14].colorCode = 0x005DDF57;
            WriteData.psWTCCReq.gSYSCC[15].colorCode = 0x005DF557;
            WriteData.psWTCCReq.gSYSCC[16].colorCode = 0x00775DD7;
            WriteData.psWTCCReq.gSYSCC[17].colorCode = 0x007777D7;
            WriteData.psWTCCReq.gSYSCC[18].colorCode = 0x0077DFD5;
            WriteData.psWTCCReq.gSYSCC[19].colorCode = 0x0077F5D5;
            WriteData.psWTCCReq.gSYSCC[20].colorCode = 0x007555DD;
            WriteData.psWTCCReq.gSYSCC[21].colorCode = 0x00757FDD;
            WriteData.psWTCCReq.gSYSCC[22].colorCode = 0x0075D7DF;
            WriteData.psWTCCReq.gSYSCC[23].colorCode = 0x0075FDDF;
            WriteData.psWTCCReq.gSYSCC[24].colorCode = 0x007F57FF;
            WriteData.psWTCCReq.gSYSCC[25].colorCode = 0x007F7DFF;
            WriteData.psWTCCReq.gSYSCC[26].colorCode = 0x007FD5FD;
            WriteData.psWTCCReq.gSYSCC[27].colorCode = 0x007FFFFD;
            WriteData.psWTCCReq.gSYSCC[28].colorCode = 0x007D5FF5;
            WriteData.psWTCCReq.gSYSCC[29].colorCode = 0x007D75F5;
            WriteData.psWTCCReq.gSYSCC[30].colorCode = 0x007DDDF7;
            WriteData.psWTCCReq.gSYSCC[31].colorCode = 0x007DF7F7;
            WriteData.psWTCCReq.gSYSCC[32].colorCode = 0x00D755F7;
            WriteData.psWTCCReq.gSYSCC[33].colorCode = 0x00D77FF7;
            WriteData.psWTCCReq.gSYSCC[34].colorCode = 0x00D7D7F5;
            WriteData.psWTCCReq.gSYSCC[35].colorCode = 0x00D7FDF5;
            WriteData.psWTCCReq.gSYSCC[36].colorCode = 0x00D55DFD;
            WriteData.psWTCCReq.gSYSCC[37].colorCode = 0x00D577FD;
            WriteData.psWTCCReq.gSYSCC[38].colorCode = 0x00D5DFFF;
            WriteData.psWTCCReq.gSYSCC[39].colorCode = 0x00D5F5FF;
            WriteData.psWTCCReq.gSYSCC[40].colorCode = 0x00DF5FDF;
            WriteData.psWTCCReq.gSYSCC[41].colorCode = 0x00DF75DF;
            WriteData.psWTCCReq.gSYSCC[42].colorCode = 0x00DFDDDD;
            WriteData.psWTCCReq.gSYSCC[43].colorCode = 0x00DFF7DD;
            WriteData.psWTCCReq.gSYSCC[44].colorCode = 0x00DD57D5;
            WriteData.psWTCCReq.gSYSCC[45].colorCode = 0x00DD7DD5;
            WriteData.psWTCCReq.gSYSCC[46].colorCode = 0x00DDD5D7;
            WriteData.psWTCCReq.gSYSCC[47].colorCode = 0x00DDFFD7;
            WriteData.psWTCCReq.gSYSCC[48].colorCode = 0x00F75757;
            WriteData.psWTCCReq.gSYSCC[49].colorCode = 0x00F77D57;
            WriteData.psWTCCReq.gSYSCC[50].colorCode = 0x00F7D555;
            WriteData.psWTCCReq.gSYSCC[51].colorCode = 0x00F7FF55;
            WriteData.psWTCCReq.gSYSCC[52].colorCode = 0x00F55F5D;
            WriteData.psWTCCReq.gSYSCC[53].colorCode = 0x00F5755D;
            WriteData.psWTCCReq.gSYSCC[54].colorCode = 0x00F5DD5F;
            WriteData.psWTCCReq.gSYSCC[55].colorCode = 0x00F5F75F;
            WriteData.psWTCCReq.gSYSCC[56].colorCode = 0x00FF5D7F;
            WriteData.psWTCCReq.gSYSCC[57].colorCode = 0x00FF777F;
            WriteData.psWTCCReq.gSYSCC[58].colorCode = 0x00FFDF7D;
            WriteData.psWTCCReq.gSYSCC[59].colorCode = 0x00FFF57D;
            WriteData.psWTCCReq.gSYSCC[60].colorCode = 0x00FD5575;
            WriteData.psWTCCReq.gSYSCC[61].colorCode = 0x00FD7F75;
            WriteData.psWTCCReq.gSYSCC[62].colorCode = 0x00FDD777;
            WriteData.psWTCCReq.gSYSCC[63].colorCode = 0x00FDFD77;

            // The key and update-key requests get only length and ID (0x0e = 0x02 + 12, 0x18 =
            // 0x0c + 12); receiver, sender and type are set only for the zone, version, reset and
            // disconnect requests, so the rest keep the values their fields already hold.
            WriteData.psKeyReq.msgHead.len = 0x000e;
            WriteData.psKeyReq.msgHead.msgLen = 0x0002;
            WriteData.psKeyReq.msgHead.msgID = 0x1191;
            WriteData.psUpDateKey.msgHead.len = 0x0018;
            WriteData.psUpDateKey.msgHead.msgLen = 0x000c;
            WriteData.psUpDateKey.msgHead.msgID = 0x1193;
            // 0x0250 = 0x0244 + 12; unlike the requests above, the zone request also gets receiver
            // 0x300, sender 0x2B00 and type 2.
            WriteData.psWTZoneReq.msgHead.len = 0x0250;
            WriteData.psWTZoneReq.msgHead.msgLen = 0x0244;
            WriteData.psWTZoneReq.msgHead.msgID = 0x1199;
            WriteData.psWTZoneReq.msgHead.receiverMID = 0x300;
            WriteData.psWTZoneReq.msgHead.senderMID = 0x2B00;
            WriteData.psWTZoneReq.msgHead.msgType = 2;
            // 0x0cb8 = 0x0cac + 12 for the text request.
            WriteData.psWTTextReq.msgHead.len = 0x0cb8;
            WriteData.psWTTextReq.msgHead.msgID = 0x119F;
            WriteData.psWTTextReq.msgHead.msgLen = 0x0cac;
            WriteData.psWTTextReq.text[0].Textnum = 1;
            // "hello" padded with '0' characters (not '\0') to 160 characters becomes 320 bytes,
            // while Textlen is 5 * 2 = 10, counting only the UTF-16 bytes of the real text.
            WriteData.psWTTextReq.text[0].Textcontent = Encoding.Unicode.GetBytes("hello".PadRight(160, '0'));
            WriteData.psWTTextReq.text[0].Textlen = (byte)("hello".Length*2);

            // 20 = 8 + 12, following the same header rule.
            WriteData.psReadReq.msgHead.len = 20;
            WriteData.psReadReq.msgHead.msgID = 0X11A1;
            WriteData.psReadReq.msgHead.msgLen = 8;

            //频段
            WriteData.psWTVERReq.msgHead.head=24415;
            // Only this request also sets head, crc and tail here; the decimal values 24415, 65535
            // and 43605 are 0x5F5F, 0xFFFF and 0xAA55 in hex, and 74 = 62 + 12.
            WriteData.psWTVERReq.msgHead.len = 74;
            WriteData.psWTVERReq.msgHead.receiverMID = 0x300;
            WriteData.psWTVERReq.msgHead.senderMID = 0x2B00;
            WriteData.psWTVERReq.msgHead.msgType = 2;
            WriteData.psWTVERReq.msgHead.msgID = 0X1197;
            WriteData.psWTVERReq.msgHead.msgLen = 62;
            WriteData.psWTVERReq.Freqscope = 0x03;
            WriteData.psWTVERReq.msgTail.crc=65535;
            WriteData.psWTVERReq.msgTail.tail=43605;

            /**********复位**************/
            WriteData.psEffectReq.msgHead.receiverMID = 0x300;
            WriteData.psEffectReq.msgHead.senderMID = 0x2B00;
            WriteData.psEffectReq.msgHead.msgType = 2;
            WriteData.psEffectReq.msgHead.msgID = 0X1195;
            WriteData.psEffectReq.msgHead.len = 18;
            WriteData.psEffectReq.msgHead.msgLen = 6;
            WriteData.psEffectReq.Reset = 0x12201220;

            WriteData.pcDisconnectReq.msgHead.receiverMID = 0x300;
            WriteData.pcDisconnectReq.msgHead.senderMID = 0x2B00;
            WriteData.pcDisconnectReq.msgHead.msgType = 2;
            // The disconnect request and pcEffectReq share message ID 0x1158 and the same 18/6
            // lengths; they differ only in the payload fields set after the header.
            WriteData.pcDisconnectReq.msgHead.msgID = 0X1158;
            WriteData.pcDisconnectReq.msgHead.len = 18;
            WriteData.pcDisconnectReq.msgHead.msgLen = 6;
            WriteData.pcDisconnectReq.DisconnectFlag = 0x5FF50AA0;
            WriteData.pcDisconnectReq.Opt = 0;
            WriteData.pcDisconnectReq.Reset = 1;

            WriteData.pcEffectReq.msgHead.receiverMID = 0x300;
            WriteData.pcEffectReq.msgHead.senderMID = 0x2B00;
            WriteData.pcEffectReq.msgHead.msgType = 2;
            WriteData.pcEffectReq.msgHead.msgID = 0X1158;
            WriteData.pcEffectReq.msgHead.len = 18;
            WriteData.pcEffectReq.msgHead.msgLen = 6;
            WriteData.pcEffectReq.Reset = 0x12201220;
           
            
            // English and Russian set the root label here; other languages keep whatever NodeStr
            // already held.
            if(WriteData.language=="English")
            {
                NodeStr = "No Screen No Keypad Series";
            }
            else if(WriteData.language=="Russian")
            {
                NodeStr = "Серия без экрана";
            }
            // These three models override the language choice, e.g. "C1200" with Russian still
            // gives the root text "C1200".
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
                NodeStr = "D430V";
            }

            treeView1.Nodes[0].Text = NodeStr;
            bool AnalogtoDigital = false;
            // Removing the second general-settings child shifts later siblings down one index, so
            // an added LoneWork node moves from index 3 to 2; positional lookups in this branch
            // after Load must allow for that.
            if (WriteData.IntercomModel == "SDM380")
            {
                treeView1.Nodes[0].Nodes[2].Nodes[1].Remove();
            }
        }
        /// <summary>
        /// Counts entries among the first 32 of WriteData.channels with ChType 2. Both branches of
        /// the model test set TotalNum to 32, so the scan length never depends on the model and
        /// channels must hold at least 32 entries. The result runs from 0 to 32; e.g. five entries
        /// of type 2 and the rest type 1 return 5.
        /// </summary>
        public static int AnachannelC()
        {
            int Num;
            int i;
            int TotalNum = 16;
            int TotalNum1;
            if (WriteData.IntercomModel == "D644" || WriteData.IntercomModel == "D643" || WriteData.IntercomModel == "D632" || WriteData.IntercomModel == "D641" || WriteData.IntercomModel == "D702" || WriteData.IntercomModel =="PD660")
            {
                TotalNum = 32;
            }
            else
            {
                TotalNum = 32;
            }
            Num = 0;
            for (i = 0; i < TotalNum; i++)
            {
                if (WriteData.channels[i].ChType == 2)
                {
                    Num++;
                }
            }
            TotalNum1 = Num;
            return TotalNum1;
        }
        /// <summary>
        /// Same 32-entry scan counting ChType 1; with five type 2 entries and twenty-seven type 1
        /// entries this returns 27.
        /// </summary>
        public static int DigchannelC()
        {
            int Num;
            int i;
            int TotalNum = 16;
            int TotalNum1;
            if (WriteData.IntercomModel == "D644" || WriteData.IntercomModel == "D643" || WriteData.IntercomModel == "D632" || WriteData.IntercomModel == "D641" || WriteData.IntercomModel == "D702" || WriteData.IntercomModel == "PD660")
            {
                TotalNum = 32;
            }
            else
            {
                TotalNum = 32;
            }
            Num = 0;
            for (i = 0; i < TotalNum; i++)
            {
                if (WriteData.channels[i].ChType == 1)
                {
                    Num++;
                }
            }
            TotalNum1 = Num;
            return TotalNum1;
        }
        /// <summary>
        /// Same 32-entry scan counting ChType 3.
        /// </summary>
        public static int DigPrichannelC()
        {
            int Num;
            int i;
            int TotalNum = 16;
            int TotalNum1;
            if (WriteData.IntercomModel == "D644" || WriteData.IntercomModel == "D643" || WriteData.IntercomModel == "D632" || WriteData.IntercomModel == "D641" || WriteData.IntercomModel == "D702" || WriteData.IntercomModel == "PD660")
            {
                TotalNum = 32;
            }
            else
            {
                TotalNum = 32;
            }
            Num = 0;
            for (i = 0; i < TotalNum; i++)
            {
                if (WriteData.channels[i].ChType == 3)
                {
                    Num++;
                }
            }
            TotalNum1 = Num;
            return TotalNum1;
        }
        /// <summary>
        /// Same 32-entry scan counting ChType 4; an entry with any ChType other than 1 to 4, such
        /// as 0, is counted by none of these four helpers.
        /// </summary>
        public static int AnaPrichannelC()
        {
            int Num;
            int i;
            int TotalNum = 16;
            int TotalNum1;
            if (WriteData.IntercomModel == "D644" || WriteData.IntercomModel == "D643" || WriteData.IntercomModel == "D632" || WriteData.IntercomModel == "D641" || WriteData.IntercomModel == "D702" || WriteData.IntercomModel == "PD660")
            {
                TotalNum = 32;
            }
            else
            {
                TotalNum = 32;
            }
            Num = 0;
            for (i = 0; i < TotalNum; i++)
            {
                if (WriteData.channels[i].ChType == 4)
                {
                    Num++;
                }
            }
            TotalNum1 = Num;
            return TotalNum1;
        }
        /// <summary>
        /// Counts every slot of 32 with a nonzero GroupListNum, including slots after a zero gap;
        /// e.g. numbers 3, 0, 5 and then zeros give 2, while FlushGroupNodes builds only one node
        /// because it stops at the first zero.
        /// </summary>
        private int GrouplistsC()
        {
            int countlist = 0;
            for (int j = 0; j < 32; j++)
            {
                if (WriteData.groupLists[j].GroupListNum != 0)
                {
                    countlist++;
                }
            }
            return countlist;
        }
        /// <summary>
        /// Rebuilds the group-list branch with one node per list, stopping at the first slot whose
        /// GroupListNum is 0; it also rewrites each stored name as it goes, so calling it changes
        /// WriteData.groupLists.
        /// </summary>
        public void FlushGroupNodes()
        {
            treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes.Clear();
            for (int i = 0; i < 32; i++)
            {
                 string name;
                if(WriteData.groupLists[i].GroupListNum==0)
                {
                    break;
                }
                // Decodes the stored UTF-16 name, drops trailing '\0' and pads back to eight
                // characters, so a three-character name becomes 16 bytes ending in five '\0'
                // characters; PadRight never shortens, so a name over eight characters keeps its
                // length.
                name = Encoding.Unicode.GetString(WriteData.groupLists[i].GroupListName).TrimEnd('\0');
                 WriteData.groupLists[i].GroupListName = Encoding.Unicode.GetBytes(name.PadRight(8, '\0'));
                // The branch was cleared above, so for each i the count equals i and a node is
                // added; the node text comes from the padded bytes without trimming, so the
                // trailing '\0' characters stay in the label.
                if(treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes.Count<= i)
                {
                     treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes.Add(Encoding.Unicode.GetString(WriteData.groupLists[i].GroupListName));
                }
                treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes[i].Text = Encoding.Unicode.GetString(WriteData.groupLists[i].GroupListName);
            }
            // Uses the all-slot count from GrouplistsC, which can be larger than the number of
            // nodes built above when a zero slot sits between filled ones.
            int totalcount = GrouplistsC();

        }
    }
}
