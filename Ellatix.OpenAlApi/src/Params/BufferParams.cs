/*
 * Reads an integer buffer property, passing the buffer's Name and the parameter's int value.
 */
using System.Runtime.CompilerServices;
using Ellatix.OpenAlApi;
using Ellatix.OpenAlApi.Bindings;

namespace Ellatix.OpenAlApi.Params;

public static class BufferParams
{
    // BufferProperties (11)
    public static int Get(this AlBuffer buffer, AlBufferi param) => Al.GetBufferi(buffer.Name, (int)param);
}
