using System;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.LMP.Shared.TO
{
    /// <summary>
    /// Objeto que representa o registro de um cadastro de licenciamento
    /// </summary>
    public class CadastroLicenciamento
    {
        /// <summary>
        /// Tipo Cadastro
        /// </summary>
        public EnumCadastros TipoCadastro { get; set; }

        /// <summary>
        /// Disponível para Assinatura?
        /// </summary>
        public Boolean DisponivelParaAssinatura { get; set; }

        /// <summary>
        /// Está Ativo para Assinatura?
        /// </summary>
        public Boolean AtivaParaAssinatura { get; set; }

        /// <summary>
        /// Disponível Gratis
        /// </summary>
        public Boolean DisponivelGratis { get; set; }
    }
}
