/*
 * Computes a level-of-service grade for a freeway section. getQe turns an hourly volume into a
 * rounded per-lane equivalent flow, and getQmax looks up a basic capacity from the direction flag,
 * lane count and speed. getVC and getSVL turn these, and a speed against a speed value, into two
 * ratios. FreeWayNoTerrainResult takes all of these values from the caller and builds a
 * FreeWayResult; it does not recompute VC or SVL from the other values. Its grade is a letter from
 * IntervalVC plus a digit from IntervalU.
 */
using System;
using System.Globalization;

namespace FREEWAY_111
{
    public class FreeWayFuns
    {
        /// <summary>
        /// 計算小客車當量
        /// </summary>
        /// <param name="N"></param>
        /// <param name="Q60"></param>
        /// <param name="PHF"></param>
        /// <param name="Psu"></param>
        /// <param name="Pt4"></param>
        /// <param name="Esu"></param>
        /// <param name="Et4"></param>
        /// <param name="OS"></param>
        /// <returns></returns>
        public static double getQe(int N, int Q60, double PHF, double Psu, double Pt4, double Esu, double Et4, bool OS)
        {
            // Scales volume by 1/PHF, adds the extra weight of the two percentage shares (divided
            // by 100) and splits the result over the lanes, rounding to a whole number. Example:
            // Q60=3000, PHF=0.9, Psu=10, Esu=1.5, Pt4=5, Et4=2 gives 3333.33 × 1.1 = 3666.67,
            // which is 1833 for N=2 with OS true.
            double Qe = 0;
            // With OS false the total is divided by N+1 rather than N, so the same inputs with N=2
            // give 3666.67/3 = 1222. A PHF of 0, or N of 0 with OS true, gives infinity, which
            // Math.Round leaves unchanged.
            if (OS == false)
                Qe = Math.Round((Q60 / PHF) * (1 + ((Psu / 100) * (Esu - 1)) + ((Pt4 / 100) * (Et4 - 1))) / (N + 1), 0, MidpointRounding.AwayFromZero);
            else
                Qe = Math.Round((Q60 / PHF) * (1 + ((Psu / 100) * (Esu - 1)) + ((Pt4 / 100) * (Et4 - 1))) / N, 0, MidpointRounding.AwayFromZero);
            return Qe;
        }

        /// <summary>
        /// 計算基本容量
        /// </summary>
        /// <param name="N"></param>
        /// <param name="Vf"></param>
        /// <param name="OS"></param>
        /// <returns></returns>
        public static double getQmax(int N, int Vf, bool OS)
        {
            // The zero start value is returned whenever Vf is not 100, 105, 110 or 115, because no
            // switch has a default for Vf.
            double Qmax = 0;
            // ===== 單方向路段  =====
            if (OS == true)
            {
                // In the one-direction table, capacity falls by 50 for each step down in Vf and by
                // 50 per step up in lanes. Any N other than 2 or 3, including 1 or 0, uses the
                // four-lane row.
                switch (N)
                {
                    //  ===== 雙車道  =====
                    case 2:
                        switch (Vf)
                        {
                            case 115:
                                Qmax = 2050;
                                break;

                            case 110:
                                Qmax = 2000;
                                break;

                            case 105:
                                Qmax = 1950;
                                break;

                            case 100:
                                Qmax = 1900;
                                break;

                        } // switch
                        break;


                    //  ===== 三車道  =====
                    case 3:
                        switch (Vf)
                        {
                            case 115:
                                Qmax = 2000;
                                break;

                            case 110:
                                Qmax = 1950;
                                break;

                            case 105:
                                Qmax = 1900;
                                break;

                            case 100:
                                Qmax = 1850;
                                break;
                        } // switch
                        break;


                    //  ===== 四車道以上  =====
                    default:
                        switch (Vf)
                        {
                            case 115:
                                Qmax = 1950;
                                break;

                            case 110:
                                Qmax = 1900;
                                break;

                            case 105:
                                Qmax = 1850;
                                break;

                            case 100:
                                Qmax = 1800;
                                break;
                        } // switch
                        break;
                }
            }
            // ===== 雙方向路段  =====
            else
            {
                // The two-direction table only separates N=2 from every other N, so 1, 3 or more
                // lanes all read the default row.
                switch (N)
                {
                    //  ===== 雙車道  =====
                    case 2:
                        switch (Vf)
                        {
                            case 115:
                                Qmax = 1730;
                                break;

                            case 110:
                                Qmax = 1700;
                                break;

                            case 105:
                                Qmax = 1670;
                                break;

                            case 100:
                                Qmax = 1630;
                                break;
                        }
                        break;


                    default:
                        switch (Vf)
                        {
                            case 115:
                                Qmax = 1760;
                                break;

                            case 110:
                                Qmax = 1725;
                                break;

                            case 105:
                                Qmax = 1690;
                                break;

                            case 100:
                                Qmax = 1650;
                                break;
                        }
                        break;
                }
            }
            return Qmax;
        }// end function getQmax

        /// <summary>
        /// 計算Qe/Qmax
        /// </summary>
        /// <param name="Qe"></param>
        /// <param name="Qmax"></param>
        /// <returns></returns>
        public static double getVC(double Qe, double Qmax)
        {
            // Rounds to two places, so 1833/1950 = 0.940 gives 0.94. If Qmax is 0, the result is
            // infinity, or NaN when Qe is also 0.
            double VC = Math.Round(Qe / Qmax, 2, MidpointRounding.AwayFromZero);

            return VC;
        }// end function getVC

