using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;

namespace CargaRemota
{
    /// <summary>
    /// Fixed interval: a request every IntervaloFixo minutes (Time, in milliseconds, is what
    /// AgendamentoDoPedidoController waits between runs).
    /// </summary>
    public class AgendamentoDoPedidoFixo : AgendaPedidoDeSincronizacao
    {
        public AgendamentoDoPedidoFixo(ConfiguracaoBasicaDeContingenciaTO configuracaoBasicaDeContingencia, TipoDeSincronizacaoEnum tipoDeSincronizacaoEnum)
            : base(configuracaoBasicaDeContingencia, tipoDeSincronizacaoEnum)
        {
            Time = configuracaoBasicaDeContingencia.IntervaloFixo * 60L * 1000L;
        }

        public override void Verifica()
        {
            Agenda();
        }
    }
}
