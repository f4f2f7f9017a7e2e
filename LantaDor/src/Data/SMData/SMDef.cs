/*
 * Integer constants with no behaviour: capacity limits, a schema version, two separate numbering
 * schemes for techniques, and per-technique ITEMS/ITEMV count pairs. DEF_TECH_ codes are grouped
 * by thousands per family and by hundreds within it. DEF_TTECH_ codes are a dense sequence from 0
 * to 63 in a different order, so no arithmetic converts one scheme into the other. The two are
 * linked only by a shared name suffix.
 */
namespace LantaDor.Data.SMData
{
    public class SMDef
    {
        /// <summary>
        /// These are C# const values, which are copied into every assembly that reads them at
        /// compile time. Changing one requires rebuilding each of those assemblies, not just this
        /// one.
        /// </summary>
        public const int MAX_BATCHFILE = 50;
        public const int MAX_STEP_COUNT = 10000;
        /// <summary>
        /// 260 matches the classic Windows path length limit, which counts the terminating null
        /// character.
        /// </summary>
        public const int MAX_PATH = 260;
        public const int MAX_PULSE_STEP = 10;
        public const int MAX_SCH_PULSE = 3;
        /// <summary>
        /// Only the limit values are defined here. Nothing in this class checks a count against
        /// them, so any enforcement happens where they are read.
        /// </summary>
        public const int DEF_MAX_REPORT_OR = 5;
        public const int DEF_MAX_CUTOFF_OR = 10;
        public const int DEF_MAX_CUTOFF_AND = 2;
        public const int DEF_CURRENT_SCHVER = 2;
        /// <summary>
        /// Code layout: the thousands digit is the family (1 BASIC, 2 EIS, 3 BAT, 4 COR, 5 ECHM),
        /// the hundreds digit is a subgroup, and the last two digits count within it. For example,
        /// 2203 (EIS_FIXMOTTG) gives 2203 / 1000 = 2 for the family and (2203 / 100) % 10 = 2 for
        /// the subgroup. Zero stands outside every family.
        /// </summary>
        public const int DEF_TECH_BASIC_NONE = 0;
        public const int DEF_TECH_BASIC_PS = 1000;
        public const int DEF_TECH_BASIC_GS = 1001;
        public const int DEF_TECH_BASIC_OCP = 1002;
        public const int DEF_TECH_BASIC_SPS = 1003;
        public const int DEF_TECH_BASIC_SGS = 1004;

        /// <summary>
        /// The second BASIC subgroup runs from 1100 to 1105, beside 1000 to 1004 in the first.
        /// </summary>
        public const int DEF_TECH_BASIC_PSWEEP = 1100;
        public const int DEF_TECH_BASIC_GSWEEP = 1101;
        public const int DEF_TECH_BASIC_CV = 1102;
        public const int DEF_TECH_BASIC_IR = 1103;
        public const int DEF_TECH_BASIC_IRG = 1104;
        public const int DEF_TECH_BASIC_FPSWEEP = 1105;

        /// <summary>
        /// EIS subgroups do not follow the name stems: MOTT and MOTTG sit at 2100, while FIXMOTT
        /// and FIXMOTTG sit in the 2200 subgroup alongside PHFR and GHFR.
        /// </summary>
        public const int DEF_TECH_EIS_P = 2000;
        public const int DEF_TECH_EIS_G = 2001;
        public const int DEF_TECH_EIS_OCP = 2002;
        public const int DEF_TECH_EIS_PSEUDOG = 2003;


        public const int DEF_TECH_EIS_MOTT = 2100;
        public const int DEF_TECH_EIS_MOTTG = 2101;

        public const int DEF_TECH_EIS_PHFR = 2200;
        public const int DEF_TECH_EIS_GHFR = 2201;
        public const int DEF_TECH_EIS_FIXMOTT = 2202;
        public const int DEF_TECH_EIS_FIXMOTTG = 2203;

