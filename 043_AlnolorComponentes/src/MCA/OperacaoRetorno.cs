/*
 * Reply operation codes stored as single characters, mostly uppercase; ValidacaoTag and
 * AutorizacaoIniciarDosagem use lowercase 'b' (98) and 'j' (106), so case changes the value.
 */
namespace Alnolor.Componentes.MCA
{
    public enum OperacaoRetorno
    {
        IdentificacaoVeiculo = (int)'I',
        GravacaoConfiguracao = (int)'C',
        GravacaoPesagem = (int)'G',
        DesbloqueioTimeoutSensores = (int)'S',
        AutenticacaoSocket = (int)'A',
        Tolerancia = (int)'T',
        GravacaoAcesso = (int)'Q',
        DesarmeIdentificacao = (int)'D',
        FalhaValidacaoOCR = (int)'O',
        ModoPesagemFerroviaria = (int)'F',
        ValidacaoTag = (int)'b',
        AutorizacaoIniciarDosagem = (int)'j'
    }
}
