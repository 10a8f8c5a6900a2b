/*
 * Service states with explicit values declared out of numeric order, from Stopped = 1 to Paused =
 * 7.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumServiceControllerStatus
    {
        ContinuePending = 5,
        Paused = 7,
        PausePending = 6,
        Running = 4,
        StartPending = 2,
        Stopped = 1,
        StopPending = 3
    }
}
