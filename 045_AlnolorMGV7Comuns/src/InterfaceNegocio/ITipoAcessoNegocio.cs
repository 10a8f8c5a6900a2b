/*
 * Lists access types for one user code, alongside a description translation code and a date.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ITipoAcessoNegocio : IAbstractNegocio
    {
        Int32 CodTradDescricao { get; set; }
        DateTime Data { get; set; }

        List<TipoAcessoTO> SelecionaPorCodigoUsuario(Int32 codigoUsuario);
    }
}
