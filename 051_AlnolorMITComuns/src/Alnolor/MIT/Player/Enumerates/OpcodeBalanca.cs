/*
 * Numbers the operations exchanged with scales and players. EnviaOpcode in
 * ServidorDeComunicacaoBase casts a received int straight to this type before dispatch, so each
 * number here is a fixed wire value.
 */
namespace Alnolor.MIT.Player.Enumerates
{
    public enum OpcodeBalanca
    {
        senhaInicial = 1,
        incrementaSenha = 2,
        textoDisplayBalanca = 3,
        retornaDataHora = 4,
        restartApp = 5,
        keepAliveBalanca = 6,
        solicitacaoDataUltimaAtualizacao = 7,
        trocaDeIP = 8,
        /// <summary>
        /// The numbering has gaps: for example 9, 11 and 45 name no member, so casting such an int
        /// gives an unnamed value.
        /// </summary>
        repetirUltimaSenha = 10,
        fazUploadArquivos = 20,
        fazUploadVersaoPlayer = 21,
        solicitacaoStatusPlayer = 22,
        retornaStatusPlayer = 23,
        senhaInicialMiTW = 31,
        incrementaSenhaMitW = 32,
        repetirUltimaSenhaMitW = 33,
        keepAliveMitW = 34,
        enviaSenhaCloud = 35,
        obtemSenhaLocal = 36,
        atrasaSenhaLocal = 37,
        desisteSenhaLocal = 38,
        novoMit = 40,
        enviaSenhaEspecifica = 41,
        incrementaSenhaNovoMit = 42,
        repetirSenhaNovoMit = 43,
        consultarSenha = 44,
        apagaLogsTotem = 46,
        keepAliveTotem = 47
    }
}
