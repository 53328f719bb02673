/*
 * Serializable list of detector kinds. Each member takes its value from declaration order, so
 * inserting a member shifts the value of every later one. VsGAD, the last member, is 47.
 */
namespace Rendario.Applications.SAL
{
    using System;

    [Serializable]
    public enum DetectorType
    {
        /// <summary>
        /// None is 0, which is also the value of an uninitialized DetectorType field.
        /// </summary>
        None,
        TLD,
        SED,
        CDEM,
        DualBSD,
        QuadBSD,
        STEM,
        IR,
        OM,
        Mix,
        BSD,
        LFD,
        GBSD,
        GSED,
        ETD,
        PMT,
        External,
        IR2,
        STEM3,
        GAD,
        LVD,
        CRD,
        TLD2,
        InColumnBSD,
        LVSED,
        SingleBSD,
        IRCameraDetector,
        HiResOptical,
        HiResOpticalLowMag,
        ICE,
        NOC,
        ABS,
        CBS,
        GAD2,
        SICD,
        ECD,
        Mirror,
        STEM3_GMode,
        T1,
        T2,
        T3,
        VsABS,
        VsCBS,
        LmABS,
        LmCBS,
        LmABS2,
        LmCBS2,
        VsGAD,
    }
}
