/*
 * Binds a shared data-access base class to the device table and adds three device queries on top
 * of it. Both constructors load the table object and copy its name and identity column into the
 * base. LimpaInformacoesLicenca blanks one column across the table, ObtemLojaPorDispositivo maps a
 * device identifier to a sequential number by scanning every row, and VerificarDataInventario
 * reads the date stored for one exact identifier. The rest of the class explicitly implements
 * ICadastro and IAcessoBanco by forwarding every member to the base class of the same name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Alnolor.Componentes;

using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.Utils;

using System.Data.SqlClient;
using Alnolor.MGV7.Comunicacao;
using System.Data;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class DispositivoNegocio : AbstractNegocio, IDispositivoNegocio
    {
        /// <summary>
        /// Sets SQLObj, then Tabela from its Nome and Chave from its Identity. Both constructors
        /// call it, so instances from either constructor end up with the same table settings.
        /// </summary>
        private void ConstroiClasse()
        {
            SQLObj = new tbDispositivo();
            Tabela = SQLObj.Nome;
            this.Chave = SQLObj.Identity;
        }

        /// <summary>
        /// Passes the business-unit number to the base constructor before the table settings are
        /// applied.
        /// </summary>
        public DispositivoNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Uses the base class's parameterless constructor, then applies the same table settings as
        /// the other constructor.
        /// </summary>
        public DispositivoNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// The UPDATE has no WHERE clause, so it sets DIP_DADOS to an empty string on every row of
        /// tbDispositivo. Any exception is logged with the class name, the method name and the
        /// current user code, and then swallowed. Callers get no signal that the update failed.
        /// </summary>
        public void LimpaInformacoesLicenca()
        {
            string sql = "UPDATE [dbo].[tbDispositivo] SET DIP_DADOS = ''";

            try
            {
                // The command has no placeholders, so no parameter list is passed.
                ExecutaComando(sql, null);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Excecao, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        /// <summary>
        /// Returns the DIP_SEQUENCIAL of a matching row, or 0 when no row matches or the result has
        /// no table. The whole table is read and filtered in memory because the match is against a
        /// piece of DIP_ID, not the full value. Example: with DIP_ID "ABC_123", the argument "123"
        /// matches and "12" does not. An empty argument can match IDs that have a leading, trailing
        /// or doubled underscore, because Split yields empty parts for those. A null argument never
        /// matches, since Split yields no null elements.
        /// </summary>
        public int ObtemLojaPorDispositivo(string dispositivo)
        {
            int loja = 0;

            string comando = "SELECT * FROM tbDispositivo";

            DataSet regs = Seleciona(comando, null, true);

            if (regs.Tables.Count > 0)
            {
                foreach (DataRow r in regs.Tables[0].Rows)
                {
                    // DIP_ID is made of parts joined by '_', and the argument must equal one whole
                    // part. When several rows match, the last one in result order wins.
                    if (Array.IndexOf(r["DIP_ID"].ToString().Split('_'), dispositivo) >= 0)
                    {
                        // Convert.ToInt32 throws if a matching row holds DBNull here, and this
                        // method does not catch it.
                        loja = Convert.ToInt32(r["DIP_SEQUENCIAL"]);
                    }
                }
            }

            return loja;
        }

        /// <summary>
        /// Unlike ObtemLojaPorDispositivo, this compares the whole DIP_ID for equality. A null or
        /// empty id returns null without touching the database. If no row matches, the result stays
        /// null. If several rows share the id, the date from the last row in result order is
        /// returned.
        /// </summary>
        public DateTime? VerificarDataInventario(string deviceID)
        {
            DateTime? data = null;

            if (string.IsNullOrEmpty(deviceID))
                return null;

            string comando = "SELECT DIP_DATA FROM [dbo].[tbDispositivo] WHERE DIP_ID = @DIP_ID";
            // The id is sent as a SqlParameter, so its text is never spliced into the command
            // string.
            SqlParameter[] parametros = { new SqlParameter("DIP_ID", deviceID) };

            DataSet regs = Seleciona(comando, parametros, true);

            if (regs.Tables.Count > 0)
            {
                foreach (DataRow r in regs.Tables[0].Rows)
                {
                    // The raw column value goes through Metodos.DBNullAsDateTimeNullable, which
                    // yields the method's DateTime? result.
                    data = Metodos.DBNullAsDateTimeNullable(r["DIP_DATA"]);
                }
            }

            return data;
        }

        /// <summary>
        /// This override of the base hook returns null, so the class supplies no parameter array to
        /// base operations that ask for one.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            return null;
        }

        #region Implementação explicita dos métodos uc /Explicit implementation for this interface methods
        /// <summary>
        /// Every explicit ICadastro member below reads or writes the base member of the same name
        /// and adds no logic of its own. These members are reachable only through an ICadastro
        /// reference, so behaviour changes belong in AbstractNegocio.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get
            {
                return base.ValorCampoSequencial;
            }
            set
            {
                base.ValorCampoSequencial = value;
            }
        }
        string ICadastro.IndiceAtual
        {
            get
            {
                return base.IndiceAtual;
            }
            set
            {
                base.IndiceAtual = value;
            }
        }
        bool ICadastro.NovoRegistro
        {
            get
            {
                return base.NovoRegistro;
            }
            set
            {
                base.NovoRegistro = value;
            }
        }
        string ICadastro.Chave
        {
            get
            {
                return base.Chave;
            }
            set
            {
                base.Chave = value;
            }
        }
        string ICadastro.MensagemErroCadastro
        {
            get
            {
                return base.MensagemErroCadastro;
            }
            set
            {
                base.MensagemErroCadastro = value;
            }
        }
        Exception ICadastro.UltimaExcecao
        {
            get
            {
                return base.UltimaExcecao;
            }
            set
            {
                base.UltimaExcecao = value;
            }
        }
        string ICadastro.Ordem
        {
            get
            {
                return base.Ordem;
            }
            set
            {
                base.Ordem = value;
            }
        }
        string ICadastro.CamposCadastro
        {
            get
            {
                return base.CamposCadastro;
            }
            set
            {
                base.CamposCadastro = value;
            }
        }
        string ICadastro.Join
        {
            get
            {
                return base.Join;
            }
            set
            {
                base.Join = value;
            }
        }
        string ICadastro.GroupBy
        {
            get
            {
                return base.GroupBy;
            }
            set
            {
                base.GroupBy = value;
            }
        }
        bool ICadastro.UtilizaSP
        {
            get
            {
                return base.UtilizaSP;
            }
            set
            {
                base.UtilizaSP = value;
            }
        }
        bool ICadastro.RealizaAuditoria
        {
            get
            {
                return base.RealizaAuditoria;
            }
            set
            {
                base.RealizaAuditoria = value;
            }
        }
        string ICadastro.NomeCampoSequencial
        {
            get
            {
                return base.NomeCampoSequencial;
            }
            set
            {
                base.NomeCampoSequencial = value;
            }
        }

        /// <summary>
        /// The navigation methods pass the caller's transaction straight through, so they run
        /// inside whatever transaction the caller owns.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }
        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }
        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }
        /// <summary>
        /// The Tabela parameter here shadows the inherited Tabela property inside this method; the
        /// parameter value is what gets forwarded.
        /// </summary>
        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }
        void ICadastro.Primeiro(SqlTransaction transacao)
        {
            base.Primeiro(transacao);
        }
        void ICadastro.Proximo(SqlTransaction transacao)
        {
            base.Proximo(transacao);
        }
        /// <summary>
        /// The transaction and the campoInteiro flag are forwarded unchanged; how the next code is
        /// computed is decided in the base class.
        /// </summary>
        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }
        int ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return base.QuantidadeRegistros(transacao);
        }
        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return base.RetornaChecksumTabela(transacao);
        }
        void ICadastro.Ultimo(SqlTransaction transacao)
        {
            base.Ultimo(transacao);
        }
        bool ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }

        /// <summary>
        /// The IAcessoBanco section follows the same pattern. Each property and method forwards to
        /// the base member with identical arguments.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado
        {
            get
            {
                return base.TrabalharDesconectado;
            }
            set
            {
                base.TrabalharDesconectado = value;
            }
        }
        string IAcessoBanco.StringConexao
        {
            get
            {
                return base.StringConexao;
            }
            set
            {
                base.StringConexao = value;
            }
        }
        /// <summary>
        /// Get and set act on the base connection object itself, so a connection assigned through
        /// the interface is the one the base query methods use.
        /// </summary>
        SqlConnection IAcessoBanco.Conexao
        {
            get
            {
                return base.Conexao;
            }
            set
            {
                base.Conexao = value;
            }
        }
        string IAcessoBanco.CamposListaRegistro
        {
            get
            {
                return base.CamposListaRegistro;
            }
            set
            {
                base.CamposListaRegistro = value;
            }
        }
        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get
            {
                return base.ControleTransacionalViaSQLTransaction;
            }
            set
            {
                base.ControleTransacionalViaSQLTransaction = value;
            }
        }
        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get
            {
                return base.UtilizaConexaoMatriz;
            }
            set
            {
                base.UtilizaConexaoMatriz = value;
            }
        }
        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get
            {
                return base.NumeroUnidadeNegocio;
            }
            set
            {
                base.NumeroUnidadeNegocio = value;
            }
        }

        void IAcessoBanco.AbreConexao()
        {
            base.AbreConexao();
        }
        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }
        DateTime IAcessoBanco.DataEHoraServidor()
        {
            return base.DataEHoraServidor();
        }
        /// <summary>
        /// LimpaInformacoesLicenca calls the base ExecutaComando directly, so it does not go
        /// through this interface implementation.
        /// </summary>
        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }
        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }
        /// <summary>
        /// The Campos, Tabela, Filtro and Ordem strings are forwarded as given.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }
        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }
        /// <summary>
        /// IndiceInicial and IndiceFinal are forwarded without any range checks at this level.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }
        /// <summary>
        /// Returns the base class's current connection string, not the StringConexao property value
        /// read through this class.
        /// </summary>
        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }
        #endregion
    }
}
