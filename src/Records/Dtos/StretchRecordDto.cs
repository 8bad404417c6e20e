using System;

namespace Zalvotia.Ics.Stretch.Records.Dtos;

/// <summary>
/// 张拉记录 对象
/// </summary>
[Serializable]
public class StretchRecordDto : CreateUpdateStretchRecordDto
{
    /// <summary>
    /// 主键
    /// </summary>
    public Guid Id { get; set; }
}
