/*
 * A Button that only adds start and end colors and an orientation enum; it draws nothing itself.
 */
using Xamarin.Forms;

namespace TarotCard.Interfaces
{
    public class IGradientButton : Button
    {
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }

        public enum GradientOrientation
        {
            Vertical,
            Horizontal
        }
    }
}