        public const int DEF_TECH_EIS_PMS = 2300;
        public const int DEF_TECH_EIS_GMS = 2301;

        public const int DEF_TECH_EIS_IMP = 2400;
        public const int DEF_TECH_EIS_IMG = 2401;

        /// <summary>
        /// All ten BAT codes share the 3000 subgroup and run from 3000 to 3009 without gaps.
        /// </summary>
        public const int DEF_TECH_BAT_CCCV = 3000;
        public const int DEF_TECH_BAT_CCCC = 3001;
        public const int DEF_TECH_BAT_DISC = 3002;
        public const int DEF_TECH_BAT_EVS = 3003;
        public const int DEF_TECH_BAT_VSCV = 3004;
        public const int DEF_TECH_BAT_PSIV = 3005;
        public const int DEF_TECH_BAT_GSIV = 3006;
        public const int DEF_TECH_BAT_SSCV = 3007;

        public const int DEF_TECH_BAT_GITT = 3008;
        public const int DEF_TECH_BAT_PITT = 3009;

        /// <summary>
        /// The COR family uses a single subgroup of fourteen consecutive codes, 4000 to 4013.
        /// </summary>
        public const int DEF_TECH_COR_TAFEL = 4000;
        public const int DEF_TECH_COR_RP = 4001;
        public const int DEF_TECH_COR_PDYN = 4002;
        public const int DEF_TECH_COR_GDYN = 4003;
        public const int DEF_TECH_COR_CYPOL = 4004;
        public const int DEF_TECH_COR_ECORR = 4005;
        public const int DEF_TECH_COR_GCORR = 4006;
        public const int DEF_TECH_COR_RPEC = 4007;
        public const int DEF_TECH_COR_REACT = 4008;
        public const int DEF_TECH_COR_CPP = 4009;
        public const int DEF_TECH_COR_CPT = 4010;
        public const int DEF_TECH_COR_NOISEP = 4011;
        public const int DEF_TECH_COR_NOISEG = 4012;
        public const int DEF_TECH_COR_NOISEZ = 4013;

        /// <summary>
        /// ECHM spreads over three subgroups, 5000, 5100 and 5200, each numbered from 00.
        /// </summary>
        public const int DEF_TECH_ECHM_CA = 5000;
        public const int DEF_TECH_ECHM_CP = 5001;
        public const int DEF_TECH_ECHM_CC = 5002;
        public const int DEF_TECH_ECHM_NPV = 5100;
        public const int DEF_TECH_ECHM_DPV = 5101;
        public const int DEF_TECH_ECHM_DPA = 5102;
        public const int DEF_TECH_ECHM_RNPV = 5103;
        public const int DEF_TECH_ECHM_DNPV = 5104;
        public const int DEF_TECH_ECHM_SWV = 5105;
        public const int DEF_TECH_ECHM_LSV = 5200;
        public const int DEF_TECH_ECHM_SDCV = 5201;
        public const int DEF_TECH_ECHM_FCV = 5202;
        public const int DEF_TECH_ECHM_FLSV = 5203;

        /// <summary>
        /// The DEF_TTECH_ values cover every integer from 0 to 63 exactly once. Only up to 42 do
        /// they run family by family, so the numeric order does not group families.
        /// </summary>
        public const int DEF_TTECH_BASIC_NONE = 0;
        public const int DEF_TTECH_BASIC_PS = 1;
        public const int DEF_TTECH_BASIC_GS = 2;
        public const int DEF_TTECH_BASIC_OCP = 3;
        public const int DEF_TTECH_BASIC_PSWEEP = 4;
        public const int DEF_TTECH_BASIC_GSWEEP = 5;
        public const int DEF_TTECH_BASIC_CV = 6;

