/*
 * Collects blog export XML files in a list box, lets the user order them and choose an output
 * path, then converts them into one plain-text import file. Files arrive through the open dialog
 * or by drag and drop, and the up, down and delete buttons rearrange or trim the list. Moving is
 * enabled only for a single selection. The convert handler walks the list top to bottom, reads
 * entries by fixed child-node positions, and fills one in-memory buffer. That buffer is written
 * out as UTF-8 only after every file has been read, and controls stay disabled during the run
 * until a finally block restores them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Text;

namespace J2M
{
    // メインフォーム
    public partial class frmMain : Form
    {
        // コンストラクタ
        public frmMain()
        {
            // Creates the designer controls and attaches each event handler in this class, so none
            // of the handlers can run before this call.
            InitializeComponent();
        }

        // Movable Type の出力先ファイル名を参照するサブルーチン
        private void cmdMToutputBrowse_Click(object sender, EventArgs e)
        {
            // ファイル保存ダイアログを表示
            DialogResult result = saveFileDialogMT.ShowDialog();

            // [OK] ボタンが押された場合
            if (result == DialogResult.OK)
            {
                // [ファイル名] テキストボックスに入力
                txtMToutputFilename.Text = saveFileDialogMT.FileName;
            }
        }

        // [JUGEM xml ファイルリスト] にファイルを追加するサブルーチン
        private void cmdJUGEMfileAdd_Click(object sender, EventArgs e)
        {
            // ファイルを開くダイアログを表示
            DialogResult result = openFileDialogJUGEM.ShowDialog();

            // [OK] ボタンが押された場合
            if (result == DialogResult.OK)
            {
                // 選択されたファイルを [JUGEM xml ファイルリスト] に追加
                lstJUGEMxmlFiles.Items.AddRange(openFileDialogJUGEM.FileNames);
            }
        }

        // [JUGEM xml ファイルリスト]のアイテムにひとつ以上ある場合、ダブルクリックに反応するサブルーチン
        private void lstJUGEMxmlFiles_DoubleClick(object sender, EventArgs e)
        {
            // もしアイテムが選択されている場合
            if (lstJUGEMxmlFiles.SelectedItem != null)
            {
                // 選択しているアイテムのフルパスを表示
                MessageBox.Show(this, "ファイル名:" + "\n" + "  " + lstJUGEMxmlFiles.SelectedItem.ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        // [JUGEM xml ファイルリスト] のアイテムを削除するサブルーチン
        private void cmdJUGEMfileDel_Click(object sender, EventArgs e)
        {
            // もし [JUGEM xml ファイルリスト] にアイテムがない場合
            if (lstJUGEMxmlFiles.Items.Count == 0)
            {
                return;
            }

            // もし選択されたアイテムがなければ終了
            if (lstJUGEMxmlFiles.SelectedItems.Count == 0)
            {
                return;
            }

            // 選択したアイテムをリストから消す
            // The selected positions (in ascending order) are taken first and removed from the last
            // one, because Mono clears the whole selection when an item is removed, and the same
            // file can be listed twice.
            int[] selectedIndices = new int[lstJUGEMxmlFiles.SelectedIndices.Count];
            // Example: with items 0 to 4 and items 1 and 3 selected, removing 3 and then 1 leaves
            // 0, 2, 4. Removing 1 first would shift the old item 3 down to index 2, and the second
            // removal would take the wrong item.
            lstJUGEMxmlFiles.SelectedIndices.CopyTo(selectedIndices, 0);
            for (int i = selectedIndices.Length - 1; i >= 0; i--)
            {
                lstJUGEMxmlFiles.Items.RemoveAt(selectedIndices[i]);
            }
        }

        // ドラッグ中のマウスカーソルに反応するサブルーチン
        private void lstJUGEMxmlFiles_DragEnter(object sender, DragEventArgs e)
        {
            // 「コピー」効果を表示
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // The Copy effect is given only to a dragged file list, and DragDrop is raised
                // only when the effect is not None, so other data such as plain text cannot be
                // dropped. DragDrop then keeps only paths for which File.Exists is true, so
                // dropped folders are skipped, and it adds a file again even if it is already
                // listed.
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        // [JUGEM xml ファイルリスト] にファイルをドロップするサブルーチン
        private void lstJUGEMxmlFiles_DragDrop(object sender, DragEventArgs e)
        {
            // 配列 files[] にドロップされた情報（ファイル名）を代入
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            // ドロップされたファイルからひとつずつループしながら...
            foreach (string file in files)
            {
                // もし、ファイルが存在するなら...
                if (File.Exists(file))
                {
                    // [JUGEM xml ファイルリスト] に追加
                    lstJUGEMxmlFiles.Items.Add(file);
                }
            }
        }

        // [JUGEM xml ファイルリスト] のアイテムを上に移動するサブルーチン
        private void cmdJUGEMup_Click(object sender, EventArgs e)
        {
            // もし [JUGEM xml ファイルリスト] にアイテムがない場合
            if (lstJUGEMxmlFiles.Items.Count == 0)
            {
                return;
            }

            // もし選択されたアイテムがなければ終了
            if (lstJUGEMxmlFiles.SelectedItem == null)
            {
                return;
            }

            // もし、選択されたアイテムが先頭なら終了
            if (lstJUGEMxmlFiles.SelectedIndex == 0)
            {
                // Index 0 has no slot above it, and without this guard Insert would receive -1.
                return;
            }

            // アイテムを移動する
            string moveItem = lstJUGEMxmlFiles.SelectedItem.ToString();
            // In this multi-select list, SelectedIndex is the first selected position; the
            // selection handler enables the button only when that is the sole selection.
            int moveIndex = lstJUGEMxmlFiles.SelectedIndex;
            lstJUGEMxmlFiles.Items.RemoveAt(moveIndex);
            // Removing and then inserting one slot earlier swaps the item with its upper
            // neighbour: with A,B,C,D and C at index 2, removal leaves A,B,D and inserting at 1
            // gives A,C,B,D.
            lstJUGEMxmlFiles.Items.Insert(moveIndex - 1, moveItem);

            // 移動したアイテムを選択する
            lstJUGEMxmlFiles.SelectedIndex = moveIndex - 1;
        }

        // [JUGEM xml ファイルリスト] のアイテムを下に移動するサブルーチン
        private void cmdJUGEMdown_Click(object sender, EventArgs e)
        {
            // もし [JUGEM xml ファイルリスト] にアイテムがない場合
            if (lstJUGEMxmlFiles.Items.Count == 0)
            {
                return;
            }

            // もし選択されたアイテムがなければ終了
            if (lstJUGEMxmlFiles.SelectedItem == null)
            {
                return;
            }

            // もし、選択されたアイテムが終端なら終了
            if (lstJUGEMxmlFiles.SelectedIndex == lstJUGEMxmlFiles.Items.Count - 1)
            {
                // With four items the last index is 3, which has no slot below it, so the handler
                // returns here.
                return;
            }

            // アイテムを移動する
            string moveItem = lstJUGEMxmlFiles.SelectedItem.ToString();
            int moveIndex = lstJUGEMxmlFiles.SelectedIndex;
            lstJUGEMxmlFiles.Items.RemoveAt(moveIndex);
            // The insert position is counted after the removal: with A,B,C,D and B at index 1,
            // removal leaves A,C,D and inserting at 2 gives A,C,B,D.
            lstJUGEMxmlFiles.Items.Insert(moveIndex + 1, moveItem);

            // 移動したアイテムを選択する
            lstJUGEMxmlFiles.SelectedIndex = moveIndex + 1;
        }

        // [JUGEM xml ファイルリスト] の選択アイテムが変更になった時であるサブルーチン
        private void lstJUGEMxmlFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // もしひとつのアイテムだけが選択されている場合
            // The move buttons are enabled only for a single selection, because the move
            // handlers act on SelectedItem alone.
            if (lstJUGEMxmlFiles.SelectedItems.Count == 1)
            {
                // 「上に移動」「下に移動」ボタンを有効
                cmdJUGEMup.Enabled = true;
                cmdJUGEMdown.Enabled = true;
            }
            else
            {
                // 「上に移動」「下に移動」ボタンを無効
                cmdJUGEMup.Enabled = false;
                cmdJUGEMdown.Enabled = false;
            }
        }

        // ホームページへのリンクをクリックした時に反応するサブルーチン
        private void lnkHP_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // 既定のブラウザで開く
            string url = lnkHP.Text.Substring(lnkHP.LinkArea.Start, lnkHP.LinkArea.Length);
            // The address is the part of the label text covered by LinkArea, here its first 36
            // characters, so the text and LinkArea must be changed together. PlatformID.Unix
            // selects the branch that passes the address to an external opener command.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // Mono on Unix does not hand a URL to the desktop's opener, so xdg-open is called.
                Process.Start("xdg-open", url);
            }
            else
            {
                // Process.Start with a bare address relies on the shell opening it with the
                // default handler.
                Process.Start(url);
            }
        }

        // 変換開始！
        private void cmdStartConvert_Click(object sender, EventArgs e)
        {
            // [JUGEM xml ファイルリスト] にアイテムが無ければ...
            if (lstJUGEMxmlFiles.Items.Count == 0)
            {
                MessageBox.Show(this, "XML ファイルを１つ以上登録してください。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Movable Type の出力先ファイル名が無ければ...
            if (txtMToutputFilename.Text == "")
            {
                // The text box is read-only and is filled only by the save dialog, so an empty
                // string means no output path has been chosen yet.
                MessageBox.Show(this, "Movable Type ファイルの名前を指定してください。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }


            // 変換するか確認する
            if (MessageBox.Show(this, "※制限事項※ よくお読みください。" + "\n\n" +
                "　* 非公開の記事は公開された状態になります。" + "\n" +
                "　* 改行モードは Movable Type のデフォルト設定になります。" + "\n" +
                "　* コメント・トラックバックの受け入れは許可に設定されます。" + "\n" +
                "　* 非公開のコメント・トラックバックは公開された状態になります。" + "\n" +
                "　* コメント・トラックバック送信元のIPアドレスは 255.255.255.255 に設定されます。" + "\n" +
                "　* 概要・キーワードは空白になります。" + "\n\n" + "制限事項についての詳細はホームページ内ヘルプをご覧ください。" + "\n\n" + "変換を開始します。よろしいですか？",
                this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // 出力バッファを準備
                StringBuilder outputBuffer = new StringBuilder("");

                // 変換中はコントロールを無効化
                try
                {
                    // These controls are disabled before the loop because DoEvents below processes
                    // clicks and drops. Without this, the list could be edited while it is being
                    // enumerated, or a second run could start.
                    grpJUGEM.Enabled = false;
                    grpMT.Enabled = false;
                    cmdStartConvert.Enabled = false;

                    // [JUGEM xml ファイルリスト] のアイテムからから順次ループしながら...
                    foreach (string xmlFile in lstJUGEMxmlFiles.Items)
                    {
                        // XML ドキュメントをロードする
                        XmlDocument myXml = new XmlDocument();
                        // Each list item is loaded as a file path. An unreadable or malformed file
                        // throws and jumps to the catch, so nothing is written for the whole run.
                        myXml.Load(xmlFile);

                        // ドキュメント要素を取得
                        XmlElement myXmlRoot = myXml.DocumentElement;

                        // "blog" 要素の子要素である "entry" 要素群を取得
                        XmlNode myXmlEntries = myXmlRoot.ChildNodes.Item(3);

                        // 進捗バーを準備
                        progressBar.Maximum = myXmlEntries.ChildNodes.Count;
                        // The entry container is the root's fourth child, taken by position, and
                        // the bar restarts for each file. Example: a file with 120 entries sets
                        // Maximum to 120, and the label then counts from 1 / 120 to 120 / 120,
                        // because Value holds the number of finished entries plus the one added
                        // for display.
                        progressBar.Value = 0;

                        // "entry" 要素からループしながら...
                        foreach (XmlNode entry in myXmlEntries.ChildNodes)
                        {
                            // Entry fields are read by child position: 0 title, 1 author, 2
                            // category, 3 date, 4 body, 5 extended body, 6 comments, 7 trackbacks.
                            // The source children must keep this order.
                            string entryTitle = entry.ChildNodes.Item(0).InnerText;
                            lblConvertStatus.Text = "変換中：" + (progressBar.Value + 1) + " / " + progressBar.Maximum + "\n" + "変換中の記事：" + entryTitle;
                            
                            //------------------------
                            // 出力バッファに追記
                            //------------------------

                            // Movable Type の txt の仕様の英大文字・小文字・スペース使いを遵守すること！
                            outputBuffer.Append("AUTHOR: " + entry.ChildNodes.Item(1).InnerText + "\n");
                            outputBuffer.Append("TITLE: " + entryTitle + "\n");
                            // Status, comment and ping permissions, and the line-break mode are
                            // fixed for every entry whatever the source says. The same category
                            // text fills both category lines.
                            outputBuffer.Append("STATUS: Publish" + "\n");
                            outputBuffer.Append("ALLOW COMMENTS: 1" + "\n");
                            outputBuffer.Append("CONVERT BREAKS: __default__" + "\n");
                            outputBuffer.Append("ALLOW PINGS: 1" + "\n");
                            outputBuffer.Append("PRIMARY CATEGORY: " + entry.ChildNodes.Item(2).InnerText + "\n");
                            outputBuffer.Append("CATEGORY: " + entry.ChildNodes.Item(2).InnerText + "\n");
                            // The DATE line that follows parses its source text with the current
                            // culture's rules. It then rewrites the value with a fresh
                            // DateTimeFormatInfo, which gives slash and colon separators and AM or
                            // PM. Because hh is the 12-hour clock, 14:07:09 becomes 02:07:09 PM,
                            // and month and day are padded to two digits.
                            outputBuffer.Append("\n");

                            // この部分の日付フォーマットは MM/DD/YYYY HH:MI:SS [AM|PM]という形式であること！
                            outputBuffer.Append("DATE: " + DateTime.Parse(entry.ChildNodes.Item(3).InnerText).ToString("MM/dd/yyyy hh:mm:ss tt", new System.Globalization.DateTimeFormatInfo { AMDesignator = "AM", PMDesignator = "PM" }) + "\n");

                            outputBuffer.Append("-----" + "\n" + "BODY:" + "\n");

                            // もし本文が存在する記事なら...
                            if (entry.ChildNodes.Item(4).HasChildNodes)
                            {
                                // When the body element has children, its first child must be a
                                // CDATA section; any other node type makes the cast throw and ends
                                // the whole run in the catch.
                                outputBuffer.Append(((XmlCDataSection)entry.ChildNodes.Item(4).ChildNodes.Item(0)).InnerText + "\n");
                            }

                            outputBuffer.Append("\n");
                            outputBuffer.Append("-----" + "\n" + "EXTENDED BODY:" + "\n");

                            // もし続きが存在する記事なら...
                            if (entry.ChildNodes.Item(5).HasChildNodes)
                            {
                                outputBuffer.Append(((XmlCDataSection)entry.ChildNodes.Item(5).ChildNodes.Item(0)).InnerText + "\n");
                            }

                            outputBuffer.Append("\n");
                            outputBuffer.Append("-----" + "\n" + "EXCERPT:" + "\n" + "\n");
                            // EXCERPT and KEYWORD are always written empty. The closing separator
                            // after KEYWORD is followed by any comment and ping blocks, each of
                            // which ends with its own five-hyphen line.
                            outputBuffer.Append("-----" + "\n" + "KEYWORD:" + "\n" + "\n" + "-----" + "\n");

                            // もしコメントが存在する記事なら...
                            if (entry.ChildNodes.Item(6).HasChildNodes)
                            {
                                // コメントを書き出す
                                foreach (XmlNode comment in entry.ChildNodes.Item(6).ChildNodes)
                                {
                                    outputBuffer.Append("COMMENT:" + "\n");
                                    // Comment children are read by position: 1 is the text in
                                    // CDATA, 2 the author, 3 the email, 4 the URL and 5 the date.
                                    // Position 0 is not read.
                                    outputBuffer.Append("AUTHOR: " + comment.ChildNodes.Item(2).InnerText + "\n");
                                    outputBuffer.Append("EMAIL: " + comment.ChildNodes.Item(3).InnerText + "\n");

                                    // 全部同じ値
                                    outputBuffer.Append("IP: 255.255.255.255" + "\n");

                                    outputBuffer.Append("URL: " + comment.ChildNodes.Item(4).InnerText + "\n");

                                    // この部分の日付フォーマットは MM/DD/YYYY HH:MI:SS [AM|PM]という形式であること！
                                    outputBuffer.Append("DATE: " + DateTime.Parse(comment.ChildNodes.Item(5).InnerText).ToString("MM/dd/yyyy hh:mm:ss tt", new System.Globalization.DateTimeFormatInfo { AMDesignator = "AM", PMDesignator = "PM"}) + "\n");
                                    outputBuffer.Append(((XmlCDataSection)comment.ChildNodes.Item(1).ChildNodes.Item(0)).InnerText + "\n");
                                    outputBuffer.Append("-----" + "\n");

                                    // 画面の更新
                                    Application.DoEvents();
                                    System.Threading.Thread.Sleep(10);
                                }
                            }

                            // もしトラックバックが存在する記事なら...
                            if (entry.ChildNodes.Item(7).HasChildNodes)
                            {
                                // トラックバックを書き出す
                                foreach (XmlNode ping in entry.ChildNodes.Item(7).ChildNodes)
                                {
                                    outputBuffer.Append("PING:" + "\n");
                                    // Trackback children are read by position: 0 is the title, 1
                                    // the excerpt in CDATA, 2 the blog name, 3 the URL and 4 the
                                    // date.
                                    outputBuffer.Append("TITLE: " + ping.ChildNodes.Item(0).InnerText + "\n");
                                    outputBuffer.Append("URL: " + ping.ChildNodes.Item(3).InnerText + "\n");

                                    // 全部同じ値
                                    outputBuffer.Append("IP: 255.255.255.255" + "\n");

                                    outputBuffer.Append("BLOG NAME: " + ping.ChildNodes.Item(2).InnerText + "\n");

                                    // この部分の日付フォーマットは MM/DD/YYYY HH:MI:SS [AM|PM]という形式であること！
                                    outputBuffer.Append("DATE: " + DateTime.Parse(ping.ChildNodes.Item(4).InnerText).ToString("MM/dd/yyyy hh:mm:ss tt", new System.Globalization.DateTimeFormatInfo { AMDesignator = "AM", PMDesignator = "PM" }) + "\n");
                                    outputBuffer.Append(((XmlCDataSection)ping.ChildNodes.Item(1).ChildNodes.Item(0)).InnerText + "\n");
                                    outputBuffer.Append("-----" + "\n");

                                    // 画面の更新
                                    Application.DoEvents();
                                    System.Threading.Thread.Sleep(10);
                                }
                            }

                            outputBuffer.Append("\n");
                            outputBuffer.Append("\n");
                            // Two blank lines and an eight-hyphen line close each entry record and
                            // separate it from the next one in the buffer.
                            outputBuffer.Append("--------" + "\n");

                            // 進捗バー出力
                            progressBar.Value += 1;

                            // 画面の更新
                            Application.DoEvents();
                            // DoEvents lets the label and bar repaint during this loop on the UI
                            // thread. The sleeps add 10 ms per comment or ping and 20 ms per
                            // entry, so 100 entries with 3 comments each add about 5 seconds.
                            System.Threading.Thread.Sleep(20);
                        }

                        // XML ドキュメントを破棄
                        myXml = null;
                    }
                    
                    lblConvertStatus.Text = "テキストファイルに書き出し中: UTF-8/LF" + "\n" + txtMToutputFilename.Text;
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(500);

                    // 出力ファイルが存在するなら削除
                    if (File.Exists(txtMToutputFilename.Text))
                    {
                        // AppendAllText adds to an existing file, so the old output is deleted
                        // first to make the write replace it. Because this happens after every XML
                        // file was read, a failed read leaves the old file in place.
                        File.Delete(txtMToutputFilename.Text);
                    }

                    // 変換ファイルに出力
                    File.AppendAllText(txtMToutputFilename.Text, outputBuffer.ToString(), Encoding.UTF8);
                    
                    // リストの変換が完了したメッセージボックス
                    MessageBox.Show(this, "変換が完了しました。" + "\n\n" + "ファイル名:" + "\n" + "  " + txtMToutputFilename.Text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    // 読み込み・変換・書き出しに失敗したメッセージボックス
                    MessageBox.Show(this, "変換できませんでした。" + "\n\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                finally
                {
                    // エントリー数の変動バー初期化
                    progressBar.Value = 0;

                    // 情報ラベル初期化
                    lblConvertStatus.Text = "";

                    // 出力バッファを破棄
                    outputBuffer = null;

                    GC.Collect();

                    // コントロールを有効化
                    grpJUGEM.Enabled = true;
                    // Re-enabling the controls in the finally block restores the form after both a
                    // completed run and a caught exception.
                    grpMT.Enabled = true;
                    cmdStartConvert.Enabled = true;
                }
            }
        }
    }
}
