/*
 * Builds a one-step potentiostat schedule for ECO: a Rest step with time sampling at SamplePeriod
 * and two cut-offs, TotalTime elapsed and dV/dt below Stability, both leading to End.
 */
using System;
using System.Collections.Generic;

namespace LantaDor.Sequence.Technique.COR
{
    [Serializable]
    public class TechECO
    {
        // 设定用 Parameters
        public double Stability { get; set; }       // Stability /(mV/s)
        public TimeSpan SamplePeriod { get; set; }    // Sample Period /s
        public TimeSpan TotalTime { get; set; }   // TotalTime

        /// <summary>
        /// Unlike the CPR delay, the dVdt cut-off here is always added and the input is left
        /// unchanged. Stability is used by its absolute value, so -2 and 2 both give 2, and 0 gives
        /// a threshold of 0.
        /// </summary>
        public static Schedule.SchData ConvertToSchData(TechECO techECO)
        {
            Schedule.SchData schData = new Schedule.SchData();
            schData.Mode = eSchMode.Potentiostat;
            schData.SchStepList = new List<Schedule.SchStep>();
            Schedule.SchStep schStep;
            Schedule.CutOffConds cutOffCond;
            int stepIndex = 1;
            // 初回外挿
            schStep = new Schedule.SchStep(string.Format("{0}STEP", stepIndex));
            schStep.Control.Type = eCtrlType.Rest;
            cutOffCond = new Schedule.CutOffConds(false);
            cutOffCond.And2 = false;
            cutOffCond.TurnStep = "End";
            cutOffCond.CutOff1.Type = eCutoffType.StepTime;
            cutOffCond.CutOff1.Condition = eCondition.MoreThan;
            cutOffCond.CutOff1.TimeValue = techECO.TotalTime;
            schStep.CutOffCondsList.Add(cutOffCond);

            cutOffCond = new Schedule.CutOffConds(false);
            cutOffCond.And2 = false;
            cutOffCond.TurnStep = "End";
            cutOffCond.CutOff1.Type = eCutoffType.dVdt;
            cutOffCond.CutOff1.Condition = eCondition.LessThan;
            cutOffCond.CutOff1.Value = Math.Abs(techECO.Stability);
            // dV/dt is judged with DeltaT of 1 s.
            cutOffCond.CutOff1.DeltaT = TimeSpan.FromSeconds(1);
            schStep.CutOffCondsList.Add(cutOffCond);
            // 采样参数
            schStep.SampCondList[0].Enable = true;
            schStep.SampCondList[0].Condition = eCondition.MoreThan;
            schStep.SampCondList[0].TimeValue = techECO.SamplePeriod;
            schStep.SampCondList[1].Enable = false;
            schStep.SampCondList[2].Enable = false;
            schStep.SampCondList[3].Enable = false;
            schStep.SampCondList[4].Enable = false;
            schData.SchStepList.Add(schStep);

            return schData;
        }
    }
}
