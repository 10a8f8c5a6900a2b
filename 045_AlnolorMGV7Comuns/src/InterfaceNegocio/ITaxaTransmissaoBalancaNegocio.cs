/*
 * Holds scale transmission-rate records for reports, selected or deleted by a nullable scale code.
 * Deletion reports its outcome as a bool.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ITaxaTransmissaoBalancaNegocio : IAbstractNegocio, IConsultaRelatorioNegocio
    {
        Alnolor.MGV7.Comuns.TOs.TaxaTransmissaoBalancaTO FTaxaTransmissaoBalancaTO { get; set; }
        IList<TaxaTransmissaoBalancaTO> SelecionaPorCodigoBalanca(Nullable<int> codBalanca);
        bool ExcluiPorBalanca(Nullable<int> codBalanca);
        
    }
}
