using System;
using System.Collections.Generic;
using Zalvotia.Ics.Stretch.Enums;

namespace Zalvotia.Ics.Stretch.Records.Dtos
{
    /// <summary>
    /// Carries one tensioning record between client and service on create and update. It holds only
    /// data: no property is validated or derived here, so any link between the theoretical, actual
    /// and per-stage values must be checked by the code that consumes it.
    /// </summary>
    [Serializable]
    public class CreateUpdateStretchDetailDto
    {
        /// <summary>
        /// The four identifier strings are reference types with no default, so each stays null
        /// unless the caller sets it. Consumers should not assume they are filled in.
        /// </summary>
        public string DeviceNo { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so an omitted value arrives as DateTime.MinValue rather than
        /// null and cannot be told apart from a deliberate value by a null check.
        /// </summary>
        public DateTime RecordTime { get; set; }
        public string BridgeNo { get; set; }
        public string HoleLocation { get; set; }
        /// <summary>
        /// The doubles in this class all default to 0 when omitted, so a zero reading and a missing
        /// reading look the same to the receiver.
        /// </summary>
        public double TensionControl { get; set; }
        /// <summary>
        /// The per-stage fields that follow come in load, pressure and elongation triples, one
        /// triple per A1 and A2 stage. Their names join the jack label to the stage number with a
        /// trailing zero, so A110 is stage A1-1 and A1100 is stage A1-10; keep that pattern when
        /// adding a stage.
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
        /// 实际荷载
        /// </summary>
        public double ActualLoad { get; set; }

        /// <summary>
        /// 理论荷载
        /// </summary>
        public double TheoryLoad { get; set; }

        /// <summary>
        /// 理论伸长量
        /// </summary>
        public double TheoryElongation { get; set; }

        /// <summary>
        /// 理论伸长量偏差
        /// </summary>
        public double ElongationMargin { get; set; }

        /// <summary>
        /// A1-1张拉荷载
        /// </summary>
        public double A110Load { get; set; }

        /// <summary>
        /// A1-1张拉压力
        /// </summary>
        public double A110Pressure { get; set; }

        /// <summary>
        /// A1-1张拉伸长量
        /// </summary>
        public double A110Elongation { get; set; }

        /// <summary>
        /// A2-1张拉荷载
        /// </summary>
        public double A210Load { get; set; }

        /// <summary>
        /// A2-1张拉压力
        /// </summary>
        public double A210Pressure { get; set; }

        /// <summary>
        /// A2-1张拉伸长量
        /// </summary>
        public double A210Elongation { get; set; }

        /// <summary>
        /// A1-2张拉荷载
        /// </summary>
        public double A120Load { get; set; }

        /// <summary>
        /// A1-2张拉压力
        /// </summary>
        public double A120Pressure { get; set; }

        /// <summary>
        /// A1-2张拉伸长量
        /// </summary>
        public double A120Elongation { get; set; }

        /// <summary>
        /// A2-2张拉荷载
        /// </summary>
        public double A220Load { get; set; }

        /// <summary>
        /// A2-2张拉压力
        /// </summary>
        public double A220Pressure { get; set; }

        /// <summary>
        /// A2-2张拉伸长量
        /// </summary>
        public double A220Elongation { get; set; }

        /// <summary>
        /// A1-5张拉荷载
        /// </summary>
        public double A150Load { get; set; }

        /// <summary>
        /// A1-5张拉压力
        /// </summary>
        public double A150Pressure { get; set; }

        /// <summary>
        /// A1-5张拉伸长量
        /// </summary>
        public double A150Elongation { get; set; }

        /// <summary>
        /// A2-5张拉荷载
        /// </summary>
        public double A250Load { get; set; }

        /// <summary>
        /// A2-5张拉压力
        /// </summary>
        public double A250Pressure { get; set; }

        /// <summary>
        /// A2-5张拉伸长量
        /// </summary>
        public double A250Elongation { get; set; }

        /// <summary>
        /// A1-10张拉荷载
        /// </summary>
        public double A1100Load { get; set; }

        /// <summary>
        /// A1-10张拉压力
        /// </summary>
        public double A1100Pressure { get; set; }

        /// <summary>
        /// A1-10张拉伸长量
        /// </summary>
        public double A1100Elongation { get; set; }

        /// <summary>
        /// A2-10张拉荷载
        /// </summary>
        public double A2100Load { get; set; }

        /// <summary>
        /// A2-10张拉压力
        /// </summary>
        public double A2100Pressure { get; set; }

        /// <summary>
        /// A2-10张拉伸长量
        /// </summary>
        public double A2100Elongation { get; set; }

        /// <summary>
        /// A1-11张拉荷载
        /// </summary>
        public double A1110Load { get; set; }

        /// <summary>
        /// A1-11张拉压力
        /// </summary>
        public double A1110Pressure { get; set; }

        /// <summary>
        /// A1-11张拉伸长量
        /// </summary>
        public double A1110Elongation { get; set; }

        /// <summary>
        /// A2-11张拉荷载
        /// </summary>
        public double A2110Load { get; set; }

        /// <summary>
        /// A2-11张拉压力
        /// </summary>
        public double A2110Pressure { get; set; }

        /// <summary>
        /// A2-11张拉伸长量
        /// </summary>
        public double A2110Elongation { get; set; }

        /// <summary>
        /// A1实际伸长量
        /// </summary>
        public double A1ActualElongation { get; set; }

        /// <summary>
        /// A1回缩量
        /// </summary>
        public double A1RetractionAmount { get; set; }

        /// <summary>
        /// A2实际伸长量
        /// </summary>
        public double A2ActualElongation { get; set; }

        /// <summary>
        /// A2回缩量
        /// </summary>
        public double A2RetractionAmount { get; set; }

        /// <summary>
        /// 001张拉记录数据集
        /// </summary>
        public List<double[]> Data1 { get; set; }

        /// <summary>
        /// 001千斤顶编号
        /// </summary>
        public string JackNo1 { get; set; }

        /// <summary>
        /// 001油压表编号
        /// </summary>
        public string OilPressureGaugeNo1 { get; set; }

        /// <summary>
        /// 001检校日期
        /// </summary>
        public System.DateTime? CalibrationDate1 { get; set; }


        /// <summary>
        /// 002张拉记录数据集
        /// </summary>
        public List<double[]> Data2 { get; set; }

        /// <summary>
        /// 002千斤顶编号
        /// </summary>
        public string JackNo2 { get; set; }

        /// <summary>
        /// 002油压表编号
        /// </summary>
        public string OilPressureGaugeNo2 { get; set; }

        /// <summary>
        /// 002检校日期
        /// </summary>
        public System.DateTime? CalibrationDate2 { get; set; }
    }
}
