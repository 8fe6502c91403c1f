namespace Ellatix.Numerics;

public partial struct long4
{

}
