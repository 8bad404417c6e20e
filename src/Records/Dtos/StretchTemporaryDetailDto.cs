using System;

namespace Zalvotia.Ics.Stretch.Records.Dtos;

/// <summary>
/// 临时张拉详情 对象
/// </summary>
[Serializable]
public class StretchTemporaryDetailDto : CreateStretchDetailDto
{
}
