/*
 * Holds the password policy settings as plain values. Expiry, warning, history and same-day
 * re-registration start disabled; minimum length is 4, history size 1 and tries 1; mixed case,
 * alphabetic passwords and re-registration after first access start enabled. The setters do no
 * checks, so negative counts are accepted. The auto-properties pair a Bloquear/Ativa flag with a
 * quantity, and all of them start at false, 0 or null.
 */
using System;
using System.Collections.Generic;

namespace Alnolor.MGV6.Comuns.TOs
{
    public class PoliticaSegurancaUserTO : AbstractTO
    {
        #region Declaração de atributos

        private String FDescricao = String.Empty;
        private DateTime FData = DateTime.Now;
        private Boolean FExpirarSenha = false;
        /// <summary>
        /// Read together with FExpirarSenha. It defaults to 0 days.
        /// </summary>
        private Int32 FDiasExpirar = 0;
        private Boolean FAvisaExpiracao = false;
        /// <summary>
        /// Read together with FAvisaExpiracao. It defaults to 0 days.
        /// </summary>
        private Int32 FDiasAntecedencia = 0;
        private Int32 FTamanhoMinimo = 4;
        private Boolean FUtilizaHistoricoSenha = false;
        /// <summary>
        /// Read together with FUtilizaHistoricoSenha. It defaults to one stored password.
        /// </summary>
        private Int32 FNumeroSenhas = 1;
        private Boolean FNaoPermitirRecadastroDia = false;
        private Boolean FCaractereMaisculoMinusculo = true;
        private Boolean FSenhaAlfa = true;
        private Boolean FRecadastrarAposPrimeiroAcesso = true;
        /// <summary>
        /// Defaults to 1, unlike the auto-properties below, which start at zero.
        /// </summary>
        private Int32 FNumeroTentativas = 1;

        #endregion

        #region Declaração de propriedades

        public String Descricao
        {
            get { return this.FDescricao; }
            set { this.FDescricao = value; }
        }
        public DateTime Data
        {
            get { return this.FData; }
            set { this.FData = value; }
        }
        public Boolean ExpirarSenha
        {
            get { return this.FExpirarSenha; }
            set { this.FExpirarSenha = value; }
        }
        public Int32 DiasExpirar
        {
            get { return this.FDiasExpirar; }
            set { this.FDiasExpirar = value; }
        }
        public Boolean AvisaExpiracao
        {
            get { return this.FAvisaExpiracao; }
            set { this.FAvisaExpiracao = value; }
        }
        public Int32 DiasAntecedencia
        {
            get { return this.FDiasAntecedencia; }
            set { this.FDiasAntecedencia = value; }
        }
        public Int32 TamanhoMinimo
        {
            get { return this.FTamanhoMinimo; }
            set { this.FTamanhoMinimo = value; }
        }
        public Boolean UtilizaHistoricoSenha
        {
            get { return this.FUtilizaHistoricoSenha; }
            set { this.FUtilizaHistoricoSenha = value; ; }
        }
        public Int32 NumeroSenhas
        {
            get { return this.FNumeroSenhas; }
            set { this.FNumeroSenhas = value; }
        }
        public Boolean NaoPermitirRecadastroDia
        {
            get { return this.FNaoPermitirRecadastroDia; }
            set { this.FNaoPermitirRecadastroDia = value; }
        }
        public Boolean CaractereMaisculoMinusculo
        {
            get { return this.FCaractereMaisculoMinusculo; }
            set { this.FCaractereMaisculoMinusculo = value; }
        }
        public Boolean SenhaAlfa
        {
            get { return this.FSenhaAlfa; }
            set { this.FSenhaAlfa = value; }
        }
        public Boolean RecadastrarAposPrimeiroAcesso
        {
            get { return this.FRecadastrarAposPrimeiroAcesso; }
            set { this.FRecadastrarAposPrimeiroAcesso = value; }
        }
        public Int32 NumeroTentativas
        {
            get { return this.FNumeroTentativas; }
            set { this.FNumeroTentativas = value; }
        }

        /// <summary>
        /// Esta propriedade informa quando um dos objetos de classe deriada a 
        /// AbstractTO possui alguma descrição para informar o usuário;
        /// Caso isto não seja necessário retorne o nome da tabela que o objeto 
        /// está encapsulando.
        /// </summary>
        public override String DescricaoTO
        {
            get { return this.FDescricao; }
        }

        /// <summary>
        /// Defaults to false and is stored apart from CaractereMaisculoMinusculo. Nothing here
        /// links the two.
        /// </summary>
        public Boolean VerificaCaracterMaiusculo { get; set; }

        public Boolean VerificaCaracterMinusculo { get; set; }

        public Boolean VerificaCaracterNumerico { get; set; }

        public Boolean VerificaCaracterEspecial { get; set; }

        public Boolean BloquearLoginENome { get; set; }

        public Boolean BloquearNomeRestritos { get; set; }
        public Boolean BloquearSequenciasDeCaracteres { get; set; }
        /// <summary>
        /// Read together with BloquearSequenciasDeCaracteres. It defaults to 0.
        /// </summary>
        public Int32 QuantidadeDeSequenciaDeCaracteresBloqueada { get; set; }

        public Boolean BloquearVariacaoDeCaractereNaSenhaAnterior { get; set; }
        /// <summary>
        /// Read together with BloquearVariacaoDeCaractereNaSenhaAnterior. It defaults to 0.
        /// </summary>
        public Int32 QuantidadeVariacaoDeCaractereNaSenhaAnterior { get; set; }
        public Int32 QuantidadeDeCaractereNumerico { get; set; }

        public Boolean AtivaMaximoCaracteresRepetidos { get; set; }
        /// <summary>
        /// Read together with AtivaMaximoCaracteresRepetidos. It defaults to 0.
        /// </summary>
        public Int32 QuantidadeMaximaDeCaracteresRepetidos { get; set; }
        

        /// <summary>
        /// Null until assigned. Its elements are typed only as AbstractTO.
        /// </summary>
        public IEnumerable<AbstractTO> NomesRestritos { get; set; }

        #endregion
    }
}
