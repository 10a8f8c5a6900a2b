using System;
using System.Linq;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;

namespace CargaRemota
{
    /// <summary>
    /// Variable schedule: a request at each configured time of day (IntervaloVariavel1..3), once a
    /// day each, checked on every cycle of AgendamentoDoPedidoController (Time 0).
    /// </summary>
    public class AgendamentoDePedidoVariavel : AgendaPedidoDeSincronizacao
    {
        private DateTime _ultimaVerificacao = DateTime.Now;

        public AgendamentoDePedidoVariavel(ConfiguracaoBasicaDeContingenciaTO configuracaoBasicaDeContingencia, TipoDeSincronizacaoEnum tipoDeSincronizacaoEnum)
            : base(configuracaoBasicaDeContingencia, tipoDeSincronizacaoEnum)
        {
            Time = 0;
        }

        public override void Verifica()
        {
            DateTime agora = DateTime.Now;
            bool agenda = ConfiguracaoBasicaDeContingencia.ObtemInvervalos()
                .Where(h => h.HasValue)
                .Select(h => agora.Date.Add(h.Value.TimeOfDay))
                .Any(h => h > _ultimaVerificacao && h <= agora);
            _ultimaVerificacao = agora;

            if (agenda)
            {
                Agenda();
            }
        }
    }
}
