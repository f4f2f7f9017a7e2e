/*
 * Holds the GIV parameters and turns them into a one-step schedule. ConvertToSchData reads the
 * properties and fills a single SchStep with the currents, step, scan rate and range. It attaches
 * a step-end cut-off, and a voltage cut-off when EnableLimitV is set. It then disables sampling
 * conditions 0 to 4 and returns a Cycle-mode SchData that holds only that step.
 */
using System;
using System.Collections.Generic;

using LantaDor.Sequence.Schedule;

namespace LantaDor.Sequence.Technique.BAT
{
    /// <summary>
    /// GIV技术相关参数
    /// </summary>
    [Serializable]
    public class TechGIV
    {
        #region 电流设定

        /// <summary>
        /// 初始电流
        /// </summary>
        public double InitCurrent { get; set; }

        /// <summary>
        /// 终止电流
        /// </summary>
        public double FinalCurrent { get; set; }
        
        #endregion 电流设定
        
        #region 扫描速度

        /// <summary>
        /// 扫描速度
        /// </summary>
        public double ScanRate { get; set; }

        /// <summary>
        /// 电流变化间隔步长
        /// </summary>
        public double StepCurrent { get; set; }
        #endregion 扫描速度
        
        #region 限制

        /// <summary>
        /// 是否启用限制电压
        /// </summary>
        public bool EnableLimitV { get; set; }

        /// <summary>
        /// 限制电压
        /// </summary>
        public double LimitV { get; set; }

        #endregion 限制
        
        #region GIV设定

        /// <summary>
        /// 电流量程档位
        /// </summary>
        public int IRangeIndex { get; set; }
        #endregion GIV设定

        /// <summary>
        /// 将Tech参数转换为SchData
        /// </summary>
        /// <param name="techgiv"></param>
        public static SchData ConvertToSchData(TechGIV techgiv)
        {
            SchData schdata = new SchData();
            schdata.Mode = eSchMode.Cycle;
            schdata.SchStepList = new List<SchStep>();

            SchStep step;
            // cutoffconds is reassigned for the optional voltage condition after the first one is
            // added, so each list entry is a separate object.
            CutOffConds cutoffconds;
            // The index is used only to build the step name, so the step is named "1STEP".
            int index = 1;  //序号

            // Index.STEP
            #region index.STEP
            step = new SchStep(string.Format("{0}STEP", index));
            step.Control.Type = eCtrlType.CSTEPI;
            step.Control.Value = techgiv.InitCurrent;
            step.Control.Value2 = techgiv.InitCurrent;
            step.Control.Value3 = techgiv.FinalCurrent;
            step.Control.Value4 = techgiv.StepCurrent;
            // A rate of -5 becomes 5, so the sweep direction is carried only by InitCurrent and
            // FinalCurrent.
            step.Control.ScanValue = Math.Abs(techgiv.ScanRate);    //扫描速率大于0
            step.Control.Segment = 1;
            step.Control.IRange =techgiv.IRangeIndex;

            cutoffconds = new CutOffConds(true);
            cutoffconds.And2 = false;
            // Both cut-off entries set TurnStep to "End", which is the only target the single step
            // can turn to.
            cutoffconds.TurnStep = "End";
            cutoffconds.CutOff1.Type = eCutoffType.StepEnd;
            cutoffconds.CutOff1.Condition = eCondition.MoreThan;
            step.CutOffCondsList.Add(cutoffconds);

            if (techgiv.EnableLimitV)
            {
                cutoffconds = new CutOffConds(false);
                cutoffconds.And2 = false;
                cutoffconds.TurnStep = "End";
                cutoffconds.CutOff1.Type = eCutoffType.Voltage;
                cutoffconds.CutOff1.Value = techgiv.LimitV;
                // The comparison follows the sweep direction: Init 0 and Final 2 give MoreThan,
                // Init 2 and Final 0 give LessThan, and equal currents give MoreThan.
                cutoffconds.CutOff1.Condition = (techgiv.InitCurrent <= techgiv.FinalCurrent 
                                                ? eCondition.MoreThan : eCondition.LessThan);
                step.CutOffCondsList.Add(cutoffconds);
            }

            // Indexes 0 through 4 require SampCondList to hold at least five entries, otherwise an
            // exception is thrown here.
            step.SampCondList[0].Enable = false;
            step.SampCondList[1].Enable = false;
            step.SampCondList[2].Enable = false;
            step.SampCondList[3].Enable = false;
            step.SampCondList[4].Enable = false;

            schdata.SchStepList.Add(step);
            #endregion index.STEP 
            return schdata;
        }
    }
}
