/*
 * Edits a list of up to 30 voice encryption keys, keeping grid row i in step with the shared slot
 * WriteData.vockeys[i], which holds a number, a type, a UTF-16 name and key bytes. Single cell
 * edits, row additions and removals write into the slots, and ActivatedForm redraws the grid from
 * them. The first slot whose number or type is 0 ends the list. FrmMain.BRILAREL_ARC_SUPPORT picks
 * the key format: up to 10 hex digits stored big-endian in bytes 0 to 4, or up to 8 digits stored
 * one per nibble with 0xF as filler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace IntercomProgramSoft
{
    /// <summary>
    /// Grid row i and slot WriteData.vockeys[i] describe the same key, so code that adds, removes
    /// or reorders rows has to rewrite the slots as well; otherwise the next ActivatedForm call
    /// redraws the old slot contents over the grid.
    /// </summary>
    public class Form12 : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Column1 holds the key name and Column2 the key text; the code reaches them as cell index
        /// 0 and cell index 1.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.Button button2;

        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        /// <summary>
        /// Reads one value from the INI file at filePath into retVal, returning def when the
        /// section or key is absent.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern long GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// Inside this class the bare name EventHandler means this parameterless delegate, which is
        /// why the designer code spells System.EventHandler in full.
        /// </summary>
        public delegate void EventHandler();
        /// <summary>
        /// Raised from checkBox1_CheckedChanged each time the checkbox changes state; the form
        /// itself does not subscribe to it.
        /// </summary>
        public event Form12.EventHandler pswplay;

        /// <summary>
        /// INI file read by the constructor: data.ini in the application's base directory.
        /// </summary>
        private string FileName = System.AppDomain.CurrentDomain.BaseDirectory + "data.ini";

        /// <summary>
        /// Column2.MaxInputLength follows the key format. Digit keys fit in 8 characters. With
        /// BRILAREL_ARC_SUPPORT, hex keys fit in 10 characters, which is 8 hex digits plus one
        /// extra byte.
        /// </summary>
        public Form12()
        {
            InitializeComponent();
            StringBuilder temp = new StringBuilder(255);
            // The current WriteData.voiceEncrypt is passed as the default, so a missing section or
            // key parses back to the same value; a non-numeric entry makes Convert.ToInt32 throw a
            // FormatException.
            GetPrivateProfileString("Encryption", "VoiceEncryptType", WriteData.voiceEncrypt.ToString(), temp, 256, this.FileName);
            WriteData.voiceEncrypt = Convert.ToInt32(temp.ToString());
            // Whatever the INI value was, voiceEncrypt ends as 1, which is the value the
            // digit-mode packing in FrmDataWriteToCpscData needs before it writes any key bytes.
            WriteData.voiceEncrypt = 1;
            Column2.MaxInputLength = 8;
            if (FrmMain.BRILAREL_ARC_SUPPORT)
            {
                Column2.MaxInputLength = 10;
            }
            // The slots are reset while the form is being built, so key data that
            // WriteData.vockeys held before this form was created is replaced.
            InitCpscKeyData();
        }
        /// <summary>
        /// Resets all 30 slots of both vockeys and vockeys_aes, then makes slot 0 an entry named
        /// "Key 1" with number 1, type 1 and a default key in the current format.
        /// </summary>
        public void InitCpscKeyData()
        {
            for (int i = 0; i < 30; i++)
            {
                WriteData.vockeys[i] = new sVockey(1);
                WriteData.vockeys_aes[i] = new sVockey_Aes(1);
            }
            if (FrmMain.BRILAREL_ARC_SUPPORT)
            {
                WriteData.vockeys[0].Voicekeynum = 1;
                WriteData.vockeys[0].Type = 1;
                // "Key 1" padded with zero characters to 8 chars is 16 bytes in UTF-16;
                // ActivatedForm trims the trailing zero characters again when it shows the name.
                WriteData.vockeys[0].Voicekeyname = Encoding.Unicode.GetBytes("Key 1".PadRight(8, '\0'));
                Array.Clear(WriteData.vockeys[0].Voicekeykey, 0, 16);
                // All 16 key bytes start as 0xFF, so the bytes after the ones written below stay
                // filler.
                for (byte i = 0; i < 16; i++)
                {
                    WriteData.vockeys[0].Voicekeykey[i] = 0xff;
                }
                string keyStr = "123456789A";
                string StrParam_H = keyStr.Substring(0, 8);
                string StrParam_L = keyStr.Substring(8, 2);
                // Hex mode stores the key big-endian: on a little-endian machine 0x12345678 gives
                // bytes 78 56 34 12, which are copied in reverse so that slot bytes 0 to 3 read 12
                // 34 56 78. Byte 4 takes 0x9A from the last two digits, and the grid shows
                // 123456789A.
                byte[] result_H = BitConverter.GetBytes(Convert.ToUInt32(StrParam_H, 16));
                byte result_L = Convert.ToByte(StrParam_L, 16);
                WriteData.vockeys[0].Voicekeykey[0] = result_H[3];
                WriteData.vockeys[0].Voicekeykey[1] = result_H[2];
                WriteData.vockeys[0].Voicekeykey[2] = result_H[1];
                WriteData.vockeys[0].Voicekeykey[3] = result_H[0];
                WriteData.vockeys[0].Voicekeykey[4] = result_L;
            }
            else
            {
                WriteData.vockeys[0].Voicekeynum = 1;
                WriteData.vockeys[0].Type = 1;
                WriteData.vockeys[0].Voicekeyname = Encoding.Unicode.GetBytes("Key 1".PadRight(8, '\0'));
                Array.Clear(WriteData.vockeys[0].Voicekeykey, 0, 16);
                for (byte i = 0; i < 16; i++)
                {
                    WriteData.vockeys[0].Voicekeykey[i] = 0xff;
                }
                // Digit mode keeps BitConverter's order: 0x12345678 is stored as 78 56 34 12,
                // which ActivatedForm reads back nibble by nibble as 12345678.
                uint param = Convert.ToUInt32("12345678", 16);
                byte[] param_ToHex_L_M_H_Low = BitConverter.GetBytes(param);//将int32转换为字节数组
                WriteData.vockeys[0].Voicekeykey[0] = param_ToHex_L_M_H_Low[0];
                WriteData.vockeys[0].Voicekeykey[1] = param_ToHex_L_M_H_Low[1];
                WriteData.vockeys[0].Voicekeykey[2] = param_ToHex_L_M_H_Low[2];
                WriteData.vockeys[0].Voicekeykey[3] = param_ToHex_L_M_H_Low[3];
            }
        }

        /// <summary>
        /// Fills slot index with a new key. num becomes the stored Voicekeynum, which the display
        /// loop needs to be non-zero. In digit mode only 8-character keys are packed; for any other
        /// length the key bytes are left as they were. The grid is refreshed from the slots at the
        /// end.
        /// </summary>
        private void addVoiceKeyDMR(int index,int num,string name, string key)
        {
            WriteData.vockeys[index].Voicekeynum = (byte)(num);
            WriteData.vockeys[index].Type = 1;
            WriteData.vockeys[index].Voicekeyname = Encoding.Unicode.GetBytes(name.PadRight(8, '\0'));
          
            // The key has to parse as a hex uint32 in both modes, so a non-hex key, or one with
            // more than 8 hex digits, throws here after the number and name are already set.
            byte[] keyBytes = BitConverter.GetBytes(Convert.ToUInt32(key, 16));
            if (FrmMain.BRILAREL_ARC_SUPPORT)
            {
                byte[] result = new byte[4];
                byte result_L = 0;
                // For any length other than 8, result stays four zero bytes and result_L stays 0,
                // so bytes 0 to 4 become zero. With "12345678", bytes 0 to 4 become 12 34 56 78
                // FF.
                if (key.Length == 8)
                {
                    result = BitConverter.GetBytes(Convert.ToUInt32(key, 16));
                    result_L = 0xff;
                }
                WriteData.vockeys[index].Voicekeykey[0] = result[3];
                WriteData.vockeys[index].Voicekeykey[1] = result[2];
                WriteData.vockeys[index].Voicekeykey[2] = result[1];
                WriteData.vockeys[index].Voicekeykey[3] = result[0];
                WriteData.vockeys[index].Voicekeykey[4] = result_L;
            }
            else
            {
                if (key.Length == 8)
                {
                    WriteData.vockeys[index].Voicekeykey[0] = keyBytes[0];
                    WriteData.vockeys[index].Voicekeykey[1] = keyBytes[1];
                    WriteData.vockeys[index].Voicekeykey[2] = keyBytes[2];
                    WriteData.vockeys[index].Voicekeykey[3] = keyBytes[3];
                }
            }
            // Redrawing also sets the new row's key cell to the text rebuilt from the slot; in hex
            // mode the default key then shows as 12345678FF.
            ActivatedForm();
        }

        /// <summary>
        /// Cancelling the close and hiding keeps this instance and its grid alive, so the next Show
        /// reuses it and the Activated event redraws it from the slots.
        /// </summary>
        private void Form12_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Only the exact value "English" switches the captions; any other language value keeps the
        /// designer texts.
        /// </summary>
        private void Form12_Load(object sender, EventArgs e)
        {
    
            if (WriteData.language == "English")
            {
                this.Text = ("Voice Encrypt");
                this.dataGridView1.Columns[0].HeaderText = "Key Alias";
                this.dataGridView1.Columns[1].HeaderText = "Key ID";
                this.button1.Text = "Add";
                this.button3.Text = "Remove";
            }
        }

        /// <summary>
        /// Adds a row named with the lowest unused "Key n" and the key 12345678. Example: with rows
        /// Key 1 and Key 3, n = 1 clashes and n = 2 does not, so Key 2 is added. With Count rows,
        /// at most Count names can clash, so the search ends by n = Count + 1.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int Count = this.dataGridView1.RowCount;
            int i = 1;
            int flag = 1;
            // The limit of 30 matches the slot count the other loops use; the RowsAdded handler
            // also disables the button once 30 rows exist.
            if (Count >= 30)
            {
                return;
            }
            while (true)
            {
                flag = 1;
                for (int k = 0; k < this.dataGridView1.RowCount;k++ )
                {
                    if (("Key " + i.ToString())== this.dataGridView1.Rows[k].Cells[0].Value.ToString())
                    {
                        flag = 0;
                        break;
                    }
                }
                if (flag == 1)
                {
                    string addStrName = "Key " + i.ToString();
                    string addStrKey = "12345678";
                    string[] Params = { addStrName, addStrKey };
                    this.dataGridView1.Rows.Add(Params);
                    // Count is the row count from before the add, so it is the new row's index,
                    // and Count + 1 is its 1-based key number, the same numbering
                    // FrmDataWriteToCpscData assigns.
                    addVoiceKeyDMR(Count, Count + 1, addStrName, addStrKey);
                    break;
                }
                i++;
            }
        }

        /// <summary>
        /// Removes the selected rows, from the last one back, but never the only row left. After
        /// that, every slot is rebuilt from the grid so the remaining keys stay numbered 1..n with
        /// no gaps.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.RowCount <= 1)
            {
                return;
            }
            // Removing a row also drops it from SelectedRows, so walking from the last index down
            // keeps the indices still to be visited valid. The RowCount test stops with one row
            // left even when every row is selected.
            for (int i = this.dataGridView1.SelectedRows.Count - 1; i >= 0 && this.dataGridView1.RowCount > 1; i--)
            {
                this.dataGridView1.Rows.Remove(this.dataGridView1.SelectedRows[i]);
            }
            this.FrmDataWriteToCpscData();
        }

        /// <summary>
        /// Redraws the grid from the slots: each valid slot gets a row, its name and, for type 1,
        /// its key text, and then readCnf2 trims the rows past the list. It runs on activation,
        /// after a key is added and after each key edit, so the key cell always shows the packed
        /// form rather than the text typed.
        /// </summary>
        public void ActivatedForm()
        {
            if (FrmMain.BRILAREL_ARC_SUPPORT)
            {
                Column2.MaxInputLength = 10;
            }
            else
            {
                Column2.MaxInputLength = 8;
            }

            for (int i = 0; i < 30; i++)
            {
                // A slot with number 0 or type 0 ends the list; slots after it are not read, even
                // if they hold data.
                if (WriteData.vockeys[i].Voicekeynum == 0 || WriteData.vockeys[i].Type == 0)
                {
                    break;
                }
                if (this.dataGridView1.Rows.Count <= i)
                {
                    this.dataGridView1.Rows.Add();
                }
                // TrimEnd with a one-element char array trims '\0', because a new char array holds
                // '\0', so the zero padding of the name is removed.
                this.dataGridView1.Rows[i].Cells[0].Value = Encoding.Unicode.GetString(WriteData.vockeys[i].Voicekeyname).TrimEnd(new char[1]);
                string str = "";
                if (WriteData.vockeys[i].Type == 1)
                {
                    byte[] nums = new byte[10];
                    int forCycle = 8;
                    int par = 3;
                    if (FrmMain.BRILAREL_ARC_SUPPORT)
                    {
                        // A byte 4 of 0xFF marks a key of 8 digits or fewer.
                        if (WriteData.vockeys[i].Voicekeykey[4] != 0xff)
                        {
                            forCycle = 10;
                            par = 4;
                        }
                    }
                    // Splits each key byte into two nibbles, high nibble first: byte 0x78 gives
                    // nums[0] = 7 and nums[1] = 8.
                    for (int j = 0; j < forCycle; j++)
                    {
                        if (j % 2 == 1)
                        {
                            nums[j] = (byte)(WriteData.vockeys[i].Voicekeykey[(j / 2)] & 0xf);
                        }
                        else
                        {
                            nums[j] = (byte)((WriteData.vockeys[i].Voicekeykey[(j / 2)] >> 4) & 0xf);
                        }
                    }
                    if (FrmMain.BRILAREL_ARC_SUPPORT)
                    {
                        byte[] param_high_8 = new byte[5];
                        for (int k = 0; k < 5; k++)
                        {
                            param_high_8[k] = WriteData.vockeys[i].Voicekeykey[k];
                        }
                        // Hex mode always shows all five bytes as 10 uppercase hex digits, filler
                        // included: key "12", stored as 12 FF FF FF FF, appears as 12FFFFFFFF.
                        str = BitConverter.ToString(param_high_8).Replace("-", "");
                    }
                    else
                    {
                        // Digit mode reads byte pairs from byte 3 down to byte 0 and skips every
                        // nibble of 15. Stored 78 56 34 12 gives nums 7,8,5,6,3,4,1,2 and the text
                        // 12345678; stored 23 F1 FF FF gives 2,3,15,1,15,15,15,15 and the text
                        // 123.
                        for (int k = par; k >= 0; k--)
                        {
                            if (nums[(k * 2)] != 15)
                            {
                                str += nums[(k * 2)].ToString();
                            }
                            if (nums[(k * 2) + 1] != 15)
                            {
                                str += (nums[(k * 2) + 1]).ToString();
                            }
                        }
                    }
                    this.dataGridView1.Rows[i].Cells[1].Value = str;
                }
            }
            // Removes any rows at or beyond the first empty slot, which the loop above never
            // reaches.
            this.readCnf2();
        }

        private void Form12_Activated(object sender, EventArgs e)
        {
            ActivatedForm();
        }

        /// <summary>
        /// Keeps the buttons in step with the row limits: any added row makes Remove available, and
        /// reaching 30 rows disables Add.
        /// </summary>
        private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            this.button3.Enabled = true;
            if (this.dataGridView1.RowCount >= 30)
            {
                this.button1.Enabled = false;
            }
        }

        /// <summary>
        /// Any removal makes Add available again; at one row or fewer, Remove is disabled, matching
        /// the guard in button3_Click.
        /// </summary>
        private void dataGridView1_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            this.button1.Enabled = true;
            if (this.dataGridView1.RowCount <= 1)
            {
                this.button3.Enabled = false;
            }
        }
        /// <summary>
        /// Rebuilds every slot from the grid. Row i becomes slot i, with number i + 1, type 1, its
        /// name padded to 8 characters and its key packed by mode. Slots from RowCount to 29 are
        /// cleared to number 0 and type 0, and the first of them ends ActivatedForm's loop and
        /// fixes readCnf2's count. The grid can have at most 30 rows, since slot i is indexed
        /// directly.
        /// </summary>
        public void FrmDataWriteToCpscData()
        {
            byte[] keyBytes = new byte[4];
            for (int i = 0; i < this.dataGridView1.RowCount; i++)
            {
                WriteData.vockeys[i].Voicekeynum = (byte)(i + 1);
                WriteData.vockeys[i].Type = 1;
                WriteData.vockeys[i].Voicekeyname = System.Text.Encoding.Unicode.GetBytes(this.dataGridView1.Rows[i].Cells[0].Value.ToString().PadRight(8, '\0'));
                // A new array of 16 zero bytes replaces the old key, so no byte of a previous key
                // survives; in digit mode, bytes the switch does not write stay 0.
                WriteData.vockeys[i].Voicekeykey = System.Text.Encoding.Unicode.GetBytes("".PadRight(8, '\0'));
                if (FrmMain.BRILAREL_ARC_SUPPORT)
                {
                    for (int j = 0; j < 16; j++)
                    {
                        WriteData.vockeys[i].Voicekeykey[j] = 0xff;
                    }
                }
                if (FrmMain.BRILAREL_ARC_SUPPORT)
                {
                    string StrParam = this.dataGridView1.Rows[i].Cells[1].Value.ToString();
                    byte[] result = new byte[4];
                    byte result_L = 0;
                    // Hex mode pads keys of under 8 digits on the right with f up to 8 digits,
                    // writes them big-endian and sets byte 4 to 0xFF. A 9th digit becomes the high
                    // nibble of byte 4 with F below it, and 10 digits fill byte 4. Example: "ABC"
                    // becomes 0xABCFFFFF, stored as AB CF FF FF FF.
                    switch (StrParam.Length)
                    {
                        case 1:
                            result = BitConverter.GetBytes(Convert.ToUInt32(StrParam + "fffffff", 16));
                            result_L = 0xff;
                            break;
                        case 2:
                            result = BitConverter.GetBytes(Convert.ToUInt32(StrParam + "ffffff", 16));
                            result_L = 0xff;
                            break;
                        case 3:
                            result = BitConverter.GetBytes(Convert.ToUInt32(StrParam + "fffff", 16));
                            result_L = 0xff;
                            break;
                        case 4:
                            result = BitConverter.GetBytes(Convert.ToUInt32(StrParam + "ffff", 16));
                            result_L = 0xff;
                            break;
                        case 5:
                            result = BitConverter.GetBytes(Convert.ToUInt32(StrParam + "fff", 16));
                            result_L = 0xff;
                            break;
                        case 6:
                            result = BitConverter.GetBytes(Convert.ToUInt32(StrParam + "ff", 16));
                            result_L = 0xff;
                            break;
                        case 7:
                            result = BitConverter.GetBytes(Convert.ToUInt32(StrParam + "f", 16));
                            result_L = 0xff;
                            break;
                        case 8:
                            result = BitConverter.GetBytes(Convert.ToUInt32(StrParam, 16));
                            result_L = 0xff;
                            break;
                        case 9:
                            {
                                string StrParam_H = StrParam.Substring(0, 8);
                                string StrParam_L = StrParam.Substring(8, 1);
                                result = BitConverter.GetBytes(Convert.ToUInt32(StrParam_H, 16));
                                result_L = Convert.ToByte(StrParam_L + "f", 16);
                            }
                            break;
                        case 10:
                            {
                                string StrParam_H = StrParam.Substring(0, 8);
                                string StrParam_L = StrParam.Substring(8, 2);
                                result = BitConverter.GetBytes(Convert.ToUInt32(StrParam_H, 16));
                                result_L = Convert.ToByte(StrParam_L, 16);
                            }
                            break;
                        // An empty or longer key leaves result as four zeros and result_L as 0, so
                        // bytes 0 to 4 are written as zero.
                        default:

                            break;
                    }
                    WriteData.vockeys[i].Voicekeykey[0] = result[3];
                    WriteData.vockeys[i].Voicekeykey[1] = result[2];
                    WriteData.vockeys[i].Voicekeykey[2] = result[1];
                    WriteData.vockeys[i].Voicekeykey[3] = result[0];
                    WriteData.vockeys[i].Voicekeykey[4] = result_L;
                }
                else
                {
                    // Digit mode puts an F in front of odd-length keys so the digits fill whole
                    // bytes, copies the bytes the digits occupy from the little-endian value and
                    // sets the rest of bytes 0 to 3 to 0xFF. Example: "12345" becomes 0xF12345,
                    // giving bytes 45 23 F1 and then FF in byte 3. Each continue moves on to the
                    // next row.
                    switch (this.dataGridView1.Rows[i].Cells[1].Value.ToString().Length)
                    {
                        case 1:
                            // With any voiceEncrypt value other than 1, this row's key bytes stay
                            // zero.
                            if (WriteData.voiceEncrypt != 1)
                            {
                                continue;
                            }
                            keyBytes = BitConverter.GetBytes(Convert.ToUInt32("F" + this.dataGridView1.Rows[i].Cells[1].Value.ToString(), 16));
                            WriteData.vockeys[i].Voicekeykey[0] = keyBytes[0];
                            for (int j = 1; j < 4; j++)
                            {
                                WriteData.vockeys[i].Voicekeykey[j] = 0xff;
                            }
                            continue;
                        case 2:
                            if (WriteData.voiceEncrypt != 1)
                            {
                                continue;
                            }
                            keyBytes = BitConverter.GetBytes(Convert.ToUInt32(this.dataGridView1.Rows[i].Cells[1].Value.ToString(), 16));
                            WriteData.vockeys[i].Voicekeykey[0] = keyBytes[0];
                            for (int j = 1; j < 4; j++)
                            {
                                WriteData.vockeys[i].Voicekeykey[j] = 0xff;
                            }
                            continue;
                        case 3:
                            if (WriteData.voiceEncrypt != 1)
                            {
                                continue;
                            }
                            keyBytes = BitConverter.GetBytes(Convert.ToUInt32("F" + this.dataGridView1.Rows[i].Cells[1].Value.ToString(), 16));
                            WriteData.vockeys[i].Voicekeykey[0] = keyBytes[0];
                            WriteData.vockeys[i].Voicekeykey[1] = keyBytes[1];
                            for (int j = 2; j < 4; j++)
                            {
                                WriteData.vockeys[i].Voicekeykey[j] = 0xff;
                            }
                            continue;
                        case 4:
                            if (WriteData.voiceEncrypt != 1)
                            {
                                continue;
                            }
                            keyBytes = BitConverter.GetBytes(Convert.ToUInt32(this.dataGridView1.Rows[i].Cells[1].Value.ToString(), 16));
                            WriteData.vockeys[i].Voicekeykey[0] = keyBytes[0];
                            WriteData.vockeys[i].Voicekeykey[1] = keyBytes[1];
                            for (int j = 2; j < 4; j++)
                            {
                                WriteData.vockeys[i].Voicekeykey[j] = 0xff;
                            }
                            continue;
                        case 5:
                            if (WriteData.voiceEncrypt != 1)
                            {
                                continue;
                            }
                            keyBytes = BitConverter.GetBytes(Convert.ToUInt32("F" + this.dataGridView1.Rows[i].Cells[1].Value.ToString(), 16));
                            WriteData.vockeys[i].Voicekeykey[0] = keyBytes[0];
                            WriteData.vockeys[i].Voicekeykey[1] = keyBytes[1];
                            WriteData.vockeys[i].Voicekeykey[2] = keyBytes[2];
                            for (int j = 3; j < 4; j++)
                            {
                                WriteData.vockeys[i].Voicekeykey[j] = 0xff;
                            }
                            continue;
                        case 6:
                            if (WriteData.voiceEncrypt != 1)
                            {
                                continue;
                            }
                            keyBytes = BitConverter.GetBytes(Convert.ToUInt32(this.dataGridView1.Rows[i].Cells[1].Value.ToString(), 16));
                            WriteData.vockeys[i].Voicekeykey[0] = keyBytes[0];
                            WriteData.vockeys[i].Voicekeykey[1] = keyBytes[1];
                            WriteData.vockeys[i].Voicekeykey[2] = keyBytes[2];
                            for (int j = 3; j < 4; j++)
                            {
                                WriteData.vockeys[i].Voicekeykey[j] = 0xff;
                            }
                            continue;
                        case 7:
                            if (WriteData.voiceEncrypt != 1)
                            {
                                continue;
                            }
                            keyBytes = BitConverter.GetBytes(Convert.ToUInt32("F" + this.dataGridView1.Rows[i].Cells[1].Value.ToString(), 16));
                            WriteData.vockeys[i].Voicekeykey[0] = keyBytes[0];
                            WriteData.vockeys[i].Voicekeykey[1] = keyBytes[1];
                            WriteData.vockeys[i].Voicekeykey[2] = keyBytes[2];
                            WriteData.vockeys[i].Voicekeykey[3] = keyBytes[3];
                            continue;
                        case 8:
                            if (WriteData.voiceEncrypt != 1)
                            {
                                continue;
                            }
                            keyBytes = BitConverter.GetBytes(Convert.ToUInt32(this.dataGridView1.Rows[i].Cells[1].Value.ToString(), 16));
                            WriteData.vockeys[i].Voicekeykey[0] = keyBytes[0];
                            WriteData.vockeys[i].Voicekeykey[1] = keyBytes[1];
                            WriteData.vockeys[i].Voicekeykey[2] = keyBytes[2];
                            WriteData.vockeys[i].Voicekeykey[3] = keyBytes[3];
                            continue;
                        // An empty key, or one longer than 8 digits, keeps the 16 zero bytes.
                        default:
                            continue;
                    }
                }
            }
            // Each unused slot gets 16 zero bytes for both its name and its key.
            for (int i = this.dataGridView1.RowCount; i < 30; i++)
            {
                WriteData.vockeys[i].Voicekeynum = 0;
                WriteData.vockeys[i].Type = 0;
                WriteData.vockeys[i].Voicekeyname = System.Text.Encoding.Unicode.GetBytes("".PadRight(8, '\0'));
                WriteData.vockeys[i].Voicekeykey = System.Text.Encoding.Unicode.GetBytes("".PadRight(8, '\0'));
            }
        }


        /// <summary>
        /// The grid reuses the editing TextBox from cell to cell, so settings carry over. The name
        /// column always gets no mask character, while the key column loses its mask only when
        /// checkBox1 is checked and otherwise keeps what the control already had.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox txtBox = e.Control as TextBox;
            if (txtBox != null)
            {
                if (this.dataGridView1.CurrentCell.ColumnIndex == 1)
                {
                    if (this.checkBox1.Checked)
                    {
                        txtBox.PasswordChar = '\0';
                    }
                }
                else
                {
                    txtBox.PasswordChar = '\0';
                }
            }
            // Detaching first stops the handler from piling up on the reused control, and it is
            // attached again only for the key column, so names are not filtered.
            e.Control.KeyPress -= new KeyPressEventHandler(dataGridView1_KeyPress);
            if (this.dataGridView1.CurrentCell.ColumnIndex == 1)
                e.Control.KeyPress += new KeyPressEventHandler(dataGridView1_KeyPress);
        }

        /// <summary>
        /// Backspace (0x08) always passes through. In hex mode, any other character passes only if
        /// it is a hex digit, in either case. Otherwise, only decimal digits pass.
        /// </summary>
        private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (FrmMain.BRILAREL_ARC_SUPPORT)
            {
                const string STR = "0123456789ABCDEF";
                if (e.KeyChar != (char)0x08)
                {
                    // Setting Handled to true stops the character from reaching the text box.
                    e.Handled = STR.IndexOf(char.ToUpper(e.KeyChar)) < 0;
                }
            }
            else
            {
                if (e.KeyChar != (char)0x08 && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Labels the row's header with its 1-based position each time the grid reports a state
        /// change for that row.
        /// </summary>
        private void dataGridView1_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }

        /// <summary>
        /// Writes one edited cell straight into slot e.RowIndex and then redraws. The slot's number
        /// is not set here, and ActivatedForm and readCnf2 drop rows starting at the first slot
        /// with number 0, so the row has to map to a slot that is already valid.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            byte[] keyBytes = new byte[4];
            if (e.ColumnIndex == 0)
            {
                // Here the name is padded to 16 characters, which is 32 bytes in UTF-16; the
                // display trims the trailing zero characters, so the text shown does not change.
                WriteData.vockeys[e.RowIndex].Voicekeyname = System.Text.Encoding.Unicode.GetBytes(this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().PadRight(16, '\0'));
            }
            else
            {
                if (e.ColumnIndex == 1)
                {
                    int i = e.RowIndex;
                    // Pasted text that is not hex is not parsed; the stored key is shown again.
                    if (!System.Text.RegularExpressions.Regex.IsMatch(this.dataGridView1.Rows[i].Cells[1].Value.ToString(), "^[0-9A-Fa-f]*$"))
                    {
                        ActivatedForm();
                        return;
                    }
                    if (FrmMain.BRILAREL_ARC_SUPPORT)
                    {
                        // Filling all 16 bytes with 0xFF first leaves bytes 5 to 15 as filler.
                        for (int j = 0; j < 16; j++)
                        {
                            WriteData.vockeys[i].Voicekeykey[j] = 0xff;
                        }
                    }
                    WriteData.vockeys[i].Type = 1;
                    if (FrmMain.BRILAREL_ARC_SUPPORT)
                    {
                        string StrParam = this.dataGridView1.Rows[i].Cells[1].Value.ToString();
                        byte[] result = new byte[4];
                        byte result_L = 0;
                        // Same packing as in FrmDataWriteToCpscData: for example, "123456789"
                        // gives bytes 12 34 56 78, and byte 4 = 0x9F.
                        switch (StrParam.Length)
                        {
                            case 1:
                                result = BitConverter.GetBytes(Convert.ToUInt32(StrParam + "fffffff", 16));
                                result_L = 0xff;
                                break;
                            case 2:
                                result = BitConverter.GetBytes(Convert.ToUInt32(StrParam + "ffffff", 16));
                                result_L = 0xff;
                                break;
                            case 3:
                                result = BitConverter.GetBytes(Convert.ToUInt32(StrParam + "fffff", 16));
                                result_L = 0xff;
                                break;
                            case 4:
                                result = BitConverter.GetBytes(Convert.ToUInt32(StrParam + "ffff", 16));
                                result_L = 0xff;
                                break;
                            case 5:
                                result = BitConverter.GetBytes(Convert.ToUInt32(StrParam + "fff", 16));
                                result_L = 0xff;
                                break;
                            case 6:
                                result = BitConverter.GetBytes(Convert.ToUInt32(StrParam + "ff", 16));
                                result_L = 0xff;
                                break;
                            case 7:
                                result = BitConverter.GetBytes(Convert.ToUInt32(StrParam + "f", 16));
                                result_L = 0xff;
                                break;
                            case 8:
                                result = BitConverter.GetBytes(Convert.ToUInt32(StrParam, 16));
                                result_L = 0xff;
                                break;
                            case 9:
                                {
                                    string StrParam_H = StrParam.Substring(0, 8);
                                    string StrParam_L = StrParam.Substring(8, 1);
                                    result = BitConverter.GetBytes(Convert.ToUInt32(StrParam_H, 16));
                                    result_L = Convert.ToByte(StrParam_L + "f", 16);
                                }
                                break;
                            case 10:
                                {
                                    string StrParam_H = StrParam.Substring(0, 8);
                                    string StrParam_L = StrParam.Substring(8, 2);
                                    result = BitConverter.GetBytes(Convert.ToUInt32(StrParam_H, 16));
                                    result_L = Convert.ToByte(StrParam_L, 16);
                                }
                                break;
                            default:
                                break;
                        }
                        WriteData.vockeys[i].Voicekeykey[0] = result[3];
                        WriteData.vockeys[i].Voicekeykey[1] = result[2];
                        WriteData.vockeys[i].Voicekeykey[2] = result[1];
                        WriteData.vockeys[i].Voicekeykey[3] = result[0];
                        WriteData.vockeys[i].Voicekeykey[4] = result_L;
                    }
                    else
                    {
                        // Same digit packing as in FrmDataWriteToCpscData, but the key is not
                        // cleared first and voiceEncrypt is not tested. An empty key falls through
                        // to default, keeps the old bytes, and the redraw below shows the old key
                        // again.
                        switch (this.dataGridView1.Rows[i].Cells[1].Value.ToString().Length)
                        {
                            case 1:
                                UInt32 result_1 = Convert.ToUInt32("F" + this.dataGridView1.Rows[i].Cells[1].Value.ToString(), 16);
                                WriteData.vockeys[i].Type = 1;
                                keyBytes = BitConverter.GetBytes(result_1);
                                WriteData.vockeys[i].Voicekeykey[0] = keyBytes[0];
                                for (int j = 1; j < 4; j++)
                                {
                                    WriteData.vockeys[i].Voicekeykey[j] = 0xff;
                                }
                                break;
                            case 2:
                                UInt32 result_2 = Convert.ToUInt32(this.dataGridView1.Rows[i].Cells[1].Value.ToString(), 16);
                                WriteData.vockeys[i].Type = 1;
                                keyBytes = BitConverter.GetBytes(result_2);
                                WriteData.vockeys[i].Voicekeykey[0] = keyBytes[0];
                                for (int j = 1; j < 4; j++)
                                {
                                    WriteData.vockeys[i].Voicekeykey[j] = 0xff;
                                }
                                break;
                            case 3:
                                UInt32 result_3 = Convert.ToUInt32("F" + this.dataGridView1.Rows[i].Cells[1].Value.ToString(), 16);
                                WriteData.vockeys[i].Type = 1;
                                keyBytes = BitConverter.GetBytes(result_3);
                                WriteData.vockeys[i].Voicekeykey[0] = keyBytes[0];
                                WriteData.vockeys[i].Voicekeykey[1] = keyBytes[1];
                                for (int j = 2; j < 4; j++)
                                {
                                    WriteData.vockeys[i].Voicekeykey[j] = 0xff;
                                }
                                break;
                            case 4:
                                UInt32 result_4 = Convert.ToUInt32(this.dataGridView1.Rows[i].Cells[1].Value.ToString(), 16);
                                WriteData.vockeys[i].Type = 1;
                                keyBytes = BitConverter.GetBytes(result_4);
                                WriteData.vockeys[i].Voicekeykey[0] = keyBytes[0];
                                WriteData.vockeys[i].Voicekeykey[1] = keyBytes[1];
                                for (int j = 2; j < 4; j++)
                                {
                                    WriteData.vockeys[i].Voicekeykey[j] = 0xff;
                                }
                                break;
                            case 5:
                                UInt32 result_5 = Convert.ToUInt32("F" + this.dataGridView1.Rows[i].Cells[1].Value.ToString(), 16);
                                WriteData.vockeys[i].Type = 1;
                                keyBytes = BitConverter.GetBytes(result_5);
                                WriteData.vockeys[i].Voicekeykey[0] = keyBytes[0];
                                WriteData.vockeys[i].Voicekeykey[1] = keyBytes[1];
                                WriteData.vockeys[i].Voicekeykey[2] = keyBytes[2];
                                for (int j = 3; j < 4; j++)
                                {
                                    WriteData.vockeys[i].Voicekeykey[j] = 0xff;
                                }
                                break;
                            case 6:
                                UInt32 result_6 = Convert.ToUInt32(this.dataGridView1.Rows[i].Cells[1].Value.ToString(), 16);
                                WriteData.vockeys[i].Type = 1;
                                keyBytes = BitConverter.GetBytes(result_6);
                                WriteData.vockeys[i].Voicekeykey[0] = keyBytes[0];
                                WriteData.vockeys[i].Voicekeykey[1] = keyBytes[1];
                                WriteData.vockeys[i].Voicekeykey[2] = keyBytes[2];
                                for (int j = 3; j < 4; j++)
                                {
                                    WriteData.vockeys[i].Voicekeykey[j] = 0xff;
                                }
                                break;
                            case 7:
                                UInt32 result_7 = Convert.ToUInt32("F" + this.dataGridView1.Rows[i].Cells[1].Value.ToString(), 16);
                                WriteData.vockeys[i].Type = 1;
                                keyBytes = BitConverter.GetBytes(result_7);
                                WriteData.vockeys[i].Voicekeykey[0] = keyBytes[0];
                                WriteData.vockeys[i].Voicekeykey[1] = keyBytes[1];
                                WriteData.vockeys[i].Voicekeykey[2] = keyBytes[2];
                                WriteData.vockeys[i].Voicekeykey[3] = keyBytes[3];
                                break;
                            case 8:
                                UInt32 result_8 = Convert.ToUInt32(this.dataGridView1.Rows[i].Cells[1].Value.ToString(), 16);
                                WriteData.vockeys[i].Type = 1;
                                keyBytes = BitConverter.GetBytes(result_8);
                                WriteData.vockeys[i].Voicekeykey[0] = keyBytes[0];
                                WriteData.vockeys[i].Voicekeykey[1] = keyBytes[1];
                                WriteData.vockeys[i].Voicekeykey[2] = keyBytes[2];
                                WriteData.vockeys[i].Voicekeykey[3] = keyBytes[3];
                                break;
                            default:
                                break;
                        }
                    } 
                    // The redraw replaces the typed text with the text rebuilt from the stored
                    // bytes, so every key cell shows its packed form.
                    ActivatedForm();
                }
            }
        }

        public void readCnf()
        {
        }

        /// <summary>
        /// Finds the first slot with a number or type of 0. Grid rows from that index onward are
        /// removed, from the bottom up, so the grid never shows more rows than there are valid
        /// slots.
        /// </summary>
        public void readCnf2()
        {
            // Stays 30 when every slot is valid, so up to 30 rows are kept.
            int num = 30;
            for (int i = 0; i < 30; i++)
            {
                if ((WriteData.vockeys[i].Voicekeynum <= 0) || (WriteData.vockeys[i].Type <= 0))
                {
                    num = i;
                    break;
                }
            }
            if (this.dataGridView1.RowCount > num)
            {
                // Example: with slots 0 to 2 valid and slot 3 empty, num is 3, so with 5 rows,
                // rows 4 and then 3 are removed. Removing from the bottom keeps the lower indices
                // stable.
                for (int i = this.dataGridView1.RowCount - 1; i > (num - 1); i--)
                {
                    this.dataGridView1.Rows.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Passes the checkbox change on to whatever handlers are attached to pswplay.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            this.pswplay();
        }

        /// <summary>
        /// Splits Key into 8 nibbles, most significant first, and finds the first non-zero one. It
        /// then sets bytes 0 to 3 of slot index to 0xFF and turns each leading zero nibble of the
        /// local Key into 0xF. Example: 0x00012345 gives nibbles 0,0,0,1,2,3,4,5, a count of 3, and
        /// Key becomes 0xFFF12345. A Key of 0, or one whose top nibble is non-zero, leaves the
        /// count at 0.
        /// </summary>
        public void WriteEncryptList(byte index,uint Key)
        {
            byte[] Key_Temp = new byte[8];
            byte KeySetHide_Cnt = 0;
            for (int i = 0; i < 8; i++)
            {
                // (7 - i) * 4 shifts nibble i down to the bottom, so i = 0 takes bits 28 to 31.
                Key_Temp[i] = (byte)(Key >> ((7 - i) * 4) & 0x0f);
            }
            for (int i = 0; i < 8; i++)
            {
                if (Key_Temp[i] != 0)
                {
                    KeySetHide_Cnt = (byte)i;
                    break;
                }
            }
            for (int i = 0; i < 4; i++)
            {
                WriteData.vockeys[index].Voicekeykey[i] = 0xff;
            }
            for (int i = 0; i < KeySetHide_Cnt; i++)
            {
                Key |= (uint)(0xf << (7 - i) * 4);
            }

        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer's component container together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout and wires every event handler; Column2's MaxInputLength of 32
        /// set here is replaced by the constructor. User row adding and deleting are off, so rows
        /// change only through the buttons and code, and FullRowSelect lets SelectedRows drive
        /// removal. checkBox1, label1 and button2 start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new System.Drawing.Point(148, 363);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "添加";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button3.Location = new System.Drawing.Point(392, 363);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 2;
            this.button3.Text = "删除";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new System.Drawing.Point(38, 26);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(559, 318);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView1_RowsAdded);
            this.dataGridView1.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridView1_RowsRemoved);
            this.dataGridView1.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dataGridView1_RowStateChanged);
            this.dataGridView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView1_KeyPress);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "语音加密名称";
            this.Column1.MaxInputLength = 8;
            this.Column1.Name = "Column1";
            this.Column1.Width = 200;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "语音加密密匙";
            this.Column2.MaxInputLength = 32;
            this.Column2.Name = "Column2";
            this.Column2.Width = 300;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox1.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox1.Location = new System.Drawing.Point(532, 387);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(74, 17);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.Text = "密码显示";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(657, 303);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "加密算法";
            this.label1.Visible = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(281, 387);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 8;
            this.button2.Text = "test";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Form12
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 423);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form12";
            this.ShowIcon = false;
            this.Text = "语音加密";
            this.Activated += new System.EventHandler(this.Form12_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form12_FormClosing);
            this.Load += new System.EventHandler(this.Form12_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
