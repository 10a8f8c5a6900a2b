/*
 * INegocio contract plus a lookup of HistoricoSenhasUsuarioTO records by login, which also takes a
 * record count.
 */
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Negocio
{
    public interface IHistoricoSenhasUsuarioNegocio : INegocio
    {
        List<HistoricoSenhasUsuarioTO> ConsultaHistorico(int quantidadeRegistros, string login);
    }
}
