// Stand-in for the National Instruments event data of a graph action such as a pan
// (NationalInstruments.UI.ActionEventArgs), written from what the SolraTor code calls: the handler reads nothing.
using System;

namespace NationalInstruments.UI
{
    public class ActionEventArgs : EventArgs
    {
    }
}
