using System.ComponentModel;

namespace Alnolor.MGV7.Formularios.Comuns.PreConfiguracao
{
    /// <summary>
    /// Portas seriais oferecidas para o gerenciador de rede; o valor é o número da porta (COMn).
    /// </summary>
    public enum PortasCOMEnum
    {
        [Description("COM1")] COM1 = 1,
        [Description("COM2")] COM2 = 2,
        [Description("COM3")] COM3 = 3,
        [Description("COM4")] COM4 = 4,
        [Description("COM5")] COM5 = 5,
        [Description("COM6")] COM6 = 6,
        [Description("COM7")] COM7 = 7,
        [Description("COM8")] COM8 = 8,
        [Description("COM9")] COM9 = 9,
        [Description("COM10")] COM10 = 10,
        [Description("COM11")] COM11 = 11,
        [Description("COM12")] COM12 = 12,
        [Description("COM13")] COM13 = 13,
        [Description("COM14")] COM14 = 14,
        [Description("COM15")] COM15 = 15,
        [Description("COM16")] COM16 = 16,
    }
}