        public const int DEF_TTECH_EIS_P = 7;
        public const int DEF_TTECH_EIS_G = 8;
        public const int DEF_TTECH_EIS_OCP = 9;
        public const int DEF_TTECH_EIS_PSEUDOG = 10;
        public const int DEF_TTECH_EIS_MOTT = 11;
        public const int DEF_TTECH_EIS_PHFR = 12;
        public const int DEF_TTECH_EIS_GHFR = 13;
        public const int DEF_TTECH_EIS_FIXMOTT = 14;
        public const int DEF_TTECH_EIS_PMS = 15;
        public const int DEF_TTECH_EIS_GMS = 16;

        public const int DEF_TTECH_BAT_CCCV = 17;
        public const int DEF_TTECH_BAT_CCCC = 18;
        public const int DEF_TTECH_BAT_DISC = 19;
        public const int DEF_TTECH_BAT_EVS = 20;

        public const int DEF_TTECH_COR_TAFEL = 21;
        public const int DEF_TTECH_COR_RP = 22;
        public const int DEF_TTECH_COR_PDYN = 23;
        public const int DEF_TTECH_COR_GDYN = 24;
        public const int DEF_TTECH_COR_CYPOL = 25;
        public const int DEF_TTECH_COR_ECORR = 26;
        public const int DEF_TTECH_COR_GCORR = 27;
        public const int DEF_TTECH_COR_RPEC = 28;
        public const int DEF_TTECH_COR_REACT = 29;
        public const int DEF_TTECH_COR_CPP = 30;
        public const int DEF_TTECH_COR_CPT = 31;

        public const int DEF_TTECH_ECHM_CA = 32;
        public const int DEF_TTECH_ECHM_CP = 33;
        public const int DEF_TTECH_ECHM_CC = 34;
        public const int DEF_TTECH_ECHM_NPV = 35;
        public const int DEF_TTECH_ECHM_DPV = 36;
        public const int DEF_TTECH_ECHM_DPA = 37;
        public const int DEF_TTECH_ECHM_RNPV = 38;
        public const int DEF_TTECH_ECHM_DNPV = 39;
        public const int DEF_TTECH_ECHM_SWV = 40;
        public const int DEF_TTECH_ECHM_LSV = 41;
        public const int DEF_TTECH_ECHM_SDCV = 42;

        /// <summary>
        /// From 43 upward the families interleave. EIS takes 43 and 44, BAT 45, COR 46 to 48, BAT
        /// 49 to 51, BASIC 52, ECHM 53 and 54, and so on. For example, EIS_MOTT is 11 but EIS_MOTTG
        /// is 43.
        /// </summary>
        public const int DEF_TTECH_EIS_MOTTG = 43;
        public const int DEF_TTECH_EIS_FIXMOTTG = 44;

        public const int DEF_TTECH_BAT_VSCV = 45;
        public const int DEF_TTECH_COR_NOISEP = 46;
        public const int DEF_TTECH_COR_NOISEG = 47;
        public const int DEF_TTECH_COR_NOISEZ = 48;
        public const int DEF_TTECH_BAT_PSIV = 49;
        public const int DEF_TTECH_BAT_GSIV = 50;
        public const int DEF_TTECH_BAT_SSCV = 51;
        public const int DEF_TTECH_BASIC_IR = 52;
        public const int DEF_TTECH_ECHM_FCV = 53;
        public const int DEF_TTECH_ECHM_FLSV = 54;

        public const int DEF_TTECH_BASIC_FPSWEEP = 55;
        public const int DEF_TTECH_BASIC_IRG = 56;

        public const int DEF_TTECH_EIS_IMP = 57;
        public const int DEF_TTECH_EIS_IMG = 58;

        public const int DEF_TTECH_BAT_GITT = 59;
        public const int DEF_TTECH_BAT_PITT = 60;

