/*
 * Declares an empty Entry subclass that adds no members or behavior.
 */
using Xamarin.Forms;

namespace TarotCard.Interfaces
{
    public class ICustomEntry : Entry
    {
    }
}
