/*
 * Weighing request options stored as ASCII digit codes: 0x30 is '0', 0x31 '1', 0x32 '2'.
 */
namespace Alnolor.Componentes.MCA
{
  public enum OpcaoSolicitacaoPesagem
  {
   SolicitaPesagemSemEnvioAutomatico = 0x30, SolicitaPesagemComEnvioAutomatico = 0x31, SolicitaPesagemIdentificacaoForcadoPorOCR = 0x32
  }
}