        public const int DEF_TTECH_BASIC_SPS = 61;
        public const int DEF_TTECH_BASIC_SGS = 62;
        /// <summary>
        /// ECHM_ACV is the only DEF_TTECH_ name without a matching DEF_TECH_ constant. Every
        /// DEF_TECH_ code has a DEF_TTECH_ entry with the same suffix.
        /// </summary>
        public const int DEF_TTECH_ECHM_ACV = 63;
        /// <summary>
        /// This equals the highest DEF_TTECH_ value, 63, which is also the number of codes from 1
        /// to 63 without NONE. A table indexed directly by these codes, including 0, needs 64
        /// slots.
        /// </summary>
        public const int DEF_MAX_TECH_COUNT = 63;

        /// <summary>
        /// Each technique has an ITEMS and an ITEMV count. Neither bounds the other: here ITEMV is
        /// larger (13 and 14), while IMP below has 24 and 18.
        /// </summary>
        public const int DEF_TECH_EIS_PSEUDOG_ITEMS = 14;
        public const int DEF_TECH_EIS_PSEUDOG_ITEMV = 14;
        public const int DEF_TECH_EIS_G_ITEMS = 13;
        public const int DEF_TECH_EIS_G_ITEMV = 13;
        public const int DEF_TECH_EIS_P_ITEMS = 13;
        public const int DEF_TECH_EIS_P_ITEMV = 13;
        public const int DEF_TECH_EIS_OCP_ITEMS = 13;
        public const int DEF_TECH_EIS_OCP_ITEMV = 14;

        /// <summary>
        /// GHFR and PHFR differ only in ITEMS, 9 against 10, while both have an ITEMV of 10.
        /// </summary>
        public const int DEF_TECH_EIS_GHFR_ITEMS = 9;
        public const int DEF_TECH_EIS_GHFR_ITEMV = 10;
        public const int DEF_TECH_EIS_PHFR_ITEMS = 10;
        public const int DEF_TECH_EIS_PHFR_ITEMV = 10;

        /// <summary>
        /// The stems SMOTT and FMOTT do not match any DEF_TECH_ suffix, so looking these counts up
        /// by technique name alone would not find them.
        /// </summary>
        public const int DEF_TECH_EIS_SMOTT_ITEMS = 16;
        public const int DEF_TECH_EIS_SMOTT_ITEMV = 16;
        public const int DEF_TECH_EIS_FMOTT_ITEMS = 12;
        public const int DEF_TECH_EIS_FMOTT_ITEMV = 12;

        public const int DEF_TECH_EIS_SMOTTG_ITEMS = 16;
        public const int DEF_TECH_EIS_SMOTTG_ITEMV = 16;
        public const int DEF_TECH_EIS_FMOTTG_ITEMS = 12;
        public const int DEF_TECH_EIS_FMOTTG_ITEMV = 12;


        public const int DEF_TECH_EIS_GMS_ITEMS = 11;
        public const int DEF_TECH_EIS_GMS_ITEMV = 11;
        public const int DEF_TECH_EIS_PMS_ITEMS = 11;
        public const int DEF_TECH_EIS_PMS_ITEMV = 11;

        /// <summary>
        /// IMG and IMP have the largest ITEMS counts among the EIS pairs, 24 each, with 18 for
        /// ITEMV.
        /// </summary>
        public const int DEF_TECH_EIS_IMG_ITEMS = 24;
        public const int DEF_TECH_EIS_IMG_ITEMV = 18;
        public const int DEF_TECH_EIS_IMP_ITEMS = 24;
        public const int DEF_TECH_EIS_IMP_ITEMV = 18;

