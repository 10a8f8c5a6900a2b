/*
 * Carries the settings of one e-mail alert: account code, communication type, alert type, subject,
 * message body, an optional threshold value, a timestamp and three load flags. It is marked
 * [Serializable], holds only plain values, and uses the inherited Codigo as DescricaoTO.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    [Serializable]
    public class EmailAlertaTO : AbstractTO
    {
        private int FCodContaEmail;
        private int FTipoComunicacao;
        /// <summary>
        /// Starts at 1 rather than 0, so an alert created without setting TipoEmailAlerta already
        /// carries that type value.
        /// </summary>
        private int FTipoEmailAlerta=1;
        private string FAssunto;
        private string FMensagem;
        /// <summary>
        /// Nullable so that an absent threshold can be told apart from zero; null means no value
        /// was set.
        /// </summary>
        private decimal? FZonaCriticaCapturaZero;
        /// <summary>
        /// Taken from the local clock when the object is constructed.
        /// </summary>
        private DateTime FDataHora = DateTime.Now;
        /// <summary>
        /// All three load flags start true, so a fresh instance has manual, remote and automatic
        /// loads switched on until a caller clears one.
        /// </summary>
        private bool cargaManual = true;
        private bool cargaRemota = true;
        private bool cargaAutomatica = true;

        public int CodContaEmail 
        {
            get { return FCodContaEmail; }
            set { FCodContaEmail = value; }
        }
        public int TipoComunicacao 
        {
            get { return FTipoComunicacao; }
            set { FTipoComunicacao = value; }
        }
        public int TipoEmailAlerta
        {
            get { return FTipoEmailAlerta; }
            set { FTipoEmailAlerta = value; }
        }
        public string Assunto 
        {
            get { return FAssunto; }
            set { FAssunto = value; }
        }
        public string Mensagem
        {
            get { return FMensagem; }
            set { FMensagem = value; }
        }
        public decimal? ZonaCriticaCapturaZero
        {
            get { return FZonaCriticaCapturaZero; }
            set { FZonaCriticaCapturaZero = value; }
        }
        public DateTime DataHora
        {
            get { return FDataHora; }
            set { FDataHora = value; }
        }
        public bool CargaManual 
        {
            get { return cargaManual; }
            set { cargaManual = value; }
        }
        public bool CargaRemota
        {
            get { return cargaRemota; }
            set { cargaRemota = value; }
        }
        public bool CargaAutomatica
        {
            get { return cargaAutomatica; }
            set { cargaAutomatica = value; }
        }
        
        public override string DescricaoTO
        {
            get { return Codigo; }
        }
    }
}
