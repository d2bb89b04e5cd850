// Stands in for FFImageLoading's CachedImage and Plugin.InputKit's RadioButton.
using System;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : View
    {
        public ImageSource Source { get; set; }
        public Aspect Aspect { get; set; }
    }
}

namespace Plugin.InputKit.Shared.Controls
{
    public class RadioButtonGroupView : StackLayout { }

    public class RadioButton : View
    {
        public event EventHandler Clicked;
        public bool IsChecked { get; set; }
        public string Text { get; set; }
        public ICommand ClickCommand { get; set; }
        public object CommandParameter { get; set; }

        // A tap checks the button (and, in a group, unchecks the others), then runs its handler and command.
        public void SendClicked()
        {
            if (Parent is RadioButtonGroupView group)
                foreach (var other in group.Children.OfType<RadioButton>()) other.IsChecked = false;
            IsChecked = true;
            Clicked?.Invoke(this, EventArgs.Empty);
            if (ClickCommand?.CanExecute(CommandParameter) ?? false) ClickCommand.Execute(CommandParameter);
        }
    }
}
