/*
 * Numbers the AMD GPA performance counter blocks. The distinct values run without gaps from 0 to
 * 56, so any int in that range casts to a named block.
 */
namespace Ellatix.VulkanApi;

public enum VkGpaPerfBlockAMD 
{
    CpfAMD = 0,
    IaAMD = 1,
    VgtAMD = 2,
    PaAMD = 3,
    ScAMD = 4,
    SpiAMD = 5,
    SqAMD = 6,
    SxAMD = 7,
    TaAMD = 8,
    TdAMD = 9,
    TcpAMD = 10,
    TccAMD = 11,
    TcaAMD = 12,
    DbAMD = 13,
    CbAMD = 14,
    GdsAMD = 15,
    SrbmAMD = 16,
    GrbmAMD = 17,
    GrbmSeAMD = 18,
    RlcAMD = 19,
    DmaAMD = 20,
    McAMD = 21,
    CpgAMD = 22,
    CpcAMD = 23,
    WdAMD = 24,
    TcsAMD = 25,
    AtcAMD = 26,
    AtcL2AMD = 27,
    McVmL2AMD = 28,
    EaAMD = 29,
    RpbAMD = 30,
    RmiAMD = 31,
    UmcchAMD = 32,
    GeAMD = 33,
    Gl1AAMD = 34,
    Gl1CAMD = 35,
    Gl1CgAMD = 36,
    Gl2AAMD = 37,
    Gl2CAMD = 38,
    ChaAMD = 39,
    ChcAMD = 40,
    ChcgAMD = 41,
    GusAMD = 42,
    GcrAMD = 43,
    PhAMD = 44,
    Utcl1AMD = 45,
    GeDistAMD = 46,
    GeSeAMD = 47,
    DfMallAMD = 48,
    SqWgpAMD = 49,
    PcAMD = 50,
    Gl1XaAMD = 51,
    Gl1XcAMD = 52,
    WgsAMD = 53,
    EacpwdAMD = 54,
    EaseAMD = 55,
    RlcuserAMD = 56,
    /// <summary>
    /// Ge1AMD and RlclocalAMD reuse existing values (33 and 56), so ToString on those values may
    /// print either name.
    /// </summary>
    Ge1AMD = GeAMD,
    RlclocalAMD = RlcuserAMD,
    MaxEnumAMD = 2147483647
}
