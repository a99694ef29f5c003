/*
 * Offered in the main window's list, where the first value is preselected.
 */
namespace FastRecord
{
    /// <summary>
    /// 追加到文件时前面的换行
    /// </summary>
    public enum LineFeed
    {
        NoLineFeed,
        LineFeed,
        DoubleLineFeed
    }
}
