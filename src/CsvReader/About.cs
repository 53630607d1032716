/*
 * Dialog that shows the running application's product name and version. The OK button is also its
 * accept and cancel button, so Enter and Esc close it as a click does.
 */
namespace CsvReader
{
    using System;
    using System.Windows.Forms;

    public partial class About : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public About()
        {
            //デザイン上の必須メソッド
            InitializeComponent();

            // 製品名とバージョンを表示する
            this.ProductNameLabel.Text = Application.ProductName;
            this.VersionLabel.Text = "バージョン " + Application.ProductVersion;
        }

        /// <summary>
        /// 「OK」ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // On a form shown with ShowDialog, Close only hides it; on a modeless one it disposes
            // the form.
            this.Close();
        }
    }
}
