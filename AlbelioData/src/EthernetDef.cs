using System;

namespace AlbelioData
{
    public class EthernetDef
    {
        /// <summary>
        /// Each pair bounds an inclusive span of 4096 addresses, from 0x000 to 0xFFF in the low 12
        /// bits.
        /// </summary>
        public const long MIN_MAC_ADDR = 0x1BC5081000L;         // Minimum MAC Address Range
        public const long MAX_MAC_ADDR = 0x1BC5081FFFL;         // Maximum MAC Address Range
        public const long MIN_MAC_ADDR2 = 0x8C1F64890000L;      // Minimum MAC Address Range 2
        public const long MAX_MAC_ADDR2 = 0x8C1F64890FFFL;      // Maximum MAC Address Range 2
    }
}
