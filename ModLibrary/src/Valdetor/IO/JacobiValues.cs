/*
 * Holds an immutable set of three values, Sn, Cn and Dn, set once through the constructor.
 */
namespace Valdetor.IO;

public readonly struct JacobiValues
{
    public readonly double Sn;
    public readonly double Cn;
    public readonly double Dn;

    public JacobiValues(double sn, double cn, double dn)
    {
        Sn = sn;
        Cn = cn;
        Dn = dn;
    }
}
