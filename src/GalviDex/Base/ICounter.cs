/*
 * Contract exposing a readable and writable integer counter.
 */
namespace GalviDex.Base
{
    public interface ICounter
    {
        int Counter { get; set; }
    }
}
