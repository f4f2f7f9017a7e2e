/*
 * Event argument types for the schedule editor. seOldEventArgs carries a fixed command, channel
 * list and schedule file name that cannot change after construction. seEventArgs has settable
 * properties, and each constructor fills one group: save result, pause/apply channel lists, or
 * all-channel flag with selected channels. Properties a constructor does not set keep their
 * defaults (false or null).
 */
using System;
using System.Collections.Generic;

namespace ScheduleEditor.CommClass
{
    public enum seCommand
    {
        StopTest,        
        SetSchFile,
        SendSch
    };
    
    public class seOldEventArgs : EventArgs
    {
        public seCommand Command { get; private set; }
        public List<int> ChList { get; private set; }
        public string SchFileName { get; private set; }

        /// <summary>
        /// The schedule file name is optional and defaults to an empty string.
        /// </summary>
        public seOldEventArgs(seCommand cmd, List<int> chlist, string schfilename = "")
        {
            Command = cmd;
            ChList = chlist;
            SchFileName = schfilename;
        }
    }


    public class seEventArgs : EventArgs
    {
        public bool SaveOk { get; set; }
        public List<int> PauseChList { get; set; }
        public List<int> ApplyChList { get; set; }
        public string SchFile { get; set; }

        public bool AllCh { get; set; }
        public List<int> SelChList { get; set; }

        /// <summary>
        /// SaveOk starts false; a handler can set it to report the save result back to the raiser.
        /// </summary>
        public seEventArgs(string schfile)
        {
            SaveOk = false;
            SchFile = schfile;
        }

        public seEventArgs(List<int> pauselist, List<int> applylist, string schfile)
        {
            PauseChList = pauselist;
            ApplyChList = applylist;
            SchFile = schfile;
        }

        public seEventArgs(string schfile, bool allch, List<int> selchlist)
        {
            SchFile = schfile;
            AllCh = allch;
            SelChList = selchlist;
        }
    }
}
