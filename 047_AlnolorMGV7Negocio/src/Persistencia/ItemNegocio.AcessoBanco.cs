/*
 * Completes part of ItemNegocio by implementing a group of IAcessoBanco members explicitly, and
 * each of them only forwards its arguments unchanged to the matching AbstractNegocio member. It
 * also holds a nested set of named constants.
 */
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public partial class ItemNegocio : AbstractNegocio, IItemNegocio
    {
        /// <summary>
        /// These are const fields, so their values are copied into any code that uses them when
        /// that code is built. After changing a value, rebuild every caller that reads
        /// ItemNegocio.CONSTANTES.
        /// </summary>
        public struct CONSTANTES
        {
            public const string NUMERO_AUXILIAR_DV = "3298765432";
            public const int MAX_COD_ESP_SEM_DV = 10;
            public const int MAX_TAM_PRECO = 6;
        }

        /// <summary>
        /// This is an explicit implementation, so it can only be reached through an IAcessoBanco
        /// reference. The call goes straight to the base query method.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        /// <summary>
        /// Callers reach this member only through the interface, so they get the default values
        /// declared there. The "= false" written here never takes effect.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro,
                                            string Ordem, bool baixarNivelIsolamento = false)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro,
                                            string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento = false)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos,
                                                   string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento = false)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro,
                                                     string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento = false)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }
    }
}
