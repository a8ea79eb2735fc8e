/*
 * Stores run settings and derives the statistics window once at construction, so later edits to
 * warm, nP or dur leave tBeg and tEnd unchanged.
 */
namespace FREEWAY_111
{
    /// <summary>模擬設定：執行次數、時段數(含熱機時段)、熱機時間與每時段長度(秒)</summary>
    public class Setting
    {
        public double nRun;
        public double nP;
        public double warm;
        public double dur;
        public double tBeg;
        public double tEnd;

        public Setting(double nRun, double nP, double warm, double dur)
        {
            this.nRun = nRun;
            this.nP = nP;
            this.warm = warm;
            this.dur = dur;
            this.tBeg = warm;                       //熱機時段結束後開始統計
            // With warm 900, nP 5 and dur 900, tEnd = 900 + 4 × 900 = 4500.
            this.tEnd = warm + (nP - 1) * dur;      //其餘時段各長 dur
        }
    }
}
