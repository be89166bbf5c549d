namespace Elledor.App.Common.Validate
{
    /// <summary>
    /// Command Timer event delegate.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="CommandTimerEventArgs"/> instance containing the event data.</param>
    public delegate void CommandTimerEventHandler(object sender, CommandTimerEventArgs e);

    /// <summary>
    /// MyCommandTimerTickEvent delegate.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="MyTimerTickEventArgs"/> instance containing the event data.</param>
    public delegate void MyCommandTimerTickEventHandler(object sender, MyTimerTickEventArgs e);

    /// <summary>
    /// MyTimerTickEvent delegate.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="MyTimerTickEventArgs"/> instance containing the event data.</param>
    public delegate void MyTimerTickEventHandler(object sender, MyTimerTickEventArgs e);

    /// <summary>
    /// TimerState.
    /// </summary>
    public enum TimerState
    {
        /// <summary>
        /// Initialized.
        /// </summary>
        Initialized = 0,

        /// <summary>
        /// Started.
        /// </summary>
        Started,

        /// <summary>
        /// First warning.
        /// </summary>
        FirstWarning,

        /// <summary>
        /// Second warning.
        /// </summary>
        SecondWarning,

        /// <summary>
        /// Ended.
        /// </summary>
        Ended,

        /// <summary>
        /// Aborted.
        /// </summary>
        Aborted
    }
}
