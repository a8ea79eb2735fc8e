/*
 * Serializes the analysis form's current inputs to an XML file and validates edits to the first
 * node flow grid. SaveFileToXml builds a fixed tree in a set order: basic project text, simulation
 * settings, detectors, then for each of the two links their geometry, short lanes, grade sections,
 * reserved lanes, HOV lanes and node flow grid rows. It reads form controls and the form's own
 * lists, then writes the file with one call at the end. Both AddXmlNode overloads create, attach
 * and return each element so the caller can nest children under it. dgv601_CellValidating enforces
 * numeric ranges on that grid's flow and vehicle share columns.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Ionic.Zip;
using THCSCommon;

namespace FREEWAY_111
{
    public partial class FrmComplicatedAnalysis : Form
    {
        /// <summary>
        ///  《合併道路(FREEWAY_15)分析彙總檔案輸出格式副檔說明-雙車道郊區公路分析程式(FREEWAY_111).doc》
        ///  3. XML 資料格式
        /// </summary>
        public void SaveFileToXml(string strPath)
        {
            // Switches the cursor to the wait cursor before the document is built; this method
            // does not set it back.
            Cursor = Cursors.WaitCursor;

            // The whole tree is built in memory and only reaches disk at the Save call at the end,
            // so a failure while reading the form leaves any existing file untouched.
            XmlDocument xmlDoc = new XmlDocument();
            // The declaration is written as version 1.0 with UTF-8 encoding; the empty third
            // argument leaves out the standalone attribute.
            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", ""));

            // Root element that every section below hangs from; its Description attribute holds a
            // fixed label rather than form data.
            XmlNode PreNode = xmlDoc.CreateNode(XmlNodeType.Element, "THCS_FREEWAY_111", "");
            XmlAttribute Attr = xmlDoc.CreateAttribute("Description");
            Attr.Value = "雙車道郊區公路分析程式_分析資料檔案";
            PreNode.Attributes.Append(Attr);
            xmlDoc.AppendChild(PreNode);

            // Each section node is created with empty content and a Description attribute, then
            // filled with one child element per value; the returned node is kept so those children
            // can be appended to it.
            XmlNode BaseInfomation = AddXmlNode(xmlDoc, PreNode, "BaseInfomation", "", "Description", "基本資料");     
            AddXmlNode(xmlDoc, BaseInfomation, "People", txtPeople.Text);
            AddXmlNode(xmlDoc, BaseInfomation, "Company", txtCompany.Text);
            AddXmlNode(xmlDoc, BaseInfomation, "Boss", txtBoss.Text);
            AddXmlNode(xmlDoc, BaseInfomation, "Period", txtPeriod.Text);
            // The element name is written exactly as spelled here, and the tag and value pairs in
            // this block follow the form's text boxes one to one.
            AddXmlNode(xmlDoc, BaseInfomation, "Peroject", txtProject.Text);
            AddXmlNode(xmlDoc, BaseInfomation, "Path", txtPath.Text);
            AddXmlNode(xmlDoc, BaseInfomation, "StoE", txtStoE.Text);
            // Uses the date picker's displayed Text, so the saved string follows the picker's
            // current format rather than a fixed date format.
            AddXmlNode(xmlDoc, BaseInfomation, "Date", dtpDate.Text);
            AddXmlNode(xmlDoc, BaseInfomation, "AnalysisYear", txtAnalysisYear.Text);   
            // Parent for all the simulation and geometry sections that follow; the order in which
            // they are appended here is the order they appear in the file.
            XmlNode AnalysisData = AddXmlNode(xmlDoc, PreNode, "AnalysisData", "", "Description", "分析資料");

            XmlNode Setting = AddXmlNode(xmlDoc, AnalysisData, "Setting", "", "Description", "模擬設定");
            // Numbers are written with ToString and no culture argument, so decimal separators
            // follow the current thread culture.
            AddXmlNode(xmlDoc, Setting, "Run", setting.nRun.ToString());
            AddXmlNode(xmlDoc, Setting, "P", setting.nP.ToString());
            AddXmlNode(xmlDoc, Setting, "warm", setting.warm.ToString());
            AddXmlNode(xmlDoc, Setting, "dur", setting.dur.ToString());
            AddXmlNode(xmlDoc, Setting, "Beg", setting.tBeg.ToString());
            AddXmlNode(xmlDoc, Setting, "End", setting.tEnd.ToString());

            // List sections use a pattern of one count element followed by elements whose names
            // carry the item index as a suffix; two detectors give dMain 2, distance0 and
            // distance1.
            XmlNode Detectors = AddXmlNode(xmlDoc, AnalysisData, "Detectors", "", "Description", "偵測器設定");
            // An empty list still writes its count element as "0", so the count tag is present in
            // both branches.
            if (detectors.Count > 0)
            {
                AddXmlNode(xmlDoc, Detectors, "dMain", detectors.Count.ToString());
                for (int i = 0; i < detectors.Count; i++)
                {
                    AddXmlNode(xmlDoc, Detectors, "distance" + i.ToString(), detectors[i].distance.ToString());
                }
            }
            else
            {
                AddXmlNode(xmlDoc, Detectors, "dMain", "0");
            }

            // Geometry of the first link, read straight from the numeric up-down controls' Value
            // and written in the same order as the controls are listed here.
            XmlNode LenLeft = AddXmlNode(xmlDoc, AnalysisData, "LenLeft", "", "Description", "節線1設定");
            AddXmlNode(xmlDoc, LenLeft, "AlenLeft", nudAlenLeft.Value.ToString());
            AddXmlNode(xmlDoc, LenLeft, "NfastLeft", nudNfastLeft.Value.ToString());
            AddXmlNode(xmlDoc, LenLeft, "WidLeft", nudWidLeft.Value.ToString());
            AddXmlNode(xmlDoc, LenLeft, "ShrLeft", nudShrLeft.Value.ToString());
            // Writes the shoulder type value held on the form, not a control's text.
            AddXmlNode(xmlDoc, LenLeft, "ShoulderLeftType", ShoulderLeftType.ToString());
            // Stores the combo box's SelectedIndex rather than its text; no selection is written
            // as -1.
            AddXmlNode(xmlDoc, LenLeft, "SpeedLimit1Left", cboSpeedLimit1Left.SelectedIndex.ToString());
            AddXmlNode(xmlDoc, LenLeft, "VsuLeft", nudVsuLeft.Value.ToString());
            AddXmlNode(xmlDoc, LenLeft, "SpeedLimit2Left", cboSpeedLimit2Left.SelectedIndex.ToString());
            AddXmlNode(xmlDoc, LenLeft, "CapLeft", nudCapLeft.Value.ToString());
            AddXmlNode(xmlDoc, LenLeft, "VcLeft", nudVcLeft.Value.ToString());

            // Short lane entries for the first link; each one writes five indexed elements, so
            // count 2 yields iSide0 through laneWidth1.
            XmlNode shortLanesLeft = AddXmlNode(xmlDoc, AnalysisData, "shortLanesLeft", "", "Description", "節線1路肩或爬坡道設定");
            if (this.shortLanesLeft.Count > 0)
            {
                AddXmlNode(xmlDoc, shortLanesLeft, "sLLeft", this.shortLanesLeft.Count.ToString());
                for (int i = 0; i < this.shortLanesLeft.Count; i++)
                {
                    // The element is named iSide but its value comes from the entry's iType field.
                    AddXmlNode(xmlDoc, shortLanesLeft, "iSide" + i.ToString(), this.shortLanesLeft[i].iType.ToString());
                    AddXmlNode(xmlDoc, shortLanesLeft, "startPoint" + i.ToString(), this.shortLanesLeft[i].startPoint.ToString());
                    AddXmlNode(xmlDoc, shortLanesLeft, "endPoint" + i.ToString(), this.shortLanesLeft[i].endPoint.ToString());
                    AddXmlNode(xmlDoc, shortLanesLeft, "laneNumbers" + i.ToString(), this.shortLanesLeft[i].laneNumbers.ToString());
                    AddXmlNode(xmlDoc, shortLanesLeft, "laneWidth" + i.ToString(), this.shortLanesLeft[i].laneWidth.ToString());
                }
            }
            else
            {
                AddXmlNode(xmlDoc, shortLanesLeft, "sLLeft", "0");
            }

            // Grade data for the first link is written from one of two sources: the elevation list
            // if it has items, otherwise the slope list, otherwise neither.
            XmlNode slopeLeft = AddXmlNode(xmlDoc, AnalysisData, "slopeLeft", "", "Description", "節線1坡度路段設定");
            // The elevation list is null-checked here, while the other lists in this method are
            // read without a null check.
            if (this.elevationLeft != null && this.elevationLeft.Count != 0)
            {
                // In this branch eLeft carries the count and sLeft is forced to "0", so at most
                // one of the two counts is non-zero in the saved file.
                AddXmlNode(xmlDoc, slopeLeft, "eLeft", elevationLeft.Count.ToString());
                AddXmlNode(xmlDoc, slopeLeft, "sLeft", "0");
                for (int i = 0; i < this.elevationLeft.Count; i++)
                {
                    // Elevation entries write only start and elevation per index, with no end
                    // element.
                    AddXmlNode(xmlDoc, slopeLeft, "start" + i.ToString(), this.elevationLeft[i].start.ToString());
                    AddXmlNode(xmlDoc, slopeLeft, "elevation" + i.ToString(), this.elevationLeft[i].elevation.ToString());
                }
            }
            else if (this.slopeLeft != null && this.slopeLeft.Count != 0)
            {
                // Reached only when the elevation list is null or empty; now sLeft carries the
                // count and eLeft is "0".
                AddXmlNode(xmlDoc, slopeLeft, "eLeft", "0");
                AddXmlNode(xmlDoc, slopeLeft, "sLeft", this.slopeLeft.Count.ToString());
                for (int i = 0; i < this.slopeLeft.Count; i++)
                {
                    // Slope entries write three indexed elements: start, end and slope.
                    AddXmlNode(xmlDoc, slopeLeft, "start" + i.ToString(), this.slopeLeft[i].start.ToString());
                    AddXmlNode(xmlDoc, slopeLeft, "end" + i.ToString(), this.slopeLeft[i].end.ToString());
                    AddXmlNode(xmlDoc, slopeLeft, "slope" + i.ToString(), this.slopeLeft[i].slope.ToString());
                }
            }
            else
            {
                // With neither list populated both counts are written as "0" and no indexed
                // elements follow.
                AddXmlNode(xmlDoc, slopeLeft, "eLeft", "0");
                AddXmlNode(xmlDoc, slopeLeft, "sLeft", "0");
            }

            // Reserved lane entries write seven indexed elements each, starting with lane type and
            // section bounds and ending with three vehicle type values.
            XmlNode reservedLaneLeft = AddXmlNode(xmlDoc, AnalysisData, "reservedLaneLeft", "", "Description", "節線1保留專用道設定");
            if (this.reservedLaneLeft.Count > 0)
            {
                AddXmlNode(xmlDoc, reservedLaneLeft, "rLeft", this.reservedLaneLeft.Count.ToString());
                for (int i = 0; i < this.reservedLaneLeft.Count; i++)
                {
                    AddXmlNode(xmlDoc, reservedLaneLeft, "laneType" + i.ToString(), this.reservedLaneLeft[i].laneType.ToString());
                    AddXmlNode(xmlDoc, reservedLaneLeft, "startPoint" + i.ToString(), this.reservedLaneLeft[i].startPoint.ToString());
                    AddXmlNode(xmlDoc, reservedLaneLeft, "endPoint" + i.ToString(), this.reservedLaneLeft[i].endPoint.ToString());
                    AddXmlNode(xmlDoc, reservedLaneLeft, "controlWay" + i.ToString(), this.reservedLaneLeft[i].controlWay.ToString());
                    AddXmlNode(xmlDoc, reservedLaneLeft, "carType1" + i.ToString(), this.reservedLaneLeft[i].carType1.ToString());
                    AddXmlNode(xmlDoc, reservedLaneLeft, "carType2" + i.ToString(), this.reservedLaneLeft[i].carType2.ToString());
                    AddXmlNode(xmlDoc, reservedLaneLeft, "carType3" + i.ToString(), this.reservedLaneLeft[i].carType3.ToString());
                }
            }
            else
            {
                AddXmlNode(xmlDoc, reservedLaneLeft, "rLeft", "0");
            }

            // HOV entries write nine indexed elements each; unlike reserved lanes they carry no
            // start or end point.
            XmlNode HOVLaneLeft = AddXmlNode(xmlDoc, AnalysisData, "HOVLaneLeft", "", "Description", "節線1HOV設定");
            if (this.HOVLaneLeft.Count > 0)
            {
                AddXmlNode(xmlDoc, HOVLaneLeft, "hLeft", this.HOVLaneLeft.Count.ToString());
                for (int i = 0; i < this.HOVLaneLeft.Count; i++)
                {
                    AddXmlNode(xmlDoc, HOVLaneLeft, "laneType" + i.ToString(), this.HOVLaneLeft[i].laneType.ToString());
                    AddXmlNode(xmlDoc, HOVLaneLeft, "carType1" + i.ToString(), this.HOVLaneLeft[i].carType1.ToString());
                    AddXmlNode(xmlDoc, HOVLaneLeft, "carType2" + i.ToString(), this.HOVLaneLeft[i].carType2.ToString());
                    AddXmlNode(xmlDoc, HOVLaneLeft, "carType3" + i.ToString(), this.HOVLaneLeft[i].carType3.ToString());
                    AddXmlNode(xmlDoc, HOVLaneLeft, "Car" + i.ToString(), this.HOVLaneLeft[i].Car.ToString());
                    AddXmlNode(xmlDoc, HOVLaneLeft, "TourBus" + i.ToString(), this.HOVLaneLeft[i].TourBus.ToString());
                    AddXmlNode(xmlDoc, HOVLaneLeft, "OtherCar" + i.ToString(), this.HOVLaneLeft[i].OtherCar.ToString());
                    AddXmlNode(xmlDoc, HOVLaneLeft, "ComeIn" + i.ToString(), this.HOVLaneLeft[i].ComeIn.ToString());
                    AddXmlNode(xmlDoc, HOVLaneLeft, "Leave" + i.ToString(), this.HOVLaneLeft[i].Leave.ToString());
                }
            }
            else
            {
                AddXmlNode(xmlDoc, HOVLaneLeft, "hLeft", "0");
            }

            // The section and its count element are named dgv610, but the rows come from the
            // dgv601 grid.
            XmlNode dgv610 = AddXmlNode(xmlDoc, AnalysisData, "dgv610", "", "Description", "節點610流率設定");
            // A child element with the same name as its parent holds the grid's row count.
            AddXmlNode(xmlDoc, dgv610, "dgv610", this.dgv601.Rows.Count.ToString());
            for (int i = 0; i < this.dgv601.Rows.Count; i++)
            {
                // The first cell is converted without a null check, unlike the other six cells of
                // the row.
                AddXmlNode(xmlDoc, dgv610, "colNo" + i.ToString(), dgv601.Rows[i].Cells[0].Value.ToString());
                // A null cell is written as an empty string, which AddXmlNode turns into an
                // element with no text child rather than omitting it.
                if (dgv601.Rows[i].Cells[1].Value != null) { AddXmlNode(xmlDoc, dgv610, "colName" + i.ToString(), dgv601.Rows[i].Cells[1].Value.ToString()); } else { AddXmlNode(xmlDoc, dgv610, "colName" + i.ToString(), ""); }
                if (dgv601.Rows[i].Cells[2].Value != null) { AddXmlNode(xmlDoc, dgv610, "Column1" + i.ToString(), dgv601.Rows[i].Cells[2].Value.ToString()); } else { AddXmlNode(xmlDoc, dgv610, "Column1" + i.ToString(), ""); }
                if (dgv601.Rows[i].Cells[3].Value != null) { AddXmlNode(xmlDoc, dgv610, "Column2" + i.ToString(), dgv601.Rows[i].Cells[3].Value.ToString()); } else { AddXmlNode(xmlDoc, dgv610, "Column2" + i.ToString(), ""); }
                if (dgv601.Rows[i].Cells[4].Value != null) { AddXmlNode(xmlDoc, dgv610, "Column3" + i.ToString(), dgv601.Rows[i].Cells[4].Value.ToString()); } else { AddXmlNode(xmlDoc, dgv610, "Column3" + i.ToString(), ""); }
                if (dgv601.Rows[i].Cells[5].Value != null) { AddXmlNode(xmlDoc, dgv610, "Column4" + i.ToString(), dgv601.Rows[i].Cells[5].Value.ToString()); } else { AddXmlNode(xmlDoc, dgv610, "Column4" + i.ToString(), ""); }
                if (dgv601.Rows[i].Cells[6].Value != null) { AddXmlNode(xmlDoc, dgv610, "Column5" + i.ToString(), dgv601.Rows[i].Cells[6].Value.ToString()); } else { AddXmlNode(xmlDoc, dgv610, "Column5" + i.ToString(), ""); }

            }
            // Second link geometry mirrors the first, with one extra leading element that stores
            // the RightTurnOn value held on the form.
            XmlNode LenRight = AddXmlNode(xmlDoc, AnalysisData, "LenRight", "", "Description", "節線2設定");
            AddXmlNode(xmlDoc, LenRight, "RightTurnOn", this.RightTurnOn.ToString());
            AddXmlNode(xmlDoc, LenRight, "AlenRight", nudAlenRight.Value.ToString());
            AddXmlNode(xmlDoc, LenRight, "NfastRight", nudNfastRight.Value.ToString());
            AddXmlNode(xmlDoc, LenRight, "WidRight", nudWidRight.Value.ToString());
            AddXmlNode(xmlDoc, LenRight, "ShrRight", nudShrRight.Value.ToString());
            AddXmlNode(xmlDoc, LenRight, "ShoulderRightType", ShoulderRightType.ToString());
            // Stores the selected index of the combo box, as for the first link.
            AddXmlNode(xmlDoc, LenRight, "SpeedLimit1Right", cboSpeedLimit1Right.SelectedIndex.ToString());
            AddXmlNode(xmlDoc, LenRight, "VsuRight", nudVsuRight.Value.ToString());
            AddXmlNode(xmlDoc, LenRight, "SpeedLimit2Right", cboSpeedLimit2Right.SelectedIndex.ToString());

            AddXmlNode(xmlDoc, LenRight, "CapRight", nudCapRight.Value.ToString());
            AddXmlNode(xmlDoc, LenRight, "VcRight", nudVcRight.Value.ToString());

            // Same five-element layout per short lane entry as the first link, counted under
            // sLRight.
            XmlNode shortLanesRight = AddXmlNode(xmlDoc, AnalysisData, "shortLanesRight", "", "Description", "節線2路肩或爬坡道設定");
            if (this.shortLanesRight.Count > 0)
            {
                AddXmlNode(xmlDoc, shortLanesRight, "sLRight", this.shortLanesRight.Count.ToString());
                for (int i = 0; i < this.shortLanesRight.Count; i++)
                {
                    AddXmlNode(xmlDoc, shortLanesRight, "iSide" + i.ToString(), this.shortLanesRight[i].iType.ToString());
                    AddXmlNode(xmlDoc, shortLanesRight, "startPoint" + i.ToString(), this.shortLanesRight[i].startPoint.ToString());
                    AddXmlNode(xmlDoc, shortLanesRight, "endPoint" + i.ToString(), this.shortLanesRight[i].endPoint.ToString());
                    AddXmlNode(xmlDoc, shortLanesRight, "laneNumbers" + i.ToString(), this.shortLanesRight[i].laneNumbers.ToString());
                    AddXmlNode(xmlDoc, shortLanesRight, "laneWidth" + i.ToString(), this.shortLanesRight[i].laneWidth.ToString());
                }
            }
            else
            {
                AddXmlNode(xmlDoc, shortLanesRight, "sLRight", "0");
            }

            // Same precedence as the first link: elevation list first, then slope list, then both
            // counts "0".
            XmlNode slopeRight = AddXmlNode(xmlDoc, AnalysisData, "slopeRight", "", "Description", "節線2坡度路段設定");
            if (this.elevationRight != null && this.elevationRight.Count != 0)
            {
                // eRight carries the elevation count while sRight is fixed to "0".
                AddXmlNode(xmlDoc, slopeRight, "eRight", this.elevationRight.Count.ToString());
                AddXmlNode(xmlDoc, slopeRight, "sRight", "0");
                for (int i = 0; i < this.elevationRight.Count; i++)
                {
                    AddXmlNode(xmlDoc, slopeRight, "start" + i.ToString(), this.elevationRight[i].start.ToString());
                    AddXmlNode(xmlDoc, slopeRight, "elevation" + i.ToString(), this.elevationRight[i].elevation.ToString());
                }
            }
            else if (this.slopeRight != null && this.slopeRight.Count != 0)
            {
                // Only reached when the elevation list is null or empty.
                AddXmlNode(xmlDoc, slopeRight, "eRight", "0");
                AddXmlNode(xmlDoc, slopeRight, "sRight", this.slopeRight.Count.ToString());
                for (int i = 0; i < this.slopeRight.Count; i++)
                {
                    AddXmlNode(xmlDoc, slopeRight, "start" + i.ToString(), this.slopeRight[i].start.ToString());
                    AddXmlNode(xmlDoc, slopeRight, "end" + i.ToString(), this.slopeRight[i].end.ToString());
                    AddXmlNode(xmlDoc, slopeRight, "slope" + i.ToString(), this.slopeRight[i].slope.ToString());
                }
            }
            else
            {
                // Neither list is populated, so both counts are written as "0".
                AddXmlNode(xmlDoc, slopeRight, "eRight", "0");
                AddXmlNode(xmlDoc, slopeRight, "sRight", "0");
            }

            // Reserved lane entries for the second link, with the same seven indexed elements as
            // the first.
            XmlNode reservedLaneRight = AddXmlNode(xmlDoc, AnalysisData, "reservedLaneRight", "", "Description", "節線2保留專用道設定");
            if (this.reservedLaneRight.Count > 0)
            {
                AddXmlNode(xmlDoc, reservedLaneRight, "rRight", this.reservedLaneRight.Count.ToString());
                for (int i = 0; i < this.reservedLaneRight.Count; i++)
                {
                    AddXmlNode(xmlDoc, reservedLaneRight, "laneType" + i.ToString(), this.reservedLaneRight[i].laneType.ToString());
                    AddXmlNode(xmlDoc, reservedLaneRight, "startPoint" + i.ToString(), this.reservedLaneRight[i].startPoint.ToString());
                    AddXmlNode(xmlDoc, reservedLaneRight, "endPoint" + i.ToString(), this.reservedLaneRight[i].endPoint.ToString());
                    AddXmlNode(xmlDoc, reservedLaneRight, "controlWay" + i.ToString(), this.reservedLaneRight[i].controlWay.ToString());
                    AddXmlNode(xmlDoc, reservedLaneRight, "carType1" + i.ToString(), this.reservedLaneRight[i].carType1.ToString());
                    AddXmlNode(xmlDoc, reservedLaneRight, "carType2" + i.ToString(), this.reservedLaneRight[i].carType2.ToString());
                    AddXmlNode(xmlDoc, reservedLaneRight, "carType3" + i.ToString(), this.reservedLaneRight[i].carType3.ToString());
                }
            }
            else
            {
                AddXmlNode(xmlDoc, reservedLaneRight, "rRight", "0");
            }

            // HOV entries for the second link, with the same nine indexed elements as the first.
            XmlNode HOVLaneRight = AddXmlNode(xmlDoc, AnalysisData, "HOVLaneRight", "", "Description", "節線2HOV設定");
            if (this.HOVLaneRight.Count > 0)
            {
                AddXmlNode(xmlDoc, HOVLaneRight, "hRight", this.HOVLaneRight.Count.ToString());
                for (int i = 0; i < this.HOVLaneRight.Count; i++)
                {
                    AddXmlNode(xmlDoc, HOVLaneRight, "laneType" + i.ToString(), this.HOVLaneRight[i].laneType.ToString());
                    AddXmlNode(xmlDoc, HOVLaneRight, "carType1" + i.ToString(), this.HOVLaneRight[i].carType1.ToString());
                    AddXmlNode(xmlDoc, HOVLaneRight, "carType2" + i.ToString(), this.HOVLaneRight[i].carType2.ToString());
                    AddXmlNode(xmlDoc, HOVLaneRight, "carType3" + i.ToString(), this.HOVLaneRight[i].carType3.ToString());
                    AddXmlNode(xmlDoc, HOVLaneRight, "Car" + i.ToString(), this.HOVLaneRight[i].Car.ToString());
                    AddXmlNode(xmlDoc, HOVLaneRight, "TourBus" + i.ToString(), this.HOVLaneRight[i].TourBus.ToString());
                    AddXmlNode(xmlDoc, HOVLaneRight, "OtherCar" + i.ToString(), this.HOVLaneRight[i].OtherCar.ToString());
                    AddXmlNode(xmlDoc, HOVLaneRight, "ComeIn" + i.ToString(), this.HOVLaneRight[i].ComeIn.ToString());
                    AddXmlNode(xmlDoc, HOVLaneRight, "Leave" + i.ToString(), this.HOVLaneRight[i].Leave.ToString());
                }
            }
            else
            {
                AddXmlNode(xmlDoc, HOVLaneRight, "hRight", "0");
            }

            // The section and count element are named dgv611 but read from the dgv602 grid,
            // matching the dgv610 and dgv601 pairing above.
            XmlNode dgv611 = AddXmlNode(xmlDoc, AnalysisData, "dgv611", "", "Description", "節點611流率設定");
            AddXmlNode(xmlDoc, dgv611, "dgv611", this.dgv602.Rows.Count.ToString());
            for (int i = 0; i < this.dgv602.Rows.Count; i++)
            {
                // As with the first grid, cell 0 is converted directly while cells 1 to 6 fall
                // back to an empty string when null.
                AddXmlNode(xmlDoc, dgv611, "colNo" + i.ToString(), dgv602.Rows[i].Cells[0].Value.ToString());
                if (dgv602.Rows[i].Cells[1].Value != null) { AddXmlNode(xmlDoc, dgv611, "colName" + i.ToString(), dgv602.Rows[i].Cells[1].Value.ToString()); } else { AddXmlNode(xmlDoc, dgv611, "colName" + i.ToString(), ""); }
                if (dgv602.Rows[i].Cells[2].Value != null) { AddXmlNode(xmlDoc, dgv611, "Column1" + i.ToString(), dgv602.Rows[i].Cells[2].Value.ToString()); } else { AddXmlNode(xmlDoc, dgv611, "Column1" + i.ToString(), ""); }
                if (dgv602.Rows[i].Cells[3].Value != null) { AddXmlNode(xmlDoc, dgv611, "Column2" + i.ToString(), dgv602.Rows[i].Cells[3].Value.ToString()); } else { AddXmlNode(xmlDoc, dgv611, "Column2" + i.ToString(), ""); }
                if (dgv602.Rows[i].Cells[4].Value != null) { AddXmlNode(xmlDoc, dgv611, "Column3" + i.ToString(), dgv602.Rows[i].Cells[4].Value.ToString()); } else { AddXmlNode(xmlDoc, dgv611, "Column3" + i.ToString(), ""); }
                if (dgv602.Rows[i].Cells[5].Value != null) { AddXmlNode(xmlDoc, dgv611, "Column4" + i.ToString(), dgv602.Rows[i].Cells[5].Value.ToString()); } else { AddXmlNode(xmlDoc, dgv611, "Column4" + i.ToString(), ""); }
                if (dgv602.Rows[i].Cells[6].Value != null) { AddXmlNode(xmlDoc, dgv611, "Column5" + i.ToString(), dgv602.Rows[i].Cells[6].Value.ToString()); } else { AddXmlNode(xmlDoc, dgv611, "Column5" + i.ToString(), ""); }
            }

            // Only the write to disk is guarded; the error is logged under this method's name and
            // rethrown, so the caller still receives the exception. Errors raised while building
            // the tree are not logged here.
            try { xmlDoc.Save(strPath); }
            catch (Exception exc) { SysFuns.WriteErrLog(exc, SysFuns.THCSModules.FREEWAY_111, "SaveFileToXml()"); throw; }
        }

        /// <summary>
        /// Creates an element with no namespace, attaches it as the last child of PreNode and
        /// returns it, which lets the caller either nest further children under it or ignore the
        /// result.
        /// </summary>
        private XmlNode AddXmlNode(XmlDocument xmlDoc, XmlNode PreNode, string NodeName, string NodeContent)
        {
           
            XmlNode xmlNode = xmlDoc.CreateNode(XmlNodeType.Element, NodeName, "");
            // Empty content adds no text node, so the element is saved as an empty tag; a null
            // NodeContent would throw here.
            if (NodeContent.Length > 0)
            {
                XmlText xmltext = xmlDoc.CreateTextNode(NodeContent);
                xmlNode.AppendChild(xmltext);              
            }
            // Appending happens after the text is set, so siblings keep the order of the calls.
            PreNode.AppendChild(xmlNode);
            return xmlNode;
        }

        /// <summary>
        /// Same as the four-argument overload, but it can also attach one attribute; the section
        /// builders above pass empty content and use this to set the Description label.
        /// </summary>
        private XmlNode AddXmlNode(XmlDocument xmlDoc, XmlNode PreNode, string NodeName, string NodeContent, string AttributeName, string AttributeContent)
        {

            XmlNode xmlNode = xmlDoc.CreateNode(XmlNodeType.Element, NodeName, "");
            // An empty attribute name skips the attribute entirely, while an empty attribute value
            // is still written.
            if (AttributeName.Length > 0)
            {
                XmlAttribute xmlAttr = xmlDoc.CreateAttribute(AttributeName);
                xmlAttr.Value = AttributeContent;
                xmlNode.Attributes.Append(xmlAttr);
            }
            // Content is checked independently of the attribute, so an element may have an
            // attribute, text, both or neither.
            if (NodeContent.Length > 0)
            {
                XmlText xmltext = xmlDoc.CreateTextNode(NodeContent);
                xmlNode.AppendChild(xmltext);
            }
            PreNode.AppendChild(xmlNode);
            return xmlNode;
        }

        #region --檢查節點之車種比例與正整數--
        /// <summary>
        /// Runs when a cell of dgv601 is about to lose focus with an edited value; a value outside
        /// the allowed range cancels the change so the user must correct it.
        /// </summary>
        private void dgv601_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Clears any earlier row error text before checking the current cell, so an old
            // message does not stay after a valid edit.
            dgv601.Rows[e.RowIndex].ErrorText = "";
            double dValue = 0;
            // Column 1 holds the flow value and must lie between 1 and 9999; 0 or 10000 is
            // rejected, 9999 is accepted.
            if (e.ColumnIndex == 1)
            {
                // Only text that parses as a double is range-checked; non-numeric text fails
                // TryParse and passes this handler without a message.
                if (double.TryParse(e.FormattedValue.ToString(), out dValue))
                {
                    // The check is on range only, so a value such as 2.5 parses and is accepted
                    // even though the message asks for an integer.
                    if (dValue < 1 || dValue > 9999)
                    {
                        // Setting Cancel keeps focus in the cell and leaves the edited text in
                        // place until the user enters a valid value.
                        e.Cancel = true;
                        dgv601.Rows[e.RowIndex].ErrorText = "";
                        // The message language is picked by comparing userUICulture with "zh-TW";
                        // any other culture gets the English text.
                        MessageBox.Show(userUICulture == "zh-TW" ? "流率欄位為正整數，值域1~9999，請重新輸入。" : "Flow of each nodes need to be a positive integer between 1 to 9999.");
                    }
                }
            }
            // Columns 2 to 6 hold vehicle type shares and each must lie between 0 and 100
            // inclusive; 150 is rejected, 0 and 100 pass. Each column is checked on its own, so
            // the shares are not required to add up to 100.
            if (e.ColumnIndex == 2)
            {
                if (double.TryParse(e.FormattedValue.ToString(), out dValue))
                {
                    if (dValue < 0 || dValue > 100)
                    {
                        e.Cancel = true;
                        dgv601.Rows[e.RowIndex].ErrorText = "";
                        MessageBox.Show(userUICulture == "zh-TW" ? "節點的車種比例欄位為0或正整數，值域0~100，請重新輸入。" : "Node setting error: % of every vehicle type must be a nonnegative integer.");
                    }
                }
            }
            if (e.ColumnIndex == 3)
            {
                if (double.TryParse(e.FormattedValue.ToString(), out dValue))
                {
                    if (dValue < 0 || dValue > 100)
                    {
                        e.Cancel = true;
                        dgv601.Rows[e.RowIndex].ErrorText = "";
                        MessageBox.Show(userUICulture == "zh-TW" ? "節點的車種比例欄位為0或正整數，值域0~100，請重新輸入。" : "Node setting error: % of every vehicle type must be a nonnegative integer.");
                    }
                }
            }
            if (e.ColumnIndex == 4)
            {
                if (double.TryParse(e.FormattedValue.ToString(), out dValue))
                {
                    if (dValue < 0 || dValue > 100)
                    {
                        e.Cancel = true;
                        dgv601.Rows[e.RowIndex].ErrorText = "";
                        MessageBox.Show(userUICulture == "zh-TW" ? "節點的車種比例欄位為0或正整數，值域0~100，請重新輸入。" : "Node setting error: % of every vehicle type must be a nonnegative integer.");
                    }
                }
            }
            if (e.ColumnIndex == 5)
            {
                if (double.TryParse(e.FormattedValue.ToString(), out dValue))
                {
                    if (dValue < 0 || dValue > 100)
                    {
                        e.Cancel = true;
                        dgv601.Rows[e.RowIndex].ErrorText = "";
                        MessageBox.Show(userUICulture == "zh-TW" ? "節點的車種比例欄位為0或正整數，值域0~100，請重新輸入。" : "Node setting error: % of every vehicle type must be a nonnegative integer.");
                    }
                }
            }
            // Column 6 is the last column checked; column 0 has no rule in this handler.
            if (e.ColumnIndex == 6)
            {
                if (double.TryParse(e.FormattedValue.ToString(), out dValue))
                {
                    if (dValue < 0 || dValue > 100)
                    {
                        e.Cancel = true;
                        dgv601.Rows[e.RowIndex].ErrorText = "";
                        MessageBox.Show(userUICulture == "zh-TW" ? "節點的車種比例欄位為0或正整數，值域0~100，請重新輸入。" : "Node setting error: % of every vehicle type must be a nonnegative integer.");
                    }
                }
            }
        }
        #endregion
    }
}
