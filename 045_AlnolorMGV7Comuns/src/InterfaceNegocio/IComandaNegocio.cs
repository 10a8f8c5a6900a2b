/*
 * Declares the business contract for order tickets. It holds the current ticket in Entidade and
 * offers filtered queries, lookup by code, the next ticket number, and register, close, cancel and
 * exported-marking calls keyed by scale and ticket numbers.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Delecração de Metódos para os Negócios da Entidade Comanda
    /// </summary>
    public interface IComandaNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable
    {
        ComandaTO Entidade { get; set; }

        List<AbstractTO> SelecionaTOs(string filtro, string ordem);

        /// <summary>
        /// The code here is a long, while the scale-facing calls below take ticket numbers as int.
        /// </summary>
        ComandaTO SelecionaPorCodigo(long codigo);

        /// <summary>
        /// The nullable return leaves room for a case with no next number.
        /// </summary>
        int? ObtemProximacomanda();

        /// <summary>
        /// The ticket number comes back through a nullable out parameter, and the enum reports the
        /// outcome.
        /// </summary>
        EnumRetornoComanda RegistraComandaBalanca(int balanca, out int? comandaBalanca);

        EnumRetornoComanda FechaComanda(int balanca, int comanda);

        EnumRetornoComanda CancelaComanda(int balanca, int comanda);

        bool MarcaComandaComoExportada(int comandaBal);
    }
}
