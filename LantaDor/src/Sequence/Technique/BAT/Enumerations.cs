/*
 * Byte-backed codes for charge and limit kinds; extra names alias existing values, adding no
 * codes.
 */
namespace LantaDor.Sequence.Technique.BAT
{
    public enum eChargeType : byte
    {
        Amp = 0,
        C_Rate = 1,
        Power = 2,
        Load = 3,
        Current = Amp,
        CP = Power,
    }

    public enum eLimitType : byte
    {
        I = 0,
        C_Rate = 1,
        Current = I,
        C = C_Rate,
        CRate = C_Rate,
    }
}
