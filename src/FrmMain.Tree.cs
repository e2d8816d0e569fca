/*
 * Builds and maintains the main form's navigation tree, and starts radio read and write sessions
 * from it. Channel nodes are rebuilt from WriteData.channels, and a right-click chooses which item
 * the shared add menu will create. A node click opens the matching editor form. Shared state in
 * WriteData links the handlers: MouseDown sets AddNodeType and the add command consumes it, while
 * a node click sets actchn, actZone, curGroup, curScanList, TempNodeName and TempNodeType before
 * its editor is shown. Reading marshals request structs to byte frames with CRCs, opens the serial
 * port, then runs a background worker behind a modal progress dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Drawing;
using System.Text;
using System.Management;
using System.Linq;
using System.Text.RegularExpressions;

namespace IntercomProgramSoft
{
	public partial class FrmMain : Form
	{
		/// <summary>
		/// Rebuilds the digital list (child 0) and analog list (child 1) under the channel node
		/// from WriteData.channels. Each label is "[slot number]" plus the name decoded as UTF-16
		/// with trailing NULs trimmed, so slot index 2 named "A" gives "[3]A". A slot whose ChType
		/// is neither 1 nor 2 is skipped, but its number is still used up.
		/// </summary>
		public void Channel_flush()
		{//数字和模拟信道刷新
			treeView1.Nodes[0].Nodes[chNode].Nodes[0].Nodes.Clear();
			treeView1.Nodes[0].Nodes[chNode].Nodes[1].Nodes.Clear();
			int maxChnum = 16;
			// maxChannelNum replaces the 16 at once and bounds the scan, so it must not exceed the
			// length of WriteData.channels.
			maxChnum = FrmMain.maxChannelNum;


			for (int i = 0; i < maxChnum; i++)
			{
				int temp = (i + 1);
				// Slots are treated as filled from the front: the first ChNum of 0 ends the list,
				// and no later slot is shown.
				if (WriteData.channels[i].ChNum == 0) {
					break;
				}

				if (WriteData.channels[i].ChType == 1)
				{
					string text;
					text = "[" + temp.ToString() + "]" + System.Text.Encoding.Unicode.GetString(WriteData.channels[i].ChName).TrimEnd('\0');
					treeView1.Nodes[0].Nodes[chNode].Nodes[0].Nodes.Add(text);
				}
				else if (WriteData.channels[i].ChType == 2)
				{
					string text;
					text = "[" + temp.ToString() + "]" + System.Text.Encoding.Unicode.GetString(WriteData.channels[i].ChName).TrimEnd('\0');
					treeView1.Nodes[0].Nodes[chNode].Nodes[1].Nodes.Add(text);
				}
			} // for (int i = 0; i < maxChnum; i++)
		}

		/// <summary>
		/// Runs on every activation of the main form, so edits made in child forms reach the tree
		/// when focus returns to it.
		/// </summary>
		private void Form1_Activated(object sender, EventArgs e)
		{
			// The current SingleCall is passed as the default, so a missing ini key leaves the
			// value unchanged.
			GetPrivateProfileString("SingleCallVisible", "SingleCall", WriteData.SingleCall, temp, 256, FileName);
			WriteData.SingleCall = temp.ToString();

			// The settings node keeps 3 children, or 4 when LoneWorkVisible is "OPEN". At most one
			// extra child, the one at that index, is removed per activation.
			int nodenum = 3;
			if (WriteData.LoneWorkVisible == "OPEN")
			{
				nodenum = 4;
			}
			if (treeView1.Nodes[0].Nodes[setNode].Nodes.Count > nodenum)
			{
				treeView1.Nodes[0].Nodes[setNode].Nodes[nodenum].Remove();
			}

			// Node 3 is trimmed the same way: only its fourth child is removed, and only when it
			// exists.
			if (treeView1.Nodes[0].Nodes[3].Nodes.Count > 3) //设置节点下有4个子节点，包括-单独呼叫。
			{
				treeView1.Nodes[0].Nodes[3].Nodes[3].Remove();
			}

			// All four lists are rebuilt, so changes made to channels, zones, groups or scan lists
			// in the editors appear here.
			Channel_flush();
			FlushZoneNodes();
			FlushGroupNodes();
			FlushScanlistNodes();

			if (WriteData.chooseModel == "无屏无键盘系列" || WriteData.chooseModel == "No Screen No Keypad Series")
			{
				Text = "JalveLin Ultimate Series Radio Programming Software V1.0";
			}
		}

		/// <summary>
		/// A right-click on one of the add-capable category nodes, matched by its Chinese, English
		/// or Russian text, attaches contextMenuStrip1 to that node. It also records in AddNodeType
		/// what the add command will create: 1 digital, 2 analog, 3 receive group, 4 scan list, 5
		/// and 6 mixed priority, 7 zone. Any other click leaves AddNodeType as it was, so a renamed
		/// or newly translated label must be added to these lists.
		/// </summary>
		private void treeView1_MouseDown(object sender, MouseEventArgs e)
		{
			Point ClickPoint = new Point(e.X, e.Y);
			TreeNode CurrentNode = treeView1.GetNodeAt(ClickPoint);
			if (CurrentNode != null)
			{
				//点击鼠标右键
				if ((e.Button == MouseButtons.Right) && ((CurrentNode.Text == "数字信道") || (CurrentNode.Text == "Digital channel") || (CurrentNode.Text == "Цифровые каналы")))
				{
					CurrentNode.ContextMenuStrip = this.contextMenuStrip1;
					WriteData.AddNodeType = 1;
				}
				else if ((e.Button == MouseButtons.Right) && ((CurrentNode.Text == "模拟信道") || (CurrentNode.Text == "Analog channel") || (CurrentNode.Text == "Аналоговые каналы")))
				{
					CurrentNode.ContextMenuStrip = this.contextMenuStrip1;
					WriteData.AddNodeType = 2;
				}
				else if ((e.Button == MouseButtons.Right) && ((CurrentNode.Text == "组呼") || (CurrentNode.Text == "RegroupL") || (CurrentNode.Text == "接收组列表") || (CurrentNode.Text == "Rx Group List") || (CurrentNode.Text == "Rx List") || (CurrentNode.Text == "Групповой вызов")))
				{
					CurrentNode.ContextMenuStrip = this.contextMenuStrip1;
					WriteData.AddNodeType = 3;
				}
				else if ((e.Button == MouseButtons.Right) && ((CurrentNode.Text == "扫描信息") || (CurrentNode.Text == "Scan Information") || (CurrentNode.Text == "Информация о сканировании")))
				{
					CurrentNode.ContextMenuStrip = this.contextMenuStrip1;
					WriteData.AddNodeType = 4;
				}
				else if ((e.Button == MouseButtons.Right) && ((CurrentNode.Text == "混合数字优先信道")))
				{
					CurrentNode.ContextMenuStrip = this.contextMenuStrip1;
					WriteData.AddNodeType = 5; //右键菜单类型
				}
				else if ((e.Button == MouseButtons.Right) && ((CurrentNode.Text == "混合模拟优先信道")))
				{
					CurrentNode.ContextMenuStrip = this.contextMenuStrip1;
					WriteData.AddNodeType = 6; //右键菜单类型
				}
				else if ((e.Button == MouseButtons.Right) && ((CurrentNode.Text == "区域设置") || (CurrentNode.Text == "Zone Set") || (CurrentNode.Text == "Зоны")))
				{
					CurrentNode.ContextMenuStrip = this.contextMenuStrip1;
					WriteData.AddNodeType = 7;
				}
			}
		}

		/// <summary>
		/// Acts on the AddNodeType left by the last right-click. For channel kinds it first checks
		/// whether the last slot is already in use.
		/// </summary>
		private void 添加ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int temp;

			// The slot checked is index 15 unless maxChannelNum is exactly 1024, in which case it
			// is index 1023. Since slots fill from the front, a nonzero ChNum there means the list
			// is full.
			temp = 16;
			if (FrmMain.maxChannelNum == 1024) {
				temp = FrmMain.maxChannelNum;
			}

			if (WriteData.AddNodeType == 1)	//数字信道右键添加
			{
				if (WriteData.channels[temp - 1].ChNum != 0)
				{
					if (WriteData.language == "English")
					{
						MessageBox_show("The channel is full,forbidden to add", "Warning");
					}
					else if (WriteData.language == "Russian")
					{
						MessageBox_show("Канал заполнен, добавление запрещено", "Warning");
					}
					else
					{
						MessageBox_show("信道添加已满，禁止添加", "警告");
					}
					// The early return skips the reset at the end, so AddNodeType keeps its value
					// until the next right-click replaces it.
					return;
				}

				AddDigChannelData.Invoke();
				// The new channel sits in the last used slot, so it is the last node of its list;
				// its editor opens as a click on that node opens it.
				treeView1_NodeMouseClick(treeView1, new TreeNodeMouseClickEventArgs(treeView1.Nodes[0].Nodes[chNode].Nodes[0].LastNode, MouseButtons.Left, 1, 0, 0));
			}
			else if (WriteData.AddNodeType == 2)
			{
				if (WriteData.channels[temp - 1].ChNum != 0)
				{
					if (WriteData.language == "English")
					{
						MessageBox_show("The channel is full,forbidden to add", "Warning");
					}
					else if (WriteData.language == "Russian")
					{
						MessageBox_show("Канал заполнен, добавление запрещено", "Warning");
					}
					else
					{
						MessageBox_show("信道添加已满，禁止添加", "警告");
					}
					return;
				}

				AddAnaChannelData.Invoke();
				// As for digital channels, the editor for the newest analog channel opens through
				// a click on the last node of the analog list.
				treeView1_NodeMouseClick(treeView1, new TreeNodeMouseClickEventArgs(treeView1.Nodes[0].Nodes[chNode].Nodes[1].LastNode, MouseButtons.Left, 1, 0, 0));
			}
			else if (WriteData.AddNodeType == 5)
			{
				if (WriteData.channels[temp - 1].ChNum != 0)
				{
					if (WriteData.language == "English")
					{
						MessageBox_show("The channel is full,forbidden to add", "Warning");
					}
					else if (WriteData.language == "Russian")
					{
						MessageBox_show("Канал заполнен, добавление запрещено", "Warning");
					}
					else
					{
						MessageBox_show("信道添加已满，禁止添加", "警告");
					}
					return;
				}

				// AddPriChType tells AddPriChannelData which mixed kind to create: 3 digital, 4
				// analog. No editor is opened afterwards.
				WriteData.AddPriChType = 3; //数字
				AddPriChannelData.Invoke();
			}
			else if (WriteData.AddNodeType == 6)
			{
				if (WriteData.channels[temp - 1].ChNum != 0)
				{
					if (WriteData.language == "English")
					{
						MessageBox_show("The channel is full,forbidden to add", "Warning");
					}
					else if (WriteData.language == "Russian")
					{
						MessageBox_show("Канал заполнен, добавление запрещено", "Warning");
					}
					else
					{
						MessageBox.Show("信道添加已满，禁止添加", "警告");
					}
					return;
				}

				WriteData.AddPriChType = 4; //模拟
				AddPriChannelData.Invoke();
			}
			else if (WriteData.AddNodeType == 3) //接收组添加
			{
				AddGroupData.Invoke();
			}
			else if (WriteData.AddNodeType == 4)	//扫描信息添加
			{
				AddScanData.Invoke();
			}
			else if (WriteData.AddNodeType == 7) //区域设置右键添加
			{ 
				temp = 1;
				temp = 16;
				// Zones use a fixed limit of 16, so the list is full when zones[15].ZoneNum is
				// nonzero. That case returns without any warning.
				if (WriteData.zones[temp - 1].ZoneNum != 0)
				{
					return;
				}

				AddZoneData.Invoke();
			}
			// Clears the pending kind, so a later use of the menu without a new right-click adds
			// nothing.
			WriteData.AddNodeType = 0;
		}

		/// <summary>
		/// A right-click selects the node under the cursor, so the context menu acts on a visibly
		/// selected node. Over empty space tn is null and the selection is cleared.
		/// </summary>
		private void treeView1_MouseClick(object sender, MouseEventArgs e)
		{
			TreeNode tn = treeView1.GetNodeAt(e.X, e.Y);
			if (e.Button == MouseButtons.Right)
			{
				treeView1.SelectedNode = (tn);
			}
		}

		/// <summary>
		/// Routes a clicked node to its editor and stores in WriteData what that editor should
		/// load. The add handler also calls it with a made-up left click on the newest channel
		/// node. TempNodeType starts at 0 and becomes 1 digital, 2 analog, 3 zone, 6 scan or 7
		/// group. Branches match by node identity, by parent, or by localized text, in order, so
		/// the earlier test wins.
		/// </summary>
		private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			WriteData.TempNodeType = 0;
			int tempIndex;

			//在单击节点开始下面的处理
			if (e.Node == treeView1.Nodes[0])
			{
				treeView1.Nodes[0].Expand();
			}
			else if (e.Node == treeView1.Nodes[0].Nodes[0])
			{
				frm2.Show();
				frm2.Activate();
			}
			else if (e.Node.Parent.Parent == treeView1.Nodes[0].Nodes[chNode])
			{
				WriteData.loadchname = 1;
				tempIndex = e.Node.Index;    //选中节点的索引值
				if (e.Node.Parent == treeView1.Nodes[0].Nodes[chNode].Nodes[1])
				{
					int tempChanIndex;
					tempChanIndex = e.Node.Index;
					WriteData.TempNodeName = treeView1.Nodes[0].Nodes[chNode].Nodes[1].Nodes[e.Node.Index].Text;	//模拟信道名字
					WriteData.TempNodeType = 2;

					//以下查找当前位置对应的实际信道位置
					{
						int temp2 = 16;
						temp2 = FrmMain.maxChannelNum;

						int temp3;
						int loc;
						loc = 0;
						// Maps a tree position to a slot: the nth node in the analog list is the
						// nth slot with ChType 2. With types [1,2,1,2], analog node 1 gives actchn
						// = 3. If nothing matches, actchn keeps its previous value.
						for (temp3 = 0; temp3 < temp2; temp3++)
						{
							if (WriteData.channels[temp3].ChType == 2)
							{
								if (loc == e.Node.Index)
								{
									WriteData.actchn = temp3;
									break;
								}
								loc++;
							}
						}
					}

					uselessf.Show();
					uselessf.Hide();
					// Every other editor is hidden, so only the analog editor stays visible next
					// to the tree.
					DigChannelInfo.Hide();
					frm2.Hide();
					frm3.Hide();
					frm4.Hide();
					frm5.Hide();
					frm7.Hide();
					frm8.Hide();
					frm9.Hide();
					frm10.Hide();
					frm8_emg.Hide();
					frm11.Hide();
					frm12.Hide();
					frm14.Hide();
					zonelistForm.Hide();
					MixChannel.Hide();
					frm12_aeskey.Hide();
					AnaChannelInfo.Location = new Point(260, 10);
					// Loaded here, not only on Activated: under Mono an MDI child that is already
					// active gets no Activated, and its name box's Leave, raised on activation,
					// would check the old name against the new actchn.
					AnaChannelInfo.reloadData2Form();
					AnaChannelInfo.Show();
					AnaChannelInfo.Activate();
					this.treeView1.SelectedNode = (this.treeView1.Nodes[0].Nodes[chNode].Nodes[1].Nodes[tempChanIndex]);
				}
				else if (e.Node.Parent == treeView1.Nodes[0].Nodes[chNode].Nodes[0])
				{
					WriteData.TempNodeName = treeView1.Nodes[0].Nodes[chNode].Nodes[0].Nodes[e.Node.Index].Text;	//数字信道名字
					WriteData.TempNodeType = 1;

					int temp2 = 0;
					//以下查找当前位置对应的实际信道位置
					{
						temp2 = 16;
						temp2 = FrmMain.maxChannelNum;

						int temp3;
						int loc;
						loc = 0;
						// Same mapping for digital nodes, counting only slots with ChType 1.
						for (temp3 = 0; temp3 < temp2; temp3++)
						{
							if (WriteData.channels[temp3].ChType == 1)
							{
								if (loc == e.Node.Index)
								{
									WriteData.actchn = temp3;
									break;
								}
								loc++;
							}
						}
					}

					uselessf.Show();
					uselessf.Hide();
					AnaChannelInfo.Hide();
					frm2.Hide();
					frm3.Hide();
					frm4.Hide();
					frm5.Hide();
					frm7.Hide();
					frm8.Hide();
					frm9.Hide();
					frm10.Hide();
					frm12_aeskey.Hide();
					frm11.Hide();
					frm12.Hide();
					frm14.Hide();
					zonelistForm.Hide();
					MixChannel.Hide();
					frm8_emg.Hide();
					DigChannelInfo.Location = new Point(260, 10);
					DigChannelInfo.reloadData2Form();	// loaded before it is shown, as AnaChannelInfo above
					DigChannelInfo.Show();
					DigChannelInfo.Activate();

					this.treeView1.SelectedNode = (this.treeView1.Nodes[0].Nodes[chNode].Nodes[0].Nodes[tempIndex]);
				}
				else if (e.Node.Parent == treeView1.Nodes[0].Nodes[chNode].Nodes[2])
				{
					WriteData.TempNodeName = treeView1.Nodes[0].Nodes[chNode].Nodes[2].Nodes[e.Node.Index].Text;//区域名字
					WriteData.TempNodeType = 3;

					//显示并定位到相应的区域处
					WriteData.actZone = e.Node.Index;
					uselessf.Show();
					uselessf.Hide();
					zonelistForm.Location = new Point(265, 5);
					zonelistForm.Show();
					zonelistForm.Activate();

					this.treeView1.SelectedNode = (this.treeView1.Nodes[0].Nodes[chNode].Nodes[2].Nodes[WriteData.actZone]);
					if (WriteData.actZone == 0)
					{
						this.treeView1.SelectedNode = (this.treeView1.Nodes[0].Nodes[chNode].Nodes[2].Nodes[0]);
					}
				}
			}
			else if (e.Node == treeView1.Nodes[0].Nodes[setNode].Nodes[0])
			{
				frm3.Location = new Point(270, 0);

				frm3.Show();
				frm3.Activate();
			}
			else if ((e.Node.Text == "键设定") || (e.Node.Text == "Keys Setting") || (e.Node.Text == "Настройка клавиш"))
			{
				frm4.Location = new Point(270, 15);
				frm4.Show();
				frm4.Activate();
			}
			else if ((e.Node.Text == "提示音") || (e.Node.Text == "Tones Set") || (e.Node.Text == "Настройка оповещений"))
			{
				frm14.Show();
				frm14.Activate();
			}
			else if ((e.Node.Parent.Text == "扫描信息") || (e.Node.Parent.Text == "Scan Information") || (e.Node.Parent.Text == "Информация о сканировании"))
			{
				// 扫描信息
				WriteData.TempNodeType = 6;
				// The parent is matched by text, but the name is read from Nodes[0].Nodes[4], so
				// the scan category must stay child 4 of the root.
				WriteData.TempNodeName = treeView1.Nodes[0].Nodes[4].Nodes[e.Node.Index].Text;    //扫描信息名字
				// Like TempNodeName, the index is set before frm7 is shown.
				WriteData.curScanList = e.Node.Index;	//扫描信息索引  从0开始
				uselessf.Show();
				uselessf.Hide();
				frm7.Location = new Point(270, 0);
				frm7.Show();
				frm7.Activate();

				this.treeView1.SelectedNode = (this.treeView1.Nodes[0].Nodes[4].Nodes[e.Node.Index]); //4
			}
			else if ((e.Node.Text == "语音加密") || (e.Node.Text == "Voice Encrypt") || (e.Node.Text == "Шифрование голоса"))
			{
				// BRILAREL_AES_SUPPORT decides whether the node opens the AES key form or frm12.
				if (BRILAREL_AES_SUPPORT) {
					// Brilarel AES256: show the AES key management form
					frm12_aeskey.Location = new Point(260, 60);
					frm12_aeskey.StartPosition = FormStartPosition.Manual;
					frm12_aeskey.Show();
					frm12_aeskey.Activate();
				} else {
					frm12.Show();
					frm12.Activate();
				}
			}
			else if ((e.Node.Text == "紧急报警系统") || (e.Node.Text == "Digit Emergency System") || (e.Node.Text == "Цифровая аварийная система"))
			{
				frm8.Show();
				frm8.Activate();
			}
			else if ((e.Node.Text == "单独工作") || (e.Node.Text == "LoneWork") || (e.Node.Text == "Работа в одиночку"))
			{
				lonework.Show();
				lonework.Activate();
			}
			else if (e.Node == treeView1.Nodes[0].Nodes[3].Nodes[0])
			{
				frm9.Show();
				frm9.Activate();
			}
			else if (e.Node == treeView1.Nodes[0].Nodes[3].Nodes[1])
			{
				frm10.Show();
				frm10.Activate();
			}
			else if (e.Node.Parent == treeView1.Nodes[0].Nodes[3].Nodes[2])
			{
				WriteData.curGroup = e.Node.Index;    //当前所处的组
				WriteData.TempNodeType = 7;
				WriteData.TempNodeName = treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes[e.Node.Index].Text;    //接收组列表名字
				uselessf.Show();
				uselessf.Hide();

				frm11.Show();
				frm11.Activate();

				this.treeView1.SelectedNode = (this.treeView1.Nodes[0].Nodes[3].Nodes[2].Nodes[WriteData.curGroup]);
			}

			// This second chain runs whatever the first one did, so a node matched above is
			// checked again here.
			if (e.Node.Text == "菜单设定")
			{
				menusetform.Show();
				menusetform.Activate();
			}
			else if ((e.Node.Text == "快捷文本") || (e.Node.Text == "text sms"))
			{
				textform.Show();
				textform.Activate();
			}

		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			// close runs each time this event is raised, including the raise caused by
			// Application.Exit.
			close.Invoke();
			e.Cancel = false;
			// Mono's Application.Exit raises FormClosing here again, with reason ApplicationExitCall:
			// that call does not exit again, or the two would recurse until the stack overflows.
			if (e.CloseReason != CloseReason.ApplicationExitCall)
				Application.Exit();  //关闭整个帘进程
		}





		/// <summary>
		/// English shows the custom MessageBox_RW dialog and stores 0 in ReadWritePrompt, which
		/// RWEnvt dispatches on. Russian and Chinese ask with a standard OK/Cancel box and read
		/// directly on OK. On every path the password is taken from frm3 first.
		/// </summary>
		public void PCStart_ReadData()
		{
			if (WriteData.language == "English")
			{
				WriteData.ReadWritePrompt = 0;
				frm3.addindata_psw();
				MessageBox_RW.ShowDialog();
			}
			else if (WriteData.language == "Russian")
			{
				string text = "Считать данные?";
				string caption = "Чтение";
				MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
				MessageBoxIcon icon = MessageBoxIcon.Question;
				// Button2 is Cancel, so pressing Enter declines the read.
				MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button2;
				if (MessageBox.Show(text, caption, buttons, icon, defaultButton) == DialogResult.OK)
				{
					frm3.addindata_psw();
					databyread();
				}
			}
			else
			{
				string text = "确定读频？";
				string caption = "警告";
				MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
				MessageBoxIcon icon = MessageBoxIcon.Question;
				MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button2;
				if (MessageBox.Show(text, caption, buttons, icon, defaultButton) == DialogResult.OK)
				{
					frm3.addindata_psw();
					databyread();
				}
			}
		}

		/// <summary>
		/// Mirror of PCStart_ReadData, with ReadWritePrompt 1 and databywrite on confirmation.
		/// </summary>
		public void PCStart_WriteData()
		{
			if (WriteData.language == "English")
			{
				WriteData.ReadWritePrompt = 1;
				frm3.addindata_psw();
				MessageBox_RW.ShowDialog();
			}
			else if (WriteData.language == "Russian")
			{
				string text = "Записать данные?";
				string caption = "Запись";
				MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
				MessageBoxIcon icon = MessageBoxIcon.Question;
				MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button2;
				if (MessageBox.Show(text, caption, buttons, icon, defaultButton) == DialogResult.OK)
				{
					frm3.addindata_psw();
					databywrite();
				}
			}
			else
			{
				string text = "确定写频？";
				string caption = "警告";
				MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
				MessageBoxIcon icon = MessageBoxIcon.Question;
				MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button2;
				if (MessageBox.Show(text, caption, buttons, icon, defaultButton) == DialogResult.OK)
				{
					frm3.addindata_psw();	//将新的密码写入结构体
					databywrite();
				}
			}
		}

		private void toolStripButton4_Click(object sender, EventArgs e)
		{
			PCStart_ReadData();
		}

		private void toolStripButton5_Click(object sender, EventArgs e)
		{
			PCStart_WriteData();
		}

//*******================字节数组转换结构体字节数组==================***********		

		public static byte[] StructureToByteArray(Object obj)
		{  //将ControlObject类对象转换byte[]数组
			// The array length is the struct's marshalled size, and the CRC ranges in databyread
			// index into that layout.
			int len = Marshal.SizeOf(obj);

			byte[] arr = new byte[len];

			IntPtr ptr = Marshal.AllocHGlobal(len);

			Marshal.StructureToPtr(obj, ptr, true);

			Marshal.Copy(ptr, arr, 0, len);

			Marshal.FreeHGlobal(ptr);

			return arr;
		}

		/// <summary>
		/// Decodes Marshal.SizeOf(obj) bytes of bytearray, starting at startoffset, into a new
		/// object of obj's runtime type and returns it through ref. obj must be non-null, because
		/// its type and size are read from it.
		/// </summary>
		public static void ByteArrayToStructure(byte[] bytearray, ref object obj, int startoffset)
		{
			int len = Marshal.SizeOf(obj);

			IntPtr i = Marshal.AllocHGlobal(len);
			Marshal.Copy(new byte[len], 0, i, len);

			// PtrToStructure runs on freshly allocated, zeroed memory here, and its result is
			// overwritten once the bytes are copied in below.
			obj = Marshal.PtrToStructure(i, obj.GetType());

			try
			{
				// Reads exactly Marshal.SizeOf(obj) bytes starting at startoffset; if the array is
				// shorter than that, Copy throws, the error is only logged, and obj is built from
				// the zeroed buffer.
				Marshal.Copy(bytearray, startoffset, i, len);
			} catch (Exception e)
			{
				Console.WriteLine("ByteArrayToStructure FAIL: error " + e.ToString());
			}

			obj = Marshal.PtrToStructure(i, obj.GetType());

			Marshal.FreeHGlobal(i);
		}

		public static int GetbitValue(byte input, int index)
		{
			// index is 1-based: 1 reads bit 0, and 3 on 0b0100 gives (4 >> 2) & 1 = 1. Zero or
			// negative values also read bit 0.
			return ((index > 0 ? input >> (index - 1) : input) & 1);
		}

		public void addNode()
		{
			treeView1.Nodes[4].Nodes.Add(new TreeNode("yezi"));
		}

		private void toolStripMenuItem2_Click(object sender, EventArgs e)
		{
			//端口切换
			chooseform.ShowDialog();
		}

		private void 读写频密码更改ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			changePassWord.ShowDialog();	//显示对话框或者显示窗体 
		}

		private void toolStripMenuItem3_Click(object sender, EventArgs e)
		{
			PCStart_ReadData();
		}

		private void toolStripMenuItem4_Click(object sender, EventArgs e)
		{
			PCStart_WriteData();
		}

		public void RWEnvt()
		{
			// 0 reads, 1 writes, and 2 closes the main form, whose FormClosing exits the
			// application. Any other value does nothing.
			if (WriteData.ReadWritePrompt == (byte)0)
			{
				databyread();
			}
			else if (WriteData.ReadWritePrompt == (byte)1)
			{
				databywrite();
			}
			else if (WriteData.ReadWritePrompt == (byte)2)
			{
				this.Close();
			}
		}

		/// <summary>
		/// With no port name it warns and returns without touching the port. Otherwise it applies
		/// the name and baud rate, waits 100 ms, and connects only when isDeviceConnect reports no
		/// connection. Any exception shows a warning and disconnects.
		/// </summary>
		public void openport()
		{
			if (WriteData.portname == "")
			{
				if (WriteData.language == "English")
				{
					MessageBox_show("please check port", "error");
				}
				else if (WriteData.language == "Russian")
				{
					MessageBox_show("\u00A0Проверьте, пожалуйста.", "错误");
				}
				else
				{
					MessageBox_show("请检查串口", "错误");
				}
				return;
			}

			serialPort1.PortName = WriteData.portname;
			serialPort1.BaudRate = WriteData.BaudRate;
			Thread.Sleep(100);
			try
			{
				if (isDeviceConnect() == false)   //backgroundWorker线程中，该判断一直返回true
				{
					connectDevice(serialPort1);  //打开串口
				}
			}
			catch
			{
				if (WriteData.language == "English")
				{
					MessageBox_show("Please Check Serial Port", "ERROR");
				}
				else if (WriteData.language == "Russian")
				{
					MessageBox_show("\u00A0Проверьте, пожалуйста.", "错误");
				}
				else
				{
					MessageBox_show("请检查串口", "错误");
				}
				disconnectDevice();
			}
		}

		/// <summary>
		/// Hides the editor forms and brings frm2 forward, so it is the form shown while a read
		/// runs.
		/// </summary>
		public void CloseALLFrm_Displayfrm2()
		{
			uselessf.Show();
			uselessf.Hide();
			DigChannelInfo.Hide();
			AnaChannelInfo.Hide();
			frm3.Hide();
			frm4.Hide();
			frm5.Hide();
			frm7.Hide();
			frm8.Hide();
			frm8_emg.Hide();
			frm9.Hide();
			frm10.Hide();
			frm11.Hide();
			frm12.Hide();
			frm12_aeskey.Hide();
			frm14.Hide();
			zonelistForm.Hide();
			MixChannel.Hide();
			frm2.Show();
			frm2.Activate();
		}

		private void databyread()
		{
			// All request frames below are built before bkWorker starts.
			CloseALLFrm_Displayfrm2();
			WriteData.pcConnectReq.msgHead.len = 34;
			WriteData.pcConnectReq.msgHead.receiverMID = 0x300; //电台ID
			WriteData.pcConnectReq.msgHead.senderMID = 0x2B00;//PC ID
			WriteData.pcConnectReq.msgHead.msgType = 2;//数据类型    2 为读
			WriteData.pcConnectReq.msgHead.msgID = 0x1140; //命令ID
			WriteData.pcConnectReq.msgHead.msgLen = 22; //后面部分 消息长度
			WriteData.pcConnectReq.connectFlag = 0x0AA05FF5;
			WriteData.pcConnectReq.connectType = 0;

			WriteData.rwModelFlag = 0;

			// Copies eight Protype bytes from sysInfo, so both arrays need at least 8 elements.
			for (int i = 0; i < 8; i++)
			{
				WriteData.pcConnectReq.Protype[i] = WriteData.sysInfo.Protype[i];
			}

			WriteData.PCCPConnectReq = StructureToByteArray(WriteData.pcConnectReq);   //将结构体转换到PCCPConnectReq数组,之后发送这个数组数据就可以
			// The CRC is computed over the bytes marshalled before it was set, then the struct is
			// marshalled again so the bytes carry it. The range skips the first 4 bytes and the
			// last 4, covering Length - 8 bytes.
			WriteData.pcConnectReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCCPConnectReq, 4, WriteData.PCCPConnectReq.Length - 8);//不包括帧头和帧尾
			WriteData.PCCPConnectReq = StructureToByteArray(WriteData.pcConnectReq);

			WriteData.PCSPConnectReq = StructureToByteArray(WriteData.psConnectReq);
			// Same pattern with a fixed range: bytes 4 through 17 (offset 4, count 14) go into the
			// CRC before the struct is marshalled again.
			WriteData.psConnectReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPConnectReq, 4, 14);  //实际还是消息个数减1,不包括校验
			WriteData.PCSPConnectReq = StructureToByteArray(WriteData.psConnectReq);

			//键设定结构体转成字节类型
			WriteData.psKeyReq.keyType = 0;	//标记结构体：预定义键
			// keyType is set before the first marshal so it falls inside the CRC range, bytes 4
			// through 15.
			WriteData.PCSPKeyReq = StructureToByteArray(WriteData.psKeyReq);
			WriteData.psKeyReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPKeyReq, 4, 12);  //实际还是消息个数减1,不包括校验
			WriteData.PCSPKeyReq = StructureToByteArray(WriteData.psKeyReq);

			//提示音,结构体转成字节类型
			WriteData.psEffectReq.Opt = 1;
			// Opt is set first for the same reason; here the CRC covers bytes 4 through 19.
			WriteData.PCSPEffectReq = StructureToByteArray(WriteData.psEffectReq);
			WriteData.psEffectReq.msgTail.crc = BLCrc16CcittEncode(WriteData.PCSPEffectReq, 4, 16);  //实际还是消息个数减1,不包括校验
			// The struct is marshalled a second time so that these bytes carry the CRC just
			// computed, as the connect, link and key arrays above are.
			WriteData.PCSPEffectReq = StructureToByteArray(WriteData.psEffectReq);

			try
			{
				// The port settings are applied again here, so a change made since openport takes
				// effect.
				serialPort1.PortName = WriteData.portname;
				serialPort1.BaudRate = WriteData.BaudRate;

				if (isDeviceConnect() == false)
				{
					try
					{
						connectDevice(serialPort1);
						Thread.Sleep(100);
					} // try
					catch (Exception ex5)
					{
						LogHelper.WriteErrorLog("databyread()1", ex5);
						if (WriteData.language == "English")
						{
							MessageBox_show("please check port", "error");
						}
						else if (WriteData.language == "Russian")
						{
							MessageBox_show("\u00A0Проверьте, пожалуйста.", "错误");
						}
						else
						{
							MessageBox_show("请检查串口", "错误");
						}

						disconnectDevice();
						// A failed connect logs, warns, disconnects and returns before the worker
						// starts, so no progress dialog appears.
						return;
					} // catch
				}

				// RunWorkerAsync throws if the worker is still busy. The outer catch then reports
				// a read failure and disconnects.
				bkWorker.RunWorkerAsync();  //* 启动后台线程

				//关闭并重新创建窗体
				if (!notifyForm.isClickClose)
				{
					// Unless isClickClose is set, the old progress form is closed, disposed and
					// replaced, so ShowDialog runs on a new instance. If Dispose or the
					// constructor throws, the error is only logged and the old form is kept.
					notifyForm.Close();
					try
					{
						notifyForm.Dispose();
						notifyForm = new ProgessbarForm();
					}
					catch (Exception ex4)
					{
						LogHelper.WriteErrorLog("databyread()2", ex4);
					}
				}

				//显示进度条
				notifyForm.StartPosition = FormStartPosition.CenterParent;	//进度条窗口居中父窗口
				// ShowDialog blocks this handler until the progress form closes, while the worker
				// runs.
				notifyForm.ShowDialog();
			} // try
			catch (Exception ex7)
			{
				// Any other failure in setup, starting the worker or showing the dialog is logged,
				// reported as a read failure, and the device is disconnected.
				LogHelper.WriteErrorLog("databyread()3", ex7);
				if (WriteData.language == "English")
				{
					MessageBox_show("read failed!", "error");
				}
				else if (WriteData.language == "Russian")
				{
					MessageBox_show("read failed!", "error");
				}
				else
				{
					MessageBox_show("读取失败！", "错误");
				}

				disconnectDevice();
			} // catch
		}


	} // FrmMain
}
