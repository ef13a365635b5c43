namespace Obnovex
{
    /// <summary>
    /// The handler of every monitor's events: the sender is the monitor and args is null, so
    /// handlers read the new value from the switcher.
    /// </summary>
    public delegate void SwitcherEventHandler(object sender, object args);
}
