using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    using Alnolor.Componentes;
    using Alnolor.MGV6.Comuns;
    using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
    using Alnolor.MGV6.Comuns.Enums;
    using Alnolor.MGV6.Comuns.TOs;
    using Alnolor.MGV6.Comuns.Utils;
	using Alnolor.MGV6.Comuns.Exceptions;

    /// <summary>
    /// Camada de Negócio da Tabela ImportaWS do MGV
    /// </summary>
    public class ImportaWsNegocio : AbstractNegocio
    {
        /// <summary>
        /// Entidade NegocioTO carregada.
        /// </summary>
        private ImportacaoWsTO _entidade;

        /// <summary>
        /// Entidade NegocioTO carregada.
        /// </summary>
        public ImportacaoWsTO Entidade
        {
            get { return this._entidade; }
            set { this._entidade = value; }
        }
        /// <summary>
        /// Shared setup for both constructors. The flag to use the head-office connection is set
        /// first, so that every later query of this instance goes to the central database whenever
        /// the system runs as central or as central-store.
        /// </summary>
        private void ConstroiClasse()
        {
            base.UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;

            _entidade = new ImportacaoWsTO();
            // The table object supplies the table name and the identity column used as the key.
            // Tabela and Chave must be read from this object, so it has to exist before they are
            // set.
            SQLObj = new tbImportacaoWs();
            Tabela = SQLObj.Nome;
            base.Chave = SQLObj.Identity;
        }

        public ImportaWsNegocio()
        {
            ConstroiClasse();
        }
        public ImportaWsNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Limpa/Instancia os objetos e campos da classe de Negócio.
        /// </summary>
        public override void LimpaCampos()
        {
            // instancia a classe.
            _entidade = new ImportacaoWsTO();

            // limpa os campos/objetos.
            Codigo = string.Empty;

            // avisa todas as Telas que o cadastro foi limpado.
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Retorna um array de SQLParameter, utilizado em inserts e updates.
        /// </summary>
        /// <returns></returns>
        protected override SqlParameter[] ObtemParametros()
        {
            List<SqlParameter> parametros = new List<SqlParameter>();

            // The session code is sent together with the other columns, so the same parameter set
            // serves both insert and update.
            parametros.Add(new SqlParameter(TabelaBase.GetParametro("IMP_SEQUENCIAL"), Entidade.Codigo));
            parametros.Add(new SqlParameter(TabelaBase.GetParametro("LOJA_ID"), Entidade.LojaId));

            parametros.Add(new SqlParameter(TabelaBase.GetParametro("IMP_DATA_INICIAL"), Entidade.DataInicial));
            parametros.Add(new SqlParameter(TabelaBase.GetParametro("IMP_CHAMADAS"), Entidade.Chamados));

            // This parameter is typed explicitly, so it can carry DBNull. While the session is
            // still running, the end date stays NULL in the table instead of a default DateTime.
            SqlParameter dataFinal = new SqlParameter(TabelaBase.GetParametro("IMP_DATA_FINAL"), SqlDbType.DateTime);
            dataFinal.Value = DBNull.Value;
            if (Entidade.DataFinal != null) dataFinal.Value = Entidade.DataFinal.Value;
            parametros.Add(dataFinal);

            parametros.Add(new SqlParameter(TabelaBase.GetParametro("IMP_STATUS"), Entidade.StatusDaImportacao));
            parametros.Add(new SqlParameter(TabelaBase.GetParametro("EIM_CODIGO"), Entidade.CodigoDoEstadoDaImportacao));

            // An empty directory and a null directory are both stored as NULL. When the row is
            // read back, MontaTO turns that NULL into a string again.
            SqlParameter diretorio = new SqlParameter(TabelaBase.GetParametro("IMP_DIRETORIO"), SqlDbType.NVarChar);
            diretorio.Value = DBNull.Value;
            if (!String.IsNullOrEmpty(Entidade.Diretorio)) diretorio.Value = Entidade.Diretorio;
            parametros.Add(diretorio);

            // The enum is stored as its integer value. MontaTO casts it straight back, so changing
            // the numbering of the enum would change the meaning of existing rows.
            parametros.Add(new SqlParameter(TabelaBase.GetParametro("IMP_TIPO"), (int) Entidade.TipoDeImportacao));

            return parametros.ToArray();
        }

        /// <summary>
        /// Retorna uma lista de TOs.
        /// </summary>
        /// <returns></returns>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> tos = new List<AbstractTO>();

            // If the query returns no table, the result is an empty list rather than null.
            DataSet dsDados = Seleciona(SQLObj.QuerySelecionaTodos);
            if (dsDados.Tables.Count > 0)
            {
                foreach (DataRow drAtual in dsDados.Tables[0].Rows)
                {
                    tos.Add(MontaTO(drAtual));
                }
            }

            return tos;
        }

        /// <summary>
        /// Every column goes through a DBNull-tolerant conversion. The end date is the only field
        /// that keeps NULL as null; the other fields fall back to the helper's defaults.
        /// </summary>
        internal ImportacaoWsTO MontaTO(DataRow drAtual)
        {
            ImportacaoWsTO entidade = new ImportacaoWsTO();
            entidade.Codigo = drAtual["IMP_SEQUENCIAL"].DBNullAsString();
            entidade.LojaId = drAtual["LOJA_ID"].DBNullAsInt();
            
            entidade.DataInicial = drAtual["IMP_DATA_INICIAL"].DBNullAsDateTime();
            entidade.DataFinal = drAtual["IMP_DATA_FINAL"].DBNullAsDateTimeNullable();

            // The integer is cast without any range check. A value with no matching enum member
            // still produces a status; it just does not equal any named member.
            entidade.StatusDaImportacao = (EnumStatusImportacao) drAtual["IMP_STATUS"].DBNullAsInt();
            entidade.CodigoDoEstadoDaImportacao = drAtual["EIM_CODIGO"].DBNullAsString();

            entidade.Diretorio = drAtual["IMP_DIRETORIO"].DBNullAsString();
            entidade.Chamados = drAtual["IMP_CHAMADAS"].DBNullAsString();
            
            entidade.TipoDeImportacao = (TipoDeImportacaoEnum) drAtual["IMP_TIPO"].DBNullAsInt();
            
            return entidade;
        }

        /// <summary>
        /// seleciona por código.
        /// </summary>
        /// <param name="codigo"></param>
        /// <returns></returns>
        public ImportacaoWsTO SelecionaPorCodigo(string codigo)
        {
            // variável de retorno
            ImportacaoWsTO entidade = null;

            // monta e adiciona os parâmetros
            SqlParameter[] parms = new SqlParameter[1];
            // The parameter name has no "@", unlike the names in CancelaImportacoes. SqlClient
            // accepts names with or without the prefix.
            parms[0] = new SqlParameter("IMP_SEQUENCIAL", codigo);

            // executa o Select específico e retorna o Dataset
            DataSet dsDados = Seleciona(SQLObj.QuerySelecionaPorCodigo, parms);

            // caso existam dados
            if ((dsDados.Tables.Count > 0) && (dsDados.Tables[0].Rows.Count > 0))
            {
                // instancia a classe
                entidade = new ImportacaoWsTO();
                //ATUALIZA OS CAMPOS DA CLASSE
                entidade = MontaTO(dsDados.Tables[0].Rows[0]);
            }

            // Returns null when no row matches the code. VerificaSeNovaOuIniciada treats that null
            // as a new session.
            return entidade;
        }


        /// <summary>
        /// atualiza todos os controles da tela.
        /// </summary>
        /// <param name="dados">Dataset com os dados para serem atualizados.</param>
        public override void AtualizaDados(DataSet dados)
        {
            // Assumes the DataSet contains at least one table. If there is none, Tables[0] throws
            // before the row count is checked.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                // The key is taken from the raw column text, separately from the TO, and it is set
                // before the entity is rebuilt.
                Codigo = drAtual["IMP_SEQUENCIAL"].ToString();
                _entidade = MontaTO(drAtual);
            }
            else
            {
                LimpaCampos();
            }
            // avisa a tela que o Dado foi atualizado.
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Método que valida o campos.
        /// </summary>
        public override void ValidaSalvar()
        {
            // Valida os campos.
            if (ValidaCampos()) throw new CampoObrigatorioException("998");

            // Runs only after the required-field check has passed. If that check fails, the
            // exception is thrown with code "998" before the base validation is reached.
            base.ValidaSalvar();
        }

        /// <summary>
        /// Faz a chamada da rotina que salva o registro corrente.
        /// </summary>
        /// <returns>Retorna o resultado do falso/verdadeiro.</returns>
        public override bool Salva()
        {
            // The base save runs only when no stored row has this code, or when the stored row is
            // still in the Iniciada status. A session that has already finished or been cancelled
            // is left unchanged and the method returns false.
            if (!VerificaSeNovaOuIniciada())
                return false;

            // Cancela qualquer execução que estaja em estado de espera...
            if (!ValidaCampos() && Entidade.StatusDaImportacao == EnumStatusImportacao.Iniciada) CancelaImportacoes(Entidade.LojaId);

            return base.Salva();
        }

        /// <summary>
        /// Verifica se a importação a ser salva é uma certificação de nova ou uma iniciada
        /// </summary>
        /// <returns></returns>
        private bool VerificaSeNovaOuIniciada()
        {
            // This read happens after CancelaImportacoes may already have moved this same session
            // to Cancelada, and it reflects that update.
            ImportacaoWsTO entidadeRecebida = SelecionaPorCodigo(Entidade.Codigo);

            // Gives true for a session that is not yet stored, and true for a stored session still
            // in Iniciada. Every other stored status gives false.
            return entidadeRecebida == null || entidadeRecebida.StatusDaImportacao == EnumStatusImportacao.Iniciada ? true : false;
        }

        /// <summary>
        /// Cancela importação do método de recebe dados.
        /// </summary>
        /// <param name="lojaId"></param>
        /// <returns></returns>
        private void CancelaImportacoes(int lojaId)
        {
            // Every session of the store still in Iniciada is closed as Cancelada and stamped with
            // the database server's time. Only one session per store is then left running.
            SqlParameter[] parms = new SqlParameter[3];
            parms[0] = new SqlParameter("@IMP_STATUS_CANCELADO", (int) EnumStatusImportacao.Cancelada);
            parms[1] = new SqlParameter("@LOJA_ID", lojaId);
            parms[2] = new SqlParameter("@IMP_STATUS", (int) EnumStatusImportacao.Iniciada);

            // The affected row count is not used. Zero rows simply means there was nothing to
            // cancel.
            int ret = Executa(@"UPDATE 
                            TBIMPORTACAOWS 
                        SET 
                            IMP_STATUS = @IMP_STATUS_CANCELADO,
                            IMP_DATA_FINAL = GETDATE() 
                        WHERE 
                            LOJA_ID = @LOJA_ID
                            AND IMP_STATUS = @IMP_STATUS", parms, false);
        }

        /// <summary>
        /// Rotina que valida os campos para salvar o registro.
        /// </summary>
        /// <returns>Retorna o resultado da validação.</returns>
        private bool ValidaCampos()
        {
            // faz a validação dos campos e retorna o resultado da validação.
            return (Entidade == null || Entidade.LojaId <= 0);
        }

        /// <summary>
        /// Salva o diretório de importação, para que possa ser utilizado em outro momento.
        /// </summary>
        /// <returns></returns>
        public bool SalvaDiretorioDeImportacao()
        {
            // inicia a variavel de retorno
            bool retorno = false;

            // tenta abrir uma conexão com o bd
            base.AbreConexao();
            // The connection is closed in finally, so it is released even when the UPDATE throws.
            // The exception itself still reaches the caller.
            try
            {
                // instancia a classe command e coloca em uso
                using (SqlCommand command = new SqlCommand("UPDATE tbImportacaoWs SET IMP_DIRETORIO = @IMP_DIRETORIO WHERE IMP_SEQUENCIAL = @IMP_SEQUENCIAL", base.Conexao))
                {
                    // inclui as propriedades para o SQLCommand
                    command.CommandType = CommandType.Text;
                    // A null Diretorio would make AddWithValue send a null value. Only the
                    // directory column is written; the rest of the row is left as it was.
                    command.Parameters.Clear();

                    command.Parameters.AddWithValue("@IMP_DIRETORIO", (object)Entidade.Diretorio ?? DBNull.Value);
                    command.Parameters.AddWithValue("@IMP_SEQUENCIAL", Entidade.Codigo);

                    // Returns true only when a row with the current code exists and was updated.
                    retorno = (command.ExecuteNonQuery() > 0);
                }
            }
            finally
            {
                // fecha a conexão com o banco de dados
                FechaConexao();
            }
            

            return retorno;
        }

        /// <summary>
        /// Salva o nome do Método ao histórico de métodos chamados da importação atual.
        /// </summary>
        /// <returns></returns>
        public bool SalvaMetodoChamado(int numeroDaImportacao, string metodo)
        {
            // inicia a variavel de retorno
            bool retorno = false;

            // tenta abrir uma conexão com o bd
            base.AbreConexao();
            // Appends the method name to the call history instead of replacing it. For example,
            // "A" followed by "B" becomes "A ; B".
            try
            {
                // instancia a classe command e coloca em uso
                using (SqlCommand command = new SqlCommand("UPDATE tbImportacaoWs SET IMP_CHAMADAS = IMP_CHAMADAS + ' ; ' + @IMP_CHAMADAS WHERE IMP_SEQUENCIAL = @IMP_SEQUENCIAL", base.Conexao))
                {
                    // inclui as propriedades para o SQLCommand
                    command.CommandType = CommandType.Text;
                    // In SQL, concatenating with a NULL IMP_CHAMADAS gives NULL, so the history
                    // stays NULL until the column holds a non-NULL value.
                    command.Parameters.Clear();

                    command.Parameters.AddWithValue("@IMP_CHAMADAS", metodo);
                    command.Parameters.AddWithValue("@IMP_SEQUENCIAL", numeroDaImportacao);

                    retorno = (command.ExecuteNonQuery() > 0);
                }
            }
            finally
            {
                // fecha a conexão com o banco de dados
                FechaConexao();
            }


            return retorno;
        }
        /// <summary>
        /// Valida as opções de importação de acordo com o tipo de importação
        /// </summary>
        /// <returns></returns>
        public bool ValidaTipoDeImportacao(int tipoDeImportacao)
        {
            // The entity's own rule runs first. The checks that depend on the environment are
            // reached only when that rule allows the type.
            bool importacaoPermitida = true;

            // deixa o Entidade validar o que é permitido a ele validar :-)
            importacaoPermitida = Entidade.ValidaTipoDeImportacao(tipoDeImportacao);

            if (importacaoPermitida)
            {
                // Certification is never allowed in central mode. In every other mode it depends
                // on global synchronization being enabled in the current configuration.
                if (tipoDeImportacao == (int) TipoDeImportacaoEnum.Certificacao)
                {
                    if (InformacoesMGV.ModoCentral) importacaoPermitida = false;
                    else
                    {
                        // The configuration object is created for the same business unit and
                        // disposed immediately after its single flag has been read.
                        using (ConfiguracaoSistemaNegocio configuracaoSistemaNegocio = new ConfiguracaoSistemaNegocio(NumeroUnidadeNegocio))
                        {
                            // verifica se existe configurações ativas
                            configuracaoSistemaNegocio.CarregaConfiguracaoAtual();

                            importacaoPermitida = configuracaoSistemaNegocio.SincronizacaoGlobalHabilitada;
                        }
                    }
                }
            }

            return importacaoPermitida;
        }

    }
}
