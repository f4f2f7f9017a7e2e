using System.Runtime.InteropServices;

namespace AlbelioData
{
    public partial class SIStatic
    {
        /// <summary>
        /// The channel's run state from its shared slot; None when no slot is shared for it.
        /// </summary>
        public static eDevRunStatus GetRunStatus(int channel)
        {
            eDevRunStatus status = eDevRunStatus.None;
            if (SIStatic.ShareSlotDict != null)
            {
                if (SIStatic.ShareSlotDict.ContainsKey(channel))
                {
                    stShareSlot lvSlotShare = (stShareSlot)Marshal.PtrToStructure(SIStatic.ShareSlotDict[channel], typeof(stShareSlot));
                    status = lvSlotShare.RunStatus;
                }
            }
            return status;
        }
    }
}
