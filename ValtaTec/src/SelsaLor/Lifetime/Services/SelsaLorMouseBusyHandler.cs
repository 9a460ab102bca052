using System.Windows.Input;

namespace SelsaLor.Lifetime.Services
{
    /// <summary>
    /// Shows the wait cursor over the application; nested ShowMouseBusy calls are counted.
    /// </summary>
    public static class SelsaLorMouseBusyHandler
    {
        static int busyCount = 0;

        public static void ShowMouseBusy()
        {
            busyCount++;
            Mouse.OverrideCursor = Cursors.Wait;
        }

        /// <summary>
        /// false undoes one ShowMouseBusy call; true clears them all. The normal cursor returns
        /// when none is left.
        /// </summary>
        public static void HideMouseBusy(bool clearAll)
        {
            busyCount = clearAll ? 0 : System.Math.Max(busyCount - 1, 0);
            if (busyCount == 0)
            {
                Mouse.OverrideCursor = null;
            }
        }
    }
}
