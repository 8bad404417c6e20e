namespace Zalvotia.Ics.Stretch.Enums;

/// <summary>
/// 张拉模式
/// </summary>
public enum StretchRecordMode
{
    /// <summary>
    /// 单端张拉
    /// </summary>
    OneEnd = 0,

    /// <summary>
    /// 两端张拉
    /// </summary>
    BothEnds = 1
}
