using System;

namespace Zalvotia.Ics.Stretch.Records.Dtos;

/// <summary>
/// 新增张拉详情 对象
/// </summary>
[Serializable]
public class CreateStretchDetailDto : UpdateStretchDetailDto
{
    /// <summary>
    /// 设备编号
    /// </summary>
    public string DeviceNo { get; set; }


    /// <summary>
    /// 桥梁编号
    /// </summary>
    public string BridgeNo { get; set; }


    /// <summary>
    /// 孔道位置
    /// </summary>
    public string HoleLocation { get; set; }
}
