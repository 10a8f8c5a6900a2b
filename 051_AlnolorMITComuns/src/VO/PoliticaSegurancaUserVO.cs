/*
 * Holds a user password policy: a description, expiry and advance-warning settings, a minimum
 * length, reuse of past passwords, same-day re-registration, character rules, a forced change
 * after first access and an attempt count. It only stores these values; nothing here checks a
 * password against them or checks the values against each other.
 */
namespace Alnolor.MIT.Comuns.VO
{
    public class PoliticaSegurancaUserVO : PadraoVO
    {
        #region declaracao de variaveis
        private string FDescricao = string.Empty;
        private bool FExpirarSenha = false;
        /// <summary>
        /// FDiasExpirar and FDiasAntecedencia start at 0 with their switches off. Any int is kept
        /// as given, so a policy with ExpirarSenha true and DiasExpirar 0 can be built.
        /// </summary>
        private int FDiasExpirar = 0;
        private bool FAvisaExpiracao = false;
        private int FDiasAntecedencia = 0;
        /// <summary>
        /// The minimum length starts at 4, and the setter accepts any int, including 0 or
        /// negatives.
        /// </summary>
        private int FTamanhoMinimo = 4;
        private bool FUtilizaHistoricoSenha = false;
        /// <summary>
        /// Starts at 1, next to FUtilizaHistoricoSenha, which starts false.
        /// </summary>
        private int FNumeroSenhas = 1;
        private bool FNaoPermitirRecadastroDia = false;
        /// <summary>
        /// The character-rule and first-access flags start true, so a fresh policy has them on
        /// before any stored value is loaded; the attempt count below starts at 1.
        /// </summary>
        private bool FCaractereMaisculoMinusculo = true;
        private bool FSenhaAlfa = true;
        private bool FRecadastrarAposPrimeiroAcesso = true;
        private int FNumeroTentativas = 1;
        #endregion

        #region propriedades sobrecarregadas
        public string Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }
        public bool ExpirarSenha
        {
            get { return FExpirarSenha; }
            set { FExpirarSenha = value; }
        }
        public int DiasExpirar
        {
            get { return FDiasExpirar; }
            set { FDiasExpirar = value; }
        }
        public bool AvisaExpiracao
        {
            get { return FAvisaExpiracao; }
            set { FAvisaExpiracao = value; }
        }
        public int DiasAntecedencia
        {
            get { return FDiasAntecedencia; }
            set { FDiasAntecedencia = value; }
        }
        public int TamanhoMinimo
        {
            get { return FTamanhoMinimo; }
            set { FTamanhoMinimo = value; }
        }
        public bool UtilizaHistoricoSenha
        {
            get { return FUtilizaHistoricoSenha; }
            set { FUtilizaHistoricoSenha = value; }
        }
        public int NumeroSenhas
        {
            get { return FNumeroSenhas; }
            set { FNumeroSenhas = value; }
        }
        public bool NaoPermitirRecadastroDia
        {
            get { return FNaoPermitirRecadastroDia; }
            set { FNaoPermitirRecadastroDia = value; }
        }
        public bool CaractereMaisculoMinusculo
        {
            get { return FCaractereMaisculoMinusculo; }
            set { FCaractereMaisculoMinusculo = value; }
        }
        public bool SenhaAlfa
        {
            get { return FSenhaAlfa; }
            set { FSenhaAlfa = value; }
        }
        public bool RecadastrarAposPrimeiroAcesso
        {
            get { return FRecadastrarAposPrimeiroAcesso; }
            set { FRecadastrarAposPrimeiroAcesso = value; }
        }
        public int NumeroTentativas
        {
            get { return FNumeroTentativas; }
            set { FNumeroTentativas = value; }
        }
        #endregion
    }
}
