/*
 * Serial baud rates whose underlying values equal the rate, so casting a member to int gives the
 * speed directly. Each member carries a title translation tag.
 */
using cloud.zalvivik.comuns.Attributes;


namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumBaudRate
    {
        [TraducaoTituloTag(5679)]
        QuatroMilOitocentos = 4800,
        [TraducaoTituloTag(5680)]
        NoveMilSeiscentos = 9600,
        [TraducaoTituloTag(5681)]
        QuatorzeMilQuatocentos = 14400,
        [TraducaoTituloTag(5683)]
        DezenoveMilDuzentos = 19200,
        [TraducaoTituloTag(5684)]
        TrintaOitoMilQuatrocentos = 38400,
        [TraducaoTituloTag(5685)]
        CinquentaSeisMil = 56000,
        [TraducaoTituloTag(5686)]
        CinquentaSeteMilSeiscentos = 57600,
        /// <summary>
        /// 115200 is the largest rate and still fits the default int underlying type.
        /// </summary>
        [TraducaoTituloTag(5687)]
        CentoQuinzeMilDuzentos = 115200,
    }

}
