/*
 * Only the first three members (0 to 2) carry a TraducaoTag. The ten after them take 3 to 12 with
 * no attributes.
 */
namespace Alnolor.MGV7.Comuns.Enums
{
    public enum EnumComposicaoFamProd
    {
        [Alnolor.Componentes.Atributos.TraducaoTag(117156)]
        quarta_quinta_linha_OR,

        [Alnolor.Componentes.Atributos.TraducaoTag(117157)]
        quinta_linha_OR,

        [Alnolor.Componentes.Atributos.TraducaoTag(117158)]
        ConcatenarInfo,
        PorDepartamento,
        FamProdDescReg,
        FamProdLinhaReg,
        FamDescricaoReg,
        FAMILIA_25_LINHA2_34,
        FAMILIA_14_LINHA2_25,
        FAMILIA_LINHA2_25_25_COM_NUMERO_REGISTRO,
        ConcatenarLinhasFamilia,
        TerceiraLinhaFamilia,
        TerceiraQuartaLinhaFamilia
    }
}
