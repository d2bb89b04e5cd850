/*
 * Declares an empty Editor subclass, so all of its behavior comes from Editor.
 */
using Xamarin.Forms;

namespace TarotCard.Interfaces
{
    public class IExtendedEditorControl : Editor
    {
    }
}
