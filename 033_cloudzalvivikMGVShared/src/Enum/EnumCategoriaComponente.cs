/*
 * Lists component categories, each with a translation tag. The DefaultValue attribute names
 * SemCategoria, and since SemCategoria is value 0 it is also what default(EnumCategoriaComponente)
 * returns, so the declared default and the language default agree.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    [DefaultValue(EnumCategoriaComponente.SemCategoria)]
    public enum EnumCategoriaComponente
    {
        [TraducaoTag(7618)]
        SemCategoria,
        /// <summary>
        /// Tag 7619 is skipped, so from here on the tag is 7619 plus the value. For example,
        /// Datamatrix (23) carries 7642, while SemCategoria (0) carries 7618.
        /// </summary>
        [TraducaoTag(7620)]
        AreaPrecoTotal,
        [TraducaoTag(7621)]
        DataEmbalagem,
        [TraducaoTag(7622)]
        DataValidade,
        [TraducaoTag(7623)]
        Tara,
        [TraducaoTag(7624)]
        Operador,
        [TraducaoTag(7625)]
        PesoEQuantidade,
        [TraducaoTag(7626)]
        Lote,
        [TraducaoTag(7627)]
        PrecoPorKiloEPrecoPorUnidade,
        [TraducaoTag(7628)]
        AreaPrecoPromocional,
        [TraducaoTag(7629)]
        LinhasInformacaoExtra,
        [TraducaoTag(7630)]
        LinhasFornecedor,
        [TraducaoTag(7631)]
        LinhasFracionador,
        [TraducaoTag(7632)]
        LinhasTextoGenerico,
        [TraducaoTag(7633)]
        LinhasConservacao,
        [TraducaoTag(7634)]
        LinhasCampoExtra1,
        [TraducaoTag(7635)]
        LinhasCampoExtra2,
        [TraducaoTag(7636)]
        LinhasCampoExtra3,
        [TraducaoTag(7637)]
        LinhasCampoExtra4,
        [TraducaoTag(7638)]
        InformacaoNutricional,
        [TraducaoTag(7639)]
        CodigosBarras,
        [TraducaoTag(7640)]
        Code128,
        [TraducaoTag(7641)]
        QRCode,
        [TraducaoTag(7642)]
        Datamatrix,
    }
}
