/*
 * Describes scale types: the current TO, lists of linked RAM and sound-card entries, queries that
 * leave out inactive types unless IncluiInativo is true, and compatibility checks for memory and
 * sound card.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ITipoBalancaNegocio : IAbstractNegocio
    {
        TipoBalancaTO FTipoBalancaTO { get; set; }

        List<RamTipoBalancaTO> FListaRAMsTipoBalanca { get; set; }
        List<CartaoSomTipoBalancaTO> FListaCartoesSomTipoBalanca { get; set; }

        TipoBalancaTO ValorPadrao();

        List<AbstractTO> SelecionaTOs(Boolean IncluiInativo = false);
        /// <summary>
        /// Image and communication-medium loading both default to true, so a call with only the
        /// code requests both.
        /// </summary>
        TipoBalancaTO SelecionaPorCodigo(Int32 codigo, Boolean selecionaImagem = true, Boolean selecionaMeioComunicacao = true);

        /// <summary>
        /// Argument types and order differ: the scale-type code is a string and comes first here,
        /// but is an int and comes second in ExisteCompatibilidadeCartaoSom.
        /// </summary>
        Boolean ExisteCompatibilidadeMemoria(string codTipoBalanca, int codRam);
        int RetornaCodigoMemoriaRam(int codTipoBalanca);
        IDictionary<string, AbstractTO> SelecionaDicionarioTOs(Boolean IncluiInativo = false);
        Boolean ExisteCompatibilidadeCartaoSom(int codCartaoSom, int codTipoBalanca);

        IEnumerable<AbstractTO> SelecionaTiposDeBalancaPorIdioma(int codigoIdioma, Boolean IncluiInativo = false);

        IEnumerable<AbstractTO> SelecionaTiposDeBalancaPorIdiomaDefault(Boolean IncluiInativo = false);
    }
}
