/*
 * Callback that receives a single error message string.
 */
namespace GalviDex.Base
{
    public delegate void ErrorReporter(string message);
}
