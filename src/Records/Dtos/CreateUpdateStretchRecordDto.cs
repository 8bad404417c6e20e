using Zalvotia.Ics.Stretch.Enums;

using System;
using System.Collections.Generic;

namespace Zalvotia.Ics.Stretch.Records.Dtos;

/// <summary>
/// 新增和修改 张拉记录 对象
/// </summary>
[Serializable]
public class CreateUpdateStretchRecordDto
{
    /// <summary>
    /// 设备编号
    /// </summary>
    public string DeviceNo { get; set; }

    /// <summary>
    /// 承包单位
    /// </summary>
    public string ContractingUnit { get; set; }

    /// <summary>
    /// 监理单位
    /// </summary>
    public string SupervisionUnit { get; set; }

    /// <summary>
    /// 项目名称
    /// </summary>
    public string Project { get; set; }

    /// <summary>
    /// 工程名称
    /// </summary>
    public string Engineering { get; set; }

    /// <summary>
    /// 桥梁编号
    /// </summary>
    public string BridgeNo { get; set; }

    /// <summary>
    /// 张拉时间
    /// </summary>
    public DateTime RecordTime { get; set; }

    /// <summary>
    /// 总股数
    /// </summary>
    public int SteelStrandCount { get; set; }

    /// <summary>
    /// 钢铰线标准强度（MPa）
    /// </summary>
    public string Strength { get; set; }

    /// <summary>
    /// 回缩量
    /// </summary>
    public double RetractionAmount { get; set; }

    /// <summary>
    /// 张拉模式
    /// </summary>
    public StretchRecordMode StretchMode { get; set; }

    /// <summary>
    /// 详情的标签
    /// </summary>
    public string DetailLabels { get; set; }

    /// <summary>
    /// 详情数据
    /// </summary>
    public List<CreateStretchDetailDto> Details { get; set; }
}
