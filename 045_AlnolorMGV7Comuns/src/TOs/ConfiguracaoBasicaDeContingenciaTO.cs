using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Schedule settings for contingency updates; a new instance has a fixed interval of 30 that is
    /// marked as fixed, and every update trigger is off.
    /// </summary>
    public class ConfiguracaoBasicaDeContingenciaTO
    {
        private short _IntervaloFixo = 30;

        private bool _IntevaloEstaFixo = true;

        private struct CONSTANTES
        {
            public const int TAG_MENSAGEM_EVENTO = 119721;
        }


        public ConfiguracaoBasicaDeContingenciaTO()
        {
        
        }

        /// <summary>
        /// Interrupção para atualizar seja atraves de carga remota
        /// </summary>
        public bool AtualizaAposCargaRemota { get; set; }

        /// <summary>
        /// Interrupção para atualizar seja atraves de Importação manual MT1
        /// </summary>
        public bool AtualizaAposImportacaoManualMt1 { get; set; }

        /// <summary>
        /// Intervalo que não está fixo
        /// </summary>
        public bool AtualizaPorIntervalo { get; set; }

        public short IntervaloFixo
        {
            get
            {
                return _IntervaloFixo;
            }

            set
            {
                _IntervaloFixo = value;

            }
        }

        /// <summary>
        /// Data da ultima execução
        /// </summary>
        public DateTime DataDoUltimoAgendamento { get; set; }

        public DateTime? IntervaloVariavel1 { get; set; }

        public DateTime? IntervaloVariavel2 { get; set; }

        public DateTime? IntervaloVariavel3 { get; set; }

        public int QuantidadeAtualizacaoSimultanea { get; set; }

        public bool ExibeNotificacaoMonitor { get; set; }

        public bool EnviarEmailSucesso { get; set; }

        public bool EnviarEmailFalha { get; set; }
          
        public int? CodiogDoEMail { get; set; }

        public bool IntevaloEstaFixo
        {
            get
            {
                return _IntevaloEstaFixo;
            }

            set
            {
                _IntevaloEstaFixo = value;
            }
        }

        /// <summary>
        /// Fará atualização de forma manual
        /// </summary>
        public bool AtualizaDeFormaManual { get; set; }

        public bool Simultaneidade { get; set; }

        /// <summary>
        /// Compares only the interval settings, so two instances with different update triggers or
        /// e-mail options count as equal. Two nulls are equal; null against an instance is not.
        /// </summary>
        public static bool operator ==(ConfiguracaoBasicaDeContingenciaTO x, ConfiguracaoBasicaDeContingenciaTO y)
        {
            return ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !ReferenceEquals(y, null)
                   && x.IntervaloFixo == y.IntervaloFixo
                   && x.IntervaloVariavel1 == y.IntervaloVariavel1
                   && x.IntervaloVariavel2 == y.IntervaloVariavel2
                   && x.IntervaloVariavel3 == y.IntervaloVariavel3
                   && x.IntevaloEstaFixo == y.IntevaloEstaFixo;
        }

        /// <summary>
        /// Plain negation of ==, so null != null is false.
        /// </summary>
        public static bool operator !=(ConfiguracaoBasicaDeContingenciaTO x, ConfiguracaoBasicaDeContingenciaTO y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Always yields exactly three items in slot order, including nulls for unset slots.
        /// </summary>
        public IEnumerable<DateTime?> ObtemInvervalos()
        {
            yield return IntervaloVariavel1;
            yield return IntervaloVariavel2;
            yield return IntervaloVariavel3;
        }

        /// <summary>
        /// Valid only when at least one update trigger is on. The message stays empty when valid
        /// and holds the translated text for tag 119721 otherwise.
        /// </summary>
        public bool ValidaEvento(out string mensagem)
        {
            mensagem = string.Empty;

            var valida =
                AtualizaAposCargaRemota ||
                AtualizaAposImportacaoManualMt1 ||
                AtualizaPorIntervalo ||
                AtualizaDeFormaManual;

            if (!valida)
            {
                mensagem = TraducaoAlnolor.TraduzTagCache(119721, string.Empty);
            }

            return valida;
        }
    }
}
