using System;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Situação em que a assinatura começa.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class SituacaoInicialAssinaturaAttribute : Attribute
    {
        public SituacaoInicialAssinaturaAttribute(EnumSituacaoAssinatura situacao)
        {
            Situacao = situacao;
        }

        public EnumSituacaoAssinatura Situacao { get; }
    }
}
