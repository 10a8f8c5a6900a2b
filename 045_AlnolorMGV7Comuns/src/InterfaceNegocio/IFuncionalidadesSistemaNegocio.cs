/*
 * Declares access to system functionality settings held as FuncionalidadesMGVTO, with a default
 * value, a list filtered by TipoFuncionalidadeEnum, two update overloads and per-feature and
 * per-cadastro flags.
 */
using System.Collections.Generic;
using System.Data;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IFuncionalidadesSistemaNegocio : IAbstractNegocio
    {
        FuncionalidadesMGVTO FFuncionalidadesMGVTO { get; set; }

        FuncionalidadesMGVTO ValorPadrao();
        List<FuncionalidadesMGVTO> ListaTraduzida(TipoFuncionalidadeEnum tipo);
        bool AtualizaListaFuncionalidades(List<FuncionalidadesMGVTO> lista);
        /// <summary>
        /// Takes the same update from a DataTable instead of a list, and both overloads report
        /// their outcome as bool.
        /// </summary>
        bool AtualizaListaFuncionalidades(DataTable tabela);

        bool FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum CodigoFuncionalidade);
        Dictionary<CadastrosSistemaEnum, bool> DicionarioDeCadastrosDoSistema();
    }
}
