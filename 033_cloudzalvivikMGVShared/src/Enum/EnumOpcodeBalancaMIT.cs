namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// Values are opcodes exchanged with the scale, so each number must stay fixed.
    /// </summary>
    public enum EnumOpcodeBalancaMIT
    {
        /// <summary>
        /// OP Code com a resposta da senha inicial
        /// </summary>
        senhaInicial = 1,
        /// <summary>
        /// OP Code com a resposta caso o incremento deva ser feito pelo ZALVIVIK
        /// </summary>
        incrementaSenha = 2,
        /// <summary>
        /// OP Code para exibição de uma string no display da balança
        /// </summary>
        textoDisplayBalanca = 3,
        /// <summary>
        /// OP Code para solicitação da data/hora atual da nuvem
        /// </summary>
        retornaDataHora = 4,
        /// <summary>
        /// OP Code para solicitação de restart App
        /// </summary>
        restartApp = 5,
        /// <summary>
        /// OP Code Keep Alive
        /// </summary>
        keepAliveBalanca = 6,
        /// <summary>
        /// OP Code com a solicitação da data da última atualização
        /// </summary>
        solicitacaoDataUltimaAtualizacao = 7,
        /// <summary>
        /// OP Code com a solicitação para a troca de endereço IP da balança
        /// </summary>
        trocaDeIP = 8,
        /// <summary>
        /// OP Code com a solicitação de repetição de senha
        /// </summary>
        repetirUltimaSenha = 10,
        /// <summary>
        /// OP Code com a resposta para solicitação de upload de arquivos
        /// </summary>
        fazUploadArquivos = 20,
        /// <summary>
        /// OP Code com a resposta para solicitação de upload da versão atual do player
        /// </summary>
        fazUploadVersaoPlayer = 21,
        /// <summary>
        /// OP Code com a resposta para solicitação do status do player
        /// </summary>
        solicitacaoStatusPlayer = 22,
        /// <summary>
        /// OP Code com a resposta para solicitação do status do player
        /// </summary>
        retornaStatusPlayer = 23,
        /// <summary>
        /// OP Code com a resposta da senha inicial na versão MitW
        /// </summary>
        senhaInicialMiTW = 31,
        /// <summary>
        /// OP Code com a resposta com o incremento da senha na versão MitW
        /// </summary>
        incrementaSenhaMitW = 32,
        /// <summary>
        /// OP Code com a resposta a repetição da última senha na versão MitW
        /// </summary>
        repetirUltimaSenhaMitW = 33,
        /// <summary>
        /// OP Code Keep Alive na versão MitW
        /// </summary>
        keepAliveMitW = 34,
        /// <summary>
        /// OP Code para solicitação de atendimento via Nuvem
        /// </summary>
        enviaSenhaCloud = 35,

        /// <summary>
        /// Values 36 to 38 carry no summary; their numbers follow enviaSenhaCloud.
        /// </summary>
        obtemSenhaLocal = 36,

        atrasaSenhaLocal = 37,

        desisteSenhaLocal = 38,

        /// <summary>
        /// OP Code com a resposta da senha inicial na versão do Novo MIT
        /// </summary>
        novoMit = 40,

        /// <summary>
        /// Values 41 to 44 continue the numbering after novoMit (40).
        /// </summary>
        enviaSenhaEspecifica = 41,

        incrementaSenhaNovoMit = 42,

        repetirSenhaNovoMit = 43,

        /// <summary>
        /// Value 44 is the highest opcode; 9, 11 to 19, 24 to 30 and 39 are unassigned.
        /// </summary>
        consultarSenha = 44


    }
}
