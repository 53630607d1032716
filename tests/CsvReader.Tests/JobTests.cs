using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace CsvReader.Tests
{
    /// <summary>
    /// One test a job of the program, besides opening a file (OpenFileTests).
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Starts CsvReader.exe with the CSV path as its one argument, so the file opens with no
        /// click.
        /// </summary>
        [Fact]
        public void CommandLineStartsAndOpensTheFile()
        {
            using (Driver driver = new Driver())
            {
                // The code 007 keeps its leading zeros only in a text column ("@"). A General
                // column would turn it into the number 7.
                string path = driver.File("cli.csv", "コード,名前\r\n007,東京\r\n");
                ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "CsvReader.exe") + "\" \"" + path + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    StandardOutputEncoding = Encoding.UTF8,
                };
                // fresh user settings for the started program
                start.EnvironmentVariables["XDG_DATA_HOME"] = driver.Folder;
                using (Process program = Process.Start(start))
                {
                    // Reading on another task lets the wait below give up on a program that hangs.
                    Task<string> sheet = Task.Run(() =>
                    {
                        StringBuilder shown = new StringBuilder();
                        // The iterator appends each line read, the stopping row included, before
                        // the condition is checked. A null at the end of output adds just a
                        // newline.
                        for (string line = ""; line != null && line != "007\t東京"; shown.Append(line + "\n"))
                        {
                            line = program.StandardOutput.ReadLine();
                        }
                        return shown.ToString();
                    });
                    // Waits at most 60 seconds; the kill that follows runs either way.
                    bool shownInTime = sheet.Wait(60000);
                    // under Mono the program does not end by itself after a command-line run
                    program.Kill();

                    Assert.True(shownInTime);
                    // The widths 3 and 2 are the lengths of the longest texts, コード and 名前. Both
                    // columns are text, so 007 keeps its zeros.
                    Assert.Contains("cli.csv\ncolumn 1: format=@ width=3 wrap=False\ncolumn 2: format=@ width=2 wrap=False\nコード\t名前\n007\t東京\n", sheet.Result);
                }
            }
        }

        [Fact]
        public void DropOpensOneCsvOrTsvFile()
        {
            using (Driver driver = new Driver())
            {
                string path = driver.File("drop.tsv", "a\tb\r\n1\t2\r\n");
                // An empty file that exists, so only its xlsx type can get it refused.
                string other = driver.File("other.xlsx", "");

                // One existing tsv is accepted as a copy. A pair of paths that includes a missing
                // file is refused.
                Assert.Equal(DragDropEffects.Copy, driver.Form.Enter(path));
                Assert.Equal(DragDropEffects.None, driver.Form.Enter(path, Path.Combine(driver.Folder, "missing.csv")));
                // Every width is 1 because each cell holds one character.
                Assert.EndsWith("drop.tsv\ncolumn 1: format=@ width=1 wrap=False\ncolumn 2: format=@ width=1 wrap=False\na\tb\n1\t2\n", driver.Open(null, () => driver.Form.Drop(path)));
                // Two files open nothing and give the first message; the xlsx gives the second.
                Assert.Equal("", driver.Open(null, () => driver.Form.Drop(path, path)));
                Assert.Equal("", driver.Open(null, () => driver.Form.Drop(other)));
                Assert.Equal(new[] { "ドロップできるファイルは1つのみです。", "ドロップできるファイルはcsvまたはtsv形式のファイルのみです。" }, driver.Messages);
            }
        }

        [Fact]
        public void SavedSettingsAreRestoredByTheNextForm()
        {
            using (Driver driver = new Driver())
            {
                driver.Form.Check("TabRadioButton", true);
                driver.Form.Check("AutoStringRadioButton", true);
                driver.Form.Check("csvConvertCheckBox", true);
                driver.Form.Check("colSizeCheckBox", false);
                driver.Form.Check("AutoExitCheckBox", true);
                driver.Form.Get<NumericUpDown>("colMaxSizeNumericUpDown").Value = 42;
                driver.Form.Click("SaveButton");
                // as the next start does, the settings are read again from where they are stored
                Driver.Settings.Reload();

                // The form is constructed but never shown, so the saved values must be applied
                // during construction.
                using (TestForm next = new TestForm())
                {
                    Assert.True(next.Get<RadioButton>("TabRadioButton").Checked);
                    Assert.True(next.Get<RadioButton>("AutoStringRadioButton").Checked);
                    Assert.True(next.Get<CheckBox>("csvConvertCheckBox").Checked);
                    Assert.False(next.Get<CheckBox>("colSizeCheckBox").Checked);
                    // The huge file option was never checked, so it stays off after the reload.
                    Assert.False(next.Get<CheckBox>("hugeFileCheckBox").Checked);
                    Assert.True(next.Get<CheckBox>("AutoExitCheckBox").Checked);
                    Assert.Equal(42, next.Get<NumericUpDown>("colMaxSizeNumericUpDown").Value);
                    // The confirmation goes to the first form's label, not to a message box.
                    Assert.Equal("設定を保存しました。", driver.Form.Get<Label>("MessageLabel").Text);
                }
            }
        }

        [Fact]
        public void CloseButtonClosesTheForm()
        {
            using (Driver driver = new Driver())
            {
                driver.Form.Click("ExitButton");
                // Waits until the form hides, up to the driver's 60-second deadline.
                driver.Pump(() => !driver.Form.Visible);

                Assert.False(driver.Form.Visible);
            }
        }

        [Fact]
        public void AboutOpensOnceFromTheTrayAndAsADialogFromHelp()
        {
            using (Driver driver = new Driver())
            {
                Menu.MenuItemCollection tray = ((NotifyIcon)typeof(MainForm).GetField("notifyIcon", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(driver.Form)).ContextMenu.MenuItems;
                // The second tray item opens About. A second click keeps the same single window
                // rather than opening another.
                tray[1].PerformClick();
                About first = Application.OpenForms.OfType<About>().Single();
                tray[1].PerformClick();

                Assert.Same(first, Application.OpenForms.OfType<About>().Single());
                Assert.True(first.Visible);

                // From the help icon, About opens modally, so the driver's closer dismisses it and
                // records its title.
                driver.Form.Raise("HelpPictureBox", "OnClick");
                Assert.Equal(new[] { "CsvReaderについて" }, driver.Messages);
            }
        }

        [Fact]
        public void FormOptionsFollowEachOther()
        {
            using (Driver driver = new Driver())
            {
                TestForm form = driver.Form;
                form.Check("TabRadioButton", true);
                Assert.True(form.Get<CheckBox>("csvConvertCheckBox").Enabled);
                // Comma separation disables the csv conversion option that tab separation enables.
                form.Check("CommaRadioButton", true);
                Assert.False(form.Get<CheckBox>("csvConvertCheckBox").Enabled);

                form.Check("colSizeCheckBox", false);
                Assert.False(form.Get<NumericUpDown>("colMaxSizeNumericUpDown").Enabled);
                form.Check("colSizeCheckBox", true);
                form.Check("AutoStringRadioButton", true);
                // Huge file mode unchecks and disables column sizing and forces all-string
                // conversion, even after auto string was chosen. It also disables the conversion
                // group.
                form.Check("hugeFileCheckBox", true);
                Assert.False(form.Get<CheckBox>("colSizeCheckBox").Checked);
                Assert.False(form.Get<CheckBox>("colSizeCheckBox").Enabled);
                Assert.True(form.Get<RadioButton>("AllStringRadioButton").Checked);
                Assert.False(form.Get<GroupBox>("StringConversionGroupBox").Enabled);

                System.Drawing.Color color = form.Get<Button>("SaveButton").BackColor;
                // Hovering turns the save button gold, and leaving restores its previous colour.
                form.Raise("SaveButton", "OnMouseEnter");
                Assert.Equal(System.Drawing.Color.Gold, form.Get<Button>("SaveButton").BackColor);
                form.Raise("SaveButton", "OnMouseLeave");
                Assert.Equal(color, form.Get<Button>("SaveButton").BackColor);
            }
        }
    }
}
