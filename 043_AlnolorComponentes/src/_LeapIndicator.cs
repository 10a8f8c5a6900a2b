/*
 * Four leap indicator values numbered 0 to 3; NoWarning is 0.
 */
namespace Alnolor.Componentes;

public enum _LeapIndicator
{
    NoWarning,
    LastMinute61,
    LastMinute59,
    Alarm
}
