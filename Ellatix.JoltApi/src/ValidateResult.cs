/*
 * Int-backed contact results: values 0 and 3 apply to the whole body pair, and 1 and 2 to a single
 * contact.
 */
namespace Ellatix.JoltApi;

public enum ValidateResult : int
{
   AcceptAllContactsForThisBodyPair = 0,
   AcceptContact = 1,
   RejectContact = 2,
   RejectAllContactsForThisBodyPair = 3,
}
