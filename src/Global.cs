/*
 * Holds one static flag shared program-wide, false until some code sets it.
 */
namespace FREEWAY_111
{
    public static class Global
    {
        /// <summary>路肩或爬坡道設定已變更</summary>
        public static bool shortLanesChange;
    }
}
