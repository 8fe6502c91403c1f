/// <summary>
/// Three-way comparison outcome: Equal 0, Later 1, Earlier 2.
/// </summary>
public enum Compatibility
{
	Equal = 0,
	Later = 1,
	Earlier = 2,
}
