/*
 * Checks, before any window opens, that the executable's .config file and three library DLLs sit
 * in the application directory. The first missing file is reported in an error dialog and Main
 * returns, so the form never starts. With all files present it enables visual styles and runs
 * MainForm's message loop until that form closes.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace CsvReader
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The trailing backslash is trimmed so each check below can join with exactly one
            // backslash; for example C:\app\ becomes C:\app, then C:\app\CsvReader.exe.config.
            string directoryPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(new char[] { '\\' });
            string configPath = Path.GetFileName(Application.ExecutablePath) + ".config";
            if (!File.Exists(directoryPath + @"\" + configPath)) {
                MessageBox.Show(configPath + "が見つかりません。" + "\r\n" + "処理を終了します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!File.Exists(directoryPath + @"\" + "Hnx8.ReadJEnc.dll")) {
                MessageBox.Show("Hnx8.ReadJEnc.dllが見つかりません。" + "\r\n" + "処理を終了します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!File.Exists(directoryPath + @"\" + "CsvHelper.dll")) {
                MessageBox.Show("CsvHelper.dllが見つかりません。" + "\r\n" + "処理を終了します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!File.Exists(directoryPath + @"\" + "System.ValueTuple.dll")) {
                MessageBox.Show("System.ValueTuple.dllが見つかりません。" + "\r\n" + "処理を終了します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Application.EnableVisualStyles();
            // This must run before the first window is created, or WinForms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
