using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Enumerado com as informações que vão na propriedade IG do resumo para a balança.
    /// </summary>
    public enum EnumTipoAtualizacaoInfoBalanca
    {
        /// <summary>
        /// Values are powers of two and can be combined as bit flags, for example AlteraPortaGW |
        /// AlteraDadosMIT = 6; zero means no change.
        /// </summary>
        NaoAlteraNada = 0,
        AlteraSomenteIG = 1,
        AlteraPortaGW = 2,
        AlteraDadosMIT = 4,
        AlteraChaveComunicao = 8,
        AlteraPortaTCPPrix5 = 16
    }
}
