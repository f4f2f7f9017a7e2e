/*
 * Assigns a schedule file to channels and checks whether a schedule file may be edited. It queries
 * channel states from seStatic, asks the user through message boxes, and raises commands as
 * seOldEventArgs through the given sendserver handler. AssignSchFile sorts the requested channels
 * into running, paused and free sets. Running channels are refused, paused channels are reassigned
 * and stopped only if the user agrees, and free channels get SetSchFile then SendSch. CheckSchFile
 * returns null to block editing, or else the channels using the file that may be changed. Channel
 * numbers are zero-based and shown to the user plus one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AlbelioData;

namespace ScheduleEditor.CommClass
{
    public class SchFileModify
    {
        /// <summary>
        /// For each group, commands go in SetSchFile, then SendSch order, and paused channels also
        /// get StopTest. A RemotingException shows a connection-lost message; any other exception
        /// ends the method with no message.
        /// </summary>
        public static void AssignSchFile(object sender, System.EventHandler sendserver, string filename, List<int> chlist)
        {
            try
            {
                // 현재 채널 및 제외 예약 채널 찾기.
                List<int> runlist = seStatic.GetRunningChannel(chlist);

                // Pause 상태인 채널 찾기.
                List<int> pauselist = seStatic.GetPausedChannel(chlist);

                // 예약파일을 설정 및 전송할 채널.
                List<int> setlist = new List<int>();
                // A channel lands in setlist only if it is neither running nor paused; e.g. chlist
                // [0,1,2] with 1 running and 2 paused gives setlist [0].
                for (int ch = 0; ch < chlist.Count; ch++)
                {
                    if (!runlist.Contains(chlist[ch]) && !pauselist.Contains(chlist[ch])) setlist.Add(chlist[ch]);
                }

                bool pausechange = false;

                if (runlist.Count > 0)
                {
                    string strmsg = string.Format("{0}\r\n", Properties.Resources.MsgCantAssign);
                    strmsg += string.Format("* {0} : ", Properties.Resources.Channel);
                    for (int ch = 0; ch < runlist.Count; ch++)
                    {
                        strmsg += string.Format("[{0}]", runlist[ch] + 1);
                    }

                    MessageBox.Show(strmsg, seStatic.msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                if (pauselist.Count > 0)
                {
                    string strmsg = string.Format("{0}\r\n", Properties.Resources.MsgPauseChangeSch);
                    strmsg += string.Format("* {0} : ", Properties.Resources.Channel);
                    for (int ch = 0; ch < pauselist.Count; ch++)
                    {
                        strmsg += string.Format("[{0}]", pauselist[ch] + 1);
                    }

                    // If the user declines, pausechange stays false, so paused channels are sent
                    // nothing and are not counted as assigned.
                    if (MessageBox.Show(strmsg, seStatic.msgBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Send to Server
                        if (sendserver != null) sendserver(sender, new seOldEventArgs(seCommand.SetSchFile, pauselist, filename));
                        if (sendserver != null) sendserver(sender, new seOldEventArgs(seCommand.SendSch, pauselist, ""));
                        // stop test
                        if (sendserver != null) sendserver(sender, new seOldEventArgs(seCommand.StopTest, pauselist, ""));

                        pausechange = true;
                    }
                }

                if (setlist.Count > 0)
                {
                    // Send to Server
                    if (sendserver != null) sendserver(sender, new seOldEventArgs(seCommand.SetSchFile, setlist, filename));
                    if (sendserver != null) sendserver(sender, new seOldEventArgs(seCommand.SendSch, setlist, ""));
                }

                string resultmsg = string.Format("{0}\r\n", Properties.Resources.MsgAssigned);
                resultmsg += string.Format("* {0} : ", Properties.Resources.Channel);
                int cnt = 0;
                // Counts only channels that received the file: free ones, plus paused ones when
                // the user answered Yes. If none qualify, an error message replaces the summary.
                for (int ch = 0; ch < chlist.Count; ch++)
                {
                    if (!runlist.Contains(chlist[ch]))
                    {
                        if ((pausechange && pauselist.Contains(chlist[ch])) || setlist.Contains(chlist[ch]))
                        {
                            resultmsg += string.Format("[{0}]", chlist[ch] + 1);
                            cnt++;
                        }
                    }
                }
                if (cnt > 0) MessageBox.Show(resultmsg, seStatic.msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show(Properties.Resources.MsgNoAssignedSch, seStatic.msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
                MessageBox.Show(Properties.Resources.MsgConnLost, seStatic.msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Null means the file must not be modified now, either because a channel using it is
        /// running or because the user declined to stop its paused channels. With no running,
        /// paused or ready channels on the file, the list comes back empty.
        /// </summary>
        public static List<int> CheckSchFile(object sender, System.EventHandler sendserver, string schfile)
        {
            List<int> chlist = new List<int>();

            // 예약 파일을 사용하고 있는 채널 찾기.
            List<int> runlist = seStatic.GetRunningChannelWithSchFile(schfile);
            if (runlist.Count > 0)
            {
                string strmsg = string.Format("{0}\r\n", Properties.Resources.MsgCantModify);
                strmsg += string.Format("* {0} : ", Properties.Resources.Channel);
                for (int ch = 0; ch < runlist.Count; ch++)
                {
                    strmsg += string.Format("[{0}]", runlist[ch] + 1);
                }

                MessageBox.Show(strmsg, seStatic.msgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return null;
            }

            // Pause 상태인 채널 찾기.
            List<int> pauselist = seStatic.GetPauseChannelWithSchFile(schfile);
            if (pauselist.Count > 0)
            {
                string strmsg = string.Format("{0}\r\n", Properties.Resources.MsgPauseChangeSch);
                strmsg += string.Format("* {0} : ", Properties.Resources.Channel);
                for (int ch = 0; ch < pauselist.Count; ch++)
                {
                    strmsg += string.Format("[{0}]", pauselist[ch] + 1);
                }

                if (MessageBox.Show(strmsg, seStatic.msgBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Send to Server
                    if (sendserver != null) sendserver(sender, new seOldEventArgs(seCommand.StopTest, pauselist, ""));

                    // Run인 채널 중 pause처리 완료된 채널 찾기.
                    chlist.AddRange(pauselist);
                }
                else return null; // Nothing to do.
            }

            // Preset, Ready 채널 찾기.
            chlist.AddRange(seStatic.GetReadyChannelWithSchFile(schfile));

            return chlist;
        }
    }
}
