/*
 * Drives the channel editors, the mixed channel editor and both voice key lists of FrmMain the way
 * a user would, then checks both the controls and the static WriteData arrays their handlers
 * write. Each test builds a fresh main window through Start and acts through helpers that repeat a
 * user's steps in order: focus the tree, right-click or click a node, type into a box and leave
 * it, or commit a combo pick. WriteData is static and shared, so most tests that change the band,
 * scan lists or contacts restore them in a finally block or through ClearLists. The asserted
 * numbers rely on channel slots being shared by all channel kinds.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace IntercomProgramSoft.Tests
{
    /// <summary>
    /// The digital and analog channel editors and the voice-encryption key list, driven from the
    /// main window's tree as a user drives them (data.ini: English, band from sysInfo.FreqScope).
    /// </summary>
    public class ChannelEditorTests
    {
        /// <summary>A main window with no channels and no zone members, on band 3 (400-470 MHz).</summary>
        static FrmMain Start()
        {
            // Band 3 gives the default frequency asserted throughout, 400.125000 MHz or 400125000
            // Hz, so every test that changes FreqScope sets it back to 3 in a finally block.
            WriteData.sysInfo.FreqScope = 3;
            // Zones are replaced with blank records, so the zone asserts after a delete see only
            // the members a test writes itself.
            for (int i = 0; i < WriteData.zones.Length; i++)
                WriteData.zones[i] = new sZone(1);
            return Ui.StartMain();
        }

        static TreeView Tree(FrmMain main)
        {
            return Ui.Get<TreeView>(main, "treeView1");
        }

        /// <summary>"Digital channel" (0) or "Analog channel" (1) under Channel Information.</summary>
        static TreeNode Kind(FrmMain main, int kind)
        {
            // The path is fixed: the root's third child, then 0 for digital or 1 for analog. A
            // reordered tree breaks every test that reaches channels through here.
            return Tree(main).Nodes[0].Nodes[2].Nodes[kind];
        }

        static string[] Texts(TreeNode node)
        {
            // Texts come back in node order and carry the one-based slot in brackets, counted
            // across both kinds: after two digital adds, an analog channel reads "[3]Ana1".
            return node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        /// <summary>Right-click on the Digital/Analog channel node (the tree takes the focus), then its menu's Add.</summary>
        static void AddFromTree(FrmMain main, int kind)
        {
            TreeNode node = Kind(main, kind);
            // The tree takes focus, and DoEvents lets the focus messages run before the
            // mouse-down, as a real right-click would leave it. The point two pixels inside the
            // node's bounds falls on the node itself.
            Tree(main).Focus();
            Application.DoEvents();
            Ui.Call(main, "treeView1_MouseDown", Tree(main), new MouseEventArgs(MouseButtons.Right, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0));
            // The menu handler runs right after the mouse-down with a null sender; the asserts
            // show it adds a channel of the kind of the node pressed.
            Ui.Call(main, "添加ToolStripMenuItem_Click", null, EventArgs.Empty);
            // DoEvents after the add lets queued focus and show messages run before any assert
            // reads Visible or the selected node.
            Application.DoEvents();
        }

        /// <summary>A left click on a tree node: the tree takes the focus, then the node opens.</summary>
        static void Click(FrmMain main, TreeNode node)
        {
            Tree(main).Focus();
            Application.DoEvents();
            // NodeMouseClick is called only after the tree has focus. A text box in an editor
            // therefore loses focus first, and its Leave handler runs before the next channel
            // loads; the repeater test relies on this.
            Ui.Call(main, "treeView1_NodeMouseClick", Tree(main), new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
            Application.DoEvents();
        }

        static string Name(int slot)
        {
            // ChName is read as UTF-16 little-endian with its NUL padding trimmed, so a stored
            // "Dig2" compares equal to the plain string.
            return Encoding.Unicode.GetString(WriteData.channels[slot].ChName).TrimEnd('\0');
        }

        /// <summary>Gives a text box new text and leaves it, as typing and tabbing away do.</summary>
        static void Type(Form editor, string box, string text)
        {
            // Setting Text alone stores nothing. The Leave handler is called at once with a null
            // sender, so its parse, check and store are done before the next line.
            Ui.Get<TextBox>(editor, box).Text = text;
            Ui.Call(editor, box + "_Leave", null, EventArgs.Empty);
        }

        /// <summary>Picks an item of a combo box and commits it, as choosing it with the mouse does.</summary>
        static void Pick(Form editor, string combo, int index)
        {
            // WinForms raises SelectionChangeCommitted only for a user's choice, not for
            // SelectedIndex set from code, so the handler is called by hand.
            Ui.Get<ComboBox>(editor, combo).SelectedIndex = index;
            Ui.Call(editor, combo + "_SelectionChangeCommitted", null, EventArgs.Empty);
        }

        [Fact]
        public void AddFromTheTreeListsTheChannelAndOpensItsEditor()
        {
            Ui.Run(() =>
            {
                using (var d = new Ui.Dialogs())
                {
                    FrmMain main = Start();
                    var dig = Ui.Get<DMRDigChannelInfo>(main, "DigChannelInfo");
                    var ana = Ui.Get<DMRAnaChannelInfo>(main, "AnaChannelInfo");

                    // One add lists the channel, shows the digital editor and loads its name, so
                    // the editor opens without a separate click.
                    AddFromTree(main, 0);
                    Assert.Equal(new[] { "[1]Dig1" }, Texts(Kind(main, 0)));
                    Assert.True(dig.Visible);
                    Assert.Equal("Dig1", Ui.Get<TextBox>(dig, "ChnameTextBox").Text);
                    // A fresh digital channel is expected to store ChType 1 and ChTOTTime 18; the
                    // mixed channel test checks the same 18.
                    Assert.Equal(1, WriteData.channels[0].ChType);
                    Assert.Equal(18, WriteData.channels[0].ChTOTTime);

                    AddFromTree(main, 0);
                    AddFromTree(main, 1);
                    // Slots are shared by both kinds: Dig1 and Dig2 take slots 0 and 1, so the
                    // first analog channel gets slot 2, label [3] and actchn 2. Its name, Ana1,
                    // counts analog channels only.
                    Assert.Equal(new[] { "[1]Dig1", "[2]Dig2" }, Texts(Kind(main, 0)));
                    Assert.Equal(new[] { "[3]Ana1" }, Texts(Kind(main, 1)));
                    Assert.Equal(2, WriteData.actchn);
                    // Adding an analog channel swaps which editor is visible and selects the new
                    // node.
                    Assert.True(ana.Visible);
                    Assert.False(dig.Visible);
                    Assert.Equal("Ana1", Ui.Get<TextBox>(ana, "ChnameTextBox").Text);
                    Assert.Same(Kind(main, 1).Nodes[0], Tree(main).SelectedNode);
                    // A plain add must leave Shown empty; the name test below compares it with
                    // warning texts.
                    Assert.Empty(d.Shown);
                    main.Dispose();
                }
            });
        }

        [Fact]
        public void ClickingAChannelNodeEditsThatChannel()
        {
            Ui.Run(() =>
            {
                using (var d = new Ui.Dialogs())
                {
                    FrmMain main = Start();
                    var dig = Ui.Get<DMRDigChannelInfo>(main, "DigChannelInfo");
                    var ana = Ui.Get<DMRAnaChannelInfo>(main, "AnaChannelInfo");
                    AddFromTree(main, 0);
                    AddFromTree(main, 0);
                    AddFromTree(main, 1);

                    // The shared digital editor is reloaded for the clicked node: actchn becomes
                    // its slot 0 and the form title becomes the node's label.
                    Click(main, Kind(main, 0).Nodes[0]);
                    Assert.Equal(0, WriteData.actchn);
                    Assert.True(dig.Visible);
                    Assert.False(ana.Visible);
                    Assert.Equal("Dig1", Ui.Get<TextBox>(dig, "ChnameTextBox").Text);
                    Assert.Equal("[1]Dig1", dig.Text);

                    Click(main, Kind(main, 0).Nodes[1]);
                    Assert.Equal(1, WriteData.actchn);
                    Assert.Equal("Dig2", Ui.Get<TextBox>(dig, "ChnameTextBox").Text);
                    // Frequencies are typed in MHz and stored in Hz: 430.5 becomes 430500000 and
                    // 431.5 becomes 431500000.
                    Type(dig, "RxFreqTextBox", "430.5");
                    Type(dig, "TxFreqTextBox", "431.5");
                    Pick(dig, "PowerlevelComboBox", 0);
                    Pick(dig, "PoliteComboBox", 2);
                    Pick(dig, "DigSlotComboBox", 1);
                    Pick(dig, "DigCCIndexComboBox", 7);
                    // NumericUpDown.Value and CheckBox.Checked raise their change events when set
                    // from code, so unlike the combo boxes no handler is called by hand.
                    Ui.Get<NumericUpDown>(dig, "TOTTimeNumericUpDown").Value = 60;
                    Ui.Get<NumericUpDown>(dig, "PreTOTTimeNumericUpDown").Value = 5;
                    Ui.Get<NumericUpDown>(dig, "TOTRekeyDelayNumericUpDown").Value = 3;
                    Ui.Get<NumericUpDown>(dig, "TOTResetNumericUpDown").Value = 2;
                    Ui.Get<CheckBox>(dig, "TxAuthortyCheckBox").Checked = true;
                    sChannel c = WriteData.channels[1];
                    Assert.Equal(430500000u, c.ChRxFreq);
                    Assert.Equal(431500000u, c.ChTxFreq);
                    // Expected values in array order: power item 0 stores 0, polite item 2 stores
                    // 2, slot item 1 stores 2 and colour code item 7 stores 7. The timeout box's
                    // 60 is stored as ChTOTTime 6, and the other three counts as typed.
                    Assert.Equal(new byte[] { 0, 2, 2, 7, 6, 5, 3, 2, 0 },
                        new[] { c.ChTxPower, c.ChPolite, c.ChSlot, c.ChCC, c.ChTOTTime, c.ChPreTOTtime, c.ChTOTRekeyDelay, c.ChResettime, c.ChTxAuthorty });
                    // Channel 0 keeps its band 3 defaults, so the edits reached only slot 1, the
                    // channel open in the editor.
                    Assert.Equal(400125000u, WriteData.channels[0].ChRxFreq);
                    Assert.Equal(1, WriteData.channels[0].ChTxPower);

                    Click(main, Kind(main, 1).Nodes[0]);
                    Assert.Equal(2, WriteData.actchn);
                    Assert.True(ana.Visible);
                    Assert.False(dig.Visible);
                    // Analog picks map differently: signal type item 1 stores 1, signal number
                    // item 4 stores 5, and interval item 0 stores 1.
                    Pick(ana, "TxAnaSignalTypeComboBox", 1);
                    Pick(ana, "TxAnaSignalNumComboBox", 4);
                    Pick(ana, "IntervalComboBox", 0);
                    Assert.Equal(new byte[] { 1, 5, 1 },
                        new[] { WriteData.channels[2].ChTxSignalType, WriteData.channels[2].ChTxSignal, WriteData.channels[2].ChInterval });

                    // Reopening channel 0 refills the shared editor from WriteData, with Rx shown
                    // to six decimals, while slot 1 keeps the name Dig2.
                    Click(main, Kind(main, 0).Nodes[0]);
                    Assert.Equal("Dig1", Ui.Get<TextBox>(dig, "ChnameTextBox").Text);
                    Assert.Equal("400.125000", Ui.Get<TextBox>(dig, "RxFreqTextBox").Text);
                    Assert.Equal("Dig2", Name(1));
                    Assert.Empty(d.Shown);
                    main.Dispose();
                }
            });
        }
    
        [Fact]
        public void DifferentRxAndTxMakeARepeaterChannelWhenTheFocusLeavesTheEditor()
        {
            Ui.Run(() =>
            {
                using (new Ui.Dialogs())
                {
                    FrmMain main = Start();
                    var dig = Ui.Get<DMRDigChannelInfo>(main, "DigChannelInfo");
                    AddFromTree(main, 0);
                    // Typed into the boxes with the focus in them, then a click on another node.
                    foreach (var box in new[] { Tuple.Create("RxFreqTextBox", "410.000"), Tuple.Create("TxFreqTextBox", "415.000") })
                    {
                        // Each box is focused before its text changes, so moving focus on to the
                        // next box or to the tree raises Leave for it; no handler is called by
                        // hand.
                        Ui.Get<TextBox>(dig, box.Item1).Focus();
                        Application.DoEvents();
                        Ui.Get<TextBox>(dig, box.Item1).Text = box.Item2;
                    }
                    // The click on a node outside the channel lists takes focus from the Tx box,
                    // and that focus change is what stores its value.
                    Click(main, Tree(main).Nodes[0].Nodes[3].Nodes[1]);
                    Assert.Equal(415000000u, WriteData.channels[0].ChTxFreq);
                    // With Rx at 410 MHz and Tx at 415 MHz, ChMode is expected to become 1.
                    Assert.Equal(1, WriteData.channels[0].ChMode);
                    main.Dispose();
                }
            });
        }

        [Fact]
        public void AnEmptyOrDuplicateNameIsRefusedAndTheOldNameComesBack()
        {
            Ui.Run(() =>
            {
                using (var d = new Ui.Dialogs())
                {
                    FrmMain main = Start();
                    var dig = Ui.Get<DMRDigChannelInfo>(main, "DigChannelInfo");
                    AddFromTree(main, 0);
                    AddFromTree(main, 0);

                    // The editor still shows Dig2 from the second add. An empty name, then Dig1
                    // (the other channel's name), are each refused with their own warning, in that
                    // order.
                    Type(dig, "ChnameTextBox", "");
                    Type(dig, "ChnameTextBox", "Dig1");
                    Assert.Equal(new[] { "Warning: The channel name is unreasonable", "Prompt: The channel alias already exists, please modify it again" }, d.Shown);
                    // After both refusals the box shows the old name again, and neither channel's
                    // stored name has changed.
                    Assert.Equal("Dig2", Ui.Get<TextBox>(dig, "ChnameTextBox").Text);
                    Assert.Equal(new[] { "Dig1", "Dig2" }, new[] { Name(0), Name(1) });

                    // An unused name adds no warning and updates the stored name, the tree label
                    // and the form title together.
                    Type(dig, "ChnameTextBox", "Base");
                    Assert.Equal(2, d.Shown.Count);
                    Assert.Equal("Base", Name(1));
                    Assert.Equal(new[] { "[1]Dig1", "[2]Base" }, Texts(Kind(main, 0)));
                    Assert.Equal("[2]Base", dig.Text);

                    AddFromTree(main, 1);
                    var ana = Ui.Get<DMRAnaChannelInfo>(main, "AnaChannelInfo");
                    // The analog editor also refuses Base, which a digital channel holds, so the
                    // check spans both kinds; its warning has its own wording.
                    Type(ana, "ChnameTextBox", "Base");
                    Assert.Equal("warning: Chname already exists,please re-edit", d.Shown.Last());
                    Assert.Equal("Ana1", Name(2));
                    main.Dispose();
                }
            });
        }

        [Fact]
        public void AFrequencyOutsideTheBandResetsToTheBandDefault()
        {
            Ui.Run(() =>
            {
                using (new Ui.Dialogs())
                {
                    FrmMain main = Start();
                    var dig = Ui.Get<DMRDigChannelInfo>(main, "DigChannelInfo");
                    AddFromTree(main, 0);
                    AddFromTree(main, 1);
                    var ana = Ui.Get<DMRAnaChannelInfo>(main, "AnaChannelInfo");
                    try
                    {
                        // The band is changed after the editors are open, and the check uses the
                        // band current when the box is left. So 450 lies outside band 1, and Rx
                        // falls back to 136.125 MHz.
                        WriteData.sysInfo.FreqScope = 1;   // 136-174 MHz
                        Type(ana, "RxFreqTextBox", "450");
                        Assert.Equal("136.125000", Ui.Get<TextBox>(ana, "RxFreqTextBox").Text);
                        // The analog channel was added second, so it sits in slot 1.
                        Assert.Equal(136125000u, WriteData.channels[1].ChRxFreq);

                        Click(main, Kind(main, 0).Nodes[0]);
                        // 175 is just above the band's top of 174 and falls back the same way,
                        // here for Tx.
                        Type(dig, "TxFreqTextBox", "175");
                        Assert.Equal("136.125000", Ui.Get<TextBox>(dig, "TxFreqTextBox").Text);
                        Assert.Equal(136125000u, WriteData.channels[0].ChTxFreq);
                        // 174 itself is kept, so the top edge counts as inside the band.
                        Type(dig, "RxFreqTextBox", "174");
                        Assert.Equal(174000000u, WriteData.channels[0].ChRxFreq);
                        // Text that does not parse falls back to the default, like an out-of-band
                        // value.
                        Type(dig, "RxFreqTextBox", "x");
                        Assert.Equal("136.125000", Ui.Get<TextBox>(dig, "RxFreqTextBox").Text);
                    }
                    finally
                    {
                        // WriteData is static, so without this a failed assert would leave band 1
                        // in place for later tests.
                        WriteData.sysInfo.FreqScope = 3;
                    }
                    main.Dispose();
                }
            });
        }

        [Fact]
        public void TheAnalogOffsetKeepsTransmitInsideTheBand()
        {
            Ui.Run(() =>
            {
                using (new Ui.Dialogs())
                {
                    FrmMain main = Start();
                    AddFromTree(main, 1);
                    var ana = Ui.Get<DMRAnaChannelInfo>(main, "AnaChannelInfo");
                    // The band is set before Rx is typed, because Rx is checked against the band
                    // current at its Leave. The result joins the offset text and the Tx text with
                    // a space.
                    Func<int, string, string, string> offset = (scope, rx, off) =>
                    {
                        WriteData.sysInfo.FreqScope = (byte)scope;
                        Type(ana, "RxFreqTextBox", rx);
                        Type(ana, "textBox2", off);
                        Ui.Call(ana, "button1_Click", null, EventArgs.Empty);
                        return Ui.Get<TextBox>(ana, "textBox2").Text + " " + Ui.Get<TextBox>(ana, "TxFreqTextBox").Text;
                    };
                    try
                    {
                        // Every case keeps Rx plus offset inside its band, so the offset comes
                        // back unchanged and Tx is the sum. For example, 210 + 5 = 215.000000 on
                        // band 12 and 365 - 5 = 360.000000 on band 2.
                        Assert.Equal("5.000000 215.000000", offset(12, "210", "5"));
                        Assert.Equal("-5.000000 360.000000", offset(2, "365", "-5"));
                        Assert.Equal("10.000000 810.000000", offset(11, "800", "10"));
                        Assert.Equal("2.000000 477.000000", offset(4, "475", "2"));
                        Assert.Equal("10.000000 490.000000", offset(5, "480", "10"));
                        Assert.Equal("10.000000 510.000000", offset(10, "500", "10"));
                    }
                    finally
                    {
                        WriteData.sysInfo.FreqScope = 3;
                    }
                    main.Dispose();
                }
            });
        }

        [Fact]
        public void BadAnalogFrequencyOrOffsetTextIsReset()
        {
            Ui.Run(() =>
            {
                using (new Ui.Dialogs())
                {
                    FrmMain main = Start();
                    AddFromTree(main, 1);
                    var ana = Ui.Get<DMRAnaChannelInfo>(main, "AnaChannelInfo");
                    foreach (string box in new[] { "RxFreqTextBox", "TxFreqTextBox" })
                    {
                        Ui.Get<TextBox>(ana, box).Text = "..";
                        // Enter ('\r') through the KeyPress handler is expected to apply the text
                        // as Leave does. ".." does not parse, so each box falls back to band 3's
                        // default, 400.125000.
                        Ui.Call(ana, box + "_KeyPress", Ui.Get<TextBox>(ana, box), new KeyPressEventArgs('\r'));   // Enter
                        Assert.Equal("400.125000", Ui.Get<TextBox>(ana, box).Text);
                    }
                    // A lone minus sign does not parse as an offset and is reset to zero.
                    Type(ana, "textBox2", "-");
                    Assert.Equal("0.000000", Ui.Get<TextBox>(ana, "textBox2").Text);
                    main.Dispose();
                }
            });
        }

        /// <summary>The channel numbers of a scan list, read as the scan list editor reads them.</summary>
        static int[] ScanMembers(int list)
        {
            byte[] b = WriteData.scanlist2_210[list].ScanListChannel;
            // Each member is two bytes, high byte first, and 0xFFFF ends the list before all 16
            // entries are read: bytes 00 02 00 03 FF FF give { 2, 3 }.
            return Enumerable.Range(0, 16).Select(i => (b[i * 2] << 8) | b[i * 2 + 1]).TakeWhile(n => n != 0xFFFF).ToArray();
        }

        [Fact]
        public void DeletingAChannelRenumbersTheScanLists()
        {
            Ui.Run(() =>
            {
                using (new Ui.Dialogs())
                {
                    FrmMain main = Start();
                    // Kinds 0, 1, 0, 1 give [1]Dig1, [2]Ana1, [3]Dig2 and [4]Ana2.
                    foreach (int kind in new[] { 0, 1, 0, 1 })
                        AddFromTree(main, kind);
                    try
                    {
                        // Members are one-based channel numbers: list 1 holds channels 2, 3, 4 and
                        // list 2 holds 4 and 1.
                        int[][] lists = { new[] { 2, 3, 4 }, new[] { 4, 1 } };
                        for (int l = 0; l < 2; l++)
                        {
                            WriteData.scanlist2_210[l] = new sScanlist_210(1);
                            WriteData.scanlist2_210[l].ScanListNum = (byte)(l + 1);
                            WriteData.scanlist2_210[l].ScanChnum = (byte)lists[l].Length;
                            for (int j = 0; j < 16; j++)
                            {
                                // Unused entries are written as 0xFFFF, high byte first, as
                                // ScanMembers reads them.
                                int n = j < lists[l].Length ? lists[l][j] : 0xFFFF;
                                WriteData.scanlist2_210[l].ScanListChannel[j * 2] = (byte)(n >> 8);
                                WriteData.scanlist2_210[l].ScanListChannel[j * 2 + 1] = (byte)n;
                            }
                        }
                        Click(main, Kind(main, 1).Nodes[0]);   // [2]Ana1
                        Ui.Call(Ui.Get<DMRAnaChannelInfo>(main, "AnaChannelInfo"), "delChannelButton_Click", null, EventArgs.Empty);
                        // Deleting channel 2 drops it and moves every higher number down by one: {
                        // 2, 3, 4 } becomes { 2, 3 } and { 4, 1 } becomes { 3, 1 }.
                        Assert.Equal(new[] { 2, 3 }, ScanMembers(0));
                        Assert.Equal(new[] { 3, 1 }, ScanMembers(1));
                        Click(main, Kind(main, 0).Nodes[1]);   // [2]Dig2
                        Ui.Call(Ui.Get<DMRDigChannelInfo>(main, "DigChannelInfo"), "delChannelButton_Click", null, EventArgs.Empty);
                        // Dig2 is now channel 2, so deleting it turns { 2, 3 } into { 2 } and { 3,
                        // 1 } into { 2, 1 }; the member counts follow as 1 and 2.
                        Assert.Equal(new[] { 2 }, ScanMembers(0));
                        Assert.Equal(new[] { 2, 1 }, ScanMembers(1));
                        Assert.Equal(new byte[] { 1, 2 }, new[] { WriteData.scanlist2_210[0].ScanChnum, WriteData.scanlist2_210[1].ScanChnum });
                    }
                    finally
                    {
                        // Both lists go back to blank records, so no later test finds these
                        // members.
                        for (int l = 0; l < 2; l++)
                            WriteData.scanlist2_210[l] = new sScanlist_210(1);
                    }
                    main.Dispose();
                }
            });
        }

        [Fact]
        public void AnAnalogChannelStoresTheScanListPickedBehindAnEmptyOne()
        {
            Ui.Run(() =>
            {
                using (new Ui.Dialogs())
                {
                    FrmMain main = Start();
                    AddFromTree(main, 1);
                    AddFromTree(main, 1);
                    var ana = Ui.Get<DMRAnaChannelInfo>(main, "AnaChannelInfo");
                    try
                    {
                        for (int l = 0; l < 2; l++)
                        {
                            WriteData.scanlist2_210[l] = new sScanlist_210(1);
                            WriteData.scanlist2_210[l].ScanListNum = (byte)(l + 1);
                            WriteData.scanlist2_210[l].ScanListName = Encoding.Unicode.GetBytes(("Scan " + (l + 1)).PadRight(8, '\0'));
                        }
                        // Scan 1 stays empty (ScanChnum 0) in front of Scan 2, which has one
                        // member.
                        WriteData.scanlist2_210[1].ScanChnum = 1;
                        Click(main, Kind(main, 1).Nodes[0]);
                        // SelectedIndex is set from code with no handler called. Moving to the
                        // other analog channel and back makes the editor reload from WriteData, so
                        // the asserts see what was stored rather than leftover combo state.
                        Ui.Get<ComboBox>(ana, "ScanlistcomboBox").SelectedIndex = 1;
                        Click(main, Kind(main, 1).Nodes[1]);
                        Click(main, Kind(main, 1).Nodes[0]);
                        // Item 1 must be stored as list 2 and shown again as Scan 2, with the
                        // empty Scan 1 ahead of it.
                        Assert.Equal(2, WriteData.channels[0].ChScanList);
                        Assert.Equal("Scan 2", Ui.Get<ComboBox>(ana, "ScanlistcomboBox").Text.TrimEnd('\0'));
                    }
                    finally
                    {
                        for (int l = 0; l < 2; l++)
                            WriteData.scanlist2_210[l] = new sScanlist_210(1);
                    }
                    main.Dispose();
                }
            });
        }

        [Fact]
        public void NavigationButtonsMoveBetweenChannelsOfTheSameKind()
        {
            Ui.Run(() =>
            {
                using (new Ui.Dialogs())
                {
                    FrmMain main = Start();
                    var dig = Ui.Get<DMRDigChannelInfo>(main, "DigChannelInfo");
                    // Kinds 0, 1, 0, 0 put Dig1, Ana1, Dig2 and Dig3 in slots 0 to 3, so digital
                    // navigation has to step over slot 1.
                    foreach (int kind in new[] { 0, 1, 0, 0 })
                        AddFromTree(main, kind);
                    Click(main, Kind(main, 0).Nodes[0]);
                    Func<string> shown = () => Ui.Get<TextBox>(dig, "ChnameTextBox").Text;
                    Func<bool[]> enabled = () => new[] { "button3", "button4", "button5", "button6" }.Select(b => Ui.Get<Button>(dig, b).Enabled).ToArray();
                    // On the first digital channel, the first and previous buttons are off and the
                    // next and last buttons are on.
                    Assert.Equal(new[] { false, false, true, true }, enabled());

                    Ui.Call(dig, "button5_Click", null, EventArgs.Empty);   // ->>
                    // Next skips the analog channel in slot 1 and lands on slot 2.
                    Assert.Equal(2, WriteData.actchn);
                    Assert.Equal("Dig2", shown());
                    Assert.Equal(new[] { true, true, true, true }, enabled());
                    Ui.Call(dig, "button6_Click", null, EventArgs.Empty);   // ->|
                    Assert.Equal("Dig3", shown());
                    // On the last digital channel, slot 3, next and last turn off.
                    Assert.Equal(new[] { true, true, false, false }, enabled());
                    Ui.Call(dig, "button4_Click", null, EventArgs.Empty);   // <<-
                    Assert.Equal("Dig2", shown());
                    Ui.Call(dig, "button4_Click", null, EventArgs.Empty);
                    // From slot 2, previous again skips slot 1 and reaches slot 0.
                    Assert.Equal(0, WriteData.actchn);
                    Ui.Call(dig, "button6_Click", null, EventArgs.Empty);
                    Ui.Call(dig, "button3_Click", null, EventArgs.Empty);   // |<-
                    Assert.Equal("Dig1", shown());
                    main.Dispose();
                }
            });
        }

        [Fact]
        public void UnparsableFrequencyOrOffsetTextFallsBackInsteadOfCrashing()
        {
            Ui.Run(() =>
            {
                using (new Ui.Dialogs())
                {
                    FrmMain main = Start();
                    var dig = Ui.Get<DMRDigChannelInfo>(main, "DigChannelInfo");
                    AddFromTree(main, 0);
                    foreach (var box in new[] { "RxFreqTextBox", "TxFreqTextBox" })
                    {
                        // "1..2" has two points and cannot parse, so Enter resets each box to band
                        // 3's default.
                        Ui.Get<TextBox>(dig, box).Text = "1..2";
                        Ui.Call(dig, box + "_KeyPress", Ui.Get<TextBox>(dig, box), new KeyPressEventArgs('\r'));
                        Assert.Equal("400.125000", Ui.Get<TextBox>(dig, box).Text);
                    }
                    // Tx is stored as that default too, not left unparsed.
                    Assert.Equal(400125000u, WriteData.channels[0].ChTxFreq);
                    Type(dig, "textBox1", "-");
                    Assert.Equal("0.000000", Ui.Get<TextBox>(dig, "textBox1").Text);
                    // Tx is first moved to 410 MHz so that the last assert shows button1
                    // recomputing it. The minus sign is set without a Leave, so button1 itself
                    // must treat it as a zero offset: 400.125 + 0 gives Tx 400125000 again.
                    Type(dig, "TxFreqTextBox", "410");
                    Ui.Get<TextBox>(dig, "textBox1").Text = "-";
                    Ui.Call(dig, "button1_Click", null, EventArgs.Empty);
                    Assert.Equal(400125000u, WriteData.channels[0].ChTxFreq);
                    main.Dispose();
                }
            });
        }

        [Fact]
        public void TheOffsetIsClampedToTheChannelsOwnBand()
        {
            Ui.Run(() =>
            {
                using (new Ui.Dialogs())
                {
                    FrmMain main = Start();
                    var dig = Ui.Get<DMRDigChannelInfo>(main, "DigChannelInfo");
                    AddFromTree(main, 0);
                    try
                    {
                        WriteData.sysInfo.FreqScope = 2;   // 350-390 MHz
                        Type(dig, "RxFreqTextBox", "360");
                        Type(dig, "textBox1", "0");
                        Assert.Equal("0.000000", Ui.Get<TextBox>(dig, "textBox1").Text);
                        // 360 + 50 = 410 would pass band 2's top of 390, so the offset is cut to
                        // 390 - 360 = 30.
                        Type(dig, "textBox1", "50");
                        Assert.Equal("30.000000", Ui.Get<TextBox>(dig, "textBox1").Text);
                        WriteData.sysInfo.FreqScope = 11;   // 740-1120 MHz
                        Type(dig, "RxFreqTextBox", "800");
                        // 800 - 300 = 500 falls below band 11's floor of 740, so button1 clamps Tx
                        // to 740000000 Hz, an offset of -60.
                        Type(dig, "textBox1", "-300");
                        Ui.Call(dig, "button1_Click", null, EventArgs.Empty);
                        Assert.Equal(740000000u, WriteData.channels[0].ChTxFreq);
                    }
                    finally
                    {
                        WriteData.sysInfo.FreqScope = 3;
                    }
                    main.Dispose();
                }
            });
        }

        [Fact]
        public void TheScanListPickedIsStoredByItsPlaceAfterAnEmptyList()
        {
            Ui.Run(() =>
            {
                using (new Ui.Dialogs())
                {
                    FrmMain main = Start();
                    var dig = Ui.Get<DMRDigChannelInfo>(main, "DigChannelInfo");
                    AddFromTree(main, 0);
                    try
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            WriteData.scanlist2_210[i].ScanListNum = (byte)(i + 1);
                            WriteData.scanlist2_210[i].ScanListName = Encoding.Unicode.GetBytes(("Scan " + (i + 1)).PadRight(8, '\0'));
                            // Only list 1 is empty; lists 2 and 3 have one member each.
                            WriteData.scanlist2_210[i].ScanChnum = (byte)(i == 0 ? 0 : 1);
                        }
                        Click(main, Kind(main, 0).Nodes[0]);
                        ComboBox list = Ui.Get<ComboBox>(dig, "ScanlistcomboBox");
                        // In WinForms, setting SelectedIndex from code raises
                        // SelectedIndexChanged, and item 2 is stored at once as list 3.
                        list.SelectedIndex = 2;
                        Assert.Equal(3, WriteData.channels[0].ChScanList);
                        // Reopening the channel must show Scan 3 again and keep the stored 3.
                        Click(main, Kind(main, 0).Nodes[0]);
                        Assert.Equal("Scan 3", list.Text.TrimEnd('\0'));
                        Assert.Equal(3, WriteData.channels[0].ChScanList);
                    }
                    finally
                    {
                        for (int i = 0; i < 3; i++)
                            WriteData.scanlist2_210[i] = new sScanlist_210(1);
                    }
                    main.Dispose();
                }
            });
        }

        [Fact]
        public void EditorAddAndDeleteKeepTheTreeAndZonesInStep()
        {
            Ui.Run(() =>
            {
                using (new Ui.Dialogs())
                {
                    FrmMain main = Start();
                    var dig = Ui.Get<DMRDigChannelInfo>(main, "DigChannelInfo");
                    AddFromTree(main, 0);
                    AddFromTree(main, 1);
                    Click(main, Kind(main, 0).Nodes[0]);
                    // The editor's own add button appends after the existing slots. With Dig1 and
                    // Ana1 in slots 0 and 1, Dig2 and Dig3 take slots 2 and 3 (labels [3] and
                    // [4]), and the editor moves to the last one added.
                    Ui.Call(dig, "AddChannelButton_Click", null, EventArgs.Empty);
                    Ui.Call(dig, "AddChannelButton_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "[1]Dig1", "[3]Dig2", "[4]Dig3" }, Texts(Kind(main, 0)));
                    Assert.Equal("Dig3", Ui.Get<TextBox>(dig, "ChnameTextBox").Text);
                    // Zone 1 lists channels 2, 3 and 4 (Ana1, Dig2, Dig3), and a 0 marks the end
                    // of its members.
                    WriteData.zones[0].ZoneNum = 1;
                    WriteData.zones[0].ZoneChannelNum[0] = 2;
                    WriteData.zones[0].ZoneChannelNum[1] = 3;
                    WriteData.zones[0].ZoneChannelNum[2] = 4;

                    Click(main, Kind(main, 0).Nodes[1]);
                    // Deleting Dig2 (channel 3) renumbers Dig3 from 4 to 3 in both the tree and
                    // the zone, so { 2, 3, 4 } becomes { 2, 3, 0 }. The editor moves to Dig3, now
                    // in slot 2, the slot that was deleted.
                    Ui.Call(dig, "delChannelButton_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "[1]Dig1", "[3]Dig3" }, Texts(Kind(main, 0)));
                    Assert.Equal(new[] { "[2]Ana1" }, Texts(Kind(main, 1)));
                    Assert.Equal(new ushort[] { 2, 3, 0 }, WriteData.zones[0].ZoneChannelNum.Take(3).ToArray());
                    Assert.Equal(2, WriteData.actchn);
                    Assert.Equal("Dig3", Ui.Get<TextBox>(dig, "ChnameTextBox").Text);

                    var ana = Ui.Get<DMRAnaChannelInfo>(main, "AnaChannelInfo");
                    Click(main, Kind(main, 1).Nodes[0]);
                    // Deleting Ana1 (channel 2) turns the zone into { 2, 0 } and relabels Dig3 as
                    // [2]. With no analog channel left, the analog editor is hidden.
                    Ui.Call(ana, "delChannelButton_Click", null, EventArgs.Empty);
                    Assert.Empty(Texts(Kind(main, 1)));
                    Assert.Equal(new[] { "[1]Dig1", "[2]Dig3" }, Texts(Kind(main, 0)));
                    Assert.Equal(new ushort[] { 2, 0 }, WriteData.zones[0].ZoneChannelNum.Take(2).ToArray());
                    Assert.False(ana.Visible);
                    main.Dispose();
                }
            });
        }
    
        [Fact]
        public void VoiceEncryptKeysAreEditedAndOfferedToDigitalChannels()
        {
            Ui.Run(() =>
            {
                using (var d = new Ui.Dialogs())
                {
                    FrmMain main = Start();
                    AddFromTree(main, 0);
                    var keys = Ui.Get<Form12_AesKey>(main, "frm12_aeskey");
                    var grid = Ui.Get<DataGridView>(keys, "dataGridView1");
                    // The Voice Encrypt node is found by its text rather than by index.
                    Click(main, Tree(main).Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Voice Encrypt"));
                    Assert.True(keys.Visible);
                    Assert.Equal(0, grid.RowCount);

                    for (int i = 0; i < 3; i++)
                        Ui.Call(keys, "button1_Click", null, EventArgs.Empty);
                    Func<int, string[]> row = r => grid.Rows[r].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToArray();
                    // A new row shows a default type, length and key. Its name is stored as
                    // UTF-16, padded with NUL to eight characters.
                    Assert.Equal(new[] { "Key 2", "ARC", "40 bit", "1122334455" }, row(1));
                    Assert.Equal(Encoding.Unicode.GetBytes("Key 2\0\0\0"), WriteData.vockeys_aes[1].Voicekeyname);

                    // Each edit calls the begin and end handlers around the value change, as a
                    // user's cell edit raises them.
                    Action<int, int, string> edit = (col, r, value) =>
                    {
                        Ui.Call(keys, "dataGridView1_CellBeginEdit", grid, new DataGridViewCellCancelEventArgs(col, r));
                        grid[col, r].Value = value;
                        Ui.Call(keys, "dataGridView1_CellEndEdit", grid, new DataGridViewCellEventArgs(col, r));
                    };
                    edit(0, 1, "Alpha");
                    // Switching to AES128 changes the length to 128 bit and stores Type 4. It also
                    // pads the key on the left to 32 hex digits: 22 zeros before the ten old
                    // digits.
                    edit(1, 1, "AES128");
                    Assert.Equal(new[] { "Alpha", "AES128", "128 bit", "0000000000000000000000" + "1122334455" }, row(1));
                    Assert.Equal(4, WriteData.vockeys_aes[1].Type);
                    // ABC is padded to 32 digits, and the stored key keeps hex pairs, high digit
                    // first, at its end: bytes 14 and 15 are 0x0A and 0xBC.
                    edit(3, 1, "ABC");
                    Assert.Equal("00000000000000000000000000000ABC", row(1)[3]);
                    Assert.Equal(new byte[] { 0x0A, 0xBC }, WriteData.vockeys_aes[1].Voicekeykey.Skip(14).Take(2).ToArray());
                    // A null name is refused with an error, and the previous name comes back.
                    edit(0, 1, null);
                    Assert.Equal("Error: Unreasonable value", d.Shown.Last());
                    Assert.Equal("Alpha", row(1)[0]);

                    // Setting Text from code raises TextChanged, so the limit of 15 is checked
                    // without a Leave; the box is then put back to 0.
                    Ui.Get<TextBox>(keys, "paddingVtext").Text = "20";
                    Assert.Equal("Warning: The value can not greater than 15", d.Shown.Last());
                    Ui.Get<TextBox>(keys, "paddingVtext").Text = "0";

                    grid.ClearSelection();
                    grid.Rows[0].Selected = true;
                    // Removing row 0 (Key 1) leaves Alpha and Key 3.
                    Ui.Call(keys, "button3_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "Alpha", "Key 3" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray());

                    Click(main, Kind(main, 0).Nodes[0]);
                    Assert.False(keys.Visible);
                    var dig = Ui.Get<DMRDigChannelInfo>(main, "DigChannelInfo");
                    // The digital editor's list starts with None, then offers the remaining keys
                    // by name. Item 2 (Key 3) is stored as 2 and is still selected after
                    // reopening.
                    ComboBox list = Ui.Get<ComboBox>(dig, "VoiceEncComboBox");
                    Assert.Equal(new[] { "None", "Alpha", "Key 3" }, list.Items.Cast<string>().Select(k => k.TrimEnd('\0')).ToArray());
                    list.SelectedIndex = 2;
                    Assert.Equal(2, WriteData.channels[0].ChVoiceEncryption);
                    Click(main, Kind(main, 0).Nodes[0]);
                    Assert.Equal(2, list.SelectedIndex);
                    main.Dispose();
                }
            });
        }
    
        /// <summary>Types text into a grid cell key by key through its editing box, then ends the edit.</summary>
        static void TypeInCell(DataGridView grid, int col, int row, string text)
        {
            grid.CurrentCell = grid[col, row];
            // BeginEdit(true) selects the cell's whole text, so the first inserted key replaces
            // it.
            grid.BeginEdit(true);
            var box = (TextBox)grid.EditingControl;
            foreach (char c in text)
            {
                var e = new KeyPressEventArgs(c);
                // OnKeyPress raises the editing box's KeyPress event, where a handler can set
                // Handled to drop the key; only keys left unhandled are inserted at the caret.
                Ui.Call(box, "OnKeyPress", e);
                if (!e.Handled)
                    box.SelectedText = c.ToString();
            }
            // EndEdit commits the value and raises CellEndEdit, so the list's own end-of-edit
            // checks run as after real typing.
            grid.EndEdit();
        }

        [Fact]
        public void RemovingKeysRemovesEverySelectedRowAndLeavesTheOtherKeysAlone()
        {
            Ui.Run(() =>
            {
                using (var d = new Ui.Dialogs())
                {
                    FrmMain main = Start();
                    var old = Ui.Get<Form12>(main, "frm12");
                    // The older list, Form12, is shown directly; no tree node is used to reach it.
                    old.Show();
                    Application.DoEvents();
                    var grid = Ui.Get<DataGridView>(old, "dataGridView1");
                    for (int i = 0; i < 3; i++)
                        Ui.Call(old, "button1_Click", null, EventArgs.Empty);
                    grid.ClearSelection();
                    // Rows 1 to 3 are selected together, and one click of button3 must remove all
                    // three. That leaves one row, and vockeys[1] with Voicekeynum 0.
                    for (int r = 1; r < 4; r++)
                        grid.Rows[r].Selected = true;
                    Ui.Call(old, "button3_Click", null, EventArgs.Empty);
                    Assert.Equal(1, grid.RowCount);
                    Assert.Equal(0, WriteData.vockeys[1].Voicekeynum);
                    old.Hide();

                    var keys = Ui.Get<Form12_AesKey>(main, "frm12_aeskey");
                    grid = Ui.Get<DataGridView>(keys, "dataGridView1");
                    Click(main, Tree(main).Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Voice Encrypt"));
                    for (int i = 0; i < 30; i++)
                        Ui.Call(keys, "button1_Click", null, EventArgs.Empty);
                    // The last of the 30 rows gets a non-default key, so that the shift after a
                    // delete can be seen.
                    Ui.Call(keys, "dataGridView1_CellBeginEdit", grid, new DataGridViewCellCancelEventArgs(3, 29));
                    grid[3, 29].Value = "ABCDEF0123";
                    Ui.Call(keys, "dataGridView1_CellEndEdit", grid, new DataGridViewCellEventArgs(3, 29));
                    grid.ClearSelection();
                    grid.Rows[0].Selected = true;
                    // Deleting row 0 moves every row up: the edited key lands in row 28. The row
                    // added next must show the default key, not what used to sit in its slot.
                    Ui.Call(keys, "button3_Click", null, EventArgs.Empty);
                    Ui.Call(keys, "button1_Click", null, EventArgs.Empty);
                    Assert.Equal("ABCDEF0123", grid[3, 28].Value);
                    Assert.Equal("1122334455", grid[3, 29].Value);
                    Assert.Empty(d.Shown);
                    main.Dispose();
                }
            });
        }

        [Fact]
        public void APeriodTypedOrPastedIntoAKeyLeavesAHexKey()
        {
            Ui.Run(() =>
            {
                using (var d = new Ui.Dialogs())
                {
                    FrmMain main = Start();
                    var old = Ui.Get<Form12>(main, "frm12");
                    old.Show();
                    Application.DoEvents();
                    var grid = Ui.Get<DataGridView>(old, "dataGridView1");
                    // ActivatedForm is called by hand before the grid is typed into, as in the
                    // other tests of this list.
                    Ui.Call(old, "ActivatedForm");
                    // Keys pass one by one and the point is dropped as it is typed. The old list
                    // then fills the key up to ten digits with F on the right, so 12.3 becomes
                    // 123FFFFFFF.
                    TypeInCell(grid, 1, 0, "12.3");
                    Assert.Equal("123FFFFFFF", grid[1, 0].Value);
                    // A pasted 4.5 reaches CellEndEdit as a whole value and is refused, leaving
                    // the earlier key.
                    grid[1, 0].Value = "4.5";
                    Ui.Call(old, "dataGridView1_CellEndEdit", grid, new DataGridViewCellEventArgs(1, 0));
                    Assert.Equal("123FFFFFFF", grid[1, 0].Value);
                    old.Hide();

                    var keys = Ui.Get<Form12_AesKey>(main, "frm12_aeskey");
                    grid = Ui.Get<DataGridView>(keys, "dataGridView1");
                    Click(main, Tree(main).Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Voice Encrypt"));
                    Ui.Call(keys, "button1_Click", null, EventArgs.Empty);
                    // The AES list pads on the left with zeros instead: 12.3 becomes 0000000123.
                    TypeInCell(grid, 3, 0, "12.3");
                    Assert.Equal("0000000123", grid[3, 0].Value);
                    Assert.Empty(d.Shown);
                    Ui.Call(keys, "dataGridView1_CellBeginEdit", grid, new DataGridViewCellCancelEventArgs(3, 0));
                    grid[3, 0].Value = "4.5";
                    Ui.Call(keys, "dataGridView1_CellEndEdit", grid, new DataGridViewCellEventArgs(3, 0));
                    Assert.Equal("Error: Unreasonable value", d.Shown.Single());
                    Assert.Equal("0000000123", grid[3, 0].Value);
                    // Ten hex digits make five key bytes, 00 00 00 01 23, so byte 4 holds 0x23.
                    Assert.Equal(0x23, WriteData.vockeys_aes[0].Voicekeykey[4]);
                    main.Dispose();
                }
            });
        }

        [Fact]
        public void TheOtherKeyListAndTheMixedChannelEditorLoad()
        {
            Ui.Run(() =>
            {
                using (var d = new Ui.Dialogs())
                {
                    FrmMain main = Start();
                    AddFromTree(main, 0);
                    var keys = Ui.Get<Form12>(main, "frm12");
                    keys.Show();
                    Application.DoEvents();
                    // The older list is read after ActivatedForm, and its first row's name is
                    // trimmed of NUL padding before the compare.
                    Ui.Call(keys, "ActivatedForm");
                    DataGridView grid = Ui.Get<DataGridView>(keys, "dataGridView1");
                    Assert.Equal("Key 1", grid[0, 0].Value.ToString().TrimEnd('\0'));
                    keys.Hide();
                    // Its reload falls back to contact 1, here a real one.
                    WriteData.contacts[0].ContactNum = 1;
                    WriteData.contacts[0].ContactName = Encoding.Unicode.GetBytes("Base".PadRight(8, '\0'));
                    try
                    {
                        var mix = Ui.Get<MixedChannelEdit>(main, "MixChannel");
                        mix.Show();
                        Application.DoEvents();
                        // Activated is raised by hand, and the mixed editor is expected to load
                        // Dig1, the channel added at the start.
                        Ui.Call(mix, "MixedChannelEdit_Activated", null, EventArgs.Empty);
                        Assert.Equal("Dig1", Ui.Get<TextBox>(mix, "ChnameTextBox").Text);
                        mix.Hide();
                    }
                    finally
                    {
                        // Contact 1 is reset in finally, so later tests find no contacts.
                        WriteData.contacts[0] = new sContact(1);
                    }
                    Assert.Empty(d.Shown);
                    main.Dispose();
                }
            });
        }

        /// <summary>
        /// The main window's right-click Add for a mixed channel (type 3 digital or 4 analog
        /// priority); it fills main's MixChannel, which no tree node shows.
        /// </summary>
        static MixedChannelEdit AddMixed(FrmMain main, int type)
        {
            // The handler is called without a tree click, so AddNodeType is set first: type 3
            // gives 5 and type 4 gives 6.
            WriteData.AddNodeType = type + 2;
            Ui.Call(main, "添加ToolStripMenuItem_Click", null, EventArgs.Empty);
            Application.DoEvents();
            return Ui.Get<MixedChannelEdit>(main, "MixChannel");
        }

        /// <summary>No contacts, group lists or scan lists, whatever other tests left.</summary>
        static void ClearLists()
        {
            for (int i = 0; i < WriteData.contacts.Length; i++)
                WriteData.contacts[i] = new sContact(1);
            // Indexes 0 to 31 of groupLists and scanlist2_210 are reset; contacts are reset over
            // their whole length.
            for (int i = 0; i < 32; i++)
            {
                WriteData.groupLists[i] = new sGrouplist(1);
                WriteData.scanlist2_210[i] = new sScanlist_210(1);
            }
        }

        [Fact]
        public void MixedChannelsAreAddedAndNavigatedAmongTheirOwnType()
        {
            Ui.Run(() =>
            {
                using (var d = new Ui.Dialogs())
                {
                    ClearLists();
                    FrmMain main = Start();
                    AddFromTree(main, 0);
                    AddFromTree(main, 0);
                    // Dig1 and Dig2 hold slots 0 and 1, so the two mixed channels take slots 2 and
                    // 3, and the editor is left on slot 3.
                    AddMixed(main, 3);
                    MixedChannelEdit mix = AddMixed(main, 3);
                    Assert.Equal(3, WriteData.actchn);
                    Assert.Equal(new byte[] { 3, 3 }, new[] { WriteData.channels[2].ChType, WriteData.channels[3].ChType });
                    Assert.Equal(new byte[] { 18, 18 }, new[] { WriteData.channels[2].ChTOTTime, WriteData.channels[3].ChTOTTime });
                    Assert.Equal(0, WriteData.channels[3].ChTxContact);   // no contact to fall back to

                    Func<bool[]> enabled = () => new[] { "button3", "button4", "button5", "button6" }.Select(b => Ui.Get<Button>(mix, b).Enabled).ToArray();
                    // Navigation stays among mixed channels: first goes to slot 2, not slot 0.
                    Ui.Call(mix, "button3_Click", null, EventArgs.Empty);   // |<-
                    Assert.Equal(2, WriteData.actchn);
                    Assert.Equal("DCHP1", Ui.Get<TextBox>(mix, "ChnameTextBox").Text);
                    Assert.Equal(new[] { false, false, true, true }, enabled());
                    // At either end, previous or next leaves actchn unchanged.
                    Ui.Call(mix, "button4_Click", null, EventArgs.Empty);   // <<- with none before
                    Assert.Equal(2, WriteData.actchn);
                    Ui.Call(mix, "button5_Click", null, EventArgs.Empty);   // ->>
                    Assert.Equal(3, WriteData.actchn);
                    Assert.Equal(new[] { true, true, false, false }, enabled());
                    Ui.Call(mix, "button5_Click", null, EventArgs.Empty);   // with none after
                    Assert.Equal(3, WriteData.actchn);

                    // Deleting slot 3 leaves slot 2 as the only mixed channel, so all four buttons
                    // turn off.
                    Ui.Call(mix, "delChannelButton_Click", null, EventArgs.Empty);
                    Assert.Equal(2, WriteData.actchn);
                    Assert.Equal(new[] { false, false, false, false }, enabled());   // the only one left
                    // Deleting the last one empties slot 2 (ChNum 0) and leaves the digital list
                    // as it was.
                    Ui.Call(mix, "delChannelButton_Click", null, EventArgs.Empty);   // and the last one
                    Assert.Equal(new[] { "[1]Dig1", "[2]Dig2" }, Texts(Kind(main, 0)));
                    Assert.Equal(0, WriteData.channels[2].ChNum);
                    Assert.Empty(d.Shown);
                    main.Dispose();
                }
            });
        }

        [Fact]
        public void TheMixedChannelOffsetKeepsTxInTheBandAndABadOffsetCountsAsZero()
        {
            Ui.Run(() =>
            {
                using (new Ui.Dialogs())
                {
                    ClearLists();
                    FrmMain main = Start();
                    MixedChannelEdit mix = AddMixed(main, 4);
                    try
                    {
                        // Each case gives band, Rx, offset and expected Tx. 150 + 5 = 155 and 500
                        // + 10 = 510 MHz stay inside their bands, while 360 - 20 = 340 falls below
                        // band 2's floor of 350, so Tx is clamped to 350000000.
                        foreach (var c in new[] { Tuple.Create(1, "150", "5", 155000000u), Tuple.Create(5, "500", "10", 510000000u), Tuple.Create(2, "360", "-20", 350000000u) })
                        {
                            WriteData.sysInfo.FreqScope = (byte)c.Item1;
                            Type(mix, "RxFreqTextBox", c.Item2);
                            Type(mix, "textBox1", c.Item3);
                            Ui.Call(mix, "button1_Click", null, EventArgs.Empty);
                            Assert.Equal(c.Item4, WriteData.channels[0].ChTxFreq);
                        }
                        // A lone minus sign as offset is reset to zero, as in the other editors.
                        Type(mix, "textBox1", "-");
                        Assert.Equal("0.000000", Ui.Get<TextBox>(mix, "textBox1").Text);
                    }
                    finally
                    {
                        WriteData.sysInfo.FreqScope = 3;
                    }
                    main.Dispose();
                }
            });
        }

        [Fact]
        public void AMixedChannelWhoseRxGroupListWasDeletedStillLoads()
        {
            Ui.Run(() =>
            {
                using (new Ui.Dialogs())
                {
                    ClearLists();
                    FrmMain main = Start();
                    // Two adds with AddNodeType 3 create the entries under lists that the delete
                    // below removes from.
                    TreeNode lists = Tree(main).Nodes[0].Nodes[3].Nodes[2];
                    for (int i = 0; i < 2; i++)
                    {
                        WriteData.AddNodeType = 3;
                        Ui.Call(main, "添加ToolStripMenuItem_Click", null, EventArgs.Empty);
                    }
                    MixedChannelEdit mix = AddMixed(main, 3);
                    // Item 2 of the Rx group combo is picked; then the second node under lists is
                    // deleted through frm11's delete button.
                    Ui.Get<ComboBox>(mix, "RevGrpComboBox").SelectedIndex = 2;
                    Click(main, lists.Nodes[1]);
                    Ui.Call(Ui.Get<frmContactlist>(main, "frm11"), "delGroupButton_Click", null, EventArgs.Empty);

                    // On reactivation the editor must fall back to item 0 and store 0 instead of
                    // failing to load.
                    Ui.Call(mix, "MixedChannelEdit_Activated", null, EventArgs.Empty);
                    Assert.Equal(0, Ui.Get<ComboBox>(mix, "RevGrpComboBox").SelectedIndex);
                    Assert.Equal(0, WriteData.channels[0].ChRxGroupList);
                    main.Dispose();
                }
            });
        }

        [Fact]
        public void AMixedChannelStoresItsScanListByPlaceAndADeleteTakesItOutOfTheList()
        {
            Ui.Run(() =>
            {
                using (new Ui.Dialogs())
                {
                    ClearLists();
                    FrmMain main = Start();
                    AddFromTree(main, 0);
                    // Dig1 is slot 0, so the two mixed channels are channels 2 and 3, and the
                    // editor is left on channel 3 (slot 2).
                    AddMixed(main, 3);
                    MixedChannelEdit mix = AddMixed(main, 3);
                    int[] members = { 2, 3, 1 };
                    for (int l = 0; l < 2; l++)
                    {
                        WriteData.scanlist2_210[l].ScanListNum = (byte)(l + 1);
                        WriteData.scanlist2_210[l].ScanListName = Encoding.Unicode.GetBytes(("Scan " + (l + 1)).PadRight(8, '\0'));
                    }
                    // Scan 2 holds channels 2, 3 and 1; Scan 1 stays empty in front of it.
                    WriteData.scanlist2_210[1].ScanChnum = 3;
                    for (int j = 0; j < 16; j++)
                    {
                        int n = j < members.Length ? members[j] : 0xFFFF;
                        WriteData.scanlist2_210[1].ScanListChannel[j * 2] = (byte)(n >> 8);
                        WriteData.scanlist2_210[1].ScanListChannel[j * 2 + 1] = (byte)n;
                    }
                    Ui.Call(mix, "MixedChannelEdit_Activated", null, EventArgs.Empty);
                    Ui.Get<ComboBox>(mix, "ScanlistcomboBox").SelectedIndex = 1;   // Scan 2, behind the empty Scan 1
                    // Item 1 is stored as list 2, the list's own place, even with the empty Scan 1
                    // ahead of it.
                    Assert.Equal(2, WriteData.channels[2].ChScanList);
                    Ui.Call(mix, "MixedChannelEdit_Activated", null, EventArgs.Empty);
                    Assert.Equal("Scan 2", Ui.Get<ComboBox>(mix, "ScanlistcomboBox").Text.TrimEnd('\0'));

                    Ui.Call(mix, "delChannelButton_Click", null, EventArgs.Empty);   // channel 3
                    // Channel 3 is removed and no higher member needs renumbering, so { 2, 3, 1 }
                    // becomes { 2, 1 } and the count drops to 2.
                    Assert.Equal(new[] { 2, 1 }, ScanMembers(1));
                    Assert.Equal(2, WriteData.scanlist2_210[1].ScanChnum);
                    // ClearLists leaves no scan lists or group lists behind for later tests.
                    ClearLists();
                    main.Dispose();
                }
            });
        }
    }
}
