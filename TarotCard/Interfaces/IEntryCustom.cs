/*
 * Declares another empty Entry subclass, with the same empty body as ICustomEntry.
 */
using Xamarin.Forms;

namespace TarotCard.Interfaces
{
    public class IEntryCustom : Entry
    {
    }
}
