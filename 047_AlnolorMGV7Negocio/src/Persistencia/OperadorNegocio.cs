/*
 * Maps operator rows between the tbOperador table and OperadorTO, and adds operator-specific
 * validation, deletion, bulk updates, export and import on top of the AbstractNegocio persistence
 * base. Reads go through MontaTO, which decrypts the stored password. Writes go through
 * ObtemParametros, which encrypts it again, so Entidade holds the plain value in memory.
 * ValidaSalvar must run before the base save: it stamps the date and, depending on the current
 * application configuration, either enforces password and logoff rules or clears those fields. The
 * delete that can also remove scale transactions runs both steps in one transaction obtained from
 * TransactionFacade.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Criptografia;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Importacao;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Entidade is the one in-memory record that loading, clearing, validation and parameter
    /// building all read and write, so calls on an instance act on whichever operator was loaded or
    /// filled last.
    /// </summary>
    public class OperadorNegocio : AbstractNegocio, IOperadorNegocio
    {
        /// <summary>
        /// Entidade de dados que representa o Operador
        /// </summary>
        public OperadorTO Entidade { get; set; }

        /// <summary>
        /// Sets the table object, table name and key column that the base class uses for its
        /// generic queries; both constructors call it so no instance is left without them.
        /// </summary>
        private void ConstroiClasse()
        {
            SQLObj = new tbOperador();
            Tabela = SQLObj.Nome;
            Chave = "OPE_CODIGO";
            Entidade = new OperadorTO();
        }

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public OperadorNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor que recebe o Numero de Unidade de Negócio 
        /// </summary>
        /// <param name="unidadeNegocio">Numero de Unidade de Negócio</param>
        public OperadorNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }


        /// <summary>
        /// Monta a Entidade de dados do operador com base no datarow 
        /// </summary>
        private OperadorTO MontaTO(DataRow drAtual)
        {
            // Builds a new TO for each row instead of reusing Entidade, so the listing methods can
            // call it repeatedly without touching the loaded record.
            OperadorTO entidade = new OperadorTO();

            // Convert.ToString turns a DBNull into an empty string, but the Convert.ToInt32,
            // ToBoolean and ToDateTime calls below throw InvalidCastException on DBNull, so those
            // columns must hold values.
            entidade.Codigo = Convert.ToString(drAtual[tbOperador.P_CODIGO]);
            entidade.Operador = Convert.ToString(drAtual["OPE_OPERADOR"]);
            entidade.Nome = Convert.ToString(drAtual["OPE_NOME"]);
            // The column holds the encrypted form; decrypting here pairs with the Criptografa call
            // in ObtemParametros, so a save followed by a load returns the same plain password.
            entidade.Senha = CriptografiaMGV7.Descriptografa(Convert.ToString(drAtual["OPE_SENHA"]));
            entidade.TempoLogoff = Convert.ToInt32(drAtual["OPE_TEMPO_LOGOFF"]);
            entidade.TipoUsuario = Convert.ToInt32(drAtual["OPE_TIPO_USUARIO"]);
            entidade.Bloqueado = Convert.ToBoolean(drAtual["OPE_BLOQUEADO"]);
            entidade.Logoff = Convert.ToBoolean(drAtual["OPE_LOGOFF"]);
            entidade.Estado = (EstadoOperador)Convert.ToInt32(drAtual["OPE_ESTADO"]);
            entidade.Balanca = Convert.ToInt32(drAtual["OPE_BALANCA"]);
            entidade.Data = Convert.ToDateTime(drAtual["OPE_DATA"]);
            entidade.CodBarras = Metodos.NullAsString(drAtual["OPE_COD_BARRA"]);
            return entidade;
        }


        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                // Only the first row of the first table is used; any further rows are ignored.
                DataRow drAtual = dados.Tables[0].Rows[0];
                this.Entidade = this.MontaTO(drAtual);
                // Keeps the base Codigo in step with the TO so base operations act on the loaded
                // key.
                this.Codigo = Convert.ToString(drAtual["OPE_CODIGO"]);
            }
            else
            {
                // On an empty result the defaults are restored and the empty-record event fires,
                // and the data-updated event below still fires afterwards, so listeners receive
                // both.
                LimpaCampos();
            }

            this.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Define os valores padrao para a Entidade
        /// </summary>
        /// <returns> OperadorTO: entidade de dados de Operador</returns>
        public OperadorTO ValorPadrao()
        {
            // Resets the existing Entidade in place and returns that same instance; Data is not
            // reset and keeps its last value.
            this.Entidade.Codigo = string.Empty;
            this.Entidade.Operador = string.Empty;
            this.Entidade.Nome = string.Empty;
            this.Entidade.Senha = string.Empty;
            this.Entidade.TempoLogoff = 0;
            this.Entidade.TipoUsuario = 0;
            this.Entidade.Logoff = false;
            this.Entidade.Bloqueado = false;
            this.Entidade.Estado = EstadoOperador.Desativado;
            this.Entidade.Balanca = 0;
            this.Entidade.CodBarras = string.Empty;

            return this.Entidade;
        }

        /// <summary>
        /// Limpa Campos
        /// </summary>
        public override void LimpaCampos()
        {
            // Clears the TO and the base key together, so a later save or delete does not act on
            // the previous record's code.
            this.ValorPadrao();
            base.Codigo = string.Empty;

            this.ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Obtem os parametros para um cadastro de um registro
        /// </summary>
        /// <returns>array de parametros SqlParameter</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // The password is sent encrypted and Estado as its integer value, matching how MontaTO
            // reads them back.
            return new[] { new SqlParameter(TabelaBase.GetParametro(tbOperador.P_CODIGO), this.Entidade.Codigo), 
                           new SqlParameter(TabelaBase.GetParametro(tbOperador.P_OPERADOR), this.Entidade.Operador), 
                           new SqlParameter(TabelaBase.GetParametro(tbOperador.P_NOME), this.Entidade.Nome),                            
                           new SqlParameter(TabelaBase.GetParametro(tbOperador.P_SENHA), this.Entidade.Senha.Criptografa()),
                           new SqlParameter(TabelaBase.GetParametro(tbOperador.P_TIPO_USUARIO), this.Entidade.TipoUsuario), 
                           new SqlParameter(TabelaBase.GetParametro(tbOperador.P_TEMPO_LOGOFF), this.Entidade.TempoLogoff),
                           new SqlParameter(TabelaBase.GetParametro(tbOperador.P_LOGOFF), this.Entidade.Logoff),                            
                           new SqlParameter(TabelaBase.GetParametro(tbOperador.P_BLOQUEADO), this.Entidade.Bloqueado),
                           new SqlParameter(TabelaBase.GetParametro(tbOperador.P_ESTADO), (int)this.Entidade.Estado), 
                           new SqlParameter(TabelaBase.GetParametro(tbOperador.P_BALANCA), this.Entidade.Balanca),
                           new SqlParameter(TabelaBase.GetParametro(tbOperador.P_DATA), this.Entidade.Data),
                           new SqlParameter(TabelaBase.GetParametro("OPE_COD_BARRA"), Metodos.NullAsString(this.Entidade.CodBarras))};
        }

        /// <summary>
        /// Seleciona TOs
        /// </summary>
        /// <returns>Lista de TOs</returns>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> ret = new List<AbstractTO>();

            // Returns every row as a TO; a table with no rows gives an empty list.
            DataSet ds = Seleciona(SQLObj.QuerySelecionaTodos);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    AbstractTO te = MontaTO(drAtual);
                    ret.Add(te);
                }
            }
            return ret;
        }

        public int ProximoOperadorParaCadastro()
        {
            // Finds the lowest unused code starting at 1 by walking the code column and stopping
            // at the first gap. For codes 1, 2, 4 the index moves from 1 to 2 to 3, then 4 differs
            // from 3 and the result is 3; for 1, 2, 3 it returns 4; with no rows it returns 1.
            // This gives the lowest free code only if the query returns codes in ascending order.
            int codigoProximoOperador = 1;
            DataSet resultado = Seleciona(SQLObj.QueryCampoCodigoDaTabela);

            if (resultado.Tables.Count > 0)
            {
                int indiceOpe = 1;

                foreach (DataRow linha in resultado.Tables[0].Rows)
                {
                    if (Convert.ToInt32(linha[tbOperador.P_CODIGO]) != indiceOpe)
                    {
                        codigoProximoOperador = indiceOpe;
                        break;
                    }
                    else
                    {
                        indiceOpe++;
                        // After each match the candidate becomes the next index, so a run with no
                        // gap ends one past the last code.
                        codigoProximoOperador = indiceOpe;
                        continue;
                    }
                }
            }

            return codigoProximoOperador;
        }

        /// <summary>
        /// Seleciona TOs em um dicionario associando a chave com seu valor.
        /// Deve ser implementado em cada entidade de negócio para utilizar seus tipos específicos
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            IDictionary<string, AbstractTO> ret = new Dictionary<string, AbstractTO>();

            DataSet ds = Seleciona(SQLObj.QuerySelecionaTodos);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    AbstractTO te = MontaTO(drAtual);
                    // Dictionary.Add throws ArgumentException if two rows share a code and
                    // ArgumentNullException if a code is null.
                    ret.Add(te.Codigo, te);
                }
            }
            return ret;
        }

        /// <summary>
        /// Realiza a validação antes de salvar o registro.
        /// Caso encontre alguma inválidez dispara uma DadosInvalidosException
        /// </summary>
        public override void ValidaSalvar()
        {
            // Checks run in a fixed order and stop at the first failure: numeric code, code range,
            // name, operator login, then the configuration-dependent rules.
            int codigo = 0;
            if (!int.TryParse(Entidade.Codigo, out codigo))
            {
                throw new DadosInvalidosException("116800", new object[] { this.Entidade.Codigo });
            }
            else if (codigo > ConstantesComuns.CODIGO_MAXIMO_OPERADORES || codigo < 1)
            {
                // Valid codes run from 1 up to CODIGO_MAXIMO_OPERADORES inclusive; for example 0
                // fails here and 1 passes.
                throw new DadosInvalidosException("1500", new object[] { codigo });
            }

            // Lengths are measured after trimming, so a name of only spaces fails; the limits are
            // 1 to 40 characters for the name and 1 to 12 for the operator login.
            if (this.Entidade.Nome == null || this.Entidade.Nome.Trim().Length == 0 || this.Entidade.Nome.Trim().Length > 40)
            {
                throw new DadosInvalidosException("116799", new object[] { codigo });
            }

            if (this.Entidade.Operador == null || this.Entidade.Operador.Trim().Length == 0 || this.Entidade.Operador.Trim().Length > 12)
            {
                throw new DadosInvalidosException("116801", new object[] { codigo });
            }

            // Stamped before the remaining checks and the base validation, so ObtemParametros
            // sends the time of this validation even if the caller had set another date.
            this.Entidade.Data = DateTime.Now;

            using (ConfiguracaoAplicacaoNegocio configuracaoNegocio = new ConfiguracaoAplicacaoNegocio(this.NumeroUnidadeNegocio))
            {
                configuracaoNegocio.CarregaConfiguracaoAtual();

                // Only these three management levels require a password and the related fields;
                // every other level goes to the else branch.
                if (configuracaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.ComSenha ||
                    configuracaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.ProIII ||
                    configuracaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.ProIV)
                {
                    // The password must be present and exactly four characters long; with Logoff
                    // on, TempoLogoff must also lie between 1 and 999.
                    if (string.IsNullOrEmpty(Entidade.Senha))
                    {
                        throw new DadosInvalidosException("64509", new object[] { Entidade.Senha });
                    }
                    else if (Entidade.Senha.Length != 4)
                    {
                        throw new DadosInvalidosException("116796", new object[] { Entidade.Codigo });
                    }

                    if (Entidade.Logoff == true)
                    {
                        if (Entidade.TempoLogoff <= 0 || Entidade.TempoLogoff > 999)
                        {
                            throw new DadosInvalidosException("116797", new object[] { Entidade.Codigo });
                        }
                    }

                    // TipoUsuario is stored as an int, so Enum.IsDefined checks it against the
                    // declared TipoOperador values; an undeclared number is rejected.
                    if (!Enum.IsDefined(typeof(TipoOperador), Entidade.TipoUsuario))
                    {
                        throw new DadosInvalidosException("64505", new object[] { Entidade.Codigo });
                    }

                    if (Entidade.TipoUsuario == (int)TipoOperador.Contingencia)
                    {
                        // Only one contingency operator may exist; the current code is excluded
                        // from the search, so saving the existing contingency operator again
                        // passes.
                        if (this.VerificaOutroOperadorDeContigencia(this.Entidade.Codigo))
                        {
                            throw new DadosInvalidosException("64519", new object[] { Entidade.TipoUsuario });
                        }
                    }
                }
                else
                {
                    // Without password control the password, block, logoff and user-type fields
                    // are forced back to defaults, so values entered for them are discarded rather
                    // than rejected.
                    this.Entidade.Bloqueado = false;
                    this.Entidade.Logoff = false;
					this.Entidade.Senha = string.Empty;
                    this.Entidade.TempoLogoff = 0;
                    this.Entidade.TipoUsuario = 0;
                }
            }
            
            // Runs last, after this method has adjusted Entidade, so the base checks see the
            // stamped date and any cleared fields.
            base.ValidaSalvar();
        }

        /// <summary>
        /// Valida a senha para salvar o operador
        /// </summary>
        /// <param name="senha">senha para ser validada</param>
        /// <param name="confirmacao">senha de confirmacao para ser validada</param>
        /// <returns>True caso senhas batem</returns>
        public bool ValidaSenha(string senha, string confirmacao)
        {
            // An exact, case-sensitive comparison; a null senha throws NullReferenceException
            // before any comparison happens.
            if (!senha.Equals(confirmacao))
            {
                throw new DadosInvalidosException("41500");
            }

            return true;
        }

        /// <summary>
        /// Verifica se existe algum opeardor que não seja o que está logado como contigencia.
        /// Se existir algum, a validacao não deve passar pois só pode existir um operador contigencia por registro.
        /// </summary>
        private bool VerificaOutroOperadorDeContigencia(string CodOperador)
        {
            bool retorno = false;

            // Any row with the same user type and a different code counts, so one match is enough
            // to return true. The method is only called when Entidade.TipoUsuario is the
            // contingency type, so that is the value the query filters on.
            string sql = "SELECT * FROM tbOperador WHERE OPE_TIPO_USUARIO = @OPE_TIPO_USUARIO AND OPE_CODIGO <> @OPE_CODIGO";

            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter(TabelaBase.GetParametro(tbOperador.P_CODIGO), CodOperador);
            parametros[1] = new SqlParameter(TabelaBase.GetParametro(tbOperador.P_TIPO_USUARIO), this.Entidade.TipoUsuario);

            using (DataSet dsRetorno = this.Seleciona(sql, parametros))
            {
                if ((dsRetorno.Tables[0] != null) && (dsRetorno.Tables[0].Rows.Count > 0))
                {
                    retorno = true;
                }
            }

            return retorno;
        }


        /// <summary>
        /// Executa comando SQL para apagar todos os operadores 
        /// </summary>
        public void ExcluiTodosOperadores(bool ApagaTransacoesOperador)
        {
            // Removes every operator row with no filter.
            string query = "delete from tbOperador";
            this.Executa(query);

            // The operators are deleted first; their scale transactions are removed afterwards,
            // through a TransacaoBalancaNegocio linked to this instance, and only when the flag is
            // set.
            if (ApagaTransacoesOperador)
            {
                TransacaoBalancaNegocio transacaoBalancaNegocio = new TransacaoBalancaNegocio(this.NumeroUnidadeNegocio);
                transacaoBalancaNegocio.Link(this);
                transacaoBalancaNegocio.ExcluiDadosTodosOperadores();
            }
        }

        /// <summary>
        /// Altera campo balança na tabela operador 
        /// </summary>
        public void LimpaBalancasOperadores()
        {
            // Sets the scale column to 0 and the state column to 1 for every operator row.
            string query = "update tboperador set ope_balanca= 0, ope_estado = 1 ";
            this.Executa(query);
        }

        /// <summary>
        /// Preenche a senha padrão para os operadores que ainda não possuem senha
        /// </summary>
        public void PreencheSenhaPadraoNosOperadores()
        {
            // Gives a fixed default password, stored in encrypted form, to every operator whose
            // password is null, empty, or equal to the encrypted empty string; string.Format below
            // fills both placeholders.
            string query = "UPDATE tboperador SET OPE_SENHA= '{0}' WHERE LEN(ISNULL(OPE_SENHA, '')) = 0 or \r\n" +
                                              "                                                             ope_Senha= '{1}' ";

            query = string.Format(query, "1234".Criptografa(), string.Empty.Criptografa());

            this.Executa(query);
        }

        /// <summary>
        /// Exclui o Operador com base no codigo informado
        /// </summary>
        /// <returns>True caso exclua o operador</returns>
        public override bool Exclui()
        {
            return base.Exclui();
        }

        /// <summary>
        /// Exclui o Operador com base no codigo informado
        /// </summary>
        /// <returns>True caso exclua o operador</returns>
        public bool Exclui(bool excluiTransacoes)
        {
            // Deleting the operator and, optionally, its scale transactions happens inside one
            // database transaction, so the two steps are committed or rolled back together.
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            try
            {
                this.AbreConexao();
                transactionFacade.BeginTransaction();

                // Enlists this instance in the transaction before base.Exclui runs on it.
                transactionFacade.Adiciona(this);

                // Read before the delete so the transaction filter below uses this operator's
                // login name.
                string operador = this.Entidade.Operador;

                if (base.Exclui())
                {
                    if(excluiTransacoes)
                    {
                        // Obtained from the facade so the transaction delete runs within the same
                        // transaction as the operator delete.
                        TransacaoBalancaNegocio tn = transactionFacade.Fabrica<TransacaoBalancaNegocio>();
                        FiltroRelatorioTO filtro = new FiltroRelatorioTO();
                        filtro.Operadores.Add(operador);
                        tn.ExcluiDadosPorFiltro(filtro);
                    }

                    transactionFacade.CommitTransaction();
                    return true;
                }
                else
                {
                    // When the base delete reports that nothing was removed, the transaction is
                    // rolled back and false is returned.
                    transactionFacade.RollBackTransaction();
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any exception rolls the transaction back and is then rethrown to the caller.
                transactionFacade.RollBackTransaction();
                throw e;
            }
        }

        public bool ConsultaOperadorExiste(string operador, out int QtdOperadores)
        {
            DataSet dsRetorno;
            // Looks up by login name rather than code and reports how many rows share it; with no
            // rows the out value is 0 and the result is false.
            SqlParameter[] param = { new SqlParameter("@OPE_OPERADOR", operador) };
            dsRetorno = this.Seleciona("SELECT * FROM tbOperador WHERE OPE_OPERADOR = @OPE_OPERADOR", param);
            if (dsRetorno.Tables.Count > 0)
            {
                if (dsRetorno.Tables[0].Rows.Count > 0)
                {
                    QtdOperadores = dsRetorno.Tables[0].Rows.Count;
                    return true;
                }
            }
            QtdOperadores = 0;
            return false;
        }

        #region Exportar Operadores

        /// <summary>
        /// Exporta Operadores
        /// </summary>
        public void ExportaOperadores(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            // Exports every operator in the table by passing the full list to the overload below.
            List<AbstractTO> listaItensParaExportar = SelecionaTOs();
            ExportaOperadores(listaItensParaExportar, exportaArquivoTO, tipoExportacao);
        }

        public void ExportaOperadores(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            // Builds the exporter with the operator file layout for this business unit and hands
            // it to the base export routine with the chosen export type.
            ExportacaoOperador operadorExportacao = new ExportacaoOperador(exportaArquivoTO, new LayoutArquivoOperador(this.NumeroUnidadeNegocio), this.NumeroUnidadeNegocio);
            this.ExportaEntidade<OperadorTO>(tipoExportacao, operadorExportacao, itensParaExportar);
        }

        #endregion

        public override List<ERetornoImp> Importa(List<AbstractTO> lista, IEstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            List<ERetornoImp> ret = new List<ERetornoImp>();

            using (ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(this.NumeroUnidadeNegocio))
            {
                configuracaoAplicacaoNegocio.Link(this);
                configuracaoAplicacaoNegocio.CarregaConfiguracaoAtual();

                // When NivelGerenciamentoOperadores is SemControle nothing is imported and the
                // empty result list is returned.
                if (configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores != NivelGerencOperadoresEnum.SemControle)
                {
                    ret = base.Importa(lista, estadoImportacaoNegocio);
                }            
            }
            return ret;
        }

    }
}
