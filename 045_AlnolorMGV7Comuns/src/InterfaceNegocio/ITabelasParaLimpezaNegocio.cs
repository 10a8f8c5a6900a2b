/*
 * Clears database tables: it lists translated table entries, deletes one table's data by name,
 * deletes image data while keeping a default, and clears a list of tables while reporting progress
 * through a delegate.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;


namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ITabelasParaLimpezaNegocio : IAbstractNegocio
    {
        TabelasParaLimpezaTO Entidade { get; set; }
        void AtulizaLimpezaAutomaticaTransacoes(int qtdDias);
        List<TabelasParaLimpezaTO> ListaTraduzida();
        void ExcluiDadosTabela(string nomeDaTabela);
        void ExcluiDadosTabelaImagemMantendoPadrao();
        void ApagaTabelas(AtualizaProgressBarDelegate metodo, List<TabelasParaLimpezaTO> lista);
    }
}
