/*
 * Shared limits for the configuration classes: hardware counts, range counts, fixed struct sizes,
 * value limits and buffer sizes, all compile-time constants. AlbelioSysCfg.Init builds its device
 * tree from MAX_DEVICE_COUNT, MAX_SLOT_COUNT, MAX_AUXSLOT_PER_DEV and MAX_AUXCH_PER_SLOT.
 * AlbelioSlotCfg sizes and enables its range tables from the MAX_ and MIN_ range counts.
 * SIConfig.Init uses MAX_SYSTEM_COUNT.
 */
using System;
using CommonLib;

namespace AlbelioData
{
    public class AlbelioDef
    {
        public const int ID_CONFIG = 201;
        public const int ID_LENGTH = 12;

        public const int MAX_SYSTEM_COUNT = 16;     /* | 1 System : 16 Device */
        public const int MAX_DEVICE_COUNT = 16;     /* | 1 Device : 8 Slot */
        public const int MAX_SLOT_COUNT = 8;        /* | 1 Slot : 8 CH : Max Current x 5 Range */
        /// <summary>
        /// Equals MAX_DEVICE_COUNT * MAX_SLOT_COUNT (16 * 8), the span of slot channel numbers
        /// AlbelioSysCfg.Init hands out, so these values must change together.
        /// </summary>
        public const int MAX_CHANNEL_COUNT = 128;
        /// <summary>
        /// Equals 16 devices * 2 aux slots * 8 aux channels, so the running aux channel numbers
        /// assigned in AlbelioSysCfg.Init go from 0 to 255.
        /// </summary>
        public const int MAX_AUX_COUNT = 256;	 /* | Measure ICON SCU 1CH, IDAQ 20CH, and etc */

        #region Physical Condition
        /// <summary>
        /// The MAX_ counts set the length of each range array in AlbelioSlotCfg, and the MIN_
        /// counts set how many leading entries start enabled: 8 and 3 for current, 3 and 1 for
        /// voltage.
        /// </summary>
        public const int MAX_IRANGE_COUNT = 8;
        public const int MIN_IRANGE_COUNT = 3;
        public const int MAX_VRANGE_COUNT = 3;
        public const int MIN_VRANGE_COUNT = 1;
        public const int MAX_AUXV_COUNT = 1;    /* | 1 Device : 1 AUX Voltage Slot */
        public const int MAX_TEMP_COUNT = 1;    /* | 1 Device : 1 AUX Temperature Slot*/
        public const int MAX_AUXCH_PER_SLOT = 8;
        public const int MAX_TEMPCH_COUNT = 8;
        public const int MAX_AUXCH_COUNT = 8;   /* ICON API Max Channel */
        public const int MAX_AUXSLOT_PER_DEV = 2; /* Voltage port, Temp port */
        public const int MAX_GMEMORY = 3;
        public const int MAX_CYCLOOP_STEP = 100;
        public const int MAX_CALIBD_SIZE = 5; // calibration v/i value count

        public const int MAX_VRANGE = 1;
        public const int MAX_IRANGE = 5;
        public const int MAX_AUXV = 1;
        public const int MAX_TEMP = 1;		/* include measure ICON SCU, icon aux v */

        public const int NAND_BLOCK_ORDERINFOR = 8;
        public const int NAND_BLOCK_SYSINFOR = 12;
        public const int NAND_BLOCK_CONNINFOR = 16;
        public const int NAND_BLOCK_MEMINFOR = 18;

        public const int MAX_CALIB_POINT = 5;
        #endregion

        #region Struct Size
        public const int SIZE_STRUCT_SYSUNITCFG = 33;//sizeof(stUnitConfig);
        public const int SIZE_STRUCT_DEVCFG = 3877;//sizeof(stDeviceConfig);
        public const int SIZE_STRUCT_CHCFG = 484;//(sizeof(stChannelConfig) * MAX_CHANNEL_COUNT);  //57,024
        public const int SIZE_STRUCT_DEVSTA = 1704;//sizeof(stDeviceStatus);
        public const int SIZE_STRUCT_SLOTSTA = 106;// (sizeof(stSlotStatus) * MAX_SLOT_COUNT);//848;  //8,344
        public const int SIZE_STRUCT_AUXPORT = 10;
        #endregion
        #region Data Size Limit
        /// <summary>
        /// Same value as the StandByMin default in AlbelioSysCfg.Init, but that default is written
        /// there as a literal, so changing this constant does not move it; the same holds for
        /// DEFAULT_FILTER_COUNT and FilterCount.
        /// </summary>
        public const double MIN_STANDBY_VALUE = 0.01d;

        public const double MAX_TEMP_LIMIT = 250d;
        public const double MIN_TEMP_LIMIT = -250d;
        public const uint DEFAULT_FILTER_COUNT = 3u;
        #endregion

        #region Easy System Parameter
        public const int MAX_SHAREHEADER_SIZE = 256;
        public const int MAX_SHARESLOT_SIZE = 2048;
        public const int MAX_SHAREAPORT_SIZE = 10;
        public const int MAX_ERRMSG_SIZE = 256;

        public const int MAX_SCHFILENAME_LENGTH = 256;
        public const int MAX_DTAFILENAME_LENGTH = 256;
        public const int SIZE_STRUCT_SHAREGRAPH = 220000;
        public const int MAX_REALGRAPH_POINT = 5000;

        #endregion

        #region Basic Protocol Parameter ver2.10
        public const int MAX_STEP_COUNT = 200;

        public const int MAX_SAMPCOND_COUNT = 5;
        public const int MAX_CUTOFF_COUNT = 10;
        #endregion
    }
}
