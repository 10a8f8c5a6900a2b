/*
 * Serial port names COM1 to COM8 numbered from 0.
 */
namespace ConfiguraService.Enums
{
    public enum EnumPortaCOM
    {
        COM1 = 0,
        COM2 = 1,
        COM3 = 2,
        COM4 = 3,
        COM5 = 4,
        COM6 = 5,
        COM7 = 6,
        COM8 = 7
    }
}
