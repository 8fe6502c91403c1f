using System.Numerics;

namespace Ellatix.Numerics;

/// <summary>
/// The four arithmetic operators together, with TSelf on the left.
/// </summary>
public interface IArithmeticOperators<TSelf, TOther, TResult> :
	IAdditionOperators<TSelf, TOther, TResult>,
	ISubtractionOperators<TSelf, TOther, TResult>,
	IMultiplyOperators<TSelf, TOther, TResult>,
	IDivisionOperators<TSelf, TOther, TResult>
	where TSelf : IArithmeticOperators<TSelf, TOther, TResult>
{
}
