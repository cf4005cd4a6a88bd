using System;

namespace Vector.ITE.Utilities
{
    /// <summary>
    /// Helpers for raising events.
    /// </summary>
    public static class EventSupport
    {
        /// <summary>
        /// Raises the event if it has handlers; does nothing when <paramref name="handler"/> is null.
        /// </summary>
        /// <param name="handler">The event's delegate, may be null.</param>
        /// <param name="sender">The sender passed to the handlers.</param>
        /// <param name="e">The arguments passed to the handlers.</param>
        public static void FireEvent(EventHandler handler, object sender, EventArgs e)
        {
            if (handler != null)
            {
                handler(sender, e);
            }
        }
    }
}
