/*
 * Values fill the main window's naming list as they are, so renaming one changes what users see.
 */
namespace FastRecord
{
    /// <summary>
    /// 新建便签时文件的命名方式
    /// </summary>
    public enum FRFileNames
    {
        FastRecord_n,
        FirstFewWords,
        n,
        n_FirstFewWords,
        year_month_day_n,
        year_month_day_n_FirstFewWords,
        year_month_day_time
    }
}
