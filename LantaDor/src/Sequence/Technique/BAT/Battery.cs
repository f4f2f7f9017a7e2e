/*
 * Maps a charge type, cast to byte, to its long and short display names.
 */
using System;

namespace LantaDor.Sequence.Technique.BAT
{
    public class Battery
    {
        public static String[,] ChargeTypeString = new string[4, 2] 
        { { "Amp", "A" }, { "C-Rate", "C" }, { "Power", "Watt" }, { "Load", "Ω" } };
    }
}