        /// <summary>
        /// 計算V/U
        /// </summary>
        /// <param name="VL"></param>
        /// <param name="S"></param>
        /// <returns></returns>
        public static double getSVL(double VL, int S)
        {
            // S is divided by VL, so S=90 and VL=110 gives 0.818, which rounds to 0.82.
            double SVL = Math.Round(S / VL, 2, MidpointRounding.AwayFromZero);
            return SVL;
        }

        /// <summary>
        /// 判斷結果
        /// </summary>
        /// <param name="Qe"></param>
        /// <param name="Qmax"></param>
        /// <param name="VC"></param>
        /// <param name="VL"></param>
        /// <param name="S"></param>
        /// <param name="SVL"></param>
        /// <returns></returns>
        public static FreeWayResult FreeWayNoTerrainResult(double Qe, double Qmax, double VC, int VL, int S, double SVL)
        {
            // Copies every input unchanged into the result, so a caller gets back exactly the VC
            // and SVL it passed in, even if they do not match Qe and Qmax.
            FreeWayResult NoTerrainResult = new FreeWayResult();
            NoTerrainResult.Qe = Qe;
            NoTerrainResult.Qmax = Qmax;
            NoTerrainResult.VC = VC;
            NoTerrainResult.VL = VL;
            NoTerrainResult.S = S;
            NoTerrainResult.SVL = SVL;
            // Below 75 the speed check overrides both ratios and always gives "F-". The branch on
            // Qe and Qmax only decides whether a digit from SVL is added and which message text is
            // used.
            if (Qe <= Qmax)
            {                
                if (S < 75)
                {
                    NoTerrainResult.LOS = "F-";
                    // The language test compares the culture name exactly, so any culture other
                    // than "zh-TW" gets the English text.
                    NoTerrainResult.msg = (System.Globalization.CultureInfo.CurrentUICulture.Name == "zh-TW") ? "※ Qe必須小於Qmax，且速率小於75公里 /小時已為車流不穩定狀態" : "※ Qe should smaller than Qmax and Traffic flow is under unstable situation when the speed is lower than 75kph.";
                }
                else
                {
                    // Builds a two-character grade. With VC=0.94 and SVL=0.82 this gives "E" and
                    // "2", so LOS is "E2".
                    string los1 = IntervalVC(VC);
                    string los2 = IntervalU(SVL);
                    NoTerrainResult.LOS = los1 + los2;
                    NoTerrainResult.msg = "";
                }

            }
            else
            {
                if (S < 75)
                {
                    NoTerrainResult.LOS = "F-";
                    NoTerrainResult.msg = (System.Globalization.CultureInfo.CurrentUICulture.Name == "zh-TW") ? "※ 速率小於75公里 /小時已為車流不穩定狀態" : "※ Traffic flow is under unstable situation when the speed is lower than 75kph.";
                }
                else
                {
                    string los1 = IntervalVC(VC);
                    // When Qe exceeds Qmax, the digit is replaced by "-", and the letter still
                    // comes from the VC passed in.
                    string los2 = "-";
                    NoTerrainResult.LOS = los1 + los2;
                    NoTerrainResult.msg = "";
                }
            }
            return NoTerrainResult;
        }

        #region 判斷服務等級

        /// <summary>
        /// 區間判斷(VC)
        /// </summary>
        /// <param name="VC"></param>
        /// <returns></returns>
        public static string IntervalVC(double VC)
        {
            string str = "";
            // Each band includes its upper bound, so exactly 0.25 is "A" and exactly 1.00 is "E".
            // Anything above 1, and NaN (all comparisons false), falls through to "F".
            if (VC <= 0.25)
            {
                str = "A";
            }
            else if (VC > 0.25 && VC <= 0.5)
            {
                str = "B";
            }
            else if (VC > 0.5 && VC <= 0.8)
            {
                str = "C";
            }
            else if (VC > 0.8 && VC <= 0.9)
            {
                str = "D";
            }
            else if (VC > 0.9 && VC <= 1.00)
            {
                str = "E";
            }
            else
            {
                str = "F";
            }
            return str;
        }

        /// <summary>
        /// 區間判斷(U)
        /// </summary>
        /// <param name="U"></param>
        /// <returns></returns>
        public static string IntervalU(double U)
        {
            string str = "";
            // Digits run opposite to the ratio: a lower SVL gives a higher digit. Each band
            // includes its lower bound, so 0.4 is "4" and 0.9 or more is "1". NaN also ends in
            // "1".
            if (U < 0.4)
            {
                str = "5";
            }
            else if (U >= 0.4 && U < 0.6)
            {
                str = "4";
            }
            else if (U >= 0.6 && U < 0.8)
            {
                str = "3";
            }
            else if (U >= 0.8 && U < 0.9)
            {
                str = "2";
            }
            else
            {
                str = "1";
            }
            return str;
        }
        #endregion
    }
 

    /// <summary>
    /// Holds the values copied in by FreeWayNoTerrainResult plus the grade it chose. LOS and msg
    /// stay null if an instance is built directly and never filled.
    /// </summary>
    public class FreeWayResult
    {
        public double Qe { get; set; }
        public double Qmax { get; set; }
        public double VC { get; set; }
        public int VL { get; set; }
        public int S { get; set; }
        public double SVL { get; set; }
        /// <summary>
        /// Either "F-", a VC letter followed by a digit, or a VC letter followed by "-".
        /// </summary>
        public string LOS { get; set; }
        /// <summary>
        /// Empty string when a grade is computed from the ratios, and a language-dependent notice
        /// when speed is below 75.
        /// </summary>
        public string msg { get; set; }
    }
}
