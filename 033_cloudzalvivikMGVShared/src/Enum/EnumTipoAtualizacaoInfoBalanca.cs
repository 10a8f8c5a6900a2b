namespace cloud.zalvivik.MGV.Shared.Enum
{
    /* 
     * É uma flag que determina quais dados importados devem ser atualizados na balança.
     * 
     * Ex: Apenas a chave de comunicação e o MIT.
     * 
     *  Int32 flags = (Int32)EnumTipoAtualizacaoInfoBalanca.AlteraChaveComunicao | (Int32)EnumTipoAtualizacaoInfoBalanca.AlteraDadosMIT
     *  
     */

    public enum EnumTipoAtualizacaoInfoBalanca
    {
        /// <summary>
        /// Values are powers of two so that they can be combined with bitwise OR, for example 4 | 8
        /// = 12. New flags must use the next free bit, 32. There is no [Flags] attribute.
        /// </summary>
        NaoAlteraNada = 0,
        AlteraSomenteIG = 1,
        AlteraPortaGW = 2,
        AlteraDadosMIT = 4,
        AlteraChaveComunicao = 8,
        AlteraPortaTCPPrix5 = 16
    }
}
