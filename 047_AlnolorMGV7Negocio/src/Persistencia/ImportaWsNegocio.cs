/*
 * Persists import records kept in the tbImportacaoWs table, mapping each row to an ImportacaoWsTO
 * and back through the base class's select, execute and save routines. Both constructors set the
 * table, the key and the connection mode. The current record lives in Entidade, which parameter
 * building, validation and saving all read. Saving refuses to overwrite a stored import that has
 * left status Nova, and for a Nova import with a valid store it first cancels that store's other
 * pending imports. Two direct updates change only the directory or the call log of one import, and
 * a separate check decides whether an import type is allowed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.Properties;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using System.Data.SqlClient;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class ImportaWsNegocio : AbstractNegocio, IImportaWsNegocio
    {
        /// <summary>
        /// Current record; LimpaCampos and AtualizaDados replace it wholesale rather than editing
        /// it field by field.
        /// </summary>
        ImportacaoWsTO _entidade;

        public ImportacaoWsTO Entidade
        {
            get { return _entidade; }
            set { _entidade = value; }
        }

        private void ConstroiClasse()
        {
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;

            _entidade = new ImportacaoWsTO();
            // Table name and identity key come from the tbImportacaoWs definition, so the base
            // class's generic queries target this table.
            SQLObj = new tbImportacaoWs();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
        }

        public ImportaWsNegocio() : base()
        {
            ConstroiClasse();
        }

        public ImportaWsNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        public override void LimpaCampos()
        {
            _entidade = new ImportacaoWsTO();
            this.Codigo = "";
            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // Builds the full column set used for inserts and updates; names come from
            // TabelaBase.GetParametro so they match the table definition.
            var parameters = new List<SqlParameter>()
            {
                new SqlParameter(TabelaBase.GetParametro("IMP_SEQUENCIAL"), Entidade.Codigo),
                new SqlParameter(TabelaBase.GetParametro("LOJA_ID"), Entidade.LojaId),
                new SqlParameter(TabelaBase.GetParametro("IMP_DATA_INICIAL"), Entidade.DataInicial),
                new SqlParameter(TabelaBase.GetParametro("IMP_CHAMADAS"), Entidade.Chamados)
            };

            // The end date is typed explicitly as DateTime so it can start as DBNull; an import
            // with no end date is stored as NULL.
            var paramInicial = new SqlParameter(TabelaBase.GetParametro("IMP_DATA_FINAL"), SqlDbType.DateTime)
            {
                Value = DBNull.Value
            };

            if (Entidade.DataFinal.HasValue)
            {
                paramInicial.Value = Entidade.DataFinal.Value;
            }

            parameters.Add(paramInicial);

            parameters.Add(new SqlParameter(TabelaBase.GetParametro("IMP_STATUS"), Entidade.StatusDaImportacao));
            parameters.Add(new SqlParameter(TabelaBase.GetParametro("EIM_CODIGO"), Entidade.CodigoDoEstadoDaImportacao));

            #region Parametro Diretorio

            // A null or empty directory is stored as NULL rather than an empty string; for
            // example, Diretorio = "" leaves this parameter at DBNull.
            var paramDiretorio = new SqlParameter(TabelaBase.GetParametro("IMP_DIRETORIO"), SqlDbType.NVarChar)
            {
                Value = DBNull.Value
            };

            if (!string.IsNullOrEmpty(Entidade.Diretorio))
            {
                paramDiretorio.Value = Entidade.Diretorio;
            }

            parameters.Add(paramDiretorio);

            #endregion Parametro Diretorio

            // The enum is stored as its integer value, which MontaTO casts back.
            parameters.Add(new SqlParameter(TabelaBase.GetParametro("IMP_TIPO"), ((int)Entidade.TipoDeImportacao)));

            return parameters.ToArray();
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            var retorno = new List<AbstractTO>();
            // Only the first result table is read; a result with no tables yields an empty list.
            var ds = Seleciona(SQLObj.QuerySelecionaTodos);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    retorno.Add(MontaTO(drAtual));
                }
            }

            return retorno;
        }

        internal ImportacaoWsTO MontaTO(DataRow drAtual)
        {
            // Each column goes through a Metodos.DBNullAs helper; only the end date uses the
            // nullable variant, so a NULL IMP_DATA_FINAL comes back as null and round-trips
            // through ObtemParametros.
            var retorno = new ImportacaoWsTO
            {
                Codigo = Metodos.DBNullAsString(drAtual["IMP_SEQUENCIAL"]),
                LojaId = Metodos.DBNullAsInt(drAtual["LOJA_ID"]),
                DataInicial = Metodos.DBNullAsDateTime(drAtual["IMP_DATA_INICIAL"]),
                DataFinal = Metodos.DBNullAsDateTimeNullable(drAtual["IMP_DATA_FINAL"]),
                StatusDaImportacao = (EnumStatusImportacao)Metodos.DBNullAsInt(drAtual["IMP_STATUS"]),
                CodigoDoEstadoDaImportacao = Metodos.DBNullAsString(drAtual["EIM_CODIGO"]),
                Diretorio = Metodos.DBNullAsString(drAtual["IMP_DIRETORIO"]),
                Chamados = Metodos.DBNullAsString(drAtual["IMP_CHAMADAS"]),
                TipoDeImportacao = (TipoDeImportacaoEnum)Metodos.DBNullAsInt(drAtual["IMP_TIPO"])
            };

            return retorno;
        }

        public ImportacaoWsTO SelecionaPorCodigo(string codigo)
        {
            ImportacaoWsTO retorno = null;
            SqlParameter[] parms = new SqlParameter[] { new SqlParameter("IMP_SEQUENCIAL", codigo) };
            var ds = Seleciona(SQLObj.QuerySelecionaPorCodigo, parms);

            // Returns null when no row matches; if several rows match, only the first is used.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                retorno = new ImportacaoWsTO();
                retorno = MontaTO(ds.Tables[0].Rows[0]);
            }

            return retorno;
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Assumes at least one table is present; an empty first table clears the record
            // instead, and the data-updated event is raised in both cases.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual;
                drAtual = dados.Tables[0].Rows[0];
                Codigo = drAtual["IMP_SEQUENCIAL"].ToString();
                _entidade = MontaTO(drAtual);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        public override void ValidaSalvar()
        {
            // ValidaCampos returns true when the entity is missing or its LojaId is zero or
            // negative, so a true result here raises the required-field exception.
            if (ValidaCampos())
                throw new CampoObrigatorioException("998");

            base.ValidaSalvar();
        }

        public override bool Salva()
        {
            // VerificaSeNovaOuIniciada runs before CancelaImportacoes, so a stored record still
            // in status Nova passes the check before it is touched.
            if (!VerificaSeNovaOuIniciada())
                return false;

            // Cancellation runs only when LojaId is positive and the status is Nova; it marks
            // every Nova import of that store as Cancelada before base.Salva writes the current
            // one.
            if (!ValidaCampos() && Entidade.StatusDaImportacao == EnumStatusImportacao.Nova)
            {
                CancelaImportacoes(Entidade.LojaId);
            }

            return base.Salva();
        }

        private bool VerificaSeNovaOuIniciada()
        {
            var importacaoAtual = SelecionaPorCodigo(Entidade.Codigo);
            // True for an import not yet stored (no row for its code) or one still stored as Nova;
            // any other stored status makes Salva return false.
            return importacaoAtual == null || importacaoAtual.StatusDaImportacao == EnumStatusImportacao.Nova;
        }

        private void CancelaImportacoes(int lojaId)
        {
            SqlParameter[] parameters =
            {
                new SqlParameter("@IMP_STATUS_CANCELADO", (int)EnumStatusImportacao.Cancelada),
                new SqlParameter("@LOJA_ID", lojaId),
                new SqlParameter("@IMP_STATUS", (int)EnumStatusImportacao.Nova)
            };


            // GETDATE stamps each cancelled import with the server's current time as its end date.
            Executa(@"UPDATE 
                            TBIMPORTACAOWS 
                        SET 
                            IMP_STATUS = @IMP_STATUS_CANCELADO,
                            IMP_DATA_FINAL = GETDATE() 
                        WHERE 
                            LOJA_ID = @LOJA_ID
                            AND IMP_STATUS = @IMP_STATUS",
                    parameters, false);
        }

        private bool ValidaCampos()
        {
            return Entidade == null || Entidade.LojaId <= 0;
        }

        public bool SalvaDiretorioDeImportacao()
        {
            var sucesso = false;
            // The connection is opened here and closed in finally, so it is released even when the
            // update throws.
            AbreConexao();

            try
            {
                using (var comando = new SqlCommand("UPDATE tbImportacaoWs SET IMP_DIRETORIO = @IMP_DIRETORIO WHERE IMP_SEQUENCIAL = @IMP_SEQUENCIAL", Conexao))
                {
                    comando.CommandType = CommandType.Text;
                    comando.Parameters.Clear();
                    // A null directory is sent as DBNull, but an empty string is written as-is,
                    // unlike in ObtemParametros.
                    comando.Parameters.AddWithValue("@IMP_DIRETORIO", (object)Entidade.Diretorio ?? DBNull.Value);
                    comando.Parameters.AddWithValue("@IMP_SEQUENCIAL", Entidade.Codigo);

                    // True only if a row with this code was updated; an unknown code gives false.
                    sucesso = comando.ExecuteNonQuery() > 0;
                }
            }
            finally
            {
                FechaConexao();
            }

            return sucesso;
        }

        public bool SalvaMetodoChamado(int numeroDaImportacao, string metodo)
        {
            var sucesso = false;
            AbreConexao();

            try
            {
                // Appends instead of replacing: a stored value "A" plus metodo "B" becomes "A ;
                // B".
                using (var comando = new SqlCommand("UPDATE tbImportacaoWs SET IMP_CHAMADAS = IMP_CHAMADAS + ' ; ' + @IMP_CHAMADAS WHERE IMP_SEQUENCIAL = @IMP_SEQUENCIAL", Conexao))
                {
                    comando.CommandType = CommandType.Text;
                    comando.Parameters.Clear();
                    comando.Parameters.AddWithValue("@IMP_CHAMADAS", metodo);
                    comando.Parameters.AddWithValue("@IMP_SEQUENCIAL", numeroDaImportacao);

                    sucesso = comando.ExecuteNonQuery() > 0;
                }
            }
            finally
            {
                FechaConexao();
            }

            return sucesso;
        }

        public bool ValidaTipoDeImportacao(int tipoDeImportacao)
        {
            var tipoPermitido = true;
            // The entity's own check runs first, and only a type it accepts is checked further.
            tipoPermitido = Entidade.ValidaTipoDeImportacao(tipoDeImportacao);

            if (tipoPermitido && tipoDeImportacao == (int)TipoDeImportacaoEnum.Global)
            {
                // A Global import is refused outright in central mode; otherwise it depends on the
                // loaded system configuration of this business unit.
                if (InformacoesMGV.ModoCentral)
                {
                    tipoPermitido = false;
                }
                else
                {
                    // The configuration object is disposed once its flag has been read.
                    using (var configuracaoNegocio = new ConfiguracaoSistemaNegocio(NumeroUnidadeNegocio))
                    {
                        configuracaoNegocio.CarregaConfiguracaoAtual();
                        tipoPermitido = configuracaoNegocio.SincronizacaoGlobalHabilitada;
                    }
                }
            }

            return tipoPermitido;
        }
    }
}
