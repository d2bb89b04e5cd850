namespace TarotCard.Interfaces
{
    // A short toast, shown by the platform.
    public interface IMessage
    {
        void ShortAlert(string message);
    }

    // Asks the app store whether a newer version of this app is published.
    public interface IAppUpdate
    {
        /// <summary>
        /// Awaited in App.OnStart, where true opens the update popup.
        /// </summary>
        System.Threading.Tasks.Task<bool> IsNewerVersionAvailable();
    }
}
