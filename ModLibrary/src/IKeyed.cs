/*
 * Contract for objects identified by a string Id and a KeyHash.
 */
using Ellatix.Numerics;

namespace ModLibrary;

public interface IKeyed
{
    string Id { get; }
    KeyHash Hash { get; }
}
