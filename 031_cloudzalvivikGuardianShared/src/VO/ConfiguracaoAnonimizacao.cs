using cloud.zalvivik.comuns.Enums;
using cloud.zalvivik.Guardian.Shared.Enums;

namespace cloud.zalvivik.Guardian.Shared.VO
{
    /// <summary>
    /// One anonymisation rule per data type, made up of the data kind, the action to apply, and a
    /// time.
    /// </summary>
    public class ConfiguracaoAnonimizacao
    {
        EnumTipoDadoAnonimizacaoGuardian _tipoDado;
        EnumAcaoTratamentoLGPD _acaoTratamento;
        /// <summary>
        /// The unit of this time is not fixed by this type. An unset value reads as 0.
        /// </summary>
        int _tempoAnonimizacao;

        /// <summary>
        /// Tipo de dado sendo configurado para anonimização
        /// </summary>
        public EnumTipoDadoAnonimizacaoGuardian TipoDado { get => _tipoDado; set => _tipoDado = value; }

        /// <summary>
        /// Ação realizada com relação ao tratamento dos dados
        /// </summary>
        public EnumAcaoTratamentoLGPD AcaoTratamento { get => _acaoTratamento; set => _acaoTratamento = value; }

        /// <summary>
        /// Tempo definido para anonimização dos dados
        /// </summary>
        public int TempoAnonimizacao { get => _tempoAnonimizacao; set => _tempoAnonimizacao = value; }

        public ConfiguracaoAnonimizacao()
        {
        }
    }
}
