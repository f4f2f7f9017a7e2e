/*
 * Overlays every technique's parameter block at offset 0, so one fixed-size slot can hold any of
 * them. All members share the same bytes, so writing one overwrites the others. The union carries
 * no tag of its own, so which member is meaningful must be decided outside it. Its marshaled size
 * is that of its largest member. stDefineTech and stDefineTech0 embed it inline, so enlarging any
 * member can grow the slot and shift every field after mTech in a WEM_File_Seq record.
 */
using System.Runtime.InteropServices;


namespace LantaDor.Data.SMData
{
    /// <summary>
    /// LayoutKind.Explicit with FieldOffset(0) on each field is what makes the members overlap;
    /// without it they would be laid out one after another.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct UnionTech
    {
        /// <summary>
        /// Reading a member other than the one last written reinterprets the same bytes as that
        /// member's fields, with no conversion.
        /// </summary>
        [FieldOffset(0)] public stTechEIS_PseudoG mEisPseudoG;
        [FieldOffset(0)] public stTechEIS_G mEisG;
        [FieldOffset(0)] public stTechEIS_P mEisP;
        [FieldOffset(0)] public stTechEIS_OCP mEisOCP;
        [FieldOffset(0)] public stTechEIS_GHFR mEisGHFR;
        [FieldOffset(0)] public stTechEIS_PHFR mEisPHFR;
        [FieldOffset(0)] public stTechEIS_ScanMOTT mEisScanMOTT;
        [FieldOffset(0)] public stTechEIS_FixMOTT mEisFixMOTT;
        [FieldOffset(0)] public stTechEIS_GMultiSine mEisGMultiSine;
        [FieldOffset(0)] public stTechEIS_PMultiSine mEisPMultiSine;
        [FieldOffset(0)] public stTechEIS_IMG mEisIMG;
        [FieldOffset(0)] public stTechEIS_IMP mEisIMP;
        [FieldOffset(0)] public stTechBASIC_PSTATIC mBasicPSTATIC;
        [FieldOffset(0)] public stTechBASIC_GSTATIC mBasicGSTATIC;
        [FieldOffset(0)] public stTechBASIC_STEPPS mBasicSTEPPS;
        [FieldOffset(0)] public stTechBASIC_STEPGS mBasicSTEPGS;

        [FieldOffset(0)] public stTechBASIC_PSCAN mBasicPSCAN;
        [FieldOffset(0)] public stTechBASIC_FPSCAN mBasicFPSCAN;
        [FieldOffset(0)] public stTechBASIC_GSCAN mBasicGSCAN;
        [FieldOffset(0)] public stTechBASIC_CV mBasicCV;
        [FieldOffset(0)] public stTechBASIC_OCP mBasicOCP;
        [FieldOffset(0)] public stTechBASIC_IR mBasicIR;
        [FieldOffset(0)] public stTechBASIC_IRG mBasicIRG;
        [FieldOffset(0)] public stTechCOR_TAFEL mCorTAFEL;
        [FieldOffset(0)] public stTechCOR_PDYN mCorPDYN;
        [FieldOffset(0)] public stTechCOR_CYPOL mCorCYPOL;
        [FieldOffset(0)] public stTechCOR_GDYN mCorGDYN;
        [FieldOffset(0)] public stTechCOR_RP mCorRP;
        [FieldOffset(0)] public stTechCOR_CPT mCorCPT;
        [FieldOffset(0)] public stTechCOR_RPEC mCorRPEC;
        [FieldOffset(0)] public stTechCOR_CPP mCorCPP;
        [FieldOffset(0)] public stTechCOR_ECOR mCorECOR;
        [FieldOffset(0)] public stTechCOR_GCOR mCorGCOR;
        [FieldOffset(0)] public stTechCOR_REACT mCorREACT;
        [FieldOffset(0)] public stTechCOR_NOISEP mCorNOISEP;
        [FieldOffset(0)] public stTechCOR_NOISEG mCorNOISEG;
        [FieldOffset(0)] public stTechCOR_NOISEZ mCorNOISEZ;
        [FieldOffset(0)] public stTechBATT_CCCV_CC mBattCCCV_CC;
        [FieldOffset(0)] public stTechBATT_CC_CC mBattCCCC;
        [FieldOffset(0)] public stTechBATT_DIS_CC mBattDisCC;
        [FieldOffset(0)] public stTechBATT_EVS mBattEVS;
        [FieldOffset(0)] public stTechBATT_GITT mBattGITT;
        [FieldOffset(0)] public stTechBATT_PITT mBattPITT;
        [FieldOffset(0)] public stTechECHM_CA mEchmCA;
        [FieldOffset(0)] public stTechECHM_CP mEchmCP;
        [FieldOffset(0)] public stTechECHM_CC mEchmCC;
        [FieldOffset(0)] public stTechECHM_LSV mEchmLSV;
        [FieldOffset(0)] public stTechECHM_SDV mEchmSDV;
        [FieldOffset(0)] public stTechECHM_DPV mEchmDPV;
        [FieldOffset(0)] public stTechECHM_DPA mEchmDPA;
        [FieldOffset(0)] public stTechECHM_NPV mEchmNPV;
        [FieldOffset(0)] public stTechECHM_DNPV mEchmDNPV;
        [FieldOffset(0)] public stTechECHM_RNPV mEchmRNPV;
        [FieldOffset(0)] public stTechECHM_SWV mEchmSWV;
        [FieldOffset(0)] public stTechECHM_FCV mEchmFCV;
        [FieldOffset(0)] public stTechECHM_FLSV mEchmFLSV;

        // 2019.05.16
        [FieldOffset(0)] public stTechEIS_ScanMOTTG mEisScanMOTTG;
        /// <summary>
        /// Members appended here follow the same offset-0 rule, so they never move an existing
        /// member and can only enlarge the union.
        /// </summary>
        [FieldOffset(0)] public stTechEIS_FixMOTTG mEisFixMOTTG;
        [FieldOffset(0)] public stTechBATT_VSCV mBattVSCV;
        [FieldOffset(0)] public stTechBATT_PSIV mBattPSIV;
        [FieldOffset(0)] public stTechBATT_GSIV mBattGSIV;

        // 2020.02.25		
        [FieldOffset(0)] public stTechBATT_SSV mBattSSV;
    }
}
