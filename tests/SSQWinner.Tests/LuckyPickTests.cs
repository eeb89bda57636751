/*
 * Drives the lucky-pick screen TJWZ the way a user would, starting from the main window's 幸运选号
 * button and finding its controls by name. OnLuckyPick opens the screen, hands it to a test and
 * then presses its × button in a finally block. Generate presses 生成 and returns the grid's rows.
 * AssertPick checks the format of one pick. The tests cover the default five picks, the random
 * mode with a typed count, and export through the save dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SSQWinner.Tests
{
    public class LuckyPickTests
    {
        /// <summary>Presses 幸运选号 on the main window, hands TJWZ to the test, then presses TJWZ's close button.</summary>
        private static void OnLuckyPick(Action<TJWZ> test)
        {
            // Ui.Press expects exactly one window to open from 幸运选号, and the cast fails the test
            // if that window is not a TJWZ.
            Ui.WithMainWindow(form1 => Ui.Press(Ui.Button(form1, "幸运选号"), tjwz =>
            {
                try
                {
                    test((TJWZ)tjwz);
                }
                finally
                {
                    // This runs even when an assertion throws, so the screen is closed through its
                    // own close button and PerformClick on 幸运选号 can return.
                    Ui.Button(tjwz, "×").PerformClick();
                }
            }));
        }

        /// <summary>Presses 生成 and reads the grid's rows (序号, 号码), without the new-row placeholder.</summary>
        private static List<string[]> Generate(TJWZ tjwz)
        {
            Ui.Button(tjwz, "生成").PerformClick();
            DataGridView grid = Ui.Find<DataGridView>(tjwz, "allno_dgv");
            // The placeholder row for adding entries has null cell values, so it is skipped before
            // ToString is called.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => new[] { r.Cells[0].Value.ToString(), r.Cells[1].Value.ToString() }).ToList();
        }

        /// <summary>Six distinct two-digit numbers from 01 to 33, ascending, joined by single spaces.</summary>
        private static int[] AssertPick(string pick)
        {
            // The pattern fixes the whole shape: "03 07 12 19 25 33" matches, while "3 7 12 19 25
            // 33" or a seventh number fails.
            Assert.Matches("^[0-9]{2}( [0-9]{2}){5}$", pick);
            int[] numbers = pick.Split(' ').Select(int.Parse).ToArray();
            Assert.All(numbers, n => Assert.InRange(n, 1, 33));
            // Strictly increasing neighbours also prove the six are distinct: "03 03 …" fails at i
            // = 1.
            for (int i = 1; i < 6; i++)
            {
                Assert.True(numbers[i - 1] < numbers[i], pick);
            }
            return numbers;
        }

        [Fact]
        public void MainWindowOpensLuckyPickAndItsCloseButtonClosesIt()
        {
            Ui.WithMainWindow(form1 =>
            {
                Assert.NotNull(Ui.Button(form1, "数据下载"));
                Ui.Press(Ui.Button(form1, "幸运选号"), tjwz =>
                {
                    Assert.IsType<TJWZ>(tjwz);
                    Ui.Button(tjwz, "×").PerformClick();
                });
                Assert.True(form1.Visible);
            });
        }

        [Fact]
        public void FivePicksShareNoNumber()
        {
            OnLuckyPick(tjwz =>
            {
                List<string[]> rows = Generate(tjwz);
                Assert.Equal(new[] { "1", "2", "3", "4", "5" }, rows.Select(r => r[0]));
                int[] all = rows.SelectMany(r => AssertPick(r[1])).ToArray();
                // Five picks of six numbers give 30 entries. Thirty distinct values mean no number
                // appears twice in one pick or in two picks, which leaves 3 of the 33 unused.
                Assert.Equal(30, all.Distinct().Count());
            });
        }

        [Fact]
        public void RandomModeGivesTheTypedCount()
        {
            OnLuckyPick(tjwz =>
            {
                // Checking sjxz_rb switches to the mode whose count is read from sjzs_txt.
                Ui.Find<RadioButton>(tjwz, "sjxz_rb").Checked = true;
                Ui.Find<TextBox>(tjwz, "sjzs_txt").Text = "12";
                List<string[]> rows = Generate(tjwz);
                Assert.Equal(Enumerable.Range(1, 12).Select(i => i.ToString()), rows.Select(r => r[0]));
                rows.ForEach(r => AssertPick(r[1]));

                // A count that is not a number is refused with a message, and the picks stay.
                Ui.Find<TextBox>(tjwz, "sjzs_txt").Text = "";
                // The single step expects one message box, reads its text and closes it, which
                // lets PerformClick on 生成 return.
                Ui.Press(Ui.Button(tjwz, "生成"), message =>
                {
                    Assert.Equal("请输入正确的注数!", Ui.MessageText(message));
                    message.Close();
                });
                // The refused count leaves the previous 12 rows untouched.
                Assert.Equal(12, Ui.Find<DataGridView>(tjwz, "allno_dgv").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));

                // Unlike empty text, "0" is accepted and clears the grid.
                Ui.Find<TextBox>(tjwz, "sjzs_txt").Text = "0";
                Assert.Empty(Generate(tjwz));
            });
        }

        [Fact]
        public void ExportWritesThePicksAndCancelWritesNothing()
        {
            // A fresh folder makes the final emptiness check depend only on this test's export.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            string saved = Path.Combine(folder, "picks.txt");
            try
            {
                OnLuckyPick(tjwz =>
                {
                    List<string[]> rows = Generate(tjwz);
                    Button export = Ui.Button(tjwz, "导出");
                    Ui.Press(export, dialog =>
                    {
                        // The editable combo box is taken as the dialog's file-name field, and the
                        // full path is typed into it.
                        Ui.All(dialog).OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = saved;
                        Ui.Button(dialog, "Save").PerformClick();
                    }, message =>
                    {
                        Assert.Equal("导出成功!", Ui.MessageText(message));
                        message.Close();
                    });
                    // The file holds only the number column, one line per pick, in grid order.
                    Assert.Equal(rows.Select(r => r[1]), File.ReadAllLines(saved));

                    // Removing the file first means an empty folder after Cancel proves nothing
                    // was written.
                    File.Delete(saved);
                    Ui.Press(export, dialog => Ui.Button(dialog, "Cancel").PerformClick());
                    Assert.Empty(Directory.GetFiles(folder));
                });
            }
            finally
            {
                // The recursive delete runs even after a failure, so no temp folder is left
                // behind.
                Directory.Delete(folder, true);
            }
        }
    }
}