        /// <summary>
        /// These pairs use the prefix BSC and the stems PSCAN, FPSCAN and GSCAN, spelled
        /// differently from the BASIC, PSWEEP, FPSWEEP and GSWEEP technique names.
        /// </summary>
        public const int DEF_TECH_BSC_PS_ITEMS = 9;
        public const int DEF_TECH_BSC_PS_ITEMV = 10;
        public const int DEF_TECH_BSC_GS_ITEMS = 9;
        public const int DEF_TECH_BSC_GS_ITEMV = 8;
        public const int DEF_TECH_BSC_SPS_ITEMS = 15;
        public const int DEF_TECH_BSC_SPS_ITEMV = 13;
        public const int DEF_TECH_BSC_SGS_ITEMS = 15;
        public const int DEF_TECH_BSC_SGS_ITEMV = 11;
        public const int DEF_TECH_BSC_PSCAN_ITEMS = 11;
        public const int DEF_TECH_BSC_PSCAN_ITEMV = 11;
        public const int DEF_TECH_BSC_FPSCAN_ITEMS = 11;
        public const int DEF_TECH_BSC_FPSCAN_ITEMV = 9;
        public const int DEF_TECH_BSC_GSCAN_ITEMS = 10;
        public const int DEF_TECH_BSC_GSCAN_ITEMV = 8;
        public const int DEF_TECH_BSC_CV_ITEMS = 19;
        public const int DEF_TECH_BSC_CV_ITEMV = 17;
        /// <summary>
        /// OCP has the smallest pair in the class, 2 and 2.
        /// </summary>
        public const int DEF_TECH_BSC_OCP_ITEMS = 2;
        public const int DEF_TECH_BSC_OCP_ITEMV = 2;
        public const int DEF_TECH_BSC_IR_ITEMS = 10;
        public const int DEF_TECH_BSC_IR_ITEMV = 7;
        public const int DEF_TECH_BSC_IRG_ITEMS = 7;
        public const int DEF_TECH_BSC_IRG_ITEMV = 4;

        public const int DEF_TECH_COR_TAFEL_ITEMS = 15;
        public const int DEF_TECH_COR_TAFEL_ITEMV = 13;
        public const int DEF_TECH_COR_PDYN_ITEMS = 15;
        public const int DEF_TECH_COR_PDYN_ITEMV = 13;
        public const int DEF_TECH_COR_CYPOL_ITEMS = 19;
        public const int DEF_TECH_COR_CYPOL_ITEMV = 16;
        public const int DEF_TECH_COR_GDYN_ITEMS = 12;
        public const int DEF_TECH_COR_GDYN_ITEMV = 11;
        public const int DEF_TECH_COR_RP_ITEMS = 14;
        public const int DEF_TECH_COR_RP_ITEMV = 13;
        public const int DEF_TECH_COR_CPT_ITEMS = 19;
        public const int DEF_TECH_COR_CPT_ITEMV = 16;
        public const int DEF_TECH_COR_RPEC_ITEMS = 17;
        public const int DEF_TECH_COR_RPEC_ITEMV = 16;
        public const int DEF_TECH_COR_CPP_ITEMS = 12;
        public const int DEF_TECH_COR_CPP_ITEMV = 13;
        /// <summary>
        /// ECOR and GCOR are spelled with one R here, unlike ECORR and GCORR in the technique
        /// codes.
        /// </summary>
        public const int DEF_TECH_COR_ECOR_ITEMS = 7;
        public const int DEF_TECH_COR_ECOR_ITEMV = 6;
        public const int DEF_TECH_COR_GCOR_ITEMS = 8;
        public const int DEF_TECH_COR_GCOR_ITEMV = 7;
        public const int DEF_TECH_COR_REACT_ITEMS = 12;
        public const int DEF_TECH_COR_REACT_ITEMV = 12;

        public const int DEF_TECH_COR_NOISEP_ITEMS = 10;
        public const int DEF_TECH_COR_NOISEP_ITEMV = 9;
        public const int DEF_TECH_COR_NOISEG_ITEMS = 9;
        public const int DEF_TECH_COR_NOISEG_ITEMV = 9;
        public const int DEF_TECH_COR_NOISEZ_ITEMS = 8;
        public const int DEF_TECH_COR_NOISEZ_ITEMV = 8;

