/*
 * TSR4000 message kinds, each tagged by one letter or a command string in a Flag attribute. Only
 * the first two members and NaoReconhecido lack a flag.
 */
using Alnolor.Componentes.Atributos;

namespace Alnolor.Componentes.WIM.TSR4000.Enum
{
    public enum EnumTSR4000TipoMensagem
    {
        MensagemNaoIdentificada = 0,
        MensagemNaoValida,

        [Flag('B')]
        InicioTrem,

        [Flag('V')]
        Veiculo,

        [Flag('W')]
        Roda, 

        [Flag('G')]
        PesoTrem,

        [Flag('E')]
        FimTrem,

        [Flag('S')]
        EstadoSistema,

        [Flag("CAXLE")]
        SensorRoda,

        [Flag("CWSTATE")]
        ResumoEstadoSistema,

        [Flag('R')]
        Relatorio,

        /// <summary>
        /// Set to 12, so 11 stays unused; the next members count on to 15, and NaoReconhecido is
        /// 16.
        /// </summary>
        [Flag("CSTART")]
        IniciarModoPesagem = 12,

        [Flag("CEND")]
        SairModoPesagem,

        [Flag("CABORT")]
        Abortar,

        [Flag("CTRAIN")]
        SinalizaTrem,

        NaoReconhecido = 16 
    } 
}
