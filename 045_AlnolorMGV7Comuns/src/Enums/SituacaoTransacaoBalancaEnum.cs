using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Values are character codes, for example 'E' is 69, so the stored value is the letter itself.
    /// </summary>
    public enum SituacaoTransacaoBalancaEnum
    {
        /// <summary>
        /// Changing a letter changes the value that is persisted or exchanged for that state.
        /// </summary>
        [TraducaoTag(1218)]
        Embalada = 'E',
        [TraducaoTag(1219)]
        Comercializada = 'B',
        [TraducaoTag(1220)]
        Vencida = 'V',
        [TraducaoTag(1221)]
        DescarteGenerico = 'G',
        [TraducaoTag(1222)]
        DescarteVencido = 'D',
        [TraducaoTag(114604)]
        Cancelada = 'C',
        // The members below have no letter of their own; they start past the letters so that none takes one of theirs.
        Valida = 128,
        ReprovadoPorPeso,
        ReprovadoPorGramatura,
        PerdaPorVencimentoOuOutroMotivo,
        EmbaladoParaVenda,
        [TraducaoTag(1218)] // the expiry screen's packed state is Embalada's
        EMBALADO = Embalada,
        [TraducaoTag(1218)] // a complete (not cancelled) scale transaction is stored as Embalada
        TransacaoCompleta = Embalada,
        Validada = EmbaladoParaVenda + 1,
        EtiquetaValidadaDescartada,
        EtiquetaDescartada,
        ProdutoVencido,
        Vendido,
        ACancelarGenerica,
        ACancelarPrazoValidade,
        OperadorValido,
        OperadorInvalido,
        CANCELADA,
        FINALIZADA,
        SituacaoTransacaoBalanca_Embalado,
    }
}
