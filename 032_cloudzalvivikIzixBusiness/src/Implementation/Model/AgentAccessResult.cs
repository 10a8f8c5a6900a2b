using cloud.zalvivik.comuns.portable.Enums;

namespace cloud.zalvivik.Izix.Business.Implementation.Model
{
    /// <summary>
    /// Classe para retornar informações sobre processo de verificação de acesso, detalhando o tipo de liberação e as chaves de funcionalidade utilizadas
    /// </summary>
    public class AgentAccessResult
    {
        /// <summary>
        /// Tipo de liberação do acesso (por assinatura, funcionalidade de produto, funcionalidade Cloud Zalvivik, ou não permitido)
        /// </summary>
        public EnumLiberacaoAcessoAgenteIA? TipoLiberacao { get; set; }

        /// <summary>
        /// Se o acesso foi permitido ou não
        /// </summary>
        public bool TemAcesso { get; set; }

        /// <summary>
        /// Id da assinatura utilizada (preenchido apenas quando TipoLiberacao = Assinatura)
        /// </summary>
        public int? AssinaturaUtilizada { get; set; }

        /// <summary>
        /// Id da funcionalidade de produto utilizada (preenchido apenas quando TipoLiberacao = FuncionalidadeDeProduto)
        /// </summary>
        public int? FuncionalidadeDeProdutoUtilizada { get; set; }

        /// <summary>
        /// Id da funcionalidade Cloud Zalvivik utilizada (preenchido apenas quando TipoLiberacao = FuncionalidadeFenleLor)
        /// </summary>
        public int? FuncionalidadeFenleLorUtilizada { get; set; }
    }
}
