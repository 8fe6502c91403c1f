/*
 * Byte-sized bit values, where All is 1+2+4+8 and so combines every other member.
 */
namespace Ellatix.JoltApi;

public enum StateRecorderState : byte
{
   None = 0,
   Global = 1,
   Bodies = 2,
   Contacts = 4,
   Constraints = 8,
   All = 15,
}
