/*
 * Byte-sized enum where Auto is zero and Manual is one.
 */
namespace Ellatix.JoltApi;

public enum TransmissionMode : byte
{
   Auto = 0,
   Manual = 1,
}
