/*
 * Collects .M3 file paths into a list box, converts each to a .VDT file in a chosen output folder,
 * and uses the same list to show the results. Paths come from the command line, from the open-file
 * dialog, or from a folder dropped on the list. Convert_Click passes each row's text to
 * ConvertM3toVDT and then ResultDisplay overwrites that row with a status-prefixed line.
 * EndLineDisplay appends a finished or error marker, and Convert refuses to run again until the
 * list is reloaded.
 */
using System;
using System.IO;//System.IO.Path
using System.Drawing;
using System.Windows.Forms;
using JUKI.DrawSewingImage;
using System.Text.RegularExpressions;

namespace M3toVdtConverter_01
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            this.InitializeComponent();

            
            //コマンドライン引数でファイル指定された時の処理
            String[] cmds = System.Environment.GetCommandLineArgs();
            // GetCommandLineArgs puts the executable path in cmds[0], so only a count above 1
            // means real arguments were passed.
            if (cmds.Length > 1)
            {
                if (!FileUtillity.CheckFileExist(cmds))
                {
                    // Only the first argument is searched as a folder, and only its top level.
                    // A path that does not exist lists nothing.
                    String[] strInputFileNames = Directory.Exists(@cmds[1]) ? Directory.GetFiles(@cmds[1], "*.M3", SearchOption.TopDirectoryOnly) : new String[0];
                    if (FileUtillity.CheckM3Exist(strInputFileNames))
                    {
                        this.InputFileList.Items.AddRange(strInputFileNames);
                    }
                }
                else
                {
                    if(FileUtillity.CheckM3Exist(cmds))
                    {
                        // Index 1 skips the executable path. The extension check is case-sensitive
                        // for exactly ".M3" or ".m3", so other arguments are dropped silently.
                        for (int i = 1; i < cmds.Length; i++)
                        {
                            if (cmds[i].EndsWith(".M3") || cmds[i].EndsWith(".m3"))
                            {
                                this.InputFileList.Items.Add(cmds[i]);
                            }
                        }
                    }
                }
            }
        }

        private int ConvertM3toVDT(String strInputFileListText)
        {

            // Only leading whitespace is removed before the path is used.
            String strInputFileName = strInputFileListText.TrimStart();
            String strFileName = Path.GetFileNameWithoutExtension(strInputFileName);
            String strOutputFileName;

            //TM-4標準パターンコードに変換
            if (strFileName.Length == 8 && strFileName.StartsWith("AMS00") && IsNumeric(strFileName.Substring(5, 3)))
            {
                strOutputFileName = "VD00" + strFileName.Substring(5, 3);
            }
            else
            {
                strOutputFileName = strFileName;
            }

            // The folder text is concatenated directly, so it must end with a separator.
            // OutputFolderBrowse_Click guarantees this, but text typed into the box is used as it
            // is.
            String strOutputFile = this.OutputFolder.Text + strOutputFileName + ".VDT";

            //出力ファイル上書き確認
            if (System.IO.File.Exists(strOutputFile))
            {
                if (MessageBox.Show("'" + strOutputFile + "' already exists.\n Do you want to replace it?",
                    "M3toVDT",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.No)
                {
                    // Declining the overwrite returns 1, which ResultDisplay shows as "Cancel".
                    return 1;
                }
            }


            //DLLメソッド呼び出し
            DrawSewingImage cls = new DrawSewingImage();
            // The byte casts fit because the two NumericUpDown controls have maximums of 200 and
            // 255 and the default minimum of 0.
            int retVal = cls.ChangeM3toVDT(strInputFileName,
                                           (byte)this.ActiveTensionRefValue.Value,
                                           0,
                                           (byte)this.IntermediatePresserRefValue.Value,
                                           strOutputFile);
            cls.Dispose();
            return retVal;
        }
        public bool IsNumeric(String stTarget)
        {
            double dVal;

            // NumberStyles.Any with the current culture also accepts signs, separators and
            // currency symbols, not just digits.
            return Double.TryParse(stTarget, System.Globalization.NumberStyles.Any,
                System.Globalization.NumberFormatInfo.CurrentInfo, out dVal);
        }
        private void InputFileBrowse_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // A new selection replaces every row, including earlier status rows and end
                // markers, which lets Convert run again.
                this.InputFileList.Items.Clear();
                foreach (String FilePath in this.openFileDialog1.FileNames)
                {
                    this.InputFileList.Items.Add(FilePath);
                }
            }
        }


        //NG行文字を赤く表示する処理
        private void InputFileList_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            //行が選択されていない場合は終了する
            if (e.Index < 0)
            {
                return;
            }

            e.DrawBackground();                                             //背景を再描画
            Brush sb = new SolidBrush(Color.Black);                         //文字色指定

            for (int index = 0; index <= e.Index; index++)
            {
                 String strLine = this.InputFileList.Items[e.Index].ToString();
                 // "NG  " matches the "NG" result that ResultDisplay pads to 8 characters, so only
                 // result rows and the error marker are drawn in red.
                 if (strLine.StartsWith("NG  ") || strLine.Contains("------Error------"))
                {

                    sb.Dispose();
                    sb = new SolidBrush(Color.Red);

                }
            }

            e.Graphics.DrawString(this.InputFileList.Items[e.Index].ToString(),  //文字表示
                                    e.Font,                                     //選択されたフォント
                                    sb,                                         //文字色指定
                                    e.Bounds,                                   //出力する範囲
                                    StringFormat.GenericDefault);               //描画する書式情報
            sb.Dispose();
            e.DrawFocusRectangle(); //DrawMode.OwnerDrawFixedの場合は、このメソッドを採用しないと選択状態が表示されない

        
        }

        //ファイルドラッグアンドドロップ処理
        private void InputFileList_DragDrop(object sender, DragEventArgs e)
        {
            // Everything listed before is discarded, even if no .M3 file is found in the dropped
            // folder.
            this.InputFileList.Items.Clear();

            //ドロップしたファイル(フォルダ)のパスを取得
            String path = ((string[])e.Data.GetData(DataFormats.FileDrop,false))[0];
            //.M3ファイル検索
            String[] strInputFileNames = Directory.GetFiles(path, "*.M3", SearchOption.TopDirectoryOnly);
            //InputFileListにStrLocalFilePathの値を追加する
            this.InputFileList.Items.AddRange(strInputFileNames);

        }

        private void InputFileList_DragEnter(object sender, DragEventArgs e)
        {
            //ここにドラッグ中に行う処理を記述する
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) //ファイルがドラッグされている場合
            {
                //ドラッグされているか確認
                String[] fileName =(String[])e.Data.GetData(DataFormats.FileDrop);

                //フォルダ以外なら処理を抜ける
                foreach (String Files in fileName)
                {
                    // If any dragged item is not an existing folder, the method returns before
                    // Effect is set, so the drop is refused. This is why the drop handler can
                    // treat the first item as a folder.
                    if (!Directory.Exists(Files))
                    {
                        return;
                    }
                }
                    
                e.Effect = DragDropEffects.Copy; //ドラッグされたファイルを受け付ける

            }
        }

        private void OutputFolderBrowse_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.OutputFolder.Clear();
                // Adding the trailing backslash lets ConvertM3toVDT append a file name directly. A
                // drive root such as "C:\" already ends with one.
                if (!folderBrowserDialog1.SelectedPath.EndsWith(@"\"))
                {
                    this.OutputFolder.Text = folderBrowserDialog1.SelectedPath + @"\";
                }
                else
                {
                    this.OutputFolder.Text = folderBrowserDialog1.SelectedPath;
                }
                
            }
        }

        private void Convert_Click(object sender, EventArgs e)
        {
            if (this.InputFileList.Items.Count == 0)
            {
                MessageBox.Show("Please specify the file name.");
                return;

            }
            if (this.OutputFolder.Text == "")
            {
                MessageBox.Show("Please specify the folder name.");
                return;
            }

            // The last row is selected so that its text can be checked for an end marker left by
            // an earlier run.
            this.InputFileList.SelectedIndex = this.InputFileList.Items.Count - 1;

            //終了文字があればConvert処理終了
            if (Regex.IsMatch(this.InputFileList.SelectedItem.ToString(), "(------Error------|------finished------)"))
            {
                MessageBox.Show("Converting finished already.");
                return;
            }


            //入力コントロール切替（実行中の操作禁止）
            this.InputFileBrowse.Enabled = false;
            this.OutputFolderBrowse.Enabled = false;
            this.Convert.Enabled = false;
            this.ActiveTensionRefValue.Enabled = false;
            this.IntermediatePresserRefValue.Enabled = false;

            int retVal = 0;
            for (int i=0;i<this.InputFileList.Items.Count;i++)
            {
                //処理対象行をSelectedIndex変更で指定
                this.InputFileList.SelectedIndex = i; 

                // ListBox.Text returns the selected row's text, which is why the loop sets
                // SelectedIndex to i before this call.
                retVal = ConvertM3toVDT(this.InputFileList.Text);
                // The row is replaced in place, so Items.Count stays the same and the loop index
                // keeps pointing at the next unconverted path.
                this.ResultDisplay(i,retVal);

            }

            this.EndLineDisplay();
  
            //入力コントロール切替（操作有効化）
            this.InputFileBrowse.Enabled = true;
            this.OutputFolderBrowse.Enabled = true;
            this.Convert.Enabled = true;
            this.ActiveTensionRefValue.Enabled = true;
            this.IntermediatePresserRefValue.Enabled = true;

        }

        private void ResultDisplay(int iIndexNumber, int iConvertResult)
        {
            String strResult;
            if (iConvertResult == 0)
            {
                strResult = "OK";
            }else if (iConvertResult == 1)
            {
                strResult = "Cancel";
            }
            else
            {
                strResult = "NG";
            }

            // For example, result 2 with the row "C:\in\A.M3" becomes "NG      C:\in\A.M3". The
            // padding to 8 characters gives the "NG  " prefix that the red drawing looks for.
            strResult = strResult.PadRight(8) + this.InputFileList.Text.Trim();

            // Removing and then inserting at the same index replaces the row without changing the
            // order of the other rows.
            this.InputFileList.Items.RemoveAt(iIndexNumber);
            this.InputFileList.Items.Insert(iIndexNumber, strResult);
            // Refreshing inside the loop repaints the list, so each result appears while the
            // remaining files are still converting.
            this.InputFileList.Refresh();
        }

        private void EndLineDisplay()
        {
            // FindString does a case-insensitive prefix search, so any row beginning with "NG"
            // selects the error marker.
            if(this.InputFileList.FindString("NG")==-1)
            {
                this.InputFileList.Items.Add("------finished------");
            }
            else
            {
                this.InputFileList.Items.Add("------Error------");
            }
            // Selecting the marker leaves it as the last, selected row, so the next Convert_Click
            // finds it and stops.
            this.InputFileList.SelectedIndex = this.InputFileList.Items.Count - 1;
            this.InputFileList.Refresh();
        }
    }
}
