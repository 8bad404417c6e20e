using Zalvotia.Ics.Stretch.Enums;

using System;
using System.Collections.Generic;

namespace Zalvotia.Ics.Stretch.Records.Dtos;

/// <summary>
/// 张拉详情新增 对象
/// </summary>
[Serializable]
public class UpdateStretchDetailDto
{
    /// <summary>
    /// 张拉时间
    /// </summary>
    public DateTime RecordTime { get; set; }

    /// <summary>
    /// 张拉吨位控制
    /// </summary>
    public double TensionControl { get; set; }

    /// <summary>
    /// 编号
    /// </summary>
    public string Hole { get; set; }

    /// <summary>
    /// 张拉模式
    /// </summary>
    public StretchRecordMode StretchMode { get; set; }

    /// <summary>
    /// 实际伸长量
    /// </summary>
    public double ActualElongation { get; set; }

    /// <summary>
    /// 实际张拉力
    /// </summary>
    public double ActualLoad { get; set; }

    /// <summary>
    /// 理论张拉力
    /// </summary>
    public double TheoryLoad { get; set; }

    /// <summary>
    /// 理论伸长量
    /// </summary>
    public double TheoryElongation { get; set; }

    /// <summary>
    /// 伸长量偏差
    /// </summary>
    public double ElongationMargin { get; set; }



    /// <summary>
    /// 张拉吨位（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A110Load { get; set; }
    /// <summary>
    /// 张拉压力（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A110Pressure { get; set; }
    /// <summary>
    /// 伸长量Mm（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A110Elongation { get; set; }


    /// <summary>
    /// 张拉吨位（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A210Load { get; set; }
    /// <summary>
    /// 张拉压力（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A210Pressure { get; set; }
    /// <summary>
    /// 伸长量Mm（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A210Elongation { get; set; }

    /// <summary>
    /// 张拉吨位（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A120Load { get; set; }
    /// <summary>
    /// 张拉压力（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A120Pressure { get; set; }
    /// <summary>
    /// 伸长量Mm（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A120Elongation { get; set; }

    /// <summary>
    /// 张拉吨位（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A220Load { get; set; }
    /// <summary>
    /// 张拉压力（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A220Pressure { get; set; }
    /// <summary>
    /// 伸长量Mm（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A220Elongation { get; set; }

    /// <summary>
    /// 张拉吨位（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A150Load { get; set; }
    /// <summary>
    /// 张拉压力（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A150Pressure { get; set; }
    /// <summary>
    /// 伸长量Mm（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A150Elongation { get; set; }

    /// <summary>
    /// 张拉吨位（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A250Load { get; set; }
    /// <summary>
    /// 张拉压力（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A250Pressure { get; set; }
    /// <summary>
    /// 伸长量Mm（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A250Elongation { get; set; }


    /// <summary>
    /// 张拉吨位（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A1100Load { get; set; }
    /// <summary>
    /// 张拉压力（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A1100Pressure { get; set; }
    /// <summary>
    /// 伸长量Mm（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A1100Elongation { get; set; }

    /// <summary>
    /// 张拉吨位（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A2100Load { get; set; }
    /// <summary>
    /// 张拉压力（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A2100Pressure { get; set; }
    /// <summary>
    /// 伸长量Mm（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A2100Elongation { get; set; }

    /// <summary>
    /// 张拉吨位（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A1110Load { get; set; }
    /// <summary>
    /// 张拉压力（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A1110Pressure { get; set; }
    /// <summary>
    /// 伸长量Mm（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A1110Elongation { get; set; }

    /// <summary>
    /// 张拉吨位（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A2110Load { get; set; }
    /// <summary>
    /// 张拉压力（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A2110Pressure { get; set; }
    /// <summary>
    /// 伸长量Mm（0-初应力 ，10% ，20%     、50%   、10% 、100%  ）
    /// </summary>
    public double A2110Elongation { get; set; }




    /// <summary>
    /// 张拉端1-实际伸长值
    /// </summary>
    public double A1ActualElongation { get; set; }

    /// <summary>
    /// 张拉端1-回缩量
    /// </summary>
    public double A1RetractionAmount { get; set; }

    /// <summary>
    /// 张拉端2-实际伸长值
    /// </summary>
    public double A2ActualElongation { get; set; }

    /// <summary>
    /// 张拉端2-回缩量
    /// </summary>
    public double A2RetractionAmount { get; set; }


    /// <summary>
    /// 张拉端1-数据
    /// </summary>
    public List<double[]> Data1 { get; set; }

    /// <summary>
    /// 张拉端1-油泵编号
    /// </summary>
    public string JackNo1 { get; set; }

    /// <summary>
    /// 张拉端1-油表编号
    /// </summary>
    public string OilPressureGaugeNo1 { get; set; }

    /// <summary>
    /// 张拉端1-千斤顶校准日期
    /// </summary>
    public DateTime? CalibrationDate1 { get; set; }


    /// <summary>
    /// 张拉端2-数据
    /// </summary>
    public List<double[]> Data2 { get; set; }

    /// <summary>
    /// 张拉端2-油泵编号
    /// </summary>
    public string JackNo2 { get; set; }

    /// <summary>
    /// 张拉端2-油表编号
    /// </summary>
    public string OilPressureGaugeNo2 { get; set; }

    /// <summary>
    /// 张拉端2-千斤顶校准日期
    /// </summary>
    public DateTime? CalibrationDate2 { get; set; }


    /// <summary>
    /// 锚口应力（两端）
    /// </summary>
    public double AnchorStress1 { get; set; }

    /// <summary>
    /// Second jack end's anchor stress; pairs with AnchorStress1 under the shared "both ends"
    /// summary above.
    /// </summary>
    public double AnchorStress2 { get; set; }

    /// <summary>
    /// 锚外量测平均伸长量（两端）
    /// </summary>
    public double AnchorElongation1 { get; set; }

    /// <summary>
    /// Second jack end's outside-anchor average elongation; pairs with AnchorElongation1.
    /// </summary>
    public double AnchorElongation2 { get; set; }

}
