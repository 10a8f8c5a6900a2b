/*
 * Contract for the communication queue. Each entry carries a configuration code, a state, a date
 * and a nullable scheduling code. Entries can be selected by quantity, scale, status string or
 * pending state, removed by schedule, or cleared of failures.
 */
using System;
using System.Collections.Generic;

using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using EntidadesImportacao = Alnolor.MGV7.Comuns.EntidadesImportacao;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public partial interface IFilaComunicacaoNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        #region Atributos do Banco

        int CodigoConfComunicacao { get; set; }

        EstadoComunicacaoEnum EstadoComunicacao { get; set; }

        DateTime Data { get; set; }

        int? CodigoAgendamento { get; set; }

        #endregion

        List<AbstractTO> SelecionaTOsPorQtde(int qtde);

        /// <summary>
        /// codBalanca is nullable, so callers can pass no scale at all.
        /// </summary>
        List<AbstractTO> SelecionaPorBalanca(int? codBalanca);

        /// <summary>
        /// Statuses are given as one string, and qtdeMaxReg is the row limit passed with them.
        /// </summary>
        List<AbstractTO> SelecionaPorStatus(string listaStatus, int qtdeMaxReg);

        FilaComunicacaoTO SelecionaPorCodigoComunicacao(int? codigoComunicacao);

        List<AbstractTO> SelecionaPendencias();

        void ExcluiPorAgendamento(int codAgendamento);
        void LimpaFalhasComunicacao(DateTime dataPedidoAtual);
    }
}
