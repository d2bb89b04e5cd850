// Stands in for the phone's launcher: compiled into the Android head, it starts the app's MainLauncher activity on the device stand-in.
static class Launcher
{
    static void Main() => Android.Emulator.Phone.Run(typeof(Launcher).Assembly);
}
