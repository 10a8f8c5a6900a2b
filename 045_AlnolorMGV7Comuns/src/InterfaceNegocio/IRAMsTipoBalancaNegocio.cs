/*
 * Links RAM entries to scale types: it lists the RamTipoBalancaTO rows for one scale-type code and
 * deletes rows by that same code.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;


namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IRAMsTipoBalancaNegocio : IAbstractNegocio
    {
        RamTipoBalancaTO FRamTipoBalancaTO { get; set; }

        List<RamTipoBalancaTO> SelecionaPorCodTipoBalanca(int codTipoBalanca);

        void ExcluiPorCodigoTipoBalanca(int codigoTipoBalanca);
    }
}
