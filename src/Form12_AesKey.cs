/*
 * Shows and edits the voice-encryption key list held in the 30-slot WriteData.vockeys_aes array,
 * through a four-column grid of name, algorithm, bit length and key text. ActivatedForm rebuilds
 * the grid from the array each time the form is activated or a cell edit ends. It stops at the
 * first slot whose Voicekeynum or Type is zero, and readCnf2 then trims any extra rows. Edits flow
 * the other way through dataGridView1_CellEndEdit, which writes names and types straight into the
 * slot and passes key text to updateKeyValue to be packed into Voicekeykey bytes, using the
 * padding direction and value chosen above the grid. The Add and Delete buttons change the array
 * first and then call ActivatedForm, so the array, not the grid, holds the data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace IntercomProgramSoft
{
	public class Form12_AesKey : System.Windows.Forms.Form
	{
		/// <summary>
		/// Win32 INI-file functions, used here only to read the interface language from data.ini.
		/// </summary>
		[DllImport("kernel32")]
		private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
		[DllImport("kernel32")]
		private static extern long GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
		/// <summary>
		/// The INI file is looked up in the application's base directory, next to the executable.
		/// </summary>
		private string FileName = AppDomain.CurrentDomain.BaseDirectory + "data.ini";
		private StringBuilder temp = new StringBuilder(255);
		/// <summary>
		/// Text of the cell as it was when editing began, put back by dataGridView1_CellEndEdit
		/// when the new value is rejected.
		/// </summary>
		public string beforestr = "";

		/// <summary>
		/// The combo box editing control of the algorithm column, captured in
		/// dataGridView1_EditingControlShowing so its selection can commit the edit at once.
		/// </summary>
		private ComboBox cbm;
		/// <summary>
		/// The cell being edited when the combo box appeared. EndEdit writes into the cell one
		/// column to its right.
		/// </summary>
		private DataGridViewCell currentCell;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.Button button2;
		private DataGridViewTextBoxColumn Column1;
		private DataGridViewComboBoxColumn Column2;
		private DataGridViewTextBoxColumn Column3;
		private DataGridViewTextBoxColumn Column4;
		private BindingSource form11BindingSource;
		private System.Windows.Forms.ComboBox paddingDirList;
		private System.Windows.Forms.Label paddingDir;
		private Label paddingv;
		private TextBox paddingVtext;

		public Form12_AesKey()
		{

			InitializeComponent();
			// The current WriteData.language is passed as the default, so a missing Setup/Language
			// entry keeps the value already in use.
			GetPrivateProfileString("Setup", "Language", WriteData.language, temp, 256, FileName);
			WriteData.language = temp.ToString();

		}
		private void Form12_AesKey_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancelling the close and hiding keeps this instance alive, so it can be shown again
			// later and re-rendered by the Activated handler.
			e.Cancel = true;
			this.Hide();
		}


		private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// Editing controls are reused between cells, so the key filter is attached only while
			// the key column (index 3) is edited and detached for the others. Removing with a new
			// delegate works because delegates compare equal by target and method.
			if (dataGridView1.CurrentCell.ColumnIndex == 3)
			{
				e.Control.KeyPress += new KeyPressEventHandler(dataGridView1_KeyPress);
			}
			else
			{
				e.Control.KeyPress -= new KeyPressEventHandler(dataGridView1_KeyPress);
			}
			if (e.Control is ComboBox)
			{
				cbm = (ComboBox)e.Control;
				if (cbm != null)
				{
					cbm.SelectedIndexChanged += new EventHandler(cbm_SelectedIndexChanged);
				}
				currentCell = dataGridView1.CurrentCell;
			}
		}

		private void cbm_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Defers EndEdit until the current message has been handled, so the grid is not asked
			// to leave edit mode from inside the combo box's own event.
			this.BeginInvoke(new MethodInvoker(EndEdit));
		}
		private void EndEdit()
		{
			if (cbm != null)
			{
				// For the algorithm column this puts the chosen name into the length column for a
				// moment. ActivatedForm, run from CellEndEdit after the next line, overwrites it
				// with the bit length.
				dataGridView1[currentCell.ColumnIndex + 1, currentCell.RowIndex].Value = cbm.SelectedItem.ToString();
				this.dataGridView1.EndEdit();
			}
		}
		private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (FrmMain.BRILAREL_ARC_SUPPORT)
			{
				// Backspace (8) always passes. BRILAREL ARC accepts hex digits in either case, and
				// other modes accept decimal digits only.
				if (e.KeyChar != 8)
				{
					e.Handled = ("0123456789ABCDEF".IndexOf(char.ToUpper(e.KeyChar))) < 0;
					return;
				}
			}
			else
			{
				if (e.KeyChar != 8 && !char.IsDigit(e.KeyChar))
				{
					e.Handled = true;
				}
			}
			

			return;
		}
		private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			// Delete is enabled once a row exists, and Add is disabled at 30 rows, the number of
			// slots in WriteData.vockeys_aes.
			this.button3.Enabled = true;
			if (this.dataGridView1.RowCount >= 30)
			{
				this.button1.Enabled = false;
			}
		}

		private void dataGridView1_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			// Delete is disabled at one row, matching button3_Click, which refuses to remove the
			// last entry.
			this.button1.Enabled = true;
			if (this.dataGridView1.RowCount <= 1)
			{
				this.button3.Enabled = false;
			}
		}

		private void dataGridView1_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
		{
			// Row headers show 1-based positions, so row index 0 is labelled "1".
			e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
		}

		/// <summary>
		/// Finds how many leading slots are in use and deletes grid rows beyond that count. For
		/// example, with slots 0 to 4 filled and 7 rows shown, temprow is 5, and rows 6 and then 5
		/// are removed. Removing from the end keeps the remaining indices valid. If all 30 slots
		/// are filled, temprow stays 30 and nothing is removed.
		/// </summary>
		public void readCnf2()
		{
			int temprow;
			int i;

			temprow = 30;
			for (i = 0; i < 30; i++)
			{
				if (WriteData.vockeys_aes[i].Voicekeynum <= 0 || WriteData.vockeys_aes[i].Type <= 0)
				{
					temprow = i;
					break;
				}
			}
			if (dataGridView1.RowCount > temprow)
			{
				for (i = dataGridView1.RowCount - 1; i > temprow - 1; i--)
				{
					dataGridView1.Rows.RemoveAt(i);
				}
			}
		}

		public void ActivatedForm()
		{
			string[] strs = new string[] { "ARC", "AES128", "AES256"};
			// The item order ARC, AES128, AES256 matters: CellEndEdit and CellBeginEdit map items
			// 0, 1 and 2 back to the three encryption types.
			this.Column2.Items.Clear();
			this.Column2.Items.AddRange(strs);
			this.Column3.ReadOnly = true;
			for (int i = 0; i < 30; i++)
			{
				// Slots in use are contiguous from 0, so the first slot with a zero number or type
				// ends the list.
				if (WriteData.vockeys_aes[i].Voicekeynum == 0 || WriteData.vockeys_aes[i].Type == 0)
				{
					break;
				}
				// Existing rows are reused and a row is added only when the grid is shorter than
				// the list.
				if (this.dataGridView1.Rows.Count <= i)
				{
					this.dataGridView1.Rows.Add();
				}

				// Names are stored as UTF-16 bytes padded with NUL characters, so the trailing
				// NULs are trimmed for display.
				this.dataGridView1.Rows[i].Cells[0].Value = (System.Text.Encoding.Unicode.GetString(WriteData.vockeys_aes[i].Voicekeyname)).TrimEnd('\0');
				

				// This unit text is used for any language other than English or Russian.
				string bitUnit = " 位";


				if (WriteData.language == "English")
				{
					bitUnit = " bit";
				}
				else if (WriteData.language == "Russian")
				{
					bitUnit = " бит";
				}


				if (WriteData.vockeys_aes[i].Type == (byte)FrmMain.Encrypt_Type.INCM_VOICE_ENCRYPT_TYPE_ARC)
				{
					this.dataGridView1.Rows[i].Cells[1].Value = this.Column2.Items[0].ToString();
					if (FrmMain.BRILAREL_ARC_SUPPORT)
					{
						this.dataGridView1.Rows[i].Cells[2].Value = "40" + bitUnit;
					}
					else
					{
						this.dataGridView1.Rows[i].Cells[2].Value = "32" + bitUnit;
					}

				}
				else if(WriteData.vockeys_aes[i].Type == (byte)FrmMain.Encrypt_Type.INCM_VOICE_ENCRYPT_TYPE_AES128)
				{
					this.dataGridView1.Rows[i].Cells[1].Value = this.Column2.Items[1].ToString();
					this.dataGridView1.Rows[i].Cells[2].Value = "128" + bitUnit;
				}
				else if(WriteData.vockeys_aes[i].Type == (byte)FrmMain.Encrypt_Type.INCM_VOICE_ENCRYPT_TYPE_AES256)
				{
					this.dataGridView1.Rows[i].Cells[1].Value = this.Column2.Items[2].ToString();
					this.dataGridView1.Rows[i].Cells[2].Value = "256" + bitUnit;
				}
				// Key text for this row. It stays empty when Type matches none of the three
				// algorithms.
				string temp="";
				if (WriteData.vockeys_aes[i].Type == (byte)FrmMain.Encrypt_Type.INCM_VOICE_ENCRYPT_TYPE_ARC)
				{
					if (FrmMain.BRILAREL_ARC_SUPPORT)
					{
						for (byte j = 0; j < 5; j++)
						{
							// Each byte is shown as two upper-case hex digits, high nibble first.
							// ARC under BRILAREL uses 5 bytes (10 digits), AES128 uses 16 bytes
							// and AES256 uses 32.
							string integer = ((WriteData.vockeys_aes[i].Voicekeykey[j] & 0xf0) >> 4).ToString("X")
				+ (WriteData.vockeys_aes[i].Voicekeykey[j] & 0x0f).ToString("X");
							temp += integer;
						}
					}
					else
					{
						// Rebuilds the non-BRILAREL ARC digits by reading nibbles from byte 3 down
						// to byte 0 and dropping every 0x0F nibble. "123" stored with padding 15
						// reads back as "123". With padding 0 it reads back as "0000123", because
						// the zero-filled bytes 2 and 3 are kept.
						string returnStr = "";
						// nibbles[2k] holds the high nibble of byte k and nibbles[2k+1] its low
						// nibble. Only the first 8 entries, bytes 0 to 3, are filled.
						byte[] nibbles = new byte[10];
						int len = 8;
						int temlen = 8 / 2 - 1;
						for (int i1 = 0; i1 < len; i1++)
						{
							if ((i1) % 2 == 1)
							{
								nibbles[i1] = (byte)(WriteData.vockeys_aes[i].Voicekeykey[i1 / 2] & 0x0f);
							}
							else
							{
								nibbles[i1] = (byte)((WriteData.vockeys_aes[i].Voicekeykey[i1 / 2] >> 4) & 0x0f);
							}

						}
						// temlen is 3, so bytes are read from 3 down to 0. This matches
						// updateKeyValue, where BitConverter on a little-endian host puts the
						// lowest digits in byte 0.
						for (int i2 = temlen; i2 >= 0; i2--)
						{//剔除高8位fff
							if (nibbles[i2 * 2] != 0x0f)
							{
								returnStr += nibbles[i2 * 2].ToString();
							}
							if (nibbles[i2 * 2 + 1] != 0x0f)
							{
								returnStr += nibbles[i2 * 2 + 1].ToString();
							}

						}
						temp = returnStr;
					}

				}
				else if (WriteData.vockeys_aes[i].Type == (byte)FrmMain.Encrypt_Type.INCM_VOICE_ENCRYPT_TYPE_AES128)
				{
					for (byte j = 0; j < 16; j++)
					{
						string integer = ((WriteData.vockeys_aes[i].Voicekeykey[j] & 0xf0) >> 4).ToString("X")
			+ (WriteData.vockeys_aes[i].Voicekeykey[j] & 0x0f).ToString("X");
						temp += integer;
					}
				}
				else if (WriteData.vockeys_aes[i].Type == (byte)FrmMain.Encrypt_Type.INCM_VOICE_ENCRYPT_TYPE_AES256)
				{
					for (byte j = 0; j < 32; j++)
					{
						string integer = ((WriteData.vockeys_aes[i].Voicekeykey[j] & 0xf0) >> 4).ToString("X")
			+ (WriteData.vockeys_aes[i].Voicekeykey[j] & 0x0f).ToString("X");
						temp += integer;
					}
				}


				// Shows the key as packed, so text the user typed appears in its stored, padded
				// form after each re-render.
				this.dataGridView1.Rows[i].Cells[3].Value = temp;



			}
			// Removes rows left over after a deletion shortened the list.
			readCnf2();

		}
		private void Form12_AesKey_Activated(object sender, EventArgs e)
		{
			// Re-renders whenever the form gains focus, so changes made elsewhere to
			// WriteData.vockeys_aes show up.
			ActivatedForm();
		}

		private void Form12_AesKey_Load(object sender, EventArgs e)
		{
			if (WriteData.language == "English")
			{
				this.Column1.HeaderText = "Alias";
				this.Column2.HeaderText = "Algorithm";
				this.Column3.HeaderText = "Len";
				this.Column4.HeaderText = "Key Value";
				this.Text = "Key Lists";
				this.button1.Text = "Add";
				this.button3.Text = "Del";
				this.paddingDir.Text = "padding direction";
				this.paddingv.Text = "padding value";
			}
			else if (WriteData.language == "Russian")
			{
				this.Column1.HeaderText = "Имя";
				this.Column2.HeaderText = "Алгоритм";
				this.Column3.HeaderText = "Длина";
				this.Column4.HeaderText = "Ключ шифрования";
				this.Text = "Шифрованный список\u00A0";
				this.button1.Text = "Добавить";
				this.button3.Text = "Удалить";
			}
            // Index 0 ("left") is the direction updateKeyValue treats as right-aligning the
            // digits, with padding to their left.
            this.paddingDirList.SelectedIndex = 0;
            this.paddingVtext.Text = "0";
		}


		/// <summary>
		/// Packs the key text for slot keyNum into Voicekeykey. Every one of the 32 bytes is first
		/// filled with the padding nibble repeated, and the digits then overwrite only the bytes
		/// they cover. Empty or null text is treated as "0". Non-BRILAREL ARC keys take a decimal
		/// path that ignores the padding direction. All other keys are stored as hex pairs, aligned
		/// to the end or the start of the key according to paddingDirList.
		/// </summary>
		private void updateKeyValue(int keyNum, string value)
		{
			bool replacePaddingRight = false;
			if (paddingDirList.SelectedIndex == 0)
			{
				replacePaddingRight = true;
			}
			else
			{
				replacePaddingRight = false;
			}

			byte paddingValue = 0x00;
			string paddingValueText = paddingVtext.Text;
			byte[] keyBytes = new byte[4];
			// A padding value above 15 is ignored and 0 is used instead. paddingVtext_TextChanged
			// only warns about such values.
			if (paddingValueText.Length > 0 
				&& int.Parse(paddingValueText) <= 0x0f)
			{
				paddingValue = byte.Parse(paddingValueText);
			}

            int i;
			for (i = 0; i < 32; i++)
			{
				// For example, padding 10 fills each byte with 0xAA.
				WriteData.vockeys_aes[keyNum].Voicekeykey[i] = (byte)((paddingValue << 4) + paddingValue);
			}


            string temval;
			temval = "";
			if (value == null || value.Length == 0)
			{
				temval = "0";
			}
			else
			{
				temval = value;
			}
          
			// Non-BRILAREL ARC keys are at most 8 digits. An odd count gets a leading F so the
			// number fills whole bytes, for example "123" becomes 0xF123.
			if (WriteData.vockeys_aes[keyNum].Type == (byte)FrmMain.Encrypt_Type.INCM_VOICE_ENCRYPT_TYPE_ARC && FrmMain.BRILAREL_ARC_SUPPORT == false)
			{ //ARC算法 取前8位

				// Only the first 8 digits are kept.
				if (temval.Length > 8)
				{
					temval = temval.Substring(0, 8);
				}

				// The decimal digits are parsed as base 16, so each digit lands in its own nibble.
				// For example, "12345" becomes 0xF12345, which gives bytes 0x45, 0x23, 0xF1 on a
				// little-endian host. Byte 3 keeps the padding fill.
				switch (temval.Length)
				{
					case 1:
						//W1
						keyBytes = BitConverter.GetBytes(Convert.ToUInt32("F" + temval, 16));
						WriteData.vockeys_aes[keyNum].Voicekeykey[0] = keyBytes[0];

						break;
					case 2:
						//W1
						keyBytes = BitConverter.GetBytes(Convert.ToUInt32(temval, 16));
						WriteData.vockeys_aes[keyNum].Voicekeykey[0] = keyBytes[0];
						break;
					case 3:
						//W2
						keyBytes = BitConverter.GetBytes(Convert.ToUInt32("F" + temval, 16));
						WriteData.vockeys_aes[keyNum].Voicekeykey[0] = keyBytes[0];
						WriteData.vockeys_aes[keyNum].Voicekeykey[1] = keyBytes[1];
						break;
					case 4:
						//W2
						keyBytes = BitConverter.GetBytes(Convert.ToUInt32(temval, 16));
						WriteData.vockeys_aes[keyNum].Voicekeykey[0] = keyBytes[0];
						WriteData.vockeys_aes[keyNum].Voicekeykey[1] = keyBytes[1];
						break;
					case 5:
						//W3
						keyBytes = BitConverter.GetBytes(Convert.ToUInt32("F" + temval, 16));
						WriteData.vockeys_aes[keyNum].Voicekeykey[0] = keyBytes[0];
						WriteData.vockeys_aes[keyNum].Voicekeykey[1] = keyBytes[1];
						WriteData.vockeys_aes[keyNum].Voicekeykey[2] = keyBytes[2];
						break;
					case 6:
						//W3
						keyBytes = BitConverter.GetBytes(Convert.ToUInt32(temval, 16));
						WriteData.vockeys_aes[keyNum].Voicekeykey[0] = keyBytes[0];
						WriteData.vockeys_aes[keyNum].Voicekeykey[1] = keyBytes[1];
						WriteData.vockeys_aes[keyNum].Voicekeykey[2] = keyBytes[2];
						break;
					case 7:
						//W4
						keyBytes = BitConverter.GetBytes(Convert.ToUInt32("F" + temval, 16));
						WriteData.vockeys_aes[keyNum].Voicekeykey[0] = keyBytes[0];
						WriteData.vockeys_aes[keyNum].Voicekeykey[1] = keyBytes[1];
						WriteData.vockeys_aes[keyNum].Voicekeykey[2] = keyBytes[2];
						WriteData.vockeys_aes[keyNum].Voicekeykey[3] = keyBytes[3];
						break;
					case 8:
						//W4
						keyBytes = BitConverter.GetBytes(Convert.ToUInt32(temval, 16));
						WriteData.vockeys_aes[keyNum].Voicekeykey[0] = keyBytes[0];
						WriteData.vockeys_aes[keyNum].Voicekeykey[1] = keyBytes[1];
						WriteData.vockeys_aes[keyNum].Voicekeykey[2] = keyBytes[2];
						WriteData.vockeys_aes[keyNum].Voicekeykey[3] = keyBytes[3];
						break;
					default:
					break;
				}


			}
			else
			{//AES算法 最大长度
				int length = temval.Length;
				int keylen = 0;
				switch (WriteData.vockeys_aes[keyNum].Type)
				{
					case (byte)FrmMain.Encrypt_Type.INCM_VOICE_ENCRYPT_TYPE_ARC:
						if (FrmMain.BRILAREL_ARC_SUPPORT)
						{
							keylen = 40;
						}
						else
						{
							keylen = 32;
						}
						
						break;
					case (byte)FrmMain.Encrypt_Type.INCM_VOICE_ENCRYPT_TYPE_AES128:
						keylen = 128;
						break;
					case (byte)FrmMain.Encrypt_Type.INCM_VOICE_ENCRYPT_TYPE_AES256:
						keylen = 256;
						break;
					default:
					break;
				}
				// Converts bits to bytes: ARC 5 or 4, AES128 16 and AES256 32. Twice this is the
				// number of hex digits that fit.
				keylen = keylen / 8;

				// In right mode the last keylen*2 digits are kept. In left mode clipping length
				// alone keeps the first ones, since the loop reads from the start. For example, 34
				// digits for AES128 keep digits 2 to 33 on the right, or 0 to 31 on the left.
				if (length > keylen * 2)
				{
					if (replacePaddingRight)
					{
						temval = temval.Substring(length - keylen * 2, keylen * 2);
					}

					length = keylen * 2;
				}
				
				if (replacePaddingRight)
				{
					// Digits are taken in pairs from the end of the text and written backwards
					// from the last key byte. For example, "ABC" as a BRILAREL ARC key with
					// padding 0 gives byte 4 = 0xBC and byte 3 = 0x0A, and bytes 0 to 2 keep the
					// 0x00 fill. A lone leading digit takes the padding value as its high nibble.
					int bigEndian = keylen - 1;
					for (int j = length - 1; j >= 0; )
					{
						{
                            string temp;
							if (j == 0)
							{
								temp = temval.Substring(j, 1);
								WriteData.vockeys_aes[keyNum].Voicekeykey[bigEndian] = (byte)(Convert.ToByte(temp, 16)
									| (paddingValue << 4));
								break;
							}
							else
							{
								temp = temval.Substring(j - 1, 2);
								WriteData.vockeys_aes[keyNum].Voicekeykey[bigEndian] = Convert.ToByte(temp, 16);
								j = j - 2;
								bigEndian--;
							}
						}
					}
				}
				else
				{
					
					// Pairs go into bytes 0 upward, so "ABC" gives byte 0 = 0xAB and byte 1 = 0xC0
					// combined with the padding value. The later bytes keep the fill.
					for (int j = 0; j < length; j = j + 2)
					{
						
                        string temp;
						if (j + 1 >= length)
						{
							temp = temval.Substring(j, 1);
							{
								WriteData.vockeys_aes[keyNum].Voicekeykey[j / 2] = (byte)((Convert.ToByte(temp, 16)<<4) | paddingValue);
							}
							break;
						}
						else
						{
							temp = temval.Substring(j, 2);
							WriteData.vockeys_aes[keyNum].Voicekeykey[j / 2] = Convert.ToByte(temp, 16);
						}

					}
				}

			}
		}

		private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{

			// Header cells (row -1) carry no key slot.
			if (e.RowIndex < 0)
			{
				return;
			}
			if (e.ColumnIndex == 0)
			{

				if (dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
				{
					if (WriteData.language == "English")
					{
						FrmMain.MessageBox_show("Unreasonable value", "Error");
					}
					else if (WriteData.language == "Russian")
					{
						FrmMain.MessageBox_show("Это значение неразумно, пожалуйста, введите его снова\u00A0", "Error");
					}
					else
					{
						FrmMain.MessageBox_show("数值不合理", "错误");
					}
					
					dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = this.beforestr;
					return;
				}
				// A name of 8 characters or fewer is padded with NULs to 8, which is 16 bytes in
				// UTF-16.
				WriteData.vockeys_aes[e.RowIndex].Voicekeyname = Encoding.Unicode.GetBytes(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().PadRight(8, '\0'));
			}
			else if (e.ColumnIndex == 1)
			{
				if (dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == Column2.Items[0].ToString())
				{
					WriteData.vockeys_aes[e.RowIndex].Type = (byte)FrmMain.Encrypt_Type.INCM_VOICE_ENCRYPT_TYPE_ARC;
				}
				else if (dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == Column2.Items[1].ToString())
				{
					WriteData.vockeys_aes[e.RowIndex].Type = (byte)FrmMain.Encrypt_Type.INCM_VOICE_ENCRYPT_TYPE_AES128;
				}
				else if (dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == Column2.Items[2].ToString())
				{
					WriteData.vockeys_aes[e.RowIndex].Type = (byte)FrmMain.Encrypt_Type.INCM_VOICE_ENCRYPT_TYPE_AES256;
				}

				// Re-packs the existing key text under the new type, so the stored bytes fit the
				// new key length and padding.
				this.updateKeyValue(e.RowIndex, this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].Value.ToString());
			}
			else if (e.ColumnIndex == 3)
			{

				if (dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null
					|| !System.Text.RegularExpressions.Regex.IsMatch(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), "^[0-9A-Fa-f]*$"))
				{
					if (WriteData.language == "English")
					{
						FrmMain.MessageBox_show("Unreasonable value", "Error");
					}
					else if (WriteData.language == "Russian")
					{
						FrmMain.MessageBox_show("Это значение неразумно, пожалуйста, введите его снова", "11");
					}
					else
					{
						FrmMain.MessageBox_show("数值不合理", "错误");
					}
                    
					dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = this.beforestr;
					return;
				}
				updateKeyValue(e.RowIndex, this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());

			}
			if (cbm != null)
			{
				// Removes the selection handler added when the combo box was shown, so the reused
				// editing control does not collect more handlers with each edit.
				cbm.SelectedIndexChanged -= new EventHandler(cbm_SelectedIndexChanged);
			}
			// Re-renders so the length and key columns show what was actually stored.
			ActivatedForm();

		}

		private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// Saved so a rejected edit in CellEndEdit can restore it.
			this.beforestr = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
			// The digit limit equals bits / 4: 40 bits gives 10 hex digits, 128 gives 32 and 256
			// gives 64. ARC without BRILAREL is limited to 8 decimal digits.
			if (e.ColumnIndex == 3)
			{
				if (dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString() == Column2.Items[0].ToString())
				{

				

					if (FrmMain.BRILAREL_ARC_SUPPORT)
					{
						Column4.MaxInputLength = 10;
					}
					else
					{
						Column4.MaxInputLength = 8;
					}
					
				}
				else if (dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString() == Column2.Items[1].ToString())
				{
					Column4.MaxInputLength = 32;
				}
				else if (dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString() == Column2.Items[2].ToString())
				{
					Column4.MaxInputLength = 64;
				}
				

			}
		}

		private void button2_Click(object sender, EventArgs e)
		{
			WriteData.vockeys_aes[0] = WriteData.vockeys_aes[0];

		}


		/// <summary>
		/// Returns the smallest positive number not used as Voicekeynum in any slot. For example,
		/// with 1, 2 and 4 in use it returns 3. Setting number to -10 ends the outer loop. With
		/// only 30 slots, the answer is at most 31.
		/// </summary>
		public byte GetAddCurEncryptNum()
		{
			int flag = 0, number = 1;
			int i;
			byte j = 1, num = 0;
			while (number > 0)
			{
				for (i = 0; i < 30; i++)
				{
					if (WriteData.vockeys_aes[i].Voicekeynum == j)
					{
						{ flag = 1; break; }
					}
				}
				if (flag == 0)
				{
					num = j;
					number = -10;
					break;
				}
				j++;
				flag = 0;
			}
			return num;
		}

		private void button1_Click(object sender, EventArgs e)
		{
			int i;
			if (dataGridView1.Rows.Count >= 30)
				return;
			// Slots in use are contiguous from 0, so the row count is the index of the first free
			// slot.
			i = dataGridView1.Rows.Count;
			WriteData.vockeys_aes[i].Type = (byte)FrmMain.Encrypt_Type.INCM_VOICE_ENCRYPT_TYPE_ARC;
			WriteData.vockeys_aes[i].Voicekeynum = GetAddCurEncryptNum();

			int k;
			// Bytes beyond the default digits stay 0xFF. The non-BRILAREL default bytes 78 56 34
			// 12 are read back from byte 3 down and shown as "12345678". The BRILAREL default is
			// shown as "1122334455".
			for (byte j = 0; j < 32; j++)
			{
                WriteData.vockeys_aes[i].Voicekeykey[j] = 0xff;
			}          
            if (FrmMain.BRILAREL_ARC_SUPPORT)
            {
                WriteData.vockeys_aes[i].Voicekeykey[0] = 0x11;
                WriteData.vockeys_aes[i].Voicekeykey[1] = 0x22;
                WriteData.vockeys_aes[i].Voicekeykey[2] = 0x33;
                WriteData.vockeys_aes[i].Voicekeykey[3] = 0x44;
                WriteData.vockeys_aes[i].Voicekeykey[4] = 0x55;
            }
            else
            {
                WriteData.vockeys_aes[i].Voicekeykey[0] = 0x78;
                WriteData.vockeys_aes[i].Voicekeykey[1] = 0x56;
                WriteData.vockeys_aes[i].Voicekeykey[2] = 0x34;
                WriteData.vockeys_aes[i].Voicekeykey[3] = 0x12;
            }
            // Searches for the first "Key k" not already used as a name. Setting k to -1 ends the
            // loop, because k++ then makes it 0 and the k > 0 test fails.
            for (k = 1; k > 0; k++)
			{
				byte l = 0;
				for (byte num = 0; num < dataGridView1.RowCount; num++)
				{
					if ("Key " + k.ToString() == dataGridView1.Rows[num].Cells[0].Value.ToString())
					{
						l = 1;
						break;
					}
				}
				if (l == 0)
				{
					WriteData.vockeys_aes[i].Voicekeyname = Encoding.Unicode.GetBytes(("Key " + k.ToString()).PadRight(8, '\0'));
					k = -1;
				}
			}

			// Re-renders, which adds the grid row for the new slot.
			ActivatedForm();
		}

		private void button3_Click(object sender, EventArgs e)
		{
			if (dataGridView1.RowCount <= 1)
				return;
			int j = 0;
			// MultiSelect is off, so at most one row is selected and j is its index.
			foreach (DataGridViewRow i in dataGridView1.SelectedRows)
			{
				j = i.Index;
			}
			// Shifts later slots down by one over the deleted one. Slot 29 then gets buffers of its
			// own, apart from those slot 28 now holds, and is marked empty so ActivatedForm stops
			// before it.
			for (int k = j; k < 29; k++)
			{
				WriteData.vockeys_aes[k] = WriteData.vockeys_aes[k + 1];

			}
			WriteData.vockeys_aes[29].Voicekeyname = new byte[16];
			WriteData.vockeys_aes[29].Voicekeykey = new byte[32];
			WriteData.vockeys_aes[29].Type = 0;
			WriteData.vockeys_aes[29].Voicekeynum = 0;
			ActivatedForm();
		}
		private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (dataGridView1.IsCurrentCellDirty)
			{
				
			}
		}

		private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0)
			{
				return;
			}
			if (((DataGridViewComboBoxCell)dataGridView1.Rows[e.RowIndex].Cells[1]).Value != null)
			{
				ActivatedForm();
			}
		}

		private void paddingvtext_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Allows digits and control keys such as Backspace. With MaxLength 2, the text ranges
			// from 0 to 99.
			if (!(Char.IsControl(e.KeyChar)) && !(Char.IsDigit(e.KeyChar)))
			{
				e.Handled = true;
			}

		}

		private void textTextBox_TextChanged(object sender, EventArgs e)
		{

		}

		private void textLabel_Click(object sender, EventArgs e)
		{

		}

		private void sfToolStripMenuItem_Click(object sender, EventArgs e)
		{

		}

		private void label1_Click(object sender, EventArgs e)
		{

		}

		private void paddingVtext_TextChanged(object sender, EventArgs e)
		{
			string paddingValueText = paddingVtext.Text;
			// Only warns. The text is left as it is, and updateKeyValue uses 0 for any value above
			// 15.
			if (paddingValueText.Length > 0
				&& int.Parse(paddingValueText) > 0x0f)
            {
				if (WriteData.language == "English")
				{
					FrmMain.MessageBox_show("The value can not greater than 15", "Warning");
				}
				else if (WriteData.language == "Russian")
				{
					FrmMain.MessageBox_show("填充值不能超过15", "Warning");
				}
				else
				{
					FrmMain.MessageBox_show("填充值不能超过15", "Warning");
				}

			}
		}

		protected override void Dispose(bool disposing)
		{
			// components holds the BindingSource created in InitializeComponent.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires the grid, padding box and form events. The Chinese texts
		/// set here stay for other languages and are replaced in Load for English and Russian.
		/// Column4.MaxInputLength starts at 64, and CellBeginEdit narrows it per algorithm.
		/// dataGridView1_CellValueChanged and dataGridView1_CurrentCellDirtyStateChanged are not
		/// attached here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			this.button3 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.button2 = new System.Windows.Forms.Button();
			this.paddingDirList = new System.Windows.Forms.ComboBox();
			this.paddingDir = new System.Windows.Forms.Label();
			this.paddingv = new System.Windows.Forms.Label();
			this.paddingVtext = new System.Windows.Forms.TextBox();
			this.form11BindingSource = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.form11BindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// button3
			// 
			this.button3.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.button3.Location = new System.Drawing.Point(600, 418);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(75, 23);
			this.button3.TabIndex = 4;
			this.button3.Text = "删除";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button1
			// 
			this.button1.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.button1.Location = new System.Drawing.Point(158, 418);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 3;
			this.button1.Text = "添加";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AllowUserToResizeColumns = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Column1,
			this.Column2,
			this.Column3,
			this.Column4});
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle6;
			this.dataGridView1.Location = new System.Drawing.Point(71, 76);
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle7;
			this.dataGridView1.RowTemplate.Height = 23;
			this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.Size = new System.Drawing.Size(715, 311);
			this.dataGridView1.TabIndex = 5;
			this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
			this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
			this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
			this.dataGridView1.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView1_RowsAdded);
			this.dataGridView1.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridView1_RowsRemoved);
			this.dataGridView1.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dataGridView1_RowStateChanged);
			// 
			// Column1
			// 
			this.Column1.HeaderText = "别名";
			this.Column1.Name = "Column1";
			this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Column2
			// 
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Column2.DefaultCellStyle = dataGridViewCellStyle8;
			this.Column2.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
			this.Column2.HeaderText = "算法";
			this.Column2.Name = "Column2";
			// 
			// Column3
			// 
			this.Column3.HeaderText = "长度";
			this.Column3.Name = "Column3";
			this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column3.Width = 80;
			// 
			// Column4
			// 
			this.Column4.HeaderText = "密钥值";
			this.Column4.MaxInputLength = 64;
			this.Column4.Name = "Column4";
			this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column4.Width = 400;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(339, 417);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 6;
			this.button2.Text = "button2";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Visible = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// paddingDirList
			// 
			this.paddingDirList.AutoCompleteCustomSource.AddRange(new string[] {
			"left",
			"right"});
			this.paddingDirList.FormattingEnabled = true;
			this.paddingDirList.Items.AddRange(new object[] {
			"left",
			"right"});
			this.paddingDirList.Location = new System.Drawing.Point(223, 33);
			this.paddingDirList.Name = "paddingDirList";
			this.paddingDirList.Size = new System.Drawing.Size(121, 21);
			this.paddingDirList.TabIndex = 8;
			// 
			// paddingDir
			// 
			this.paddingDir.AutoSize = true;
			this.paddingDir.Font = new System.Drawing.Font("等线", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.paddingDir.Location = new System.Drawing.Point(90, 33);
			this.paddingDir.Name = "paddingDir";
			this.paddingDir.Size = new System.Drawing.Size(72, 17);
			this.paddingDir.TabIndex = 9;
			this.paddingDir.Text = "填充方向";
			this.paddingDir.Click += new System.EventHandler(this.label1_Click);
			// 
			// paddingv
			// 
			this.paddingv.AutoSize = true;
			this.paddingv.Font = new System.Drawing.Font("等线", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.paddingv.Location = new System.Drawing.Point(428, 37);
			this.paddingv.Name = "paddingv";
			this.paddingv.Size = new System.Drawing.Size(56, 17);
			this.paddingv.TabIndex = 10;
			this.paddingv.Text = "填充值";
			// 
			// paddingVtext
			// 
			this.paddingVtext.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.paddingVtext.Location = new System.Drawing.Point(556, 37);
			this.paddingVtext.MaxLength = 2;
			this.paddingVtext.Name = "paddingVtext";
			this.paddingVtext.Size = new System.Drawing.Size(119, 20);
			this.paddingVtext.TabIndex = 11;
			this.paddingVtext.Text = "0";
			this.paddingVtext.TextChanged += new System.EventHandler(this.paddingVtext_TextChanged);
			this.paddingVtext.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.paddingvtext_KeyPress);
			// 
			// form11BindingSource
			// 
			this.form11BindingSource.DataSource = typeof(IntercomProgramSoft.FrmRXGroup);
			// 
			// Form12_AesKey
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(842, 477);
			this.Controls.Add(this.paddingVtext);
			this.Controls.Add(this.paddingv);
			this.Controls.Add(this.paddingDir);
			this.Controls.Add(this.paddingDirList);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button1);
			this.Font = new System.Drawing.Font("等线", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form12_AesKey";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "语音加密";
			this.Activated += new System.EventHandler(this.Form12_AesKey_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form12_AesKey_FormClosing);
			this.Load += new System.EventHandler(this.Form12_AesKey_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.form11BindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}


	}
}
