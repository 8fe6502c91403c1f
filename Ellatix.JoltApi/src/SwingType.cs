/*
 * Byte-sized enum with two swing shapes, where Cone is the zero value.
 */
namespace Ellatix.JoltApi;

public enum SwingType : byte
{
   Cone = 0,
   Pyramid = 1,
}
