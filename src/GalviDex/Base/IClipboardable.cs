/*
 * Contract for objects that render themselves as HTML and as plain text.
 */
namespace GalviDex.Base
{
    public interface IClipboardable
    {
        string SelfToHtml();
        string SelfToString();
    }
}
