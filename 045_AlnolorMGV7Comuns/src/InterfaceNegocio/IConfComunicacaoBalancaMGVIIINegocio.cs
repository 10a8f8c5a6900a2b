/*
 * Declares the business contract that links a communication configuration to MGV III scales. It
 * exposes the per-scale communication state, attempt count, progress and last-update bytes, plus
 * queries and a delete keyed by the configuration.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IConfComunicacaoBalancaMGVIIINegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable
    {
        int CodConfComunicacao { get; set; }

        bool BalancaEntradaSaida { get; set; }

        EstadoComunicacaoBalancaEnum EstadoBalanca { get; set; }

        int NumeroTentativas { get; set; }

        int PercentualProgresso { get; set; }

        /// <summary>
        /// Held as a byte array instead of a DateTime.
        /// </summary>
        byte[] UltimaAtualizacao { get; set; }

        /// <summary>
        /// Returns scale-family enum values instead of the int scale codes that the general
        /// contract returns.
        /// </summary>
        List<FamiliaBalancaMGV3Enum> ConsultaCodBalancasMGVIIIConfComunicacaoBalanca(int codigoConfComunicacao);

        /// <summary>
        /// Statuses are returned keyed by string, in the same shape as the general scale contract.
        /// </summary>
        IDictionary<string, ConfComBalancaTO> ConsultaStatusBalancas(int codConfiguracaoComunicacao);

        void ExcluirPorCodigoConfComunicacao(ConfiguracaoComunicacaoTO configuracaoComunicacaoTO);
    }
}
