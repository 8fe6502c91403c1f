namespace Ellatix.Enums;

/// <summary>
/// Operator forms of the EnumOperators methods, so generic code over any unmanaged enum can write
/// a | b, a == b or a &lt; b. They live apart from EnumOperators because an extension operator
/// compiles to a static op_* method of the same signature.
/// </summary>
public static class EnumOperatorExtensions
{
    extension<T>(T) where T : unmanaged, Enum
    {
        public static T operator |(T a, T b) => EnumOperators.op_BitwiseOr(a, b);
        public static T operator &(T a, T b) => EnumOperators.op_BitwiseAnd(a, b);
        public static T operator ^(T a, T b) => EnumOperators.op_ExclusiveOr(a, b);
        public static T operator ~(T a) => EnumOperators.op_OnesComplement(a);
        public static bool operator ==(T a, T b) => EnumOperators.op_Equality(a, b);
        public static bool operator !=(T a, T b) => EnumOperators.op_Inequality(a, b);
        public static bool operator <(T a, T b) => EnumOperators.op_LessThan(a, b);
        public static bool operator >(T a, T b) => EnumOperators.op_GreaterThan(a, b);
        public static bool operator <=(T a, T b) => EnumOperators.op_LessThanOrEqual(a, b);
        public static bool operator >=(T a, T b) => EnumOperators.op_GreaterThanOrEqual(a, b);
    }
}
