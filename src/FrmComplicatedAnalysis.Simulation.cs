/*
 * Rewrites the htss.txt input in the user app path with new flow values, runs the external
 * executable in that folder, and reads back its Htssout.txt report. Change_RunEXE edits the lines
 * after the "5555 30" marker and closes the file, then calls the matching RunEXE overload, which
 * waits for the process to exit, normalizes the report with txtNormalization and picks values at
 * fixed token offsets after marker words. Results come back as a flat list of input-flow and
 * result pairs, with "Error" as a sentinel. When N is 51, form text boxes also get speed fields
 * and a level made of a letter from Interval and a digit from IntervalU. The shoulder check boxes
 * reset the lane lists and load default capacity and V/C values, and selecting the report tab
 * rebuilds its HTML.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using THCSCommon;

namespace FREEWAY_111
{
    public partial class FrmComplicatedAnalysis : Form
    {
        #region 自訂程式構型
        /// <summary>將98型轉成111型的輸入檔參數進行一次執行</summary>
        /// <remarks></remarks>
        /// <param name="input1">原單個位置的輸入流量</param>
        private List<string> Change_RunEXE(string input1)
        {
            // Besides returning text, txtNormalization creates an empty Htssout.txt when none
            // exists yet.
            string htss_input = txtNormalization();             //使用前次預跑的計算分析結果（Htssout.txt檔案）進行參數萃取                                         

            //切分顯示值
            string strPattern = @"[\-\w\.]+";

            Regex ro = new Regex(strPattern, RegexOptions.IgnoreCase);
            MatchCollection matches = ro.Matches(htss_input);
            int place = 0;
            // n is how many consecutive lines after the marker get rewritten.
            int n = (int)(setting.nP);

            string text = System.IO.File.ReadAllText(SysFuns.userAppPath + "\\htss.txt");
            // Stripping CR before splitting on LF gives the same array for CRLF and LF files; a
            // trailing line end leaves a final empty element, which is written back as an empty
            // line.
            string[] lines = text.Replace("\r", "").Split('\n');

            if (lines.Count() > 0)
            {
                for (int l = 0; l < lines.Count(); l++)
                {
                    // Only an exact, whole-line match counts; if no line matches, place stays 0
                    // and rewriting starts at the first line of the file.
                    if (lines[l] == "5555 30")
                    {
                        place = l + 1;
                        break;
                    }
                }
                for (int i = place; i < place + n; i++)
                {
                    matches = ro.Matches(lines[i]);
                    // Tokens 0, 1 and 3 are replaced and tokens 2 and 4 to 9 are kept, so "600 2 5
                    // 800 a b c d e f" becomes "610 1 5 {input1} a b c d e f"; tokens after index
                    // 9 are dropped, and a line with fewer than ten tokens makes the indexer throw
                    // ArgumentOutOfRangeException.
                    lines[i] = $"610 1 {matches[2].Value} {input1} {matches[4].Value} {matches[5].Value} {matches[6].Value} {matches[7].Value} {matches[8].Value} {matches[9].Value}";
                }
            }

            //刪除並新建htss檔案                                                                      
            File.Delete(SysFuns.userAppPath + "\\htss.txt");
            // WriteLine ends every element, including the last one, with Environment.NewLine, so
            // the rewritten file uses the platform line end throughout.
            System.IO.StreamWriter new_file_htss = new System.IO.StreamWriter(SysFuns.userAppPath + "\\htss.txt");
            foreach (string value in lines)
            {
                new_file_htss.WriteLine(value);
            }
            // Closing flushes the buffered text to disk before RunEXE starts the process.
            new_file_htss.Close();

            // The input value is passed on only so that RunEXE can pair it with the result it
            // reads.
            return RunEXE(input1);
        }

        /// <summary>將98型轉成111型的輸入檔參數進行兩次次執行</summary>
        /// <remarks></remarks>
        /// <param name="input1">位置1的輸入流量</param>
        /// <param name="input2">位置2的輸入流量</param>
        private List<string> Change_RunEXE(string input1, string input2)
        {
            string htss_input = txtNormalization();             //使用前次預跑的計算分析結果（Htssout.txt檔案）進行參數萃取                                         

            //切分顯示值
            string strPattern = @"[\-\w\.]+";

            Regex ro = new Regex(strPattern, RegexOptions.IgnoreCase);
            MatchCollection matches = ro.Matches(htss_input);
            int place = 0;
            int n = (int)(setting.nP);

            string text = System.IO.File.ReadAllText(SysFuns.userAppPath + "\\htss.txt");
            string[] lines = text.Replace("\r", "").Split('\n');

            if (lines.Count() > 0)
            {
                for (int l = 0; l < lines.Count(); l++)
                {
                    if (lines[l] == "5555 30")
                    {
                        place = l + 1;
                        break;
                    }
                }

                for (int i = place; i < place + n; i++)
                {
                    matches = ro.Matches(lines[i]);
                    // The first block of n lines gets the "610 1" prefix and input1.
                    lines[i] = $"610 1 {matches[2].Value} {input1} {matches[4].Value} {matches[5].Value} {matches[6].Value} {matches[7].Value} {matches[8].Value} {matches[9].Value}";
                }

                // The second block starts right after the first, so the file needs 2n lines after
                // the marker, and those lines get the "611 1" prefix and input2.
                for (int j = place + n; j < place + 2 * n; j++)
                {
                    matches = ro.Matches(lines[j]);
                    lines[j] = $"611 1 {matches[2].Value} {input2} {matches[4].Value} {matches[5].Value} {matches[6].Value} {matches[7].Value} {matches[8].Value} {matches[9].Value}";
                }
            }

            //刪除並新建htss檔案                                                                         
            File.Delete(SysFuns.userAppPath + "\\htss.txt");
            System.IO.StreamWriter new_file_htss = new System.IO.StreamWriter(SysFuns.userAppPath + "\\htss.txt");
            foreach (string value in lines)
            {
                new_file_htss.WriteLine(value);
            }
            new_file_htss.Close();
            
            // RunEXE then returns up to two flow and result pairs, in input1, input2 order.
            return RunEXE(input1, input2);
        }

        ///<summary> 原呼叫執行方程式，後修改參數執行已改用Change_RunEXE方程式</summary>
        private List<string> RunEXE(string InputFlow1)
        {
            string value = "";    //為個結果流量值
            List<string> results = new List<string>();

            // If the executable is missing, nothing runs and an empty list is returned with no
            // "Error" entry.
            string FILE_PATH = $"{SysFuns.userAppPath}\\HTSS_FREEWAY_111.exe";
            if (File.Exists(FILE_PATH))
            {
                Process p = new Process();
                p.StartInfo.FileName = FILE_PATH;
                p.StartInfo.WorkingDirectory = SysFuns.userAppPath;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.EnableRaisingEvents = true;                                   //為了確保能獲取輸出窗的結果，放棄直接以ShellExecute方式執行，改以Redirect且隱藏視窗的方式執行
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.CreateNoWindow = true;
                // HTSS_Exited stays attached only while the process has written nothing to
                // standard output; any output detaches it below.
                p.Exited += HTSS_Exited;
                p.Start();

                // ReadToEnd blocks until the process closes its output stream, and reading before
                // WaitForExit keeps a full pipe from stalling the child process.
                string output1 = p.StandardOutput.ReadToEnd();
                if (output1.Length > 0)
                {
                    p.Exited -= HTSS_Exited;
                    Console.Write(output1);
                }

                p.WaitForExit();
                p.Close();

                // The report is read only after the process has exited and its handle is closed.
                string htss_input = txtNormalization();

                //切分顯示值
                string strPattern = @"[\-\w\.]+";
                Regex ro = new Regex(strPattern, RegexOptions.IgnoreCase);
                MatchCollection matches = ro.Matches(htss_input);
                if (matches.Count > 0)
                {
                    for (int i = 0; i < matches.Count; i++)
                    {
                        //抓到"LINK" 和 "STATISTICS" 兩個字
                        if (matches[i].Value == "STATISTICS" && matches[i - 1].Value == "LINK")
                        {
                            value = matches[i + 24].Value;
                            results.Add(InputFlow1);
                            results.Add(double.Parse(value).ToString());
                        }

                        // N is read here only to decide whether this run also fills the speed and
                        // level boxes on the form.
                        if (N == 51)
                        {
                            //抓到"AVERAGE"、"SPEED" 兩個字 
                            if (matches[i].Value == "SPEED" && matches[i - 1].Value == "AVERAGE")       //若輸入Ｎ為51則進入此判斷式，抓取Ｇ流量分析結果
                            {
                                // The three tokens 18 to 20 after "SPEED" go into txtVf, txtV and
                                // txtU in that order.
                                txtVf.Text = matches[i + 18].Value;
                                txtV.Text = matches[i + 19].Value;
                                txtU.Text = matches[i + 20].Value;

                                // The ratio comes from form inputs, not from the report: 1500 /
                                // 2000 gives 0.75, shown as "0.75" and graded "C". A zero txtQmax
                                // gives Infinity (or NaN when both are zero), which Interval
                                // grades "F".
                                float Vc = float.Parse(txtQ15e.Text) / float.Parse(txtQmax.Text);

                                txtVc.Text = Vc.ToString("F2");
                                string Los = Interval(Vc);
                                bool IU;
                                double U;
                                IU = double.TryParse(txtU.Text, out U);                                                  //若為數字即進入LOSV值之判斷(Porting 2.0的規則)
                                if (IU == true)
                                    LosValue1 = IntervalU(U);
                                // With "C" from Interval and U = 0.5 graded "4" by IntervalU, the
                                // box shows "C4".
                                txtLos.Text = Los + LosValue1;
                                // Breaking here ends the scan before the last-token check, so no
                                // "Error" is added in this case.
                                break;
                            }
                        }

                        // When N is not 51 nothing else breaks the loop, so the list always ends
                        // with "Error" after any pairs found.
                        if (i == matches.Count - 1)
                        {
                            results.Add("Error");
                            break;
                        }
                    }
                }
                else
                {
                    // An empty report, such as the empty file txtNormalization creates, yields no
                    // tokens and a list holding only "Error".
                    results.Add("Error");
                }
            }

            return results;
        }

        ///<summary> 原呼叫執行方程式，後修改參數執行已改用Change_RunEXE方程式</summary>
        private List<string> RunEXE(string InputFlow1, string InputFlow2)
        {
            string value = "";    //為個結果流量值
            string value1 = "";   //第二個結果流量值
            List<string> results = new List<string>();

            string FILE_PATH = $"{SysFuns.userAppPath}\\HTSS_FREEWAY_111.exe";
            if (File.Exists(FILE_PATH))
            {
                Process p = new Process();
                p.StartInfo.FileName = FILE_PATH;
                p.StartInfo.WorkingDirectory = SysFuns.userAppPath;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.EnableRaisingEvents = true;                                   //為了確保能獲取輸出窗的結果，放棄直接以ShellExecute方式執行，改以Redirect且隱藏視窗的方式執行
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.CreateNoWindow = true;
                p.Exited += HTSS_Exited;
                p.Start();

                string output1 = p.StandardOutput.ReadToEnd();
                if (output1.Length > 0)
                {
                    p.Exited -= HTSS_Exited;
                    Console.Write(output1);
                }

                p.WaitForExit();
                p.Close();

                string htss_input = txtNormalization();

                //切分顯示值
                string strPattern = @"[\-\w\.]+";
                Regex ro = new Regex(strPattern, RegexOptions.IgnoreCase);
                MatchCollection matches = ro.Matches(htss_input);
                if (matches.Count > 0)
                {
                    for (int i = 0; i < matches.Count; i++)
                    {
                        //抓到"LINK" 和 "STATISTICS" 兩個字
                        if (matches[i].Value == "STATISTICS" && matches[i - 1].Value == "LINK")
                        {
                            value = matches[i + 24].Value;
                            results.Add(InputFlow1);
                            results.Add(double.Parse(value).ToString());
                            // The second location's result sits 62 tokens after "STATISTICS" and
                            // is stored as a second pair after the first.
                            value1 = matches[i + 62].Value;
                            results.Add(InputFlow2);
                            results.Add(double.Parse(value1).ToString());
                        }
                        if (N == 51)
                        {
                            //抓到"AVERAGE"、"SPEED" 兩個字 
                            if (matches[i].Value == "SPEED" && matches[i - 1].Value == "AVERAGE")      //若輸入Ｎ為51則進入此判斷式，抓取Ｇ流量分析結果
                            {
                                txtVf.Text = matches[i + 18].Value;
                                txtV.Text = matches[i + 19].Value;
                                txtU.Text = matches[i + 20].Value;

                                float Vc = float.Parse(txtQ15e.Text) / float.Parse(txtQmax.Text);

                                txtVc.Text = Vc.ToString("F2");
                                string Los = Interval(Vc);
                                bool IU;
                                double U;
                                IU = double.TryParse(txtU.Text, out U);                                               //若為數字即進入LOSV值之判斷(Porting 2.0的規則)
                                if (IU == true)
                                    LosValue1 = IntervalU(U);
                                txtLos.Text = Los + LosValue1;

                                // Tokens 22 to 24 after "SPEED" fill the second location's boxes
                                // in the order textBox3, textBox5, textBox4.
                                textBox3.Text = matches[i + 22].Value;
                                textBox5.Text = matches[i + 23].Value;
                                textBox4.Text = matches[i + 24].Value;

                                // The second ratio divides textBox9 by textBox7 and is graded the
                                // same way as the first.
                                float Vc2 = float.Parse(textBox9.Text) / float.Parse(textBox7.Text);

                                textBox8.Text = Vc2.ToString("F2");
                                string Los2 = Interval(Vc2);
                                bool IU2;
                                double U2;
                                IU2 = double.TryParse(textBox4.Text, out U2);
                                if (IU2 == true)
                                    LosValue2 = IntervalU(U2);                                   //若為數字即進入LOSV值之判斷(Porting 2.0的規則)
                                // LosValue2 behaves like LosValue1: a non-numeric textBox4 leaves
                                // its earlier value in place.
                                textBox2.Text = Los2 + LosValue2;
                                break;
                            }
                        }

                        if (i == matches.Count - 1)
                        {
                            results.Add("Error");
                            break;
                        }
                    }
                }
                else
                {
                    results.Add("Error");
                }

            }

            return results;
        }

        /// <summary>判斷VC比例所在的區間，藉此對應出LOS值</summary>
        /// <remarks></remarks>
        /// <param name="vc">傳入VC比例字串</param>
        /// <returns>Los值的字串</returns>
        private string Interval(float vc)
        {
            // The bands include their upper bound: 0.25 gives "A", 0.5 "B", 0.8 "C", 0.9 "D", 1.0
            // "E". Negative ratios give "A", and anything above 1, Infinity or NaN gives "F".
            string LosValue = "";
            if (vc <= 0.25)
            {
                LosValue = "A";
            }
            else if (vc > 0.25 && vc <= 0.5)
            {
                LosValue = "B";
            }
            else if (vc > 0.5 && vc <= 0.8)
            {
                LosValue = "C";
            }
            else if (vc > 0.8 && vc <= 0.9)
            {
                LosValue = "D";
            }
            else if (vc > 0.9 && vc <= 1)
            {
                LosValue = "E";
            }
            else
            {
                LosValue = "F";
            }
            return LosValue;
        }

        /// <summary>判斷V值所在的區間，藉此對應出LOSV值</summary>
        /// <remarks></remarks>
        /// <param name="U">傳入U值的字串</param>
        /// <returns>LOSV值的字串</returns>
        public static string IntervalU(double U)
        {
            // The bands include their lower bound: 0.2 gives "5", 0.8 "2", 0.9 and above "1".
            // Negative values give "6"; NaN fails every comparison and gives "1".
            string LosValueU = "";
            if (U < 0.2)
            {
                LosValueU = "6";
            }
            else if (U >= 0.2 && U < 0.4)
            {
                LosValueU = "5";
            }
            else if (U >= 0.4 && U < 0.6)
            {
                LosValueU = "4";
            }
            else if (U >= 0.6 && U < 0.8)
            {
                LosValueU = "3";
            }
            else if (U >= 0.8 && U < 0.9)
            {
                LosValueU = "2";
            }
            else
            {
                LosValueU = "1";
            }
            return LosValueU;
        }

        /// <summary>文章正規化方程式，目的為去除一些空行空格以方便取得結果分析的值</summary>
        /// <remarks></remarks>
        /// <returns>為txt文章字串</returns>
        private string txtNormalization()
        {
            string mytext;

            /*如為非正常處理引發避掉後續問題*/
            if (!File.Exists(SysFuns.userAppPath + "\\Htssout.txt"))
            {
                // Creating an empty file lets OpenText succeed when the executable produced no
                // report; callers then find no tokens and report "Error".
                System.IO.StreamWriter file_htssout = new System.IO.StreamWriter(SysFuns.userAppPath + "\\Htssout.txt");
                file_htssout.Close();
            }

            FileInfo htssfile = new FileInfo(SysFuns.userAppPath + "\\Htssout.txt");
            StreamReader htss_text = htssfile.OpenText();
            mytext = htss_text.ReadToEnd();
            // This first pass merges blank or whitespace-only lines into a single line break.
            Regex r = new Regex(@"\r\n\s*\r\n");
            mytext = r.Replace(mytext, "\r\n");
            // This second pass turns every run of whitespace, line breaks included, into one
            // space, so the result is a single line of space-separated tokens whose order matches
            // the report.
            mytext = new Regex(@"[\s]+").Replace(mytext, " ");
            htss_text.Close();

            return mytext;
        }

        /// <summary>讀到車種後，轉換成呼叫執行exe時的輸入檔類別數值</summary>
        /// <remarks></remarks>
        /// <param name="carType">Framework類別型態的車種名稱</param>
        /// <returns>111版exe執行打的車種代碼</returns>
        private string getCarType(CarType carType)
        {
            // CarType.NA and any value not listed both map to "0".
            switch (carType)
            {
                case CarType.Bus:
                    return "7";
                case CarType.NA:
                    return "0";
                case CarType.SemiTrailer:
                    return "5";
                case CarType.SmallCar:
                    return "1";
                case CarType.Tour:
                    return "3";
                case CarType.Trailer:
                    return "6";
                case CarType.Truck:
                    return "4";
                default:
                    return "0";
            }
        }
        #endregion

        #region 事件
        private void chkShoulderLeft_CheckedChanged(object sender, EventArgs e)
        {
            //清單類型
            //short 清單不一定要刪除
            //特別專用道(reserved lane) 
            //HOV 或stage 0 專用道

            if (this.chkShoulderLeft.Checked == true)
            {
                // A checked box clears all three advanced lane lists, while an unchecked box
                // clears only the short-lane list.
                this.shortLanesLeft.Clear();              //勾選有路肩或爬坡道會直接影響容許的V/C噢
                this.reservedLaneLeft.Clear();
                this.HOVLaneLeft.Clear();
                // Set_CapVc_Left reads the check box state, lane count and speed limit to pick its
                // values, so it runs after the lists are cleared.
                Set_CapVc_Left();
            }
            else
            {
                this.shortLanesLeft.Clear();
                Set_CapVc_Left();
            }

            // Because the checked branch empties all three lists, this prompt can only appear
            // after unchecking while reserved or HOV lanes are still stored, and it is checked
            // before ClearAdvancedDataLeft runs.
            if (0 != this.shortLanesLeft.Count || 0 != this.reservedLaneLeft.Count || 0 != this.HOVLaneLeft.Count)
            {
                MessageBox.Show("請使用者重新輸入進階設定參數! (路肩或爬坡道、保留 / 專用道)");
            }

            #region 清除中間變數
            ClearAdvancedDataLeft();     //清除儲存陣列內容
            #endregion
        }

        /// <summary>若有無勾選，決定V/C值運轉VC比值的之容許通過流量比值</summary>
        private void Set_CapVc_Left()
        {
            // Both values are assigned on every branch, so the table always produces a value pair
            // for the left side.
            double capl, Vcl;

            if (true == this.chkShoulderLeft.Checked)
            {
                #region 只對該卡車自動修正是否減少 直通車道 (fast lane) V/C值
                // With the box checked, only a lane count of 2 has its own values; every other
                // count takes the second set.
                if (2 == this.nudNfastLeft.Value)
                {
                    // SelectedItem is cast to string, so a selection that is not a string throws
                    // InvalidCastException, and no selection (null) falls to the last branch, as
                    // does any item other than "110" or "100".
                    if ("110" == (string)this.cboSpeedLimit1Left.SelectedItem)
                    {
                        capl = 1730;
                        Vcl = 100;
                    }
                    else if ("100" == (string)this.cboSpeedLimit1Left.SelectedItem)
                    {
                        capl = 1670;
                        Vcl = 90;
                    }
                    else
                    {
                        capl = 1630;
                        Vcl = 85;
                    }
                }
                else
                {
                    if ("110" == (string)this.cboSpeedLimit1Left.SelectedItem)
                    {
                        capl = 1760;
                        Vcl = 100;
                    }
                    else if ("100" == (string)this.cboSpeedLimit1Left.SelectedItem)
                    {
                        capl = 1690;
                        Vcl = 90;
                    }
                    else
                    {
                        capl = 1650;
                        Vcl = 85;
                    }
                }
                #endregion
            }
            else
            {
                #region 選擇路肩，自動修正是否減少 直通車道 (fast lane) V/C值

                // With the box unchecked, counts 2 and 3 each have their own values and any other
                // count falls to the last set; for example 3 lanes with "100" gives 1900 and 95.
                if (2 == this.nudNfastLeft.Value)
                {
                    #region 雙線道
                    if ("110" == (string)this.cboSpeedLimit1Left.SelectedItem)
                    {
                        capl = 2050;
                        Vcl = 105;
                    }
                    else if ("100" == (string)this.cboSpeedLimit1Left.SelectedItem)
                    {
                        capl = 1950;
                        Vcl = 95;
                    }
                    else
                    {
                        capl = 1900;
                        Vcl = 90;
                    }
                    #endregion
                }
                else if (3 == this.nudNfastLeft.Value)
                {
                    #region 三線道
                    if ("110" == (string)this.cboSpeedLimit1Left.SelectedItem)
                    {
                        capl = 2000;
                        Vcl = 105;
                    }
                    else if ("100" == (string)this.cboSpeedLimit1Left.SelectedItem)
                    {
                        capl = 1900;
                        Vcl = 95;
                    }
                    else
                    {
                        capl = 1850;
                        Vcl = 90;
                    }
                    #endregion
                }
                else
                {
                    #region 四、五線道
                    if ("110" == (string)this.cboSpeedLimit1Left.SelectedItem)
                    {
                        capl = 1950;
                        Vcl = 105;
                    }
                    else if ("100" == (string)this.cboSpeedLimit1Left.SelectedItem)
                    {
                        capl = 1850;
                        Vcl = 95;
                    }
                    else
                    {
                        capl = 1800;
                        Vcl = 90;
                    }
                    #endregion
                }
                #endregion
            }

            // Setting a NumericUpDown Value outside its Minimum and Maximum throws
            // ArgumentOutOfRangeException, so each table value must fit the control's range.
            this.nudCapLeft.Value = (decimal)(capl);         //update V/C值
            this.nudVcLeft.Value = (decimal)(Vcl);
        }

        private void chkShoulderRight_CheckedChanged(object sender, EventArgs e)
        {
            //清單類型
            //short 清單不一定要刪除
            //特別專用道(reserved lane) 
            //HOV 或stage 0 專用道
            if (true == this.chkShoulderRight.Checked)
            {
                // Same handling as the left side: checked clears all three right-side lists,
                // unchecked clears only the short-lane list.
                this.shortLanesRight.Clear();
                this.reservedLaneRight.Clear();
                this.HOVLaneRight.Clear();
                Set_CapVc_Right();
            }
            else
            {
                this.shortLanesRight.Clear();
                Set_CapVc_Right();
            }

            // As on the left, the prompt can only appear after unchecking while reserved or HOV
            // lanes remain, and it runs before ClearAdvancedDataRight.
            if (0 != this.shortLanesRight.Count || 0 != this.reservedLaneRight.Count || 0 != this.HOVLaneRight.Count)
            {
                MessageBox.Show("請使用者重新輸入進階設定參數! (路肩或爬坡道、保留 / 專用道)");
            }

            #region 清除中間變數
            ClearAdvancedDataRight();     //清除儲存陣列內容
            #endregion
        }

        /// <summary>若有無勾選，決定V/C值運轉VC比值的之容許通過流量比值</summary>
        private void Set_CapVc_Right()
        {
            // The same table as Set_CapVc_Left, driven by the right-side check box, lane count and
            // speed list.
            double capl, Vcl;

            if (true == this.chkShoulderRight.Checked)
            {
                #region 只對該卡車自動修正是否減少 直通車道 (fast lane) V/C值
                if (2 == this.nudNfastRight.Value)
                {
                    if ("110" == (string)this.cboSpeedLimit1Right.SelectedItem)
                    {
                        capl = 1730;
                        Vcl = 100;
                    }
                    else if ("100" == (string)this.cboSpeedLimit1Right.SelectedItem)
                    {
                        capl = 1670;
                        Vcl = 90;
                    }
                    else
                    {
                        capl = 1630;
                        Vcl = 85;
                    }
                }
                else
                {
                    if ("110" == (string)this.cboSpeedLimit1Right.SelectedItem)
                    {
                        capl = 1760;
                        Vcl = 100;
                    }
                    else if ("100" == (string)this.cboSpeedLimit1Right.SelectedItem)
                    {
                        capl = 1690;
                        Vcl = 90;
                    }
                    else
                    {
                        capl = 1650;
                        Vcl = 85;
                    }
                }
                #endregion
            }
            else
            {
                #region 選擇路肩，自動修正是否減少 直通車道 (fast lane) V/C值

                if (2 == this.nudNfastRight.Value)
                {
                    #region 雙線道
                    if ("110" == (string)this.cboSpeedLimit1Right.SelectedItem)
                    {
                        capl = 2050;
                        Vcl = 105;
                    }
                    else if ("100" == (string)this.cboSpeedLimit1Right.SelectedItem)
                    {
                        capl = 1950;
                        Vcl = 95;
                    }
                    else
                    {
                        capl = 1900;
                        Vcl = 90;
                    }
                    #endregion
                }
                else if (3 == this.nudNfastRight.Value)
                {
                    #region 三線道
                    if ("110" == (string)this.cboSpeedLimit1Right.SelectedItem)
                    {
                        capl = 2000;
                        Vcl = 105;
                    }
                    else if ("100" == (string)this.cboSpeedLimit1Right.SelectedItem)
                    {
                        capl = 1900;
                        Vcl = 95;
                    }
                    else
                    {
                        capl = 1850;
                        Vcl = 90;
                    }
                    #endregion
                }
                else
                {
                    #region 四、五線道
                    if ("110" == (string)this.cboSpeedLimit1Right.SelectedItem)
                    {
                        capl = 1950;
                        Vcl = 105;
                    }
                    else if ("100" == (string)this.cboSpeedLimit1Right.SelectedItem)
                    {
                        capl = 1850;
                        Vcl = 95;
                    }
                    else
                    {
                        capl = 1800;
                        Vcl = 90;
                    }
                    #endregion
                }
                #endregion
            }

            // These values also have to fit the ranges of the right-side controls.
            this.nudCapRight.Value = (decimal)(capl);         //update V/C值
            this.nudVcRight.Value = (decimal)(Vcl);
        }

        /// <summary>當切換到tabs中的其他Tag序(包含本來就在tabReport)時都會觸動執行，做一些刷新動作，讓tabReport無論何時繼續本ComplicatedAnalysize時，都會有一個相對應結果猜想圖</summary>
        /// <remarks></remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The HTML is rebuilt only when the report tab becomes selected; switching to any
            // other tab does nothing here.
            if (tabs.SelectedTab == this.tabReport)
            {
                BindHtml();
            }
        }

        #endregion
    }
}
