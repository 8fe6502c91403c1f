/*
 * Extends IArithmeticOperators so all four operators also accept the other type on the left,
 * letting generic code write both x op y and y op x.
 */
using System.Numerics;

namespace Ellatix.Numerics;

public interface IAssociativeArithmeticOperators<TSelf, TOther, TResult> : IArithmeticOperators<TSelf, TOther, TResult>
	where TSelf : IAssociativeArithmeticOperators<TSelf, TOther, TResult>
{
	static abstract TResult operator +(TOther left, TSelf right);
	static abstract TResult operator -(TOther left, TSelf right);
	static abstract TResult operator *(TOther left, TSelf right);
	static abstract TResult operator /(TOther left, TSelf right);
}
