/*
 * Builds the HTML analysis report for this form and saves or loads the analysis as a zip archive
 * that holds one .dmx data file. BindHtml picks an HTML template by language and by whether the
 * right-turn option is checked. It inserts each header field, parameter, grid total and result
 * just after its id marker in the template, then writes the page to the module data folder and
 * shows it in the embedded browser. SaveFREEWAYFiles and ReadFREEWAYFiles both stage files in that
 * same module data folder. Entry names read from an archive are checked by IsEntryInsideFolder
 * before each entry is extracted.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Ionic.Zip;
using THCSCommon;

namespace FREEWAY_111
{
    public partial class FrmComplicatedAnalysis : Form
    {

        public void BindHtml()
        {
            // Shows the wait cursor while the template is read, filled in, written and loaded; it
            // is set back to the default only on the last line of the method.
            this.Cursor = Cursors.WaitCursor;

            //讀入分析書表格模板
            string strFileName = System.IO.File.Exists(this.Text) ? Path.GetFileNameWithoutExtension(this.Text) : this.Text;
            //分析書表格模板
            string strHTMLPath = SysFuns.appPath + @"\Temp\FREEWAY_111";
            // The template choice uses the thread's UI culture, while the unit labels below use
            // the userUICulture field, so the two checks are separate. English gives the _en
            // templates, anything else gives the plain ones, and the right-turn checkbox picks
            // CATemp over CASTemp.
            if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "en")
            {
                if (chkRightTurnOn.Checked)
                    strHTMLPath = strHTMLPath + @"\CATemp_en.htm";
                else
                    strHTMLPath = strHTMLPath + @"\CASTemp_en.htm";
            }
            else
            {
                if (chkRightTurnOn.Checked)
                    strHTMLPath = strHTMLPath + @"\CATemp.htm";
                else
                    strHTMLPath = strHTMLPath + @"\CASTemp.htm";
            }
            // Reads the template with the system default ANSI encoding, the same encoding used
            // when the filled page is written back out, so non-ASCII template text keeps its
            // bytes.
            StreamReader readhtml = new StreamReader(strHTMLPath, Encoding.Default);
            string strHTML = readhtml.ReadToEnd();
            readhtml.Close();

            string strReplace;
            // Every value below is placed by string insertion rather than replacement, so the
            // template's marker text stays in place and each value becomes the element's leading
            // content.
            if (strHTML != null)
            {
                strReplace = @"id=""txtPeople"">";
                // Each insertion finds the first occurrence of the marker and inserts at its end.
                // For example, if id="txtPeople"> starts at index 100, its 16 characters put the
                // analyst name at index 116, just after the closing angle bracket. The user's free
                // text is HTML-encoded so characters such as < or & show as text.
                strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, System.Net.WebUtility.HtmlEncode(this.txtPeople.Text)); //分析者

                strReplace = @"id=""txtCompany"">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, System.Net.WebUtility.HtmlEncode(this.txtCompany.Text)); //公司

                strReplace = @"id=""txtBoss"">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, System.Net.WebUtility.HtmlEncode(this.txtBoss.Text)); //主管

                strReplace = @"id=""txtPeriod"">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, System.Net.WebUtility.HtmlEncode(this.txtPeriod.Text)); //期數

                strReplace = @"id=""txtProject"">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, System.Net.WebUtility.HtmlEncode(this.txtProject.Text)); //計劃名稱

                strReplace = @"id=""txtPath"">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, System.Net.WebUtility.HtmlEncode(this.txtPath.Text)); //路線

                strReplace = @"id=""txtStoE"">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, System.Net.WebUtility.HtmlEncode(this.txtStoE.Text)); //路段

                strReplace = @"id=""dtpDate"">";
                // The date is inserted as the date picker currently formats it, without HTML
                // encoding.
                strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, this.dtpDate.Text); //分析日期

                strReplace = @"id=""txtAnalysisYear"">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, System.Net.WebUtility.HtmlEncode(this.txtAnalysisYear.Text)); //分析年度

                //=============================================================================
                //參數表

                if (userUICulture != "zh-TW")
                {
                    // Unit labels follow userUICulture: only exactly "zh-TW" gets the Chinese
                    // units, and every other culture gets metric abbreviations such as km, m and
                    // kph. This rule holds for every paired branch below.
                    strReplace = @"id=""aAlenLeft"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudAlenLeft.Value).ToString() + " km");
                }
                else
                {
                    strReplace = @"id=""aAlenLeft"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudAlenLeft.Value).ToString() + " 公里");
                }
                //車道數
                strReplace = @"id=""aNfastLeft"">";
                // The lane count is a plain number in both languages, so it has no culture branch.
                strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudNfastLeft.Value).ToString());
                //車道寬度(公尺)
                if (userUICulture != "zh-TW")
                {
                    strReplace = @"id=""aWidLeft"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudWidLeft.Value).ToString() + " m");
                }
                else
                {
                    strReplace = @"id=""aWidLeft"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudWidLeft.Value).ToString() + " 公尺");
                }
                //路肩寬度
                if (userUICulture != "zh-TW")
                {
                    strReplace = @"id=""aShrLeft"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudShrLeft.Value).ToString() + " m");
                }
                else
                {
                    strReplace = @"id=""aShrLeft"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudShrLeft.Value).ToString() + " 公尺");
                }
                //是否鄰接
                strReplace = @"id=""aShoulderLeft"">";
                // The adjacency checkbox is shown as O when checked and X when not.
                string strshoulderYN1 = "";
                if (chkShoulderLeft.Checked)
                    strshoulderYN1 = "O";
                else
                    strshoulderYN1 = "X";
                strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, strshoulderYN1);
                //速限1
                if (userUICulture != "zh-TW")
                {
                    strReplace = @"id=""aSpeedLimit1Left"">";
                    // The speed limit comes from the combo box's selected item, so a speed limit
                    // must be chosen in this combo box before the report is built.
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (cboSpeedLimit1Left.SelectedItem).ToString() + " kph");
                }
                else
                {
                    strReplace = @"id=""aSpeedLimit1Left"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (cboSpeedLimit1Left.SelectedItem).ToString() + " 公里/小時");
                }
                //運作速度
                if (userUICulture != "zh-TW")
                {
                    strReplace = @"id=""aVsuLeft"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudVsuLeft.Value).ToString() + " kph");
                }
                else
                {
                    strReplace = @"id=""aVsuLeft"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudVsuLeft.Value).ToString() + " 公里/小時");
                }
                //速限2
                if (userUICulture != "zh-TW")
                {
                    strReplace = @"id=""aSpeedLimit2Left"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (cboSpeedLimit2Left.SelectedItem).ToString() + " kph");
                }
                else
                {
                    strReplace = @"id=""aSpeedLimit2Left"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (cboSpeedLimit2Left.SelectedItem).ToString() + " 公里/小時");
                }
                //容量容量(標準)
                if (userUICulture != "zh-TW")
                {
                    strReplace = @"id=""aCapLeft"">";
                    // Capacity is labeled pcphpl in the non-Chinese branch.
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudCapLeft.Value).ToString() + " pcphpl");
                }
                else
                {
                    strReplace = @"id=""aCapLeft"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudCapLeft.Value).ToString() + " 小車/小時/車道");
                }
                //平均空間速度(實測)
                if (userUICulture != "zh-TW")
                {
                    strReplace = @"id=""aVcLeft"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudVcLeft.Value).ToString() + " kph");
                }
                else
                {
                    strReplace = @"id=""aVcLeft"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudVcLeft.Value).ToString() + " 公里/小時");
                }

                //=============================================主線直行(Right)=============================================
                if (userUICulture != "zh-TW")
                {
                    // The Right parameter block mirrors the Left block field for field. Only the
                    // control names and the Right suffix on each marker id differ, so a new field
                    // added to one side needs its twin on the other.
                    strReplace = @"id=""aAlenRight"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudAlenRight.Value).ToString() + " km");
                }
                else
                {
                    strReplace = @"id=""aAlenRight"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudAlenRight.Value).ToString() + " 公里");
                }
                //車道數
                strReplace = @"id=""aNfastRight"">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudNfastRight.Value).ToString());
                //車道寬度(公尺)
                if (userUICulture != "zh-TW")
                {
                    strReplace = @"id=""aWidRight"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudWidRight.Value).ToString() + " m");
                }
                else
                {
                    strReplace = @"id=""aWidRight"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudWidRight.Value).ToString() + " 公尺");
                }
                //路肩寬度
                if (userUICulture != "zh-TW")
                {
                    strReplace = @"id=""aShrRight"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudShrRight.Value).ToString() + " m");
                }
                else
                {
                    strReplace = @"id=""aShrRight"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudShrRight.Value).ToString() + " 公尺");
                }
                //是否鄰接
                strReplace = @"id=""aShoulderRight"">";
                string strshoulderYN2 = "";
                if (chkShoulderRight.Checked)
                    strshoulderYN2 = "O";
                else
                    strshoulderYN2 = "X";
                strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, strshoulderYN2);
                //速限1
                if (userUICulture != "zh-TW")
                {
                    strReplace = @"id=""aSpeedLimit1Right"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (cboSpeedLimit1Right.SelectedItem).ToString() + " kph");
                }
                else
                {
                    strReplace = @"id=""aSpeedLimit1Right"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (cboSpeedLimit1Right.SelectedItem).ToString() + " 公里/小時");
                }
                //運作速度
                if (userUICulture != "zh-TW")
                {
                    strReplace = @"id=""aVsuRight"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudVsuRight.Value).ToString() + " kph");
                }
                else
                {
                    strReplace = @"id=""aVsuRight"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudVsuRight.Value).ToString() + " 公里/小時");
                }
                //速限2
                if (userUICulture != "zh-TW")
                {
                    strReplace = @"id=""aSpeedLimit2Right"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (cboSpeedLimit2Right.SelectedItem).ToString() + " kph");
                }
                else
                {
                    strReplace = @"id=""aSpeedLimit2Right"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (cboSpeedLimit2Right.SelectedItem).ToString() + " 公里/小時");
                }
                //容量(標準)
                if (userUICulture != "zh-TW")
                {
                    strReplace = @"id=""aCapRight"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudCapRight.Value).ToString() + " pcphpl");
                }
                else
                {
                    strReplace = @"id=""aCapRight"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudCapRight.Value).ToString() + " 小車/小時/車道");
                }
                //平均空間速度(實測)
                if (userUICulture != "zh-TW")
                {
                    strReplace = @"id=""aVcRight"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudVcRight.Value).ToString() + " kph");
                }
                else
                {
                    strReplace = @"id=""aVcRight"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, (nudVcRight.Value).ToString() + " 公里/小時");
                }

                //車輛速率分佈(流量值)
                if (dgv601.Rows.Count > 0) //表格有資料才進行
                {
                    // Only the last row of dgv601 is read, and cells 1 to 6 map in order to the
                    // flow value and the five vehicle-type rates. A null cell is skipped, which
                    // leaves that template element empty.
                    if (dgv601.Rows[dgv601.Rows.Count - 1].Cells[1].Value != null)
                    {
                        // The cell text is parsed with the current culture and printed back with
                        // double.ToString, so a value entered as "12.50" appears in the report as
                        // "12.5", and text that is not a number throws a FormatException here.
                        double dblValue = double.Parse(dgv601.Rows[dgv601.Rows.Count - 1].Cells[1].Value.ToString());
                        strReplace = @"id=""avph1"">";
                        strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, dblValue.ToString());
                    }
                    //小客車率(標準)
                    if (dgv601.Rows[dgv601.Rows.Count - 1].Cells[2].Value != null)
                    {
                        double dblValue = double.Parse(dgv601.Rows[dgv601.Rows.Count - 1].Cells[2].Value.ToString());
                        strReplace = @"id=""asmallCarRate1"">";
                        strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, dblValue.ToString());
                    }
                    //遊覽車率(標準)
                    if (dgv601.Rows[dgv601.Rows.Count - 1].Cells[3].Value != null)
                    {
                        double dblValue = double.Parse(dgv601.Rows[dgv601.Rows.Count - 1].Cells[3].Value.ToString());
                        strReplace = @"id=""atourRate1"">";
                        strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, dblValue.ToString());
                    }
                    //卡車率(標準)
                    if (dgv601.Rows[dgv601.Rows.Count - 1].Cells[4].Value != null)
                    {
                        double dblValue = double.Parse(dgv601.Rows[dgv601.Rows.Count - 1].Cells[4].Value.ToString());
                        strReplace = @"id=""atruckRate1"">";
                        strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, dblValue.ToString());
                    }
                    //半拖車率(標準)
                    if (dgv601.Rows[dgv601.Rows.Count - 1].Cells[5].Value != null)
                    {
                        double dblValue = double.Parse(dgv601.Rows[dgv601.Rows.Count - 1].Cells[5].Value.ToString());
                        strReplace = @"id=""asemiTrailerRate1"">";
                        strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, dblValue.ToString());
                    }
                    //全拖車率(標準)
                    if (dgv601.Rows[dgv601.Rows.Count - 1].Cells[6].Value != null)
                    {
                        double dblValue = double.Parse(dgv601.Rows[dgv601.Rows.Count - 1].Cells[6].Value.ToString());
                        strReplace = @"id=""atrailerRate1"">";
                        strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, dblValue.ToString());
                    }
                }

                //=============================================右轉(RightTurn)=============================================
                //車輛速率分佈(流量值)
                if (dgv602.Rows.Count > 0) //表格有資料才進行
                {
                    // The right-turn grid dgv602 is handled exactly like dgv601 above, again
                    // reading only its last row, but its marker ids end in 2 instead of 1.
                    if (dgv602.Rows[dgv602.Rows.Count - 1].Cells[1].Value != null)
                    {
                        double dblValue = double.Parse(dgv602.Rows[dgv602.Rows.Count - 1].Cells[1].Value.ToString());
                        strReplace = @"id=""avph2"">";
                        strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, dblValue.ToString());
                    }
                    //小客車率(標準)
                    if (dgv602.Rows[dgv602.Rows.Count - 1].Cells[2].Value != null)
                    {
                        double dblValue = double.Parse(dgv602.Rows[dgv602.Rows.Count - 1].Cells[2].Value.ToString());
                        strReplace = @"id=""asmallCarRate2"">";
                        strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, dblValue.ToString());
                    }
                    //遊覽車率(標準)
                    if (dgv602.Rows[dgv602.Rows.Count - 1].Cells[3].Value != null)
                    {
                        double dblValue = double.Parse(dgv602.Rows[dgv602.Rows.Count - 1].Cells[3].Value.ToString());
                        strReplace = @"id=""atourRate2"">";
                        strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, dblValue.ToString());
                    }
                    //卡車率(標準)
                    if (dgv602.Rows[dgv602.Rows.Count - 1].Cells[4].Value != null)
                    {
                        double dblValue = double.Parse(dgv602.Rows[dgv602.Rows.Count - 1].Cells[4].Value.ToString());
                        strReplace = @"id=""atruckRate2"">";
                        strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, dblValue.ToString());
                    }
                    //半拖車率(標準)
                    if (dgv602.Rows[dgv602.Rows.Count - 1].Cells[5].Value != null)
                    {
                        double dblValue = double.Parse(dgv602.Rows[dgv602.Rows.Count - 1].Cells[5].Value.ToString());
                        strReplace = @"id=""asemiTrailerRate2"">";
                        strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, dblValue.ToString());
                    }
                    //全拖車率(標準)
                    if (dgv602.Rows[dgv602.Rows.Count - 1].Cells[6].Value != null)
                    {
                        double dblValue = double.Parse(dgv602.Rows[dgv602.Rows.Count - 1].Cells[6].Value.ToString());
                        strReplace = @"id=""atrailerRate2"">";
                        strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, dblValue.ToString());
                    }
                }

                //車輛統計表
                string strDataPath = SysFuns.ModuleDataPath(SysFuns.THCSModules.FREEWAY_111);
                // The chart image name always strips the extension from the form's Text, even when
                // Text is not an existing file. The report name computed earlier keeps Text whole
                // in that case.
                string fileName = Path.GetFileNameWithoutExtension(this.Text);
                // The image path goes in only if a .jpg of that name already exists in the module
                // data folder. Otherwise the 【ImgFile】 placeholder stays in the page as it is.
                if (File.Exists(strDataPath + @"\" + fileName + ".jpg"))
                {
                    strReplace = @"【ImgFile】";
                    // Replace swaps every occurrence of the placeholder, unlike the single
                    // insertions elsewhere, so the template can reference the image more than
                    // once.
                    strHTML = strHTML.Replace(strReplace, strDataPath + @"\" + fileName + ".jpg");
                }

                //全日平均車速
                if (userUICulture != "zh-TW")
                {
                    strReplace = @"id=""aVf"">";
                    // Computed results are taken from the result text boxes as displayed, not from
                    // recalculated numbers, so the report shows whatever those boxes hold when it
                    // is built.
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, txtVf.Text + " kph");
                }
                else
                {
                    strReplace = @"id=""aVf"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, txtVf.Text + " 公里/小時");
                }
                //平均行駛空間速率(V)
                if (userUICulture != "zh-TW")
                {
                    strReplace = @"id=""aV"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, txtV.Text + " kph");
                }
                else
                {
                    strReplace = @"id=""aV"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, txtV.Text + " 公里/小時");
                }
                //最大流率(Qmax)
                if (userUICulture != "zh-TW")
                {
                    strReplace = @"id=""aQmax"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, txtQmax.Text + " vph");
                }
                else
                {
                    strReplace = @"id=""aQmax"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, txtQmax.Text + " 車輛數/小時");
                }
                //延車密度(U)
                if (userUICulture != "zh-TW")
                {
                    // Both branches insert U with no unit, so the language check has no effect on
                    // this value.
                    strReplace = @"id=""aU"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, txtU.Text);
                }
                else
                {
                    strReplace = @"id=""aU"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, txtU.Text);
                }
                //15分鐘等值小客車流量(Q15e)
                if (userUICulture != "zh-TW")
                {
                    strReplace = @"id=""aQ15e"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, txtQ15e.Text + " vph");
                }
                else
                {
                    strReplace = @"id=""aQ15e"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, txtQ15e.Text + " 車輛數/小時");
                }
                //服務水準
                strReplace = @"id=""aLos"">";
                // The level of service and the space-mean speed come with no unit label in either
                // language.
                strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, txtLos.Text);
                //空間平均速度
                strReplace = @"id=""aVc"">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, txtVc.Text);

                //臨近附近匝道區域平均速度
                if (userUICulture != "zh-TW")
                {
                    strReplace = @"id=""aBox3"">";
                    // textBox3, textBox5, textBox7 and textBox9 get kph or vph suffixes by
                    // culture, while textBox4, textBox2 and textBox8 are inserted bare.
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, textBox3.Text + " kph");
                }
                else
                {
                    strReplace = @"id=""aBox3"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, textBox3.Text + " 公里/小時");
                }

                //集散道車速
                if (userUICulture != "zh-TW")
                {
                    strReplace = @"id=""aBox5"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, textBox5.Text + " kph");
                }
                else
                {
                    strReplace = @"id=""aBox5"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, textBox5.Text + " 公里/小時");
                }

                //集散道流量
                if (userUICulture != "zh-TW")
                {
                    strReplace = @"id=""aBox7"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, textBox7.Text + " vph");
                }
                else
                {
                    strReplace = @"id=""aBox7"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, textBox7.Text + " 車輛數/小時");
                }

                //集散道容量(標準)
                strReplace = @"id=""aBox4"">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, textBox4.Text);

                //右轉機車流量
                if (userUICulture != "zh-TW")
                {
                    strReplace = @"id=""aBox9"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, textBox9.Text + " vph");
                }
                else
                {
                    strReplace = @"id=""aBox9"">";
                    strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, textBox9.Text + " 車輛數/小時");
                }

                //右轉機車容量(實測)
                strReplace = @"id=""aBox2"">";
                strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, textBox2.Text);

                //道路幾何改善之建議
                strReplace = @"id=""aBox8"">";
                // The suggestions text is the last value inserted; after it, the filled string is
                // written to disk whether or not the template text was null.
                strHTML = strHTML.Insert(strHTML.IndexOf(strReplace) + strReplace.Length, textBox8.Text);
                //=========================================================================
            }

            // The report is named after the form's Text. If Text is an existing file path, its
            // bare file name is used, so a path to a.FREEWAY gives a.htm. Otherwise Text is used
            // as is, so a title "Untitled" gives Untitled.htm.
            strFileName = strFileName + ".htm";
            strHTMLPath = SysFuns.ModuleDataPath(SysFuns.THCSModules.FREEWAY_111);
            // The module data folder is created on demand so the write below does not fail on a
            // fresh install.
            if (!Directory.Exists(strHTMLPath))
            {
                Directory.CreateDirectory(strHTMLPath);
            }
            strHTMLPath = strHTMLPath + @"\" + strFileName;
            // Opens with append set to false, so an earlier report of the same name is
            // overwritten. The default encoding matches the one used to read the template.
            using (StreamWriter writehtml = new StreamWriter(strHTMLPath, false, Encoding.Default))
            {
                writehtml.Write(strHTML);
                writehtml.Flush();
                writehtml.Close();
            }

            // The browser loads the page from disk through a file URI, so a relative image path
            // would not resolve; the image is inserted as an absolute path.
            this.htmlbrowser.Navigate(new Uri(strHTMLPath));

            this.Cursor = Cursors.Default;
        }


        //儲存FREEWAY檔案
        public void SaveFREEWAYFiles(string strPath)
        {
            // Saves the analysis as a zip. The form data is written as XML to a .dmx file in the
            // module data folder, packed into a zip named after the target, and that zip is copied
            // over the target path. The staged .dmx and zip are deleted afterward in every case,
            // and the outcome is reported to the user.
            this.Cursor = Cursors.WaitCursor;
            bool success = false;
            string strTmpFolder = SysFuns.ModuleDataPath(SysFuns.THCSModules.FREEWAY_111);
            string strFile = Path.GetFileName(strPath);
            // The .dmx keeps the target's base name, so saving to C:\work\case1.FREEWAY stages
            // case1.dmx and then case1.FREEWAY in the module data folder.
            string strDmxFile = Path.GetFileNameWithoutExtension(strPath) + ".dmx";

            // Entry names in the archive are encoded as UTF-8 so non-ASCII file names survive.
            ZipFile zip = new ZipFile(Encoding.UTF8);

            try
            {
                SaveFileToXml(strTmpFolder + @"\" + strDmxFile);
                // An empty directory name puts the .dmx at the archive root, which is where
                // ReadFREEWAYFiles looks when it extracts into the same folder.
                zip.AddFile(strTmpFolder + @"\" + strDmxFile, "");
                // The zip is first saved inside the module data folder, not at the target. A
                // failure while writing it therefore leaves any existing file at the target
                // untouched.
                zip.Save(strTmpFolder + @"\" + System.IO.Path.GetFileName(strPath));

                // The final copy overwrites the target. If this step throws
                // UnauthorizedAccessException, the staged zip still exists for the fallback below.
                System.IO.File.Copy(strTmpFolder + @"\" + strFile, strPath, true); //覆蓋原有檔案
                success = true;//存檔成功
            }
            catch (Exception ex)
            {
                // Only an exception whose type is exactly UnauthorizedAccessException gets the
                // fallback offer; derived types and all other errors are only written to the error
                // log.
                if (ex.GetType() == typeof(System.UnauthorizedAccessException))
                {
                    if (MessageBox.Show(SysFuns.GetContentMsg("Alert-UAC",strPath,CultureInfo.CurrentUICulture.Name), "程式訊息...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)//無法存入，改存至使用者文件資料夾
                    {
                        // On Yes, the staged zip is copied to the user's Documents folder under
                        // the same file name, and strPath is updated so the success message and
                        // form title show where it really went. If access was denied before the
                        // zip was staged, no copy happens and success stays false.
                        string strDocumentsPath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        if (System.IO.File.Exists(strTmpFolder + @"\" + strFile))
                        {
                            strPath = strDocumentsPath + @"\" + System.IO.Path.GetFileName(strPath); //使用者文件資料夾路徑
                            System.IO.File.Copy(strTmpFolder + @"\" + strFile, strPath, true);//使用者文件資料夾
                            success = true;//存檔成功
                        }
                    }
                }
                else
                    SysFuns.WriteErrLog(ex, SysFuns.THCSModules.FREEWAY_111, "SaveFREEWAYFiles()");
            }
            finally
            {
                // Cleanup runs whether the save succeeded, fell back or failed. The zip object is
                // disposed before the staged files are deleted, so no handle from it is still open
                // on them.
                zip.Dispose();
                if (System.IO.File.Exists(strTmpFolder + @"\" + strDmxFile))
                    System.IO.File.Delete(strTmpFolder + @"\" + strDmxFile);

                // Deleting the staged zip here means a later save with the same name always starts
                // with a fresh archive.
                if (System.IO.File.Exists(strTmpFolder + @"\" + strFile))
                    System.IO.File.Delete(strTmpFolder + @"\" + strFile);

                if (success)
                {
                    // On success the form's Text becomes the saved path, which BindHtml then uses
                    // to name the report and to find the chart image.
                    this.Text = strPath;
                    MessageBox.Show(SysFuns.GetContentMsg("Alert-SaveSuccessfully", strPath, CultureInfo.CurrentUICulture.Name), "程式訊息...", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // A declined fallback, a failed fallback and a logged error all end with this
                    // same failure message.
                    MessageBox.Show(SysFuns.GetContentMsg("Alert-SaveFailed", CultureInfo.CurrentUICulture.Name), "程式訊息...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            this.Cursor = Cursors.Default;
        }
        
        //讀入FREEWAY檔案
        public void ReadFREEWAYFiles(string strPath)
        {
            // Loads an analysis archive. Every entry is checked and then extracted into the module
            // data folder, overwriting files of the same name, and the .dmx entry found is handed
            // to ReadXmlFile. Any failure, including one in the XML read, shows the same
            // format-error message and is logged. Extracted files are left in the folder
            // afterward.
            this.Cursor = Cursors.WaitCursor;
            string strTmpFolder = SysFuns.ModuleDataPath(SysFuns.THCSModules.FREEWAY_111);
            string strDmxFile = string.Empty;

            ZipFile reader = null;
            try
            {
                // Opening the archive and everything after it is inside the try, so a missing or
                // corrupt file also ends in the format-error message.
                reader = ZipFile.Read(strPath);
                foreach (ZipEntry entry in reader)
                {
                    // Each entry name is checked before that entry is extracted. Entries that
                    // passed earlier have already been written to disk when a later entry is
                    // rejected.
                    if (!IsEntryInsideFolder(strTmpFolder, entry.FileName))
                    {
                        // The archive is disposed before throwing, and disposed again in the catch
                        // block.
                        reader.Dispose();
                        throw new Exception("Invalid entry name: " + entry.FileName);
                    }
                    // The extension match is case-sensitive, so an entry ending in .DMX is
                    // extracted but not used. If several .dmx entries exist, the last one listed
                    // wins.
                    if (Path.GetExtension(entry.FileName) == ".dmx")
                        strDmxFile = entry.FileName;
                    // Existing files of the same name in the module data folder are overwritten
                    // without asking.
                    entry.Extract(strTmpFolder, ExtractExistingFileAction.OverwriteSilently);
                }
                reader.Dispose();
                // An archive with no .dmx entry is rejected by throwing, so it reaches the same
                // error path as a bad archive.
                if (strDmxFile.Length > 0)
                    ReadXmlFile(strTmpFolder + @"\" + strDmxFile);
                else
                    throw new Exception("No .dmx file.");
            }
            catch (Exception ex)
            {
                // The reader is still null if ZipFile.Read itself failed, so this guard avoids a
                // NullReferenceException in the handler.
                if (reader != null) reader.Dispose();
                // The user sees one generic format-error message for every failure, and the detail
                // goes only to the error log.
                string msg = SysFuns.GetContentMsg("XmlError-FormatError", strPath, CultureInfo.CurrentUICulture.Name) + "\n";
                MessageBox.Show(msg, "程式訊息...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SysFuns.WriteErrLog(ex, SysFuns.THCSModules.FREEWAY_111, "ReadFREEWAYFiles");
            }

            this.Cursor = Cursors.Default;
        }

        //確認壓縮檔項目解壓後位於指定資料夾內
        private static bool IsEntryInsideFolder(string baseFolder, string entryName)
        {
            // Returns true only if the entry would extract to a path under the base folder. A null
            // or empty base folder means the current directory.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            // The trailing separator keeps a sibling folder from passing the check. Without it,
            // C:\Data would be a prefix of C:\Data2\x.dmx.
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            // GetFullPath resolves any ".." segments. For example, with base C:\Data\, the entry
            // "..\evil.dmx" becomes C:\evil.dmx and fails the check, while "sub/a.dmx" becomes
            // C:\Data\sub\a.dmx and passes. A rooted entry name replaces the base in Combine, so
            // it passes only if it already lies under the base.
            string targetPath = Path.GetFullPath(Path.Combine(basePath, entryName));
            // The comparison ignores case, matching how Windows treats path case.
            return targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
    }
}
