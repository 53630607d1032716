namespace CsvReader
{
    using Hnx8.ReadJEnc;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using System.Windows;
    using System.Windows.Threading;
    using CsvHelper;
    using System.Diagnostics;

    public partial class MainForm : Form
    {
        /// <summary>
        /// An empty string means no file has been chosen yet; SubmitButton_Click shows the file
        /// dialog only in that case, so drag-drop and the command line set this field first to skip
        /// the dialog. resetProcess sets it back to "".
        /// </summary>
        public static string originalFilePath = "";  // 選択された変換元ファイル完全パス ★
        /// <summary>
        /// The file that CsvHelper actually parses: either originalFilePath itself or the converted
        /// temporary .csv. When a conversion took place, resetProcess deletes the file at this
        /// path.
        /// </summary>
        public static string processFilePath = "";   // 読み込みファイル完全パス ★

        // MainFormカラー
        public Color SubmitButtonColor;
        /// <summary>
        /// These colors are captured once in the constructor, after InitializeComponent.
        /// changeButton and Button_MouseLeave use them to undo the gray disabled color and the gold
        /// hover color.
        /// </summary>
        public Color ExitButtonColor;
        public Color SaveButtonColor;

        // コマンドラインからの実行であるか(デフォルトはfalse) ★
        public bool commandExecution = false;

        // 動的に作成したファイルパス
        public string conversionFile = "";

        // エンコードを保持 ★
        public Encoding enc = null;

        // AboutBoxを常駐させる
        About _aboutForm = null;

        // DispatcherはUIコンポーネントと関連付けられているスレッドをひとつのキューにする機能を持っている
        // 非同期での処理なので、UIコンポーネントのイベントフックをスレッド外から作動させる場合の記述が必要
        Dispatcher dispather = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainForm()
        {
            //デザイン上の必須メソッド
            InitializeComponent();

            // Settingsから値を参照してチェック状態を復元する ★
            if (Properties.Settings.Default.CommaDelimiter == false)
            {
                // A saved CommaDelimiter of false selects tab input. Setting Checked raises the
                // radio buttons' CheckedChanged handlers, which toggle csvConvertCheckBox; the
                // explicit assignment a few lines below fixes its final enabled state.
                this.CommaRadioButton.Checked = false;
                this.TabRadioButton.Checked = true;
            }
            else
            {
                this.CommaRadioButton.Checked = true;
                this.TabRadioButton.Checked = false;
            }

            // AllString chooses between formatting every column as text and detecting text columns
            // row by row in checkOpenString.
            if (Properties.Settings.Default.AllString == false)
            {
                this.AllStringRadioButton.Checked = false;
                this.AutoStringRadioButton.Checked = true;
            }
            else
            {
                this.AllStringRadioButton.Checked = true;
                this.AutoStringRadioButton.Checked = false;
            }

            // The TSV-to-CSV conversion applies only to tab input, so the box stays disabled while
            // the comma option is selected.
            csvConvertCheckBox.Checked = Properties.Settings.Default.csvConvertOption;
            csvConvertCheckBox.Enabled = !this.CommaRadioButton.Checked;

            // When the saved value differs from the unchecked designer default, this raises
            // hugeFileCheckBox_CheckedChanged. That handler unchecks column auto-fit and checks
            // the all-text option, so with huge mode saved the all-text option ends up checked
            // whatever AllString restored above. colSizeCheckBox is then reloaded from settings on
            // the next line.
            hugeFileCheckBox.Checked = Properties.Settings.Default.hugeFileOption;

            colSizeCheckBox.Checked = Properties.Settings.Default.colSizeOption;
            // The width limit is assigned through Text and read back as Text later. The box is
            // editable only while column auto-fit is checked.
            colMaxSizeNumericUpDown.Text = Properties.Settings.Default.colMaxSize.ToString();
            colMaxSizeNumericUpDown.Enabled = colSizeCheckBox.Checked;

            AutoExitCheckBox.Checked = Properties.Settings.Default.AutoExitOption;

            // The range label is built from the control's own Minimum and Maximum, so it follows
            // the designer limits: 10 and 255 give "(10～255)".
            int minValue = decimal.ToInt32(colMaxSizeNumericUpDown.Minimum);
            int maxValue = decimal.ToInt32(colMaxSizeNumericUpDown.Maximum);
            colMaxSizeLabel_Right.Text = "(" + minValue.ToString() + "～" + maxValue.ToString() + ")";



            // ボタンの色を記憶 ★
            this.SubmitButtonColor = this.SubmitButton.BackColor;
            this.ExitButtonColor = this.ExitButton.BackColor;
            this.SaveButtonColor = this.SaveButton.BackColor;

            // サイズ固定 ★
            this.MaximumSize = this.Size;
            // Setting both limits to the current size, together with MaximizeBox being false,
            // keeps the window from being resized.
            this.MinimumSize = this.Size;

            // Aboutはインスタンス生成時に開かないようにする
            About about = new About();
            about.ShowInTaskbar = false;

            // タスクトレイの項目にAboutボタンを作る
            notifyIcon.ContextMenu = new ContextMenu(new MenuItem[] {
                new MenuItem("終了", (s, e) => Application.Exit()),
                new MenuItem("About", (s, e) => openAboutForm()),
            });
        }

        /// <summary>
        /// 「ファイル読み込み」ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void SubmitButton_Click(object sender, EventArgs e)
        {

            // 設定内容を初期値として取得
            bool CommaRadioButtonChecked = Properties.Settings.Default.CommaDelimiter;
            // These defaults come from the saved settings. The dispatcher callback below replaces
            // each of them with the current state of its control, and the rest of the method
            // branches on these locals.
            bool TabRadioButtonChecked = !Properties.Settings.Default.CommaDelimiter;
            bool csvConvertCheckBoxChecked = Properties.Settings.Default.csvConvertOption;
            bool AllStringRadioButtonChecked = Properties.Settings.Default.AllString;
            bool AutoStringRadioButtonChecked = !Properties.Settings.Default.AllString;
            bool hugeFilecheckBoxChecked = Properties.Settings.Default.hugeFileOption;
            // Unlike its neighbours, this default is read from the control rather than from
            // settings; the callback below overwrites it in any case.
            bool ColSizeCheckBoxChecked = this.colSizeCheckBox.Checked;
            string colMaxSizeText = Properties.Settings.Default.colMaxSize.ToString();
            bool AutoExitCheckBoxChecked = Properties.Settings.Default.AutoExitOption;

            // UIスレッドで画面の選択状態を取得
            await dispather.BeginInvoke(new Action(() =>
            {
                // BeginInvoke queues this delegate on the dispatcher captured in MainForm_Load,
                // and awaiting the operation resumes only after the delegate has run. If Load has
                // not run, dispather is null and this line throws.
                CommaRadioButtonChecked = this.CommaRadioButton.Checked;
                TabRadioButtonChecked = this.TabRadioButton.Checked;
                csvConvertCheckBoxChecked = this.csvConvertCheckBox.Checked;
                AllStringRadioButtonChecked = this.AllStringRadioButton.Checked;
                AutoStringRadioButtonChecked = this.AutoStringRadioButton.Checked;
                hugeFilecheckBoxChecked = this.hugeFileCheckBox.Checked;
                ColSizeCheckBoxChecked = this.colSizeCheckBox.Checked;
                colMaxSizeText = this.colMaxSizeNumericUpDown.Text;
                AutoExitCheckBoxChecked = this.AutoExitCheckBox.Checked;
            }));



            // プロセス開始時間 ★
            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
            // Times the whole run, from here until Excel is made visible; the elapsed time is
            // written to the console.
            stopwatch.Start();

            // Excel.Applicationの取得（COMライブラリ）
            // Mono has no COM, so there the check finds the Excel stand-in
            Type ExcelObj = Type.GetType("Mono.Runtime") == null ? Type.GetTypeFromProgID("Excel.Application") : typeof(Microsoft.Office.Interop.Excel.ApplicationClass);
            // Type.GetTypeFromProgID returns null when no COM class is registered under
            // "Excel.Application". The app then reports the error and exits before any file is
            // touched or any control is disabled.
            if (ExcelObj == null)
            {
                MessageBox.Show("Excelがインストールされていません。\r\n処理を終了します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }

            // The width is parsed only when auto-fit is checked; when it is unchecked the value is
            // never used. A parse failure ends the whole application, not just this run.
            int colMaxSize = 0;
            int minValue = decimal.ToInt32(this.colMaxSizeNumericUpDown.Minimum);
            int maxValue = decimal.ToInt32(this.colMaxSizeNumericUpDown.Maximum);

            // 列最大幅が正しく取得できているかチェック ★
            if (this.colSizeCheckBox.Checked && (!Int32.TryParse(this.colMaxSizeNumericUpDown.Text, out colMaxSize)))
            {
                MessageBox.Show("「" + this.colMaxSizeLabel_Left.Text + "」の値が不正です。\r\n処理を終了します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }

            // コマンドラインから実行されていなければ ★
            if (originalFilePath == "")
            {
                // ファイルダイアログを開く
                System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
                // ファイル名 ★
                dlg.FileName = "";

                // Settings.Default.FilePathから読み込むファイルパスを読み込む
                if (Properties.Settings.Default.FilePath != "" && Directory.Exists(Properties.Settings.Default.FilePath))
                {
                    // The dialog starts in the folder of the last processed file while that folder
                    // still exists. Otherwise it starts at the root of drive C.
                    dlg.InitialDirectory = Properties.Settings.Default.FilePath;
                }
                else
                {
                    dlg.InitialDirectory = @"C:" + System.IO.Path.DirectorySeparatorChar;
                }
                // Filter index 1 shows *.csv and index 2 shows *.tsv and *.txt, so the starting
                // filter follows the delimiter chosen on screen.
                dlg.Filter = "CSVファイル(*.csv)|*.csv|タブ区切りのテキストファイル(*.tsv;*.txt)|*.tsv;*.txt|テキストファイル(*.txt)|*.txt";
                if (CommaRadioButtonChecked)
                {
                    dlg.FilterIndex = 1;
                }
                else
                {
                    dlg.FilterIndex = 2;
                }
                dlg.Title = "開くファイルを選択してください";

                // ダイアログを表示する
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // 選択されたファイル名を保持する
                    originalFilePath = dlg.FileName;
                }
                else
                {
                    // Cancelling returns before changeButton(false), so the controls are still
                    // enabled and nothing needs resetting.
                    return;
                }
            }

            // 選択したパス + ファイル名 ★
            var selectedDirectoryPath = Path.GetDirectoryName(originalFilePath);
            // The directory part is saved as the next dialog start folder.
            var selectedFileName = Path.GetFileName(originalFilePath);

            // Settings.Default.FilePathに読み込んだファイルパスを保持する（次回起動用） ★
            Properties.Settings.Default.FilePath = selectedDirectoryPath;
            // The folder is saved before reading, so it is remembered even when the read fails
            // later.
            Properties.Settings.Default.Save();

            // tsvのcsv変換を行ったかのフラグ
            bool isConverted = false;

            // 画面の表記をリセット
            await dispather.BeginInvoke(new Action(() =>
            {
                // This disables every input control and sets the wait cursor. Refresh forces a
                // repaint, because the UI thread is about to do long blocking work.
                this.MessageLabel.Text = "実行中（ファイル読み込み）...";
                changeButton(false);
                this.Refresh();

                // コマンドラインから実行されていた場合 ★
                if (commandExecution)
                {
                    // A balloon tip is shown for 5000 ms only when the run was started with a file
                    // argument.
                    notifyIcon.Visible = true;
                    notifyIcon.ShowBalloonTip(5000);
                }
            }));

            // 区切り文字
            string delimitTxt = "";
            // This value is passed to Workbooks.Open as Excel's Format argument, where 1 means
            // tab-delimited and 2 means comma-delimited.
            int intialDelimitTxt;
            // A .tsv extension, compared in lower case, forces tab handling even when comma is
            // selected. For example, "data.TSV" with the comma option is read as tab-separated.
            if (TabRadioButtonChecked || System.IO.Path.GetExtension(selectedFileName).ToLower() == ".tsv")
            {
                delimitTxt = "\t";
                intialDelimitTxt = 1;
            }
            else
            {
                delimitTxt = ",";
                intialDelimitTxt = 2;
            }

            // リスト初期化
            List<List<string>> rowValues = new List<List<string>>();
            // This list is a per-row buffer: after each record it is copied into rowValues and
            // then cleared.
            List<string> singleRowValues = new List<string>();



            // 読み込みファイルの取得 ★
            try
            {
                // 「ファイルサイズが大きすぎます」の場合、ここでエラー出力 ★
                if (!this.hugeFileCheckBox.Checked)
                {
                    // This check runs only outside huge mode. The whole file is read as Shift_JIS,
                    // and line breaks, commas and tabs are removed from it; if nothing is left,
                    // the file counts as empty. For example, a file holding only ",,\r\n\t" is
                    // rejected. Reading the whole file into one string is where
                    // OutOfMemoryException can arise, and it is caught below.
                    using (StreamReader sr_test = new StreamReader(originalFilePath, Encoding.GetEncoding("Shift_JIS")))
                    {
                        // 読み込んだ結果から全ての改行を文字列置換(.Replace(System.Environment.NewLine, string.Empty))
                        var sr_text_test = sr_test.ReadToEnd().Replace(System.Environment.NewLine, "").Replace(",", "").Replace("\t", "");

                        // 何も記載されていない場合
                        if (sr_text_test == null || sr_text_test == "")
                        {
                            MessageBox.Show("選択されたファイルは空です。\r\n処理を終了します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // No conversion has happened yet, so isConverted is false and
                            // resetProcess only re-enables the controls and clears the paths.
                            resetProcess(isConverted);

                            // コマンドラインから実行されていた場合 ★
                            if (commandExecution)
                            {
                                Application.Exit();
                                return;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                }

                // 文字コードの判定 ★
                enc = getFileEncode(originalFilePath);
                // The ReadJEnc detection can yield null; Shift_JIS is used as the fallback for
                // both the conversion and the parse.
                if (enc == null)
                {
                    enc = Encoding.GetEncoding("Shift_JIS");
                }

                // taveSeparated(TSVファイル)の場合 or tsv・txtの場合
                if (this.TabRadioButton.Checked && this.csvConvertCheckBox.Checked)
                {
                    // フォルダ取得 + ファイル名 ★
                    string tempFile = Path.ChangeExtension(originalFilePath, ".csv");
                    // The temporary name is the original name with a .csv extension plus a
                    // three-digit sequence number; for example, "C:\d\list.tsv" becomes
                    // "C:\d\list_001.csv" when no list_###.csv exists. This condition reads the
                    // controls directly rather than the locals captured above.
                    string conversionFile = uniqueFileName(tempFile);
                    // The converted file separates fields with commas, so the parse delimiter
                    // switches to comma. Excel still opens originalFilePath below with the tab
                    // format value.
                    delimitTxt = "," ;

                    // Pointing processFilePath at the temporary file makes both the reader below
                    // and resetProcess use it.
                    processFilePath = conversionFile;

                    // フラグを変更
                    isConverted = true;

                    // tsvをcsvに変換（改行・カンマ・ダブルクォーテーションを置換）
                    replaseForTxt(originalFilePath, conversionFile, enc);

                    tempFile = null;
                    conversionFile = null;
                }
                else
                {
                    // 変換を行わなかった場合はパスのみ設定
                    processFilePath = originalFilePath;
                }


                // 読み込む場合 (読み込むファイルパス, エンコード) ★
                using (StreamReader reader = new StreamReader(processFilePath, enc))
                {
                    // ★
                    using (CsvHelper.CsvReader reader1row = new CsvHelper.CsvReader(reader, new CultureInfo("ja-JP", false)))
                    {
                        // ヘッダーなしで読み込む
                        reader1row.Configuration.HasHeaderRecord = false;
                        // 完全に空である行も解析対象とする
                        reader1row.Configuration.IgnoreBlankLines = false;
                        // 列の区切り文字を明示する
                        reader1row.Configuration.Delimiter = delimitTxt;

                        // This stopwatch times only the CsvHelper parse loop.
                        Stopwatch tempStopwatch = new System.Diagnostics.Stopwatch();
                        tempStopwatch.Start();
                        // With HasHeaderRecord false, each record read through GetRecord<dynamic>
                        // is a dynamic object whose name/value pairs follow the order of the
                        // fields. Each value is turned into a string, so all later steps work on
                        // text only.
                        while (reader1row.Read())
                        {
                            IDictionary<string, object> row = reader1row.GetRecord<dynamic>() as IDictionary<string, object>;
                            // 行（全列）を読み込んでリストに格納
                            foreach (var pair in row)
                            {
                                singleRowValues.Add(pair.Value.ToString());
                            }

                            // 取得したデータが①上限値を超えていた場合 ★
                            if (singleRowValues.Count() >= 16384)
                            {
                                // Reading stops at the first row whose field count reaches 16384,
                                // the number of columns in an Excel worksheet. In command-line
                                // mode Environment.Exit ends the process at once instead of going
                                // through the message loop.
                                MessageBox.Show("列数がExcelで扱える範囲を超えています。\r\n処理を終了します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                resetProcess(isConverted);
                                reader.Close();

                                // コマンドラインから実行されていた場合 ★
                                if (commandExecution)
                                {
                                    // プロセスを終了する
                                    Environment.Exit(0);
                                }
                                else
                                {
                                    return;
                                }
                            }
                            // A copy is stored, because the buffer is cleared on the next line and
                            // reused for the next row.
                            rowValues.Add(new List<string>(singleRowValues)); // new List<string>() は「直前に追加したパターン」と同じのを追加
                            singleRowValues.Clear();
                        }

                        // 取得したデータが①上限値を超えていた場合 ★
                        if (rowValues.Count() >= 1048576)
                        {
                            // 1048576 is the number of rows in an Excel worksheet. This count is
                            // checked only after the whole file has been read into memory.
                            MessageBox.Show("行数がExcelで扱える範囲を超えています。\r\n処理を終了します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            resetProcess(isConverted);
                            reader.Close();

                            // コマンドラインから実行されていた場合 ★
                            if (commandExecution)
                            {
                                // プロセスを終了する
                                Environment.Exit(0);
                            }
                            return;
                        }

                        // 経過時間
                        tempStopwatch.Stop();
                        TimeSpan ts = tempStopwatch.Elapsed;
                        // Hours, minutes and seconds of the parse are written to the console.
                        Console.WriteLine(String.Format("ファイル読み込み：　{0}時間 {1}分 {2}秒", ts.Hours.ToString(), ts.Minutes.ToString(), ts.Seconds.ToString()));
                        tempStopwatch = null;
                        ts = new TimeSpan();
                    }
                }
            }
            // この try の中で発生した OutOfMemoryException を捕捉する
            catch (OutOfMemoryException)
            {
                // 例外処理
                string resultMessage = "ファイルサイズが大きすぎます。\r\n「" + this.hugeFileCheckBox.Text + "」を有効にして試してください。" ;
                // The message quotes the huge-file checkbox's own caption, so it stays in step
                // with the UI text.
                MessageBox.Show(resultMessage, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                resetProcess(isConverted);

                // コマンドラインから実行されていた場合 ★
                if (commandExecution)
                {
                    Application.Exit();
                    return;
                }
                else
                {
                    return;
                }
            }
            catch (PathTooLongException)
            {
                // 終了します。
                string resultMessage = "ファイルのパスが長すぎます。";
                // Each catch below shows a message, calls resetProcess (which also deletes a
                // converted file) and, in command-line mode, exits the application.
                MessageBox.Show(resultMessage, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                resetProcess(isConverted);

                // コマンドラインから実行されていた場合 ★
                if (commandExecution)
                {
                    Application.Exit();
                    return;
                }
                else
                {
                    return;
                }
            }
            catch (UnauthorizedAccessException)
            {
                // This catch handles access denied on the original or converted file, or on
                // writing the temporary file.
                string resultMessage = "ファイルにアクセスする権限がありません。";
                MessageBox.Show(resultMessage, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                resetProcess(isConverted);

                // コマンドラインから実行されていた場合 ★
                if (commandExecution)
                {
                    Application.Exit();
                    return;
                }
                else
                {
                    return;
                }
            }
            catch (BadDataException ex)
            {
                // BadDataException must be caught before its base CsvHelperException, and
                // PathTooLongException before IOException; the compiler rejects the reverse order.
                // ReadingContext.Row supplies the row number shown to the user.
                string resultMessage = "";
                if (this.TabRadioButton.Checked && !this.csvConvertCheckBox.Checked)
                {
                    // For tab input read without conversion, the message suggests the conversion
                    // checkbox by quoting its caption.
                    resultMessage = ex.ReadingContext.Row + "行目のデータが不正です。\r\nDBからエクスポートしたデータの場合、「" + this.csvConvertCheckBox.Text + "」をONにして試してください。\r\n処理を終了します。";
                }
                else
                {
                    resultMessage = ex.ReadingContext.Row + "行目のデータが不正です。\r\n引用符以外で「\"（ダブルコーテーション）」を含むセルが無いか確認ください。\r\n処理を終了します。";
                }
                MessageBox.Show(resultMessage, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                resetProcess(isConverted);

                // コマンドラインから実行されていた場合 ★
                if (commandExecution)
                {
                    Application.Exit();
                    return;
                }
                else
                {
                    return;
                }
            }
            catch (CsvHelperException ex)
            {
                // nameof(CsvHelper) evaluates to the string "CsvHelper", so the message appends
                // whatever the exception's Data holds under that key.
                string resultMessage = ex.ReadingContext.Row + "行目で読み取りエラーが発生しました。\r\n処理を終了します\r\n\r\n" 
                    + ex.Data[nameof(CsvHelper)];
                MessageBox.Show(resultMessage, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                resetProcess(isConverted);

                // コマンドラインから実行されていた場合 ★
                if (commandExecution)
                {
                    Application.Exit();
                    return;
                }
                else
                {
                    return;
                }
            }
            catch (System.IO.IOException)
            {
                // 処理終了
                string resultMessage = "選択したファイルが使用中です。\r\n処理を終了します。";
                // Any remaining IOException, including those rethrown by replaseForTxt, is
                // reported as the file being in use.
                MessageBox.Show(resultMessage, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                resetProcess(isConverted);

                // コマンドラインから実行されていた場合 ★
                if (commandExecution)
                {
                    Application.Exit();
                    return;
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                // 終了します。
                string resultMessage = "ファイル読み込みでエラーが発生しました。\r\n処理を終了します。" + ex;
                // Appending ex calls its ToString, so the type, message and stack trace all appear
                // in the dialog.
                MessageBox.Show(resultMessage, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                resetProcess(isConverted);

                // コマンドラインから実行されていた場合 ★
                if (commandExecution)
                {
                    Application.Exit();
                    return;
                }
                else
                {
                    return;
                }
            }


            // インスタンス系はnull処理 ★
            Microsoft.Office.Interop.Excel._Workbook _workBook = null;
            Microsoft.Office.Interop.Excel.Worksheet _workSheet = null;
            Microsoft.Office.Interop.Excel.Range range = null;


            // Excelの起動（バックグラウンド）
            Microsoft.Office.Interop.Excel.Application _excelApp = new Microsoft.Office.Interop.Excel.Application();
            // Excel stays hidden and silent while the sheet is rebuilt. It is shown only after
            // every step succeeds, and alerts are switched back on after the try.
            _excelApp.Visible = false;
            _excelApp.Application.DisplayAlerts = false;

            // 作成したCSV／自動判断でString変換した際の最大列
            int Max_c = 0;

            List<Task> taskList = new List<Task>();

            //取得したCSVをExcelに書き込んで行く。

            // CsvReader入力進捗 ★
            await dispather.BeginInvoke(new Action(() =>
            {
                // The label change is queued on the dispatcher and awaited, so it is painted
                // before the COM work begins.
                this.MessageLabel.Text = "実行中（Excel出力）...";
                this.Refresh();
            }));

            // 古いブックを開く。
            try
            {
                // The original file is opened even when a converted copy was parsed. Excel's own
                // parse of it is thrown away by the Clear below, and only the workbook created
                // from the file is kept and refilled from rowValues.
                _workBook = _excelApp.Workbooks.Open(originalFilePath, Type.Missing,
                    Type.Missing, intialDelimitTxt , Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // Sheets is 1-based in COM, so index 1 is the first sheet.
                _workSheet = (Microsoft.Office.Interop.Excel.Worksheet)_workBook.Sheets[1];

                // 作成した新シートの中身をクリア
                _workSheet.Cells.Clear();

                // CSVをdata配列に代入する処理を行う ★
                if (AllStringRadioButtonChecked)
                {
                    // すべて文字列の場合は全列を文字列書式にする ★
                    // 列数は 最大の1行の中で一番長い行を取得
                    Max_c = countMaxElement(rowValues);

                    // Text format ("@") is applied to columns 1 through Max_c before any values
                    // are written, so strings such as "007" are stored as text instead of being
                    // turned into numbers.
                    _workSheet[(Microsoft.Office.Interop.Excel.Range)_workSheet.Columns[1, Type.Missing], (Microsoft.Office.Interop.Excel.Range)_workSheet.Columns[Max_c, Type.Missing]].NumberFormat = "@";

                }
                else
                {
                    // 自動判定する場合は各行の値から推定 ★
                    // 文字列に変換する列番号を保持するリストを初期化
                    List<int> colNoListRowFirst = new List<int>();
                    // 列の文字列判定
                    foreach (List<string> nestRowValues in rowValues)
                    {
                        // Each call returns a new list with the zero-based column indexes found in
                        // that row added. Passing the result back in makes the set grow across all
                        // rows, and a column flagged once stays flagged.
                        colNoListRowFirst = checkOpenString(nestRowValues, colNoListRowFirst);
                    }
                    foreach (var c in colNoListRowFirst)
                    {
                        // 文字列に変換　"@" ★
                        range = (Microsoft.Office.Interop.Excel.Range)_workSheet.Columns[c + 1, Type.Missing];
                        // The stored indexes are zero-based, so c + 1 gives Excel's 1-based column
                        // number.
                        range.NumberFormat = "@";
                    }
                    colNoListRowFirst = null;
                }

                // 判定列を文字列で開く ★
                // CSVファイルの行数 
                int Max_r = rowValues.Count;
                // 作成したCSV／自動判断でString変換した際の最大列
                Max_c = countMaxElement(rowValues);
                // 配列を作成 ★
                object[,] data = new object[Max_r, Max_c];
                // data is rectangular, Max_r rows by Max_c columns, and shorter rows leave their
                // trailing cells null, which Excel writes as empty cells. For example, rows with 3
                // and 1 fields give a 2×3 array where [1,1] and [1,2] stay null.
                int intR = 0;
                int intC = 0;
                foreach (var nestRowValues in rowValues)
                {
                    foreach (var value in nestRowValues)
                    {
                        // Every value goes in as a string; with text format on a column, Excel
                        // keeps it as written.
                        data[intR, intC] = value;
                        intC++;
                    }
                    intC = 0;
                    intR++;
                }

                // 書き込み項目を Bulk処理 ★
                // スタートの時刻を取得 
                Stopwatch outputStopwatch = new System.Diagnostics.Stopwatch();
                outputStopwatch.Start();

                // 分割 初期化
                Microsoft.Office.Interop.Excel.Range rangeSt = null;
                Microsoft.Office.Interop.Excel.Range rangeEn = null;
                // intStart is the 1-based sheet row where the current chunk begins, array_r counts
                // the rows not yet written, and bulkCnt is the flat element offset into data.
                // Array.Copy treats multidimensional arrays as a single row-major sequence, which
                // is why element offsets work here.
                int intStart = 1;
                int array_r = data.GetLength(0);
                int bulkCnt = 0;
                int eachBulkCnt = 1;
                // For example, 250 rows of 4 columns with chunks of 100 rows: rows 1–100 copy 400
                // elements from offset 0, rows 101–200 copy 400 from offset 400, and the last 50
                // rows copy 200 from offset 800. intStart then reaches 301, which ends the loop.
                int bulkLength = 100;
                // hugeモード時は分割処理数を10000行単位で行う
                if (this.hugeFileCheckBox.Checked)
                {
                    // Huge mode writes 10000 rows per COM call instead of 100.
                    bulkLength = 10000;
                }
                object[,] datBulk = null;

                while (intStart <= data.GetLength(0))
                {
                    // 残りを算出
                    if (array_r < bulkLength)
                    {
                        // This is the final partial chunk: only the remaining rows are allocated
                        // and copied, so the target range covers exactly those rows.
                        datBulk = new object[array_r, data.GetLength(1)];
                        eachBulkCnt = array_r * data.GetLength(1);
                        Array.Copy(data, bulkCnt, datBulk, 0, eachBulkCnt);
                    }
                    else
                    {
                        datBulk = new object[bulkLength, data.GetLength(1)];
                        eachBulkCnt = bulkLength * data.GetLength(1);
                        Array.Copy(data, bulkCnt, datBulk, 0, eachBulkCnt);
                    }
                    // 書き込み範囲を取得して書き込む
                    rangeSt = _workSheet.Cells[intStart, 1];
                    // The range runs from column 1 of row intStart to the last column of the
                    // chunk's last row. Assigning the 2D array to Value2 writes the whole block in
                    // one COM call instead of one call per cell.
                    rangeEn = _workSheet.Cells[intStart + datBulk.GetLength(0) - 1, datBulk.GetLength(1)];
                    range = _workSheet[rangeSt, rangeEn];
                    range.Value2 = datBulk;

                    // 次のループに MAX行数, Max_r(今回のループの処理行数), bulkCnt(次回の抜粋ポイント)
                    array_r -= bulkLength;
                    // The start row and the remaining count move by a full chunk. After the short
                    // final chunk, intStart passes the row count and the loop ends.
                    intStart += bulkLength;
                    bulkCnt += eachBulkCnt;
                }
                // タイムの取得
                outputStopwatch.Stop();
                // 経過時間
                TimeSpan ts = outputStopwatch.Elapsed;
                // Hours, minutes and seconds of the Excel write are written to the console.
                Console.WriteLine(String.Format("Excel出力：　{0}時間 {1}分 {2}秒", ts.Hours.ToString(), ts.Minutes.ToString(), ts.Seconds.ToString()));

                // tsv変換の場合
                if (isConverted)
                {
                    // セル内のフラグ文字を削除する
                    range = _workSheet.UsedRange;
                    // Value2 of a multi-cell range comes back as a 1-based object[,], which is why
                    // both loops run from 1 up to GetUpperBound.
                    object[,] cellvalue = (object[,])range.Value2;

                    for(int r=1; r <= cellvalue.GetUpperBound(0); r++)
                    {
                        for (int c = 1; c <= cellvalue.GetUpperBound(1); c++)
                        {
                            // Convert.ToString returns an empty string for a null object, so empty
                            // cells pass the Contains checks without throwing.
                            string cellString = System.Convert.ToString(cellvalue[r, c]);

                            // 変換対象文字列の存在をチェック
                            if (cellString.Contains("【[csvreader] 円マークダブルコーテーション】"))
                            {
                                // This restores the marker that replaseForTxt used for a backslash
                                // followed by a quote. Range.Replace acts on the whole used range;
                                // because cellvalue is a snapshot taken before the loop, the call
                                // is issued again for every cell that held the marker, and each
                                // repeat finds nothing left to replace.
                                range.Cells.Replace("【[csvreader] 円マークダブルコーテーション】", "\\\"", Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                            }
                            // 変換対象文字列の存在をチェック
                            if (cellString.Contains("【[csvreader] ダブルコーテーション】"))
                            {
                                // This restores the marker that the second pass of replaseForTxt
                                // put in place of quotes in the middle of a field, turning it back
                                // into a single quote.
                                range.Cells.Replace("【[csvreader] ダブルコーテーション】", "\"", Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                            }
                        }
                    }
                }

                // 初めにセルA1を選択しておく
                _workSheet.Cells[1,1].Select();

                // 列の幅を自動調整する ★
                if (this.colSizeCheckBox.Checked)
                {
                    // Each non-empty column is first set to the maximum width and then
                    // auto-fitted; if the fitted width is still over the maximum, it is clamped
                    // and wrapping is turned on. With a maximum of 100, a column needing 140 ends
                    // at 100 with wrapping, and one needing 12 ends at 12.
                    int lastRow = 0;
                    int columnsWidth = Int32.Parse(this.colMaxSizeNumericUpDown.Text);

                    // 各列に対して処理を繰り返す
                    for (int c = 1; c <= Max_c; c++)
                    {
                        // 列の1行目から上方向の終端セルの行番号を取得する
                        lastRow = _workSheet.Cells[1, c].End(Microsoft.Office.Interop.Excel.XlDirection.xlUp).Row;

                        if (lastRow == 1 && "".Equals(_workSheet.Cells[1, c].Value))
                        {
                            // 空の列は何もしない
                        }
                        else
                        {

                            // 予めカラム幅を設定する
                            _workSheet.Columns[c, Type.Missing].ColumnWidth = columnsWidth;
                            // カラム幅のセル上限値を変更して再調整
                            _workSheet.Columns[c, Type.Missing].AutoFit();

                            // 自動調整した幅が最大値以上の場合へのハンドルを行う
                            if (_workSheet.Columns[c, Type.Missing].ColumnWidth > columnsWidth)
                            {
                                // カラム幅を上限値に設する
                                _workSheet.Columns[c, Type.Missing].ColumnWidth = columnsWidth;
                                // 自動フィットから改行を有効化する
                                _workSheet.Columns[c, Type.Missing].WrapText = true;
                            }
                        }
                    }
                    // Row heights are fitted again after wrapping, so wrapped cells show all of
                    // their lines.
                    _workSheet.UsedRange.Rows.AutoFit();
                }

                // タスク終了を待機する
                Task.WaitAll(taskList.ToArray());

                // 処理終了時間を表示 ★
                stopwatch.Stop();
                // 経過時間
                TimeSpan ts2 = stopwatch.Elapsed;
                // Total elapsed time is written to the console before Excel is shown.
                Console.WriteLine(String.Format("処理全体：　{0}時間 {1}分 {2}秒", ts2.Hours.ToString(), ts2.Minutes.ToString(), ts2.Seconds.ToString()));

                // 最終的にExcelを見えるように
                _excelApp.Visible = true;

                data = null;
                outputStopwatch = null;
                rangeSt = null;
                rangeEn = null;
                datBulk = null;
                ts = new TimeSpan();
                ts2 = new TimeSpan();
            }
            // Excel操作中にエラーが発生した場合
            catch (Exception ex)
            {
                // In this path the COM objects that are COM objects are released, and Excel quits
                // without saving, so no hidden Excel instance is left behind after an error.
                MessageBox.Show("Excel操作中に予期せぬエラーが発生しました。\r\n\r\n" + ex, "エラー"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Information);

                // 生成したオブジェクトを解放する
                // Mono has no COM: there the Excel stand-in's objects are managed and are not released
                if (range != null && Marshal.IsComObject(range)) Marshal.ReleaseComObject(range);
                if (_workSheet != null && Marshal.IsComObject(_workSheet)) Marshal.ReleaseComObject(_workSheet);
                if (_workBook != null && Marshal.IsComObject(_workBook)) Marshal.ReleaseComObject(_workBook);

                // エクセルをそのまま終了（書き込まずに閉じる）
                _excelApp.Quit();

                // 画面の表記をリセット
                resetProcess(isConverted);

                // コマンドラインから実行されていた場合 ★
                if (commandExecution)
                {
                    Application.Exit();
                    return;
                }
                else
                {
                    return;
                }
            }

            // After a successful run, Excel stays open and visible for the user with alerts
            // switched back on; this method does not close it.
            _excelApp.Application.DisplayAlerts = true;

            // 各種ファイルの削除 ★
            resetProcess(isConverted);
            // Deleting the converted file is possible here because Excel opened the original file,
            // not the temporary one.
            Refresh();

            // 「自動で処理完了後に終了する」がチェックされていた場合 ★
            if (AutoExitCheckBoxChecked)
            {
                // Only this application exits; the visible Excel instance keeps running.
                Application.Exit();
            }
        }


        /// <summary>
        /// 文字コードの判定
        /// </summary>
        /// <param name="fileFullPath"></param>
        /// <returns></returns>
        private Encoding getFileEncode(string fileFullPath)
        {
            // エンコード結果の変数 ★
            Encoding encResult = null;
            // ファイル情報
            System.IO.FileInfo fi = new System.IO.FileInfo(fileFullPath);
            // ファイル情報のリードからCHARCODEを取得する処理
            using (FileReader fr = new FileReader(fi))
            {
                // ReadJEnc's FileReader inspects the file's bytes and reports a CharCode.
                // GetEncoding maps that result to a .NET Encoding; when it is null, the caller
                // falls back to Shift_JIS.
                CharCode cc = fr.Read(fi);
                encResult = cc.GetEncoding();
            }

            return encResult;
        }

        /// TXT のCSVファイル用簡易変換 ★
        /// <summary>
        /// TSVをCSVへ簡易変換処理
        /// ①TSV：タブ区切り
        /// beforeFullPath
        /// afterFullPath
        /// </summary>
        private void replaseForTxt(string beforeFullPath, string afterFullPath, Encoding enc)
        {
            string _txt = "";

            // Tabを含むファイル を読み込む場合の処理 ★
            string[] strBefore = { "\t", "\\\"" };
            // タブはカンマに、「\"」はフラグ文字に置き換える ★
            string[] strAfter = { ",", "【[csvreader] 円マークダブルコーテーション】" };

            try
            {
                using (StreamReader sr = new StreamReader(beforeFullPath, enc))
                {
                    // ファイル全体を読み込んで置換する
                    // カンマを含む列は、カンマ区切りで分かれないように「"」で囲む（既に囲まれた列を除く）
                    _txt = Regex.Replace(sr.ReadToEnd(), "(?<![^\t\n])(?!\")[^\t\r\n]*,[^\t\r\n]*", "\"$0\"");
                    // The quoting must come first, because the regex finds field borders by tabs.
                    // After it, tabs become commas and each backslash-quote pair becomes a marker,
                    // so "a\t\"b,c\"\td" ends as "a,\"b,c\",d".
                    for (int i = 0; i < strBefore.Length; i++)
                    {
                        _txt = _txt.Replace(strBefore[i], strAfter[i]);
                    }
                }

                // 一度ファイルに書き込んで閉じる
                using (StreamWriter sw = new StreamWriter(afterFullPath, false, enc))
                {
                    // The first-pass result overwrites afterFullPath (append is false) in the same
                    // encoding it was read with.
                    sw.Write(_txt);
                    sw.Close();
                }


                // 再オープンして文字列途中の「"」をフラグ文字に置換する ★
                bool beginLine = true;
                string writeTxt = "";
                string afterTxt = "";
                string[] rowTsv;

                using (StreamReader reader = new StreamReader(afterFullPath, enc))
                {
                    // データを１行ずつ受け取る
                    while (!reader.EndOfStream)
                    {
                        // 行の先頭か否かのフラグを初期化
                        beginLine = true;
                        rowTsv = reader.ReadLine().Split(',');

                        // The line was split on every comma, including commas inside quoted
                        // fields. For each piece, a quote that is neither its first nor its last
                        // character becomes a marker; rejoining the pieces with commas restores
                        // the original line apart from those quotes. For example, "x\"y" becomes
                        // x, the marker, then y.
                        for (int i = 0; i < rowTsv.Length; i++)
                        {
                            // 文字列先頭・末尾以外の「"」をフラグ文字に変換する
                            afterTxt = Regex.Replace(rowTsv[i]
                                    , "(?!^)\"(?!$)", "【[csvreader] ダブルコーテーション】");

                            // afterTextをwriteTxtに格納
                            if (beginLine)
                            {
                                // The first piece of a line goes in without a leading comma; every
                                // later piece is preceded by one.
                                writeTxt += afterTxt;
                                beginLine = false;
                            }
                            else
                            {
                                writeTxt += "," + afterTxt;
                            }
                        }
                        // 折り返し設定
                        writeTxt += Environment.NewLine;
                    }
                }

                // csv再保存
                using (StreamWriter sw = new StreamWriter(afterFullPath, false, enc))
                {
                    // The second pass overwrites the same temporary file, which is then the one
                    // CsvHelper parses.
                    sw.Write(writeTxt);
                    sw.Close();
                }
            }
            catch (IOException)
            {
                // The bare throw rethrows with the original stack trace to SubmitButton_Click,
                // which reports it as a file in use.
                throw;
            }
        }

        /// <summary>
        /// ファイルパスが被らないファイル名作成関数
        /// 同フォルダにある同名の連番ファイルの最大値を
        /// インクリメントして末尾に付与する
        /// </summary>
        /// <param name="fileFullPath"></param>
        private string uniqueFileName(string fileFullPath)
        {
            string returnPath = fileFullPath;
            string folderPath = Path.GetDirectoryName(fileFullPath);
            string baseFileName = Path.GetFileNameWithoutExtension(fileFullPath);
            string onlyExtention = Path.GetExtension(fileFullPath);

            // フォルダのパス・取得したい拡張子
            DirectoryInfo DirInfo = new DirectoryInfo(folderPath);
            // This lists files named base_*ext in the folder and keeps those whose names end with
            // an underscore, exactly three digits and the extension, ignoring case. The leading
            // backslash in the pattern escapes the extension's dot. It takes the highest number
            // found, or 0 when none match. With list_001.csv and list_007.csv present the result
            // is 7; list_1000.csv does not match.
            int maxSeq = (from m in
                              (from fi in DirInfo.GetFiles($"{baseFileName}_" + @"*" + @"" + onlyExtention) select System.Text.RegularExpressions.Regex.Match(fi.Name, @"(?i)_(\d{3})\" + onlyExtention + "$")) where m.Success select int.Parse(m.Groups[1].Value)).DefaultIfEmpty(0).Max();

            // The d3 format pads to three digits, so 7 + 1 gives "_008". After 999 the number
            // grows to four digits, and such names are not counted by the pattern above.
            string asstFileName = $"{baseFileName}_{maxSeq + 1:d3}" + onlyExtention;
            // The folder and file name are joined with a backslash separator.
            returnPath = $"{folderPath}" + @"\" + $"{asstFileName}";

            return returnPath;
        }

        /// <summary>
        /// 入力ファイルのチェック処理
        /// </summary>
        /// <param name="files"></param>
        private bool checkInputFile(string[] files)
        {
            bool checkResult = true;
            // Only a single file is accepted, whether it was dropped or given on the command line.
            if (files.Length > 1)
            {
                MessageBox.Show("ドロップできるファイルは1つのみです。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // 拡張子を取得する
            string fileNameExtension = System.IO.Path.GetExtension(files[0]).ToLower();
            // The extension is compared in lower case, so "A.CSV" is accepted as well.
            if (fileNameExtension == ".csv" || fileNameExtension == ".tsv" || fileNameExtension == ".txt")
            {
                // ファイルの場合
            }
            else
            {
                MessageBox.Show("ドロップできるファイルはcsvまたはtsv形式のファイルのみです。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return checkResult;
        }

        /// <summary>
        /// 入力ファイルの列を算出する
        /// </summary>
        /// <param name="nestList"></param>
        private int countMaxElement(List<List<string>> nestList)
        {
            // 数え上げ処理
            int maxElementCnt = 0;
            int maxCount = 0;
            // This returns the field count of the longest row, or 0 for an empty list. For rows of
            // 3, 5 and 2 fields it returns 5, which sets the column count of the data array and of
            // the text-format range.
            foreach(var elementlist in nestList)
            {
                // リストの個数をカウント
                maxCount = elementlist.Count();
                // 最大の個数
                if (maxElementCnt < maxCount)
                {
                    maxElementCnt = maxCount;
                }
            }
            return maxElementCnt;
        }

        /// <summary>
        /// checkOpenString
        /// 判定不要な文字列カラムを文字列設定する
        /// </summary>
        /// <param name="strRowList"></param>
        /// <param name="colNoList"></param>
        private List<int> checkOpenString(List<string> strRowList, 
            List<int> colNoList)
        {
            // Both arguments are copied, so the caller's lists are never changed; the caller keeps
            // the returned list instead.
            List<string> strValueList = new List<string>(strRowList);
            List<int> colNolist = new List<int>(colNoList);

            // 入力判定
            if (strValueList == null || strValueList.Count() == 0)
            {
                // An empty row adds nothing and returns the copy of the incoming indexes
                // unchanged.
                return colNolist;
            }

            // 前後の空白を除去
            for(int i = 0; i < strValueList.Count(); i++)
            {
                // Values are trimmed only for the checks below; the values written to Excel keep
                // their spaces.
                strValueList[i] = strValueList[i].Trim();
            }

            // 各列を判定する
            for (int i = 0; i < strValueList.Count(); i++)
            {
                // 既にリストに登録済みの文字列は判定しない
                if (colNolist.Contains(i))
                {

                }
                // 先頭にゼロを含む場合
                else if (Regex.IsMatch(strValueList[i], "^0+[0-9]+$"))
                {
                    // This flags leading zeros followed by at least one more digit, such as "007"
                    // or "00", but not a lone "0". Without text format, Excel would drop the
                    // zeros.
                    colNolist.Add(i);
                }
                // 先頭が「+」「-」「=」の場合
                else if (Regex.IsMatch(strValueList[i], "^[\\+\\-=]"))
                {
                    // A leading +, - or = would make Excel read the cell as a sign or a formula.
                    colNolist.Add(i);
                }
                // ハイフン区切りの日付・時刻形式の場合
                else if (Regex.IsMatch(strValueList[i], "^(?=.*\\-).*$") && Regex.IsMatch(strValueList[i], "^[0123456789\\-:\\s]+$"))
                {
                    // A value that contains a hyphen and consists only of digits, hyphens, colons
                    // and whitespace, such as "1-2-3" or "12-34 10:00", could otherwise be
                    // converted to a date or time.
                    colNolist.Add(i);
                }
                // スラッシュ区切りの日付・時刻形式の場合
                else if (Regex.IsMatch(strValueList[i], "^(?=.*\\/).*$") && Regex.IsMatch(strValueList[i], "^[0123456789\\/:\\s]+$"))
                {
                    // The same check with slashes, so a value such as "1/2" stays text.
                    colNolist.Add(i);
                }
                else
                {
                    // 数字かつ「日」で終わる場合
                    if (Regex.IsMatch(strValueList[i], "^[0-9]+日$"))
                    {
                        // This flags digits followed by the character 日. It is a separate if
                        // rather than else-if, so the ".5" and "(123)" checks below still run.
                        colNolist.Add(i);
                    }
                    // 「.」から始まる数字列は文字列として扱う
                    if (Regex.IsMatch(strValueList[i], "^\\.[0123456789]+$"))
                    {
                        // A value such as ".5" would otherwise become the number 0.5.
                        colNolist.Add(i);
                    }
                    // カッコを含んだ数値項目
                    else if (Regex.IsMatch(strValueList[i], "^\\([0-9]+\\)$"))
                    {
                        // Excel reads a number in parentheses, such as "(123)", as negative.
                        colNolist.Add(i);
                    }
                    // 12桁以上の数字列
                    else if (Regex.IsMatch(strValueList[i], "^[0-9]{12,}$"))
                    {
                        // Digit strings of 12 or more characters are kept as text, so Excel
                        // neither shows them in exponent form nor cuts them to 15 significant
                        // digits.
                        colNolist.Add(i);
                    }
                }

            }
            // 列番号を昇順に並べる
            colNolist.Sort();
            // The indexes are sorted ascending so that the text formats are applied in column
            // order.
            return colNolist;
        }


        /// <summary>
        /// ボタンの色を変更する
        /// </summary>
        /// <param name="flg"></param>
        private void changeButton(bool flg)
        {
            // true restores the idle state and false locks every input control while a run is in
            // progress.
            if (flg)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                this.SubmitButton.BackColor = this.SubmitButtonColor;
                this.ExitButton.BackColor = this.ExitButtonColor;
                this.SaveButton.BackColor = this.SaveButtonColor;
                this.MessageLabel.Text = "「ファイルを開く」を押してファイルを選択してください。";

                // TSVファイルの場合はカンマ区切りをする処理オプションを表示する
                if (this.TabRadioButton.Checked)
                {
                    // On restore, the conversion checkbox and the width box are re-enabled only
                    // when their option (tab input, column auto-fit) is selected.
                    this.csvConvertCheckBox.Enabled = flg;
                }

                // 列幅自動調整オプションの可否
                if (this.colSizeCheckBox.Checked)
                {
                    this.colMaxSizeNumericUpDown.Enabled = flg;
                }

                // 画面描写処理を割り込ませせて実行する
                System.Windows.Forms.Application.DoEvents();
            }
            else
            {
                // Disabling also forces the conversion checkbox and the width box off, whatever
                // options are selected.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                this.SubmitButton.BackColor = Color.LightGray;
                this.ExitButton.BackColor = Color.LightGray;
                this.SaveButton.BackColor = Color.LightGray;
                this.csvConvertCheckBox.Enabled = flg;
                this.colMaxSizeNumericUpDown.Enabled = flg;
            }
            // These controls follow the flag directly in both directions.
            this.SubmitButton.Enabled = flg;
            this.ExitButton.Enabled = flg;
            this.SaveButton.Enabled = flg;
            this.CommaRadioButton.Enabled = flg;
            this.TabRadioButton.Enabled = flg;
            this.AllStringRadioButton.Enabled = flg;
            this.AutoStringRadioButton.Enabled = flg;
            this.hugeFileCheckBox.Enabled = flg;
            this.colSizeCheckBox.Enabled = flg;
            this.AutoExitCheckBox.Enabled = flg;
            Refresh();
        }

        /// <summary>
        /// 実行後のファイルを削除する
        /// </summary>
        private void resetProcess(bool otherCSVfile)
        {
            // 操作ボタンを有効化する
            changeButton(true);

            // 同ディレクトリに、開いたCSVファイルとは異なるテキストファイルを作成していたら削除する
            if (otherCSVfile == true)
            {
                // フォルダではない場合処理
                FileInfo temporaryFileInfo = new System.IO.FileInfo(processFilePath);
                // The temporary file is deleted only when a conversion took place, and only if the
                // path is not a directory.
                if (!Directory.Exists(processFilePath))
                {
                    // 読み取り専用ファイルの場合は属性を解除する
                    if (temporaryFileInfo.Exists)
                    {
                        // A read-only attribute is cleared first, because FileInfo.Delete throws
                        // UnauthorizedAccessException on read-only files.
                        if ((temporaryFileInfo.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
                        {
                            temporaryFileInfo.Attributes = System.IO.FileAttributes.Normal;
                        }
                    }
                    // ファイルを削除する
                    temporaryFileInfo.Delete();
                }
            }



            // 変数初期化も行う ★
            originalFilePath = "";
            // Clearing the paths means the next click shows the file dialog again.
            processFilePath = "";
        }

        //＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊
        // イベント系メソッド
        //＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊
        /// <summary>
        /// 「閉じる」ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExitButton_Click(object sender, EventArgs e)
        {
            // This asks every message loop to close and end the application.
            Application.Exit();
        }

        /// <summary>
        /// 「保存」ボタンクリックイベント
        /// 選択したラジオボタンの状態を保持する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            // 「保存」ボタン押下時、チェックされている値を保存する処理 ★
            Properties.Settings.Default.CommaDelimiter = this.CommaRadioButton.Checked;
            // Only the save button writes these options; changes made without saving are lost on
            // the next start.
            Properties.Settings.Default.AllString = this.AllStringRadioButton.Checked;
            Properties.Settings.Default.csvConvertOption = this.csvConvertCheckBox.Checked;
            Properties.Settings.Default.colSizeOption = this.colSizeCheckBox.Checked;
            Properties.Settings.Default.hugeFileOption = this.hugeFileCheckBox.Checked;
            // The width is parsed from the box's text.
            Properties.Settings.Default.colMaxSize = Int32.Parse(this.colMaxSizeNumericUpDown.Text);
            Properties.Settings.Default.AutoExitOption = this.AutoExitCheckBox.Checked;
            // Save persists the settings so that the constructor restores them on the next start.
            Properties.Settings.Default.Save();

            // 設定を保存しました。
            this.MessageLabel.Text = "設定を保存しました。";
            this.Refresh();
        }

        /// <summary>
        /// Aboutボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HelpPictureBox_Click(object sender, EventArgs e)
        {
            // A new modal About box opens on each click; the tray menu instead reuses one modeless
            // instance through openAboutForm.
            About about = new About();
            about.ShowInTaskbar = false;
            about.ShowDialog(this);
        }

        /// <summary>
        /// MainForm_Load
        /// コマンドライン引数があればファイルを読み込む
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // UIスレッドのDispatcherを取得する
            dispather = Dispatcher.CurrentDispatcher;

            // コマンドライン引数解析・引数１つのみチェック ★
            string[] cmds = Environment.GetCommandLineArgs();

            // 処理選択の場合は処理実行して終了 ★
            if (cmds.Length > 1)
            {
                // Index 0 of GetCommandLineArgs is the program path, so any further argument
                // switches to command-line mode with auto-exit forced on.
                commandExecution = true;
                AutoExitCheckBox.Checked = true;

                // ファイルドロップでの読み込みと同様の処理を行う ★
                for (int i = 1; i <= cmds.Length - 1; i++)
                {
                    // Each argument is shifted one place left and the last slot is then dropped.
                    // For example, ["app.exe","a.csv"] becomes ["a.csv"].
                    cmds[i - 1] = cmds[i];
                }

                // 要素数を１つへらして再格納
                cmds = cmds.Take(cmds.Length - 1).ToArray();

                // ★
                bool checkResult = checkInputFile(cmds);
                // The click handler is async void, so the call returns at its first await on the
                // dispatcher. Load then continues to hide the form, and the rest of the run
                // carries on later on the UI thread.
                if (checkResult)
                {
                    // コマンドライン（txt・csv）から開いた場合は、自動処理のために開くファイル = cmds[0]で動機している ★
                    originalFilePath = cmds[0];

                    // ファイル読み込みボタンのクリックを実行する
                    SubmitButton_Click(this.SubmitButton, EventArgs.Empty);

                }
                else
                {
                    // ファイルチェックでエラーがあれば処理実行しない ★
                    return;
                }
                // 処理終了後
                if (commandExecution)
                {
                    // フォームをタスクバーから消す
                    this.WindowState = FormWindowState.Minimized;
                    // The form is minimized and removed from the taskbar, leaving the tray icon
                    // and its balloon as the visible signs of the run.
                    this.ShowInTaskbar = false;
                }

            }
        }


        /// <summary>
        /// CSVラジオボタン押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommaRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // This handler runs both when the comma option is checked and when it is unchecked;
            // the conversion option is disabled here because it applies only to tab input.
            this.csvConvertCheckBox.Enabled = false;
        }
        /// <summary>
        /// TSVラジオボタン押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // This runs both when the tab option is checked and when it is unchecked, and it
            // enables the conversion checkbox.
            this.csvConvertCheckBox.Enabled = true;
        }


        /// <summary>
        /// 大容量ファイルチェック時のイベント
        /// 列幅自動調整のオプションを使用不可にする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hugeFileCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // 列幅自動調整を外す
            this.colSizeCheckBox.Checked = false;
            // Unchecking auto-fit also raises colSizeCheckBox_CheckedChanged, which disables the
            // width box. Clearing huge mode re-enables the controls but does not restore their
            // earlier checks.
            this.colSizeCheckBox.Enabled = !this.hugeFileCheckBox.Checked;

            // 文字列「全て」のチェックを入れる
            this.AllStringRadioButton.Checked = true;
            // The all-text option is forced, and the string-conversion group stays locked while
            // huge mode is on.
            this.StringConversionGroupBox.Enabled = !this.hugeFileCheckBox.Checked;
        }
        
        /// <summary>
        /// 列幅自動調整オプションのチェックイベント
        /// 列最大幅をユーザが決められるようにする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void colSizeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The width box is editable only while column auto-fit is checked.
            this.colMaxSizeNumericUpDown.Enabled = this.colSizeCheckBox.Checked;
        }

        /// <summary>
        /// 外部からのDragDropを受け付ける
        /// ファイル以外がドラッグされた場合は受け付けない
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // ドラッグされたデータ形式を調べ、ファイルのときはコピー、
            //それ以外はキャンセルする
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // The copy effect is allowed only when every dropped path is an existing file; a
                // folder fails File.Exists, so any folder in the drop cancels it.
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string file in files)
                {
                    // ファイル以外がドラッグされたときキャンセル
                    if (!System.IO.File.Exists(file))
                    {
                        e.Effect = System.Windows.Forms.DragDropEffects.None;
                        return;
                    }
                }
                e.Effect = System.Windows.Forms.DragDropEffects.Copy;
            }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
            }
        }


        /// <summary>
        ///   AboutBoxはタスクトレイから起動する
        /// </summary>
        private void openAboutForm()
        {
            // One modeless About box is kept and reused; a new one is created when none exists yet
            // or the old one was disposed after closing.
            if (_aboutForm == null || _aboutForm.IsDisposed) _aboutForm = new About();

            if (!_aboutForm.Visible)
            {
                // The About box is shown if hidden, or brought to the front if it is already open.
                _aboutForm.Show();
            }
            else
            {
                _aboutForm.Activate();
            }
        }

        /// <summary>
        /// DragDrop時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            // イベントはオフに設定する
            e.Effect = DragDropEffects.None;
            // Pending window messages are processed before the long-running work that follows the
            // drop.
            Application.DoEvents();

            // ドラッグされたファイル名を取得
            string[] files = null;
            // File names are read as they are, without automatic format conversion.
            files = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            // 入力ファイルに不整合があった場合は処理しない
            bool checkResult = checkInputFile(files) ;
            // The path is stored first, so the click handler finds it set and skips the file
            // dialog. PerformClick goes through SubmitButton's Click event.
            if (checkResult)
            {
                // ドロップしたファイルを開くファイルとする
                originalFilePath = files[0];

                // ファイル読み込みボタンのクリックを実行する
                this.SubmitButton.PerformClick();

            }
            else
            {
                // 何もせずに終了する
                return;
            }
        }

        /// <summary>
        /// ボタンカーソルが乗ったときのフォーカス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_MouseEnter(object sender, EventArgs e)
        {
            // コンポーネントをキャスト
            Button Button = (Button)sender;
            // A single handler serves all three buttons, so sender identifies which button turned
            // gold.
            Button.BackColor = Color.Gold;
        }
        /// <summary>
        /// フォーカスが剥がれた時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_MouseLeave(object sender, EventArgs e)
        {

            // コンポーネントをキャストして処理判定

            Button Button = (Button)sender;

            // Each button gets back the color stored in the constructor. The match is on the
            // designer-assigned Name, so renaming a button in the designer requires changing these
            // strings too.
            if (Button.Name.Equals("SubmitButton"))
            {
                this.SubmitButton.BackColor = this.SubmitButtonColor;
            }
            else if (Button.Name.Equals("ExitButton"))
            {
                this.ExitButton.BackColor = this.ExitButtonColor;

            }
            else if(Button.Name.Equals("SaveButton"))
            {
                this.SaveButton.BackColor = this.SaveButtonColor;

            }
        }
    }
}
