/*
 * Event handlers for a form with left and right input sides. They range-check the numeric columns
 * of the dgv602 grid and keep the two nudAlen spinners equal. Changing a lane count or length
 * empties that side's advanced-setting lists (shortLanes, reservedLane, HOVLane, elevation,
 * slope). chkRightTurnOn shows or hides the right-side controls and resizes groups by intPercent,
 * and speed-limit choices map to a value in nudVsu. On activation the MDI parent's simulation
 * functions are switched by whether a .txt input file named after the window title exists, and on
 * close a .jpg of the same name is deleted.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using THCSCommon;

namespace FREEWAY_111
{
    public partial class FrmComplicatedAnalysis : Form
    {
        private void dgv602_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The row's error text is cleared first; the checks below report through a message
            // box, so they set it back to empty instead of filling it.
            this.dgv602.Rows[e.RowIndex].ErrorText = "";
            // Column 1 is parsed as a double and must lie in 1 to 9999 inclusive, so 0 and 10000
            // are rejected. Text that does not parse at all is not rejected by this handler.
            if (e.ColumnIndex == 1)
            {
                double value = 0;
                if (double.TryParse(e.FormattedValue.ToString(), out value))
                {
                    if ((value < 1) || (value > 9999))
                    {
                        // Setting Cancel keeps the edit in this cell, so the user must change the
                        // value before leaving it.
                        e.Cancel = true;
                        this.dgv602.Rows[e.RowIndex].ErrorText = "";
                        string messageText = userUICulture == "zh-TW" ? "流率欄位為正整數，值域1~9999，請重新輸入。" : "Flow of each nodes need to be a positive integer between 1 to 9999.";
                        MessageBox.Show(messageText);
                        return;
                    }
                }
            }
            // Columns 2 to 6 all use the same inclusive 0 to 100 check and the same message. For
            // example, 100 passes and 101 is rejected.
            if (e.ColumnIndex == 2)
            {
                double value = 0;
                if (double.TryParse(e.FormattedValue.ToString(), out value))
                {
                    if ((value < 0) || (value > 100))
                    {
                        e.Cancel = true;
                        this.dgv602.Rows[e.RowIndex].ErrorText = "";
                        string messageText = userUICulture == "zh-TW" ? "節點的車種比例欄位為0或正整數，值域0~100，請重新輸入。" : "Node setting error: % of every vehicle type must be a nonnegative integer.";
                        MessageBox.Show(messageText);
                        return;
                    }
                }
            }
            if (e.ColumnIndex == 3)
            {
                double value = 0;
                if (double.TryParse(e.FormattedValue.ToString(), out value))
                {
                    if ((value < 0) || (value > 100))
                    {
                        e.Cancel = true;
                        this.dgv602.Rows[e.RowIndex].ErrorText = "";
                        string messageText = userUICulture == "zh-TW" ? "節點的車種比例欄位為0或正整數，值域0~100，請重新輸入。" : "Node setting error: % of every vehicle type must be a nonnegative integer.";
                        MessageBox.Show(messageText);
                        return;
                    }
                }
            }
            if (e.ColumnIndex == 4)
            {
                double value = 0;
                if (double.TryParse(e.FormattedValue.ToString(), out value))
                {
                    if ((value < 0) || (value > 100))
                    {
                        e.Cancel = true;
                        this.dgv602.Rows[e.RowIndex].ErrorText = "";
                        string messageText = userUICulture == "zh-TW" ? "節點的車種比例欄位為0或正整數，值域0~100，請重新輸入。" : "Node setting error: % of every vehicle type must be a nonnegative integer.";
                        MessageBox.Show(messageText);
                        return;
                    }
                }
            }
            if (e.ColumnIndex == 5)
            {
                double value = 0;
                if (double.TryParse(e.FormattedValue.ToString(), out value))
                {
                    if ((value < 0) || (value > 100))
                    {
                        e.Cancel = true;
                        this.dgv602.Rows[e.RowIndex].ErrorText = "";
                        string messageText = userUICulture == "zh-TW" ? "節點的車種比例欄位為0或正整數，值域0~100，請重新輸入。" : "Node setting error: % of every vehicle type must be a nonnegative integer.";
                        MessageBox.Show(messageText);
                        return;
                    }
                }
            }
            if (e.ColumnIndex == 6)
            {
                double value = 0;
                if (double.TryParse(e.FormattedValue.ToString(), out value))
                {
                    if ((value < 0) || (value > 100))
                    {
                        e.Cancel = true;
                        this.dgv602.Rows[e.RowIndex].ErrorText = "";
                        string messageText = userUICulture == "zh-TW" ? "節點的車種比例欄位為0或正整數，值域0~100，請重新輸入。" : "Node setting error: % of every vehicle type must be a nonnegative integer.";
                        MessageBox.Show(messageText);
                    }
                }
            }
        }
        /// <summary>
        /// Setting the other spinner raises its own ValueChanged handler. That handler finds both
        /// values equal and does not write back, so the mirroring stops after one step. A change to
        /// either spinner therefore runs both handlers and clears both sides' advanced lists.
        /// </summary>
        private void nudAlenLeft_ValueChanged(object sender, EventArgs e)
        {
            if (nudAlenRight.Value != nudAlenLeft.Value)
            {
                nudAlenRight.Value = nudAlenLeft.Value;
            }

            // The warning appears only when the left side actually holds advanced data, but the
            // clear below always runs.
            if (shortLanesLeft.Count != 0 || reservedLaneLeft.Count != 0 || HOVLaneLeft.Count != 0 || elevationLeft.Count != 0 || slopeLeft.Count != 0)
            {
                MessageBox.Show("請使用者重新輸入進階設定參數! (路肩或爬坡道、坡度、保留 / 專用道)");
            }
            ClearAdvancedDataLeft();
        }
        private void nudAlenRight_ValueChanged(object sender, EventArgs e)
        {
            if (nudAlenRight.Value != nudAlenLeft.Value)
            {
                nudAlenLeft.Value = nudAlenRight.Value;
            }

            // The right-side warning is shown only while chkRightTurnOn is checked. The right
            // lists are cleared whether or not it is checked.
            if (chkRightTurnOn.Checked)
            {
                if (shortLanesRight.Count != 0 || reservedLaneRight.Count != 0 || HOVLaneRight.Count != 0 || elevationRight.Count != 0 || slopeRight.Count != 0)
                {
                    MessageBox.Show("請使用者重新輸入進階設定參數! (路肩或爬坡道、坡度、保留 / 專用道)");
                }
            }
            ClearAdvancedDataRight();
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Opens a modal dialog over AnalysisList and passes this form to it.
            FrmShowAnalysisList frm = new FrmShowAnalysisList(this, AnalysisList);
            frm.ShowDialog();
        }
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }
        private void FrmComplicatedAnalysis_Activated(object sender, EventArgs e)
        {
            // The analysis name is the window title without its extension. For example, a title of
            // "Case1.txt" gives "Case1", and the input path becomes
            // userAppPath\Data\FREEWAY_111\Case1.txt. This runs on every activation, so the
            // parent's simulation functions follow whichever child window is active.
            string strAnalysisName = Path.GetFileNameWithoutExtension(this.Text);
            string strInputFile = SysFuns.userAppPath + @"\Data\FREEWAY_111\" + strAnalysisName + ".txt";
            frmMain thisMdi = (frmMain)MdiParent;
            if (!File.Exists(strInputFile))
            {
                thisMdi.SimFunEnable(false, strAnalysisName);
            }
            else
            {
                thisMdi.SimFunEnable(true, strAnalysisName);
            } 
        }
        private void chkRightTurnOn_CheckedChanged(object sender, EventArgs e)
        {
            // Turning the right side on shows its grid and group and restores the taller layout.
            // The base heights are scaled by intPercent with integer division; for example,
            // intPercent 125 gives 254*125/100 = 317.
            if (chkRightTurnOn.Checked)
            {
                this.groupBox2.Enabled = true;
                this.chkShoulderRight.BackColor = Color.Transparent;
                this.btnSelection1Right.BackColor = Color.Transparent;
                this.btnSelection4Right.BackColor = Color.Transparent;
                this.btnSelection3Right.BackColor = Color.Transparent;
                this.label42.Visible = true;
                this.dgv602.Visible = true;
                this.groupBox5.Visible = true;
                this.grpCarLaneRatio.Height = 254 * intPercent / 100;//254
                this.grpResult.Height = 603 * intPercent / 100;
                this.panel6.Height = 656 * intPercent / 100;
                //----允許在右車道上繪圖
                if (chart1.Series.Count > 0) chart1.Series[1].Enabled = true;

                // The right lists are also emptied when the side is turned on, so no earlier
                // advanced data carries over.
                shortLanesRight.Clear();
                reservedLaneRight.Clear();
                elevationRight.Clear();
                slopeRight.Clear();
                HOVLaneRight.Clear();
            }
            else 
            {
                // Turning the right side off hides its controls, shrinks the layout and resets its
                // inputs to fixed values.
                this.groupBox2.Enabled = false;
                this.chkShoulderRight.BackColor = Color.WhiteSmoke;
                this.btnSelection1Right.BackColor = Color.WhiteSmoke;
                this.btnSelection4Right.BackColor = Color.WhiteSmoke;
                this.btnSelection3Right.BackColor = Color.WhiteSmoke;
                this.label42.Visible = false;
                this.dgv602.Visible = false;
                this.groupBox5.Visible = false;
                this.grpCarLaneRatio.Height = 135 * intPercent / 100;//135
                this.grpResult.Height = 450 * intPercent / 100;
                this.panel6.Height = 540 * intPercent / 100;
                //---禁止在右車道上繪圖
                if (chart1.Series.Count > 0) chart1.Series[1].Enabled = false;

                //---不打勾車道假設---
                nudWidRight.Value = 3.5M;
                chkShoulderRight.Checked = false;
                nudShrRight.Value = 2.5M;
                nudVsuRight.Value = 100;
                cboSpeedLimit1Right.SelectedIndex = 0;
                cboSpeedLimit2Right.SelectedIndex = 0;

                //---重新產生右側細部設定表格---
                shortLanesRight.Clear();
                reservedLaneRight.Clear();
                elevationRight.Clear();
                slopeRight.Clear();
                HOVLaneRight.Clear();

                // The grid is rebuilt with setting.nP rows. Row 0 is labelled as the warm-up
                // period and later rows are numbered i+1, so nP = 3 gives Warm-up, 2, 3.
                dgv602.Rows.Clear();
                for (int i = 0; i < setting.nP; ++i)
                {
                    dgv602.Rows.Add();
                    if (i == 0)
                    {
                        dgv602.Rows[i].Cells[0].Value = userUICulture == "zh-TW" ? "熱機時段!" : "Warm-up";
                    }
                    else
                    {
                        dgv602.Rows[i].Cells[0].Value = i + 1;
                    }
                }
            }
        }
        private void FrmComplicatedAnalysis_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Deletes the .jpg that shares the analysis name. FileInfo.Delete does not throw when
            // the file is absent.
            string strAnalysisName = Path.GetFileNameWithoutExtension(this.Text);

            //--刪除圖檔
            FileInfo newPicFile = new FileInfo(SysFuns.userAppPath + @"\Data\FREEWAY_111\" + strAnalysisName + ".jpg");
            newPicFile.Delete();
        }
        private void cboSpeedLimit1Left_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Speed limit 90 maps to 100, 100 to 105, and 110 to 115 in nudVsuLeft, followed by
            // Set_CapVc_Left. Any other item leaves the value unchanged.
            if ((string)cboSpeedLimit1Left.SelectedItem == "90")
            {
                nudVsuLeft.Value = 100;
                Set_CapVc_Left();
            }
            else if ((string)cboSpeedLimit1Left.SelectedItem == "100")
            {
                nudVsuLeft.Value = 105;
                Set_CapVc_Left();
            }
            else if ((string)cboSpeedLimit1Left.SelectedItem == "110")
            {
                nudVsuLeft.Value = 115;
                Set_CapVc_Left();
            }
        }
        private void cboSpeedLimit1Right_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the same speed-limit mapping as the left side but writes to nudVsuRight, and
            // this handler makes no other call.
            if ((string)cboSpeedLimit1Right.SelectedItem == "90")
            {
                nudVsuRight.Value = 100;
            }
            else if ((string)cboSpeedLimit1Right.SelectedItem == "100")
            {
                nudVsuRight.Value = 105;
            }
            else if ((string)cboSpeedLimit1Right.SelectedItem == "110")
            {
                nudVsuRight.Value = 115;
            }
        }
        private void nudNfastLeft_ValueChanged(object sender, EventArgs e)
        {
            // With 4 lanes the shoulder box is unchecked and locked, and any other count unlocks
            // it. Set_CapVc_Left runs after the shoulder state is updated in both branches.
            if (nudNfastLeft.Value == 4)
            {
                chkShoulderLeft.Checked = false;
                chkShoulderLeft.Enabled = false;
                Set_CapVc_Left();
            }
            else
            {
                chkShoulderLeft.Enabled = true;
                Set_CapVc_Left();
            }
            // This warning checks only three lists, leaving out elevation and slope, yet
            // ClearAdvancedDataLeft below still empties all five.
            if (shortLanesLeft.Count != 0 || reservedLaneLeft.Count != 0 || HOVLaneLeft.Count != 0)
            {
                MessageBox.Show("請使用者重新輸入進階設定參數! (路肩或爬坡道、保留 / 專用道)");
            }
            ClearAdvancedDataLeft();
        }
        private void nudNfastRight_ValueChanged(object sender, EventArgs e)
        {
            // Mirrors nudNfastLeft_ValueChanged for the right side, using chkShoulderRight and
            // Set_CapVc_Right.
            if (nudNfastRight.Value == 4)
            {
                chkShoulderRight.Checked = false;
                chkShoulderRight.Enabled = false;
                Set_CapVc_Right();
            }
            else
            {
                chkShoulderRight.Enabled = true;
                Set_CapVc_Right();
            }
            if (shortLanesRight.Count != 0 || reservedLaneRight.Count != 0 || HOVLaneRight.Count != 0)
            {
                MessageBox.Show("請使用者重新輸入進階設定參數! (路肩或爬坡道、保留 / 專用道)");
            }
            ClearAdvancedDataRight();
        }
        /// <summary>
        /// Empties all five left-side advanced lists. It is called whenever a left-side value that
        /// those lists depend on changes.
        /// </summary>
        private void ClearAdvancedDataLeft()
        {
            shortLanesLeft.Clear();
            reservedLaneLeft.Clear();
            HOVLaneLeft.Clear();
            elevationLeft.Clear();
            slopeLeft.Clear();
        }
        /// <summary>
        /// The right-side counterpart, called from the right lane-count and lane-length handlers.
        /// </summary>
        private void ClearAdvancedDataRight()
        {
            shortLanesRight.Clear();
            reservedLaneRight.Clear();
            HOVLaneRight.Clear();
            elevationRight.Clear();
            slopeRight.Clear();
        }

        #region Dispose
        /// <summary>
        /// The designer components container is disposed only when disposing is true. base.Dispose
        /// runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
