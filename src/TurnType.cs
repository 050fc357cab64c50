/*
 * Names the two turn kinds, normal and online, as enum values.
 */
namespace QPS
{
    public enum TurnType
    {
        ttNormal,
        ttOnline
    }
}
