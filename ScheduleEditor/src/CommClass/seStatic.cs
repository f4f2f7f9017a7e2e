/*
 * Holds process-wide static settings for the schedule editor, such as caption text, unit, schedule
 * folder, safety conditions and the standby voltage range, plus a dictionary of channel slot
 * states keyed by channel number. The query methods read that dictionary to list channels by run
 * state, either those using a given schedule file or those within a channel list given by the
 * caller. The file-based queries return an empty list while the dictionary is null; the other
 * queries read it directly and so need it to be set first.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CommonLib;

namespace ScheduleEditor.CommClass
{
    public class seStatic
    {
        public static string msgBoxCaption;
        public static int unitQ;
        public static string schFolder;
        public static SafetyCond safetyCond;

        // 패턴 에디터로 부터 상태값 복사
        public static Dictionary<int, CoShareSlot> coShareSlotChDict;
     
        // 스탠바이 전압범위
        public static double stbyDefMin;
        public static double stbyDefMax;

        /// <summary>
        /// Lists channels whose slot is running and whose SchFileName exactly equals schfile.
        /// </summary>
        public static List<int> GetRunningChannelWithSchFile(string schfile)
        {
            // schfile과 일치하는 ch 리스트 리턴
            List<int> chlist = new List<int>();
            if (coShareSlotChDict != null)
            {
                // Dictionary's enumerator implements IDictionaryEnumerator, so Key and Value come
                // back as object and are cast to their real types here.
                IDictionaryEnumerator dict = coShareSlotChDict.GetEnumerator();
                while (dict.MoveNext())
                {
                    int ch = (int)dict.Key;
                    CoShareSlot slot = (CoShareSlot)dict.Value;
                    if (slot.IsRun() &&
                        slot.SchFileName == schfile)
                    {
                        chlist.Add(ch);
                    }
                }
            }
            return chlist;
        }

        /// <summary>
        /// Same scan as the running query, but keeps paused slots.
        /// </summary>
        public static List<int> GetPauseChannelWithSchFile(string schfile)
        {
            List<int> chlist = new List<int>();
            if (coShareSlotChDict != null)
            {
                IDictionaryEnumerator dict = coShareSlotChDict.GetEnumerator();
                while (dict.MoveNext())
                {
                    int ch = (int)dict.Key;
                    CoShareSlot slot = (CoShareSlot)dict.Value;
                    if (slot.IsPause() &&
                        slot.SchFileName == schfile)
                    {
                        chlist.Add(ch);
                    }
                }
            }
            return chlist;
        }

        /// <summary>
        /// Uses RunStatus == Ready directly rather than a helper method like IsRun or IsPause.
        /// </summary>
        public static List<int> GetReadyChannelWithSchFile(string schfile)
        {
            List<int> chlist = new List<int>();
            if (coShareSlotChDict != null)
            {
                IDictionaryEnumerator dict = coShareSlotChDict.GetEnumerator();
                while (dict.MoveNext())
                {
                    int ch = (int)dict.Key;
                    CoShareSlot slot = (CoShareSlot)dict.Value;
                    if (slot.RunStatus == eCoDevRunStatus.Ready &&
                        slot.SchFileName == schfile)
                    {
                        chlist.Add(ch);
                    }
                }
            }
            return chlist;
        }

        /// <summary>
        /// Channel numbers come back in the dictionary's enumeration order.
        /// </summary>
        public static List<int> GetChannelList()
        {
            return coShareSlotChDict.Keys.ToList();
        }

        // 넘겨받은 리스트에서 동작중인 ch만 리턴
        public static List<int> GetRunningChannel(List<int> chlist)
        {
            // Keeps the order of the given list; numbers missing from the dictionary are skipped,
            // and a repeated number is returned again for each time it appears.
            List<int> returnlist = new List<int>();
            for (int i = 0; i < chlist.Count; i++)
            {
                if (coShareSlotChDict.ContainsKey(chlist[i]) && coShareSlotChDict[chlist[i]].IsRun())
                {
                    returnlist.Add(chlist[i]);
                }
            }
            return returnlist;
        }

        // 넘겨받은 리스트에서 일시정지된 ch만 리턴
        public static List<int> GetPausedChannel(List<int> chlist)
        {
            // Same filter as GetRunningChannel but keeps paused channels.
            List<int> returnlist = new List<int>();
            for (int i = 0; i < chlist.Count; i++)
            {
                if (coShareSlotChDict.ContainsKey(chlist[i]) && coShareSlotChDict[chlist[i]].IsPause())
                {
                    returnlist.Add(chlist[i]);
                }
            }
            return returnlist;
        }
    }
}
