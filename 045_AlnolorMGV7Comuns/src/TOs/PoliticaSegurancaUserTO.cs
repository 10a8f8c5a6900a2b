using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Properties;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Password policy for users. Field defaults give a usable policy without loading anything:
    /// minimum length 4, history of 1 password, mixed case and alpha required, a forced change
    /// after the first access, and 1 attempt.
    /// </summary>
    public class PoliticaSegurancaUserTO : AbstractTO
    {
        private string FDescricao = string.Empty;
        /// <summary>
        /// This defaults to the local time at which the object was built, not to the date the
        /// policy was saved.
        /// </summary>
        private DateTime FData = DateTime.Now;
        /// <summary>
        /// Expiry is off by default, and DiasExpirar and DiasAntecedencia start at 0. Those day
        /// counts take effect only when the policy is read together with these flags.
        /// </summary>
        private bool FExpirarSenha;
        private int FDiasExpirar;
        private bool FAvisaExpiracao;
        private int FDiasAntecedencia;
        /// <summary>
        /// This is the minimum length used when no stored value overrides it. For example, "abc"
        /// fails and "abcd" passes.
        /// </summary>
        private int FTamanhoMinimo = 4;
        private bool FUtilizaHistoricoSenha;
        /// <summary>
        /// The history depth starts at 1, so at least the last password is kept even before
        /// UtilizaHistoricoSenha is enabled.
        /// </summary>
        private int FNumeroSenhas = 1;
        private bool FNaoPermitirRecadastroDia;
        /// <summary>
        /// This combined case rule defaults to true. The separate VerificaCaracterMaiusculo and
        /// VerificaCaracterMinusculo flags default to false, and nothing here ties the two settings
        /// together.
        /// </summary>
        private bool FCaractereMaisculoMinusculo = true;
        private bool FSenhaAlfa = true;
        private bool FRecadastrarAposPrimeiroAcesso = true;
        /// <summary>
        /// This starts at 1. A policy that is never loaded allows a single attempt.
        /// </summary>
        private int FNumeroTentativas = 1;

        #region "Atributos de novas politicas de segurança para atender a 21CFR Part 11 Q&A"

        /// <summary>
        /// Com esta regra será possível permitir senhas que não atendam ao quesito de ter pelo menos uma letra maiúscula.
        /// </summary>
        public bool VerificaCaracterMaiusculo { get; set; }

        /// <summary>
        /// Com esta regra será possível permitir senhas que não atendam ao quesito de ter pelo menos um caracter minúscula.
        /// </summary>
        public bool VerificaCaracterMinusculo { get; set; }

        /// <summary>
        /// Com esta regra será possível permitir senhas que não atendam ao quesito de ter pelo menos um caracter numérico.
        /// </summary>
        public bool VerificaCaracterNumerico { get; set; }

        /// <summary>
        /// Com esta regra será possível permitir senhas que não atendam ao quesito de ter pelo menos um caracter especial.
        /// </summary>
        public bool VerificaCaracterEspecial { get; set; }

        /// <summary>
        /// Com esta regra será possível impedir que o usuário cadastre a senha igual ao login ou ao nome do usuário
        /// </summary>
        public bool BloquearLoginENome { get; set; }

        /// <summary>
        /// com esta regra será possível impedir que o usuário cadastre senhas que contenham qualquer nome que conste 
        /// na regra de nomes restritos
        /// </summary>
        public bool BloquearNomeRestritos { get; set; }

        /// <summary>
        /// Com esta regra será possível impedir que o usuário cadastre uma senha que contenha uma sequência de caracteres na 
        /// senha. Essa quantidade máxima poderá ser definida parametrizando o campo numérico que irá aparecer depois que a regra
        /// estiver ativa.
        /// </summary>
        public bool BloquearSequenciasDeCaracteres { get; set; }

        /// <summary>
        ///  Só é habilitado no programa se a regra BloquearSequenciasDeCaracteres estiver ativa. Neste campo é possível indicar 
        ///  a quantidade máxima de caracteres que pose haver em uma senha.
        /// </summary>
        public int QuantidadeDeSequenciaDeCaracteresBloqueada { get; set; }

        /// <summary>
        /// Com esta regra será possível impedir que o usuário crie a senha atual como sendo uma variação da senha anterior. 
        /// </summary>
        public bool BloquearVariacaoDeCaractereNaSenhaAnterior { get; set; }

        /// <summary>
        /// Com esta regra será possível estabelecer uma quantidade máxima de variações que o usuário poderá fazer referindo-se 
        /// a senha anterior. Este campo só estará ativo se a regra de BloquearVariacaoDeCaractereNaSenhaAnterior estiver ativa.
        /// </summary>
        public int QuantidadeVariacaoDeCaractereNaSenhaAnterior { get; set; }

        /// <summary>
        /// Com esta regra será possível fazer com que os caracteres numéricos a partir da quantidade informada pelo usuário não 
        /// possam existir na nova senha. Este campo supõe que os caracteres numéricos estão a partir da última letra da senha.
        /// </summary>
        public int QuantidadeDeCaractereNumerico { get; set; }

        /// <summary>
        /// Com esta regra será possível limitar a quantidade máxima de um mesmo caractere repetido na senha. 
        /// </summary>
        public bool AtivaMaximoCaracteresRepetidos { get; set; }

        /// <summary>
        /// Com esta regra será possível falar a quantidade máxima de um mesmo caractere repetido na senha. 
        /// Este item só estará ativo se a regra de 'AtivaMaximoCaracteresRepetidos' estiver ativa.
        /// </summary>
        public int QuantidadeMaximaDeCaracteresRepetidos { get; set; }
        #endregion

        /// <summary>
        /// This is null until it is assigned. Code that applies BloquearNomeRestritos has to handle
        /// a missing list, and each entry is used through AbstractTO.
        /// </summary>
        public IEnumerable<AbstractTO> NomesRestritos { get; set; }

        public string Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }

        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        #region PROPRIEDADES DE REGRAS DE SENHA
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

        /// <summary>
        /// This is independent of the newer per-kind flags. Changing one does not change the
        /// others.
        /// </summary>
        public bool CaractereMaisculoMinusculo
        {
            get { return FCaractereMaisculoMinusculo; }
            set { FCaractereMaisculoMinusculo = value; }
        }

        /// <summary>
        /// This defaults to true, like the case rule. VerificaCaracterNumerico and
        /// VerificaCaracterEspecial start false.
        /// </summary>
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

        /// <summary>
        /// The attempt count is not checked against zero or negative values here. Any range limit
        /// is applied by the caller.
        /// </summary>
        public int NumeroTentativas
        {
            get { return FNumeroTentativas; }
            set { FNumeroTentativas = value; }
        }
        #endregion

        public override string DescricaoTO
        {
            get { return FDescricao; }
        }

    }
}