        /// <summary>
        /// BAT_VSCV has the largest ITEMS value in the class, 33. CCCV and CCCC share 31 and 22,
        /// and 22 is the largest ITEMV of any pair.
        /// </summary>
        public const int DEF_TECH_BAT_CCCV_ITEMS = 31;
        public const int DEF_TECH_BAT_CCCV_ITEMV = 22;
        public const int DEF_TECH_BAT_VSCV_ITEMS = 33;
        public const int DEF_TECH_BAT_VSCV_ITEMV = 21;
        public const int DEF_TECH_BAT_CCCC_ITEMS = 31;
        public const int DEF_TECH_BAT_CCCC_ITEMV = 22;
        public const int DEF_TECH_BAT_DISC_ITEMS = 13;
        public const int DEF_TECH_BAT_DISC_ITEMV = 9;
        public const int DEF_TECH_BAT_EVS_ITEMS = 16;
        public const int DEF_TECH_BAT_EVS_ITEMV = 13;

        public const int DEF_TECH_BAT_GITT_ITEMS = 13;
        public const int DEF_TECH_BAT_GITT_ITEMV = 10;
        public const int DEF_TECH_BAT_PITT_ITEMS = 18;
        public const int DEF_TECH_BAT_PITT_ITEMV = 14;

        public const int DEF_TECH_ECHM_CA_ITEMS = 21;
        public const int DEF_TECH_ECHM_CA_ITEMV = 17;
        public const int DEF_TECH_ECHM_CP_ITEMS = 20;
        public const int DEF_TECH_ECHM_CP_ITEMV = 14;
        public const int DEF_TECH_ECHM_CC_ITEMS = 21;
        public const int DEF_TECH_ECHM_CC_ITEMV = 17;
        public const int DEF_TECH_ECHM_LSV_ITEMS = 15;
        public const int DEF_TECH_ECHM_LSV_ITEMV = 14;
        /// <summary>
        /// The stem SDV differs from SDCV in the technique codes.
        /// </summary>
        public const int DEF_TECH_ECHM_SDV_ITEMS = 16;
        public const int DEF_TECH_ECHM_SDV_ITEMV = 15;
        public const int DEF_TECH_ECHM_DPV_ITEMS = 19;
        public const int DEF_TECH_ECHM_DPV_ITEMV = 18;
        public const int DEF_TECH_ECHM_DPA_ITEMS = 21;
        public const int DEF_TECH_ECHM_DPA_ITEMV = 20;
        public const int DEF_TECH_ECHM_NPV_ITEMS = 18;
        public const int DEF_TECH_ECHM_NPV_ITEMV = 17;

        public const int DEF_TECH_ECHM_DNPV_ITEMS = 20;
        public const int DEF_TECH_ECHM_DNPV_ITEMV = 19;
        public const int DEF_TECH_ECHM_RNPV_ITEMS = 18;
        public const int DEF_TECH_ECHM_RNPV_ITEMV = 17;
        public const int DEF_TECH_ECHM_SWV_ITEMS = 19;
        public const int DEF_TECH_ECHM_SWV_ITEMV = 18;

        /// <summary>
        /// GSIV is another pair where ITEMV (8) exceeds ITEMS (7).
        /// </summary>
        public const int DEF_TECH_BAT_PSIV_ITEMS = 11;
        public const int DEF_TECH_BAT_PSIV_ITEMV = 10;
        public const int DEF_TECH_BAT_GSIV_ITEMS = 7;
        public const int DEF_TECH_BAT_GSIV_ITEMV = 8;
        public const int DEF_TECH_BAT_SSCV_ITEMS = 19;
        public const int DEF_TECH_BAT_SSCV_ITEMV = 16;

        /// <summary>
        /// FCV and FLSV are the only ECHM techniques from the 5200 subgroup besides LSV that have
        /// count pairs. Their ITEMV is 2 to 4 below ITEMS.
        /// </summary>
        public const int DEF_TECH_ECHM_FCV_ITEMS = 18;
        public const int DEF_TECH_ECHM_FCV_ITEMV = 14;
        public const int DEF_TECH_ECHM_FLSV_ITEMS = 15;
        public const int DEF_TECH_ECHM_FLSV_ITEMV = 12;
    }
}
