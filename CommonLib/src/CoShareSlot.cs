namespace CommonLib
{
    /// <summary>
    /// A channel's run state and the schedule file it runs, as the schedule editor checks them before applying a file.
    /// </summary>
    public class CoShareSlot
    {
        public eCoDevRunStatus RunStatus { get; set; }
        public string SchFileName { get; set; }

        public bool IsRun()
        {
            return RunStatus == eCoDevRunStatus.Run;
        }

        public bool IsPause()
        {
            return RunStatus == eCoDevRunStatus.Pause;
        }
    }
}
