using System;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Email de alerta.
    /// </summary>
    [Serializable]
    public class EmailAlertaTO : AbstractTO
    {

        /// <summary>
        /// Código da Conta de Email de Origem
        /// </summary>
        public int CodContaEmail
        {
            get
            {
                return this.FCodContaEmail;
            }
            set
            {
                this.FCodContaEmail = value;
            }
        }

        public int TipoComunicacao
        {
            get
            {
                return this.FTipoComunicacao;
            }
            set
            {
                this.FTipoComunicacao = value;
            }
        }


        public int TipoEmailAlerta
        {
            get
            {
                return this.FTipoEmailAlerta;
            }
            set
            {
                this.FTipoEmailAlerta = value;
            }
        }

        /// <summary>
        /// Assunto
        /// </summary>
        public string Assunto
        {
            get
            {
                return this.FAssunto;
            }
            set
            {
                this.FAssunto = value;
            }
        }

        /// <summary>
        /// Mensagem
        /// </summary>
        public string Mensagem
        {
            get
            {
                return this.FMensagem;
            }
            set
            {
                this.FMensagem = value;
            }
        }

        /// <summary>
        /// Zona crítica de captura de zero
        /// </summary>
        public Decimal? ZonaCriticaCapturaZero
        {
            get
            {
                return this.FZonaCriticaCapturaZero;
            }
            set
            {
                this.FZonaCriticaCapturaZero = value;
            }
        }

        /// <summary>Data e hora.</summary>
        public DateTime DataHora
        {
            get
            {
                return this.FDataHora;
            }
            set
            {
                this.FDataHora = value;
            }
        }

        /// <summary>Indica se este tipo de alerta estará relacionado a carga manual</summary>
        public Boolean CargaManual
        {
            get
            {
                return this.cargaManual;
            }
            set
            {
                this.cargaManual = value;
            }
        }

        /// <summary>Indica se este tipo de alerta estará relacionado a carga remota</summary>
        public Boolean CargaRemota
        {
            get
            {
                return this.cargaRemota;
            }
            set
            {
                this.cargaRemota = value;
            }
        }

        /// <summary>Indica se este tipo de alerta estará relacionado a carga automática</summary>
        public Boolean CargaAutomatica
        {
            get
            {
                return this.cargaAutomatica;
            }
            set
            {
                this.cargaAutomatica = value;
            }
        }

        /// <summary>
        /// Descrição do Objeto.
        /// </summary>
        public override string DescricaoTO
        {
            get
            {
                return Codigo;
            }
        }

        /// <summary>
        /// These defaults apply to each new alert. TipoEmailAlerta starts at 1 and TipoComunicacao
        /// at 0. All three load kinds start enabled, so a caller has to turn off the ones it does
        /// not want. Assunto and Mensagem start null, not empty.
        /// </summary>
        private int FTipoComunicacao = 0;
        private int FTipoEmailAlerta = 1;
        private string FAssunto = null;
        private string FMensagem = null;
        /// <summary>
        /// A null value means no critical zero-capture zone is set, which is not the same as a zone
        /// of zero.
        /// </summary>
        private decimal? FZonaCriticaCapturaZero = null;
        /// <summary>
        /// DateTime.Now is local time taken when the object is built, not when it is saved or sent.
        /// It stays until DataHora is set.
        /// </summary>
        private DateTime FDataHora = DateTime.Now;
        private Boolean cargaManual = true;
        private Boolean cargaRemota = true;
        private Boolean cargaAutomatica = true;

        /// <summary>
        /// This field is never given a value, so CodContaEmail is 0 until it is set.
        /// </summary>
        private int FCodContaEmail;

    }

}
