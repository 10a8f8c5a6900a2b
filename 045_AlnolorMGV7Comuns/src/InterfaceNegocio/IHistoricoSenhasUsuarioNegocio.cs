/*
 * Declares password-history access: a current HistoricoSenhasUsuarioTO, a parameterless
 * ValidaSalvar, and a query bounded by a record count and a login.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IHistoricoSenhasUsuarioNegocio : IAbstractNegocio
    {
        HistoricoSenhasUsuarioTO FHistoricoSenhasUsuarioTO { get; set; }
        void ValidaSalvar();
        List<HistoricoSenhasUsuarioTO> ConsultaHistorico(int quantidadeRegistros, string login);
    }
}
