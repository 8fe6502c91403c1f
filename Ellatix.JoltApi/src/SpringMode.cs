/*
 * Byte-sized enum with three spring parameter modes, numbered zero to two.
 */
namespace Ellatix.JoltApi;

public enum SpringMode : byte
{
   FrequencyAndDamping = 0,
   StiffnessAndDamping = 1,
   MassNormalizedStiffnessAndDamping = 2,
}
