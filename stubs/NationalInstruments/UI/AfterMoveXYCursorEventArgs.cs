// Stand-in for the National Instruments event data of a moved cursor
// (NationalInstruments.UI.AfterMoveXYCursorEventArgs), written from what the SolraTor code calls: the handler reads
// nothing; the cursor is the sender.
using System;

namespace NationalInstruments.UI
{
    public class AfterMoveXYCursorEventArgs : EventArgs
    {
    }
}
