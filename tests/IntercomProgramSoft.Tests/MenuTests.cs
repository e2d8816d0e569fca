/*
 * Drives FrmMain's menu and toolbar items through PerformClick on the designer's fields, so the
 * Click wiring runs and not only the handlers. Modal dialogs that the items open are answered by
 * callbacks, which read their controls and press a button. The results are read back from the
 * static WriteData fields and the main window. Tests that change chooseModel, IntercomModel or
 * language restore the old value in finally, because those statics outlive the test. The language
 * test runs its click in a child process instead, since that item ends the process it runs in.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IntercomProgramSoft.Tests
{
    /// <summary>
    /// Menu jobs: model choice, language, About, Help, Test Mode, BER test, Exit, each through the
    /// menu item or toolbar button as FrmMain's designer joins it.
    /// </summary>
    public class MenuTests
    {
        /// <summary>
        /// PerformClick raises the item's Click event as a user click does; DoEvents then processes
        /// messages the handler queued before the caller checks anything.
        /// </summary>
        static void Click(FrmMain main, string item)
        {
            Ui.Get<ToolStripItem>(main, item).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void ModelChooseKeepsTheSeriesAndTheTitleFollows()
        {
            string saved = WriteData.chooseModel;
            try
            {
                Ui.Run(() =>
                {
                    FrmMain main = Ui.StartMain();
                    WriteData.language = "English";
                    WriteData.chooseModel = "DMR有屏有键盘";
                    // The callback reads choice each time the model dialog opens, so changing it
                    // between the two clicks picks a different series.
                    int choice = 0;
                    var lists = new List<string>();
                    using (new Ui.Dialogs(f =>
                    {
                        // The offered series are recorded on every open; both opens must offer the
                        // same two entries in the same order.
                        ComboBox box = Ui.Get<ComboBox>(f, "comboBox1");
                        lists.Add(string.Join("|", box.Items.Cast<string>()));
                        box.SelectedIndex = choice;
                        Ui.Get<Button>(f, "button1").PerformClick();
                    }))
                    {
                        Click(main, "机型选择ToolStripMenuItem1");
                        // Index 0 stores the English series name itself, and the window title is
                        // rewritten for that series.
                        Assert.Equal("No Screen No Keypad Series", WriteData.chooseModel);
                        Assert.Equal("JalveLin Ultimate Series Radio Programming Software V1.0", main.Text);
                        // Index 1 stores back the value set before the first click, not its
                        // English display text.
                        choice = 1;
                        Click(main, "机型选择ToolStripMenuItem1");
                    }
                    Assert.Equal("DMR有屏有键盘", WriteData.chooseModel);
                    Assert.Equal(new[] { "No Screen No Keypad Series|DMR With Screen And Keypad", "No Screen No Keypad Series|DMR With Screen And Keypad" }, lists);
                    main.Dispose();
                });
            }
            finally
            {
                WriteData.chooseModel = saved;
            }
        }

        /// <summary>
        /// The language items end their own process (Process.GetCurrentProcess().Kill()), so the
        /// test runs Русский in a second copy of this runner, on this test only: the copy writes
        /// data.ini, starts its own .exe again and is killed before xunit can finish it.
        /// </summary>
        [Fact]
        public void LanguageItemSavesTheLanguageAndEndsTheProgram()
        {
            // Only the child reaches this branch. It clicks the Russian item on a fresh window,
            // and the return is reached only if that click does not end the process.
            if (Environment.GetEnvironmentVariable("MENUTESTS_LANGUAGE_CHILD") == "1")
            {
                Ui.Run(() =>
                {
                    FrmMain main = Ui.StartMain();
                    WriteData.language = "English";
                    Click(main, "rusiToolStripMenuItem");
                });
                return;
            }
            // data.ini sits beside the runner and the child changes it, so its text is kept here
            // and written back in finally.
            string ini = AppDomain.CurrentDomain.BaseDirectory + "data.ini";
            string saved = File.ReadAllText(ini);
            try
            {
                // Runs the same runner executable under mono on this assembly. The -method
                // argument names only this test, and -noappdomain keeps the test in the child's
                // own process.
                var start = new ProcessStartInfo("mono", "\"" + Application.ExecutablePath + "\" \"" + typeof(MenuTests).Assembly.Location
                    + "\" -noappdomain -method " + typeof(MenuTests).FullName + "." + nameof(LanguageItemSavesTheLanguageAndEndsTheProgram));
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;
                start.EnvironmentVariables["MENUTESTS_LANGUAGE_CHILD"] = "1";
                using (Process child = Process.Start(start))
                {
                    // All output is read before WaitForExit so the child cannot block on a full
                    // pipe; the 60-second wait bounds a child that never ends.
                    string output = child.StandardOutput.ReadToEnd();
                    Assert.True(child.WaitForExit(60000));
                    // The runner prints Finished: when a run ends normally, so its absence shows
                    // the child was ended inside the click.
                    Assert.DoesNotContain("Finished:", output);
                }
                // The chosen language must already be in the file when the process ends.
                Assert.Contains("Language=Russian", File.ReadAllText(ini));
            }
            finally
            {
                File.WriteAllText(ini, saved);
            }
        }

        [Fact]
        public void AboutShowsTheNameAndVersionForEachModel()
        {
            string saved = WriteData.IntercomModel;
            try
            {
                Ui.Run(() =>
                {
                    FrmMain main = Ui.StartMain();
                    WriteData.language = "English";
                    var shown = new List<string>();
                    using (new Ui.Dialogs(f =>
                    {
                        // The form's type name is recorded with both labels, so the check also
                        // covers which About form each model gets: aboutForm for D930M and
                        // AboutForm_TT for DM281.
                        shown.Add(f.GetType().Name + ": " + Ui.Get<Label>(f, "label1").Text + ", " + Ui.Get<Label>(f, "label2").Text);
                        Ui.Get<Button>(f, "button1").PerformClick();
                    }))
                    {
                        WriteData.IntercomModel = "D930M";
                        Click(main, "关于ToolStripMenuItem1");
                        WriteData.IntercomModel = "DM281";
                        Click(main, "关于ToolStripMenuItem1");
                    }
                    Assert.Equal(new[] { "aboutForm: Dorledex_Cpsc Programming software, Version V1.0", "AboutForm_TT: Dorledex_Cpsc Programming software, Version V1.0" }, shown);
                    main.Dispose();
                });
            }
            finally
            {
                WriteData.IntercomModel = saved;
            }
        }

        [Fact]
        public void HelpWithoutAHelpFileDoesNothing()
        {
            Ui.Run(() =>
            {
                FrmMain main = Ui.StartMain();
                // Without a help file the item must open no window, so the count of open forms
                // stays the same.
                int forms = Application.OpenForms.Count;
                Click(main, "帮助主题ToolStripMenuItem");
                Assert.Equal(forms, Application.OpenForms.Count);
                main.Dispose();
            });
        }

        [Fact]
        public void TestModeAndBerTestOpenTheirDialogsExceptTestModeOnDM281()
        {
            string saved = WriteData.IntercomModel;
            try
            {
                Ui.Run(() =>
                {
                    FrmMain main = Ui.StartMain();
                    WriteData.language = "English";
                    var shown = new List<string>();
                    using (new Ui.Dialogs(f =>
                    {
                        // Records each dialog's title and closes it through button1.
                        shown.Add(f.Text);
                        Ui.Get<Button>(f, "button1").PerformClick();
                    }))
                    {
                        WriteData.IntercomModel = "D930M";
                        Click(main, "测试模式ToolStripMenuItem");
                        Click(main, "bER校准测试ToolStripMenuItem");
                        // On DM281 the Test Mode item opens no dialog, so only two titles are
                        // recorded.
                        WriteData.IntercomModel = "DM281";
                        Click(main, "测试模式ToolStripMenuItem");
                    }
                    Assert.Equal(new[] { "Test Mode", "BER Calibration test" }, shown);
                    main.Dispose();
                });
            }
            finally
            {
                WriteData.IntercomModel = saved;
            }
        }

        [Fact]
        public void FileExitClosesTheWindowThroughFormClosing()
        {
            Ui.Run(() =>
            {
                FrmMain main = Ui.StartMain();
                bool raised = false;
                // Exit must raise FrmMain's close event and also leave the window disposed.
                main.close += () => raised = true;
                Click(main, "退出ToolStripMenuItem");
                Assert.True(raised);
                Assert.True(main.IsDisposed);
            });
        }

        [Fact]
        public void ToolbarExitAsksFirstAndCancelKeepsTheWindowOpen()
        {
            string saved = WriteData.language;
            try
            {
                Ui.Run(() =>
                {
                    FrmMain main = Ui.StartMain();
                    var asked = new List<string>();
                    // Every question is answered Cancel and its title recorded; setting
                    // DialogResult on a modal form closes it.
                    using (new Ui.Dialogs(f => { asked.Add(f.Text); f.DialogResult = DialogResult.Cancel; }))
                    {
                        // Both language branches ask before closing, one with a box titled 警告 and
                        // one in English; Cancel in each must keep the window open.
                        WriteData.language = "Chinese";
                        Click(main, "toolStripButton3");
                        Assert.False(main.IsDisposed);
                        WriteData.language = "English";
                        Click(main, "toolStripButton3");
                        Assert.False(main.IsDisposed);
                        Assert.Equal((byte)2, WriteData.ReadWritePrompt);
                    }
                    Assert.Equal(2, asked.Count);
                    Assert.Equal("警告", asked[0]);
                    // English answers through MessageBox_RW's OK, whose RWEvent closes the window. That close
                    // goes through, rather than Mono's Application.Exit after an exception stopped it.
                    var reasons = new List<CloseReason>();
                    // The closing reasons are recorded to show that the window closes as a user
                    // close.
                    main.FormClosing += (s, e) => reasons.Add(e.CloseReason);
                    // BeginInvoke posts the OK click to the message queue, so it runs after the
                    // callback has returned rather than inside it.
                    using (new Ui.Dialogs(f => f.BeginInvoke((Action)(() => ((Button)f.AcceptButton).PerformClick()))))
                    {
                        WriteData.language = "English";
                        Click(main, "toolStripButton3");
                    }
                    Assert.Contains(CloseReason.UserClosing, reasons);
                    Assert.True(main.IsDisposed);
                });
            }
            finally
            {
                WriteData.language = saved;
            }
        }
    }
}
