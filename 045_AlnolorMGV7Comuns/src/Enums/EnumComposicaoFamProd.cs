namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// The values are implicit, from 0 to 2. Inserting or reordering members shifts any number
    /// already stored.
    /// </summary>
    public enum EnumComposicaoFamProd
    {
        [Alnolor.Componentes.Atributos.TraducaoTag(117156)]
        quarta_quinta_linha_OR,

        [Alnolor.Componentes.Atributos.TraducaoTag(117157)]
        quinta_linha_OR,

        [Alnolor.Componentes.Atributos.TraducaoTag(117158)]
        ConcatenarInfo
    }
}
