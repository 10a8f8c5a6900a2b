/*
 * Links languages to scale types: deleting by scale-type code and inserting one scale-type and
 * language pair.
 */
using System;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ITipoIdiomaBalancaNegocio : IAbstractNegocio
    {
        TipoIdiomaBalancaTO TipoIdiomaBalanca { get; set; }

        void ApagaIdiomaPorTipoBalanca(Int32 codigoTipoBalanca);

        void InsereIdiomaPorTipoBalanca(Int32 codigoTipoBalanca, Int32 codigoIdioma);
    }
}
