/*
 * Maps operator records between table rows and the OperadorTO held in Entidade, building on the
 * base persistence class that supplies Seleciona, Executa, Exclui and ValidaSalvar. Rows are read
 * through MontaTO, which decrypts the stored password, and written through ObtemParametros, which
 * encrypts it, so Entidade holds the password in plain text. ValidaSalvar checks the code, name
 * and login, stamps the date, and then either enforces or clears the password, logoff and
 * user-type fields depending on the operator-management level in the application configuration.
 * Other methods find the lowest free code, list operators, bulk-update or delete the table,
 * optionally cascade deletion to scale transactions, and export or import files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;

using Alnolor.MGV6.Comuns;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.EntidadesImportacao;
using Alnolor.MGV6.Comuns.Criptografia;
using Alnolor.MGV6.Negocio.Importacao;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Classe de negócio para entidade Operador.
    /// </summary>
    public class OperadorNegocio : AbstractNegocio
    {
        #region Construtores

        /// <summary>
        /// Entidade operador.
        /// </summary>
        public OperadorTO Entidade;

        /// <summary>
        /// Shared by both constructors: binds the base to the operator table object, takes its name
        /// as the table and OPE_CODIGO as the key, and creates an empty OperadorTO so Entidade is
        /// not null after construction.
        /// </summary>
        private void ConstroiClasse()
        {
            SQLObj = new tbOperador();
            Tabela = SQLObj.Nome;
            Chave = "OPE_CODIGO";

            Entidade = new OperadorTO();
        }

        /// <summary>
        /// Contrutor padrão.
        /// </summary>
        public OperadorNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor.
        /// </summary>
        public OperadorNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        #endregion

        #region Metodos Auxiliares

        /// <summary>
        /// Monta OperadorTO com DataRow
        /// </summary>
        private OperadorTO MontaTO(System.Data.DataRow drAtual)
        {
            // Builds a new OperadorTO from one row. Convert.ToInt32, ToBoolean and ToDateTime
            // throw on a DBNull in those columns, while Convert.ToString yields an empty string;
            // the barcode column goes through NullAsString instead.
            OperadorTO OperadorTO = new OperadorTO();

            OperadorTO.Codigo = Convert.ToString(drAtual["OPE_CODIGO"]);
            OperadorTO.Operador = Convert.ToString(drAtual["OPE_OPERADOR"]);
            OperadorTO.Nome = Convert.ToString(drAtual["OPE_NOME"]);
            // The stored password is encrypted; decrypting it here and encrypting it again in
            // ObtemParametros keeps Entidade.Senha in plain text, which the four-character check
            // in ValidaSalvar relies on.
            OperadorTO.Senha = CriptografiaMGV6.Descriptografa(Convert.ToString(drAtual["OPE_SENHA"]));
            OperadorTO.TempoLogoff = Convert.ToInt32(drAtual["OPE_TEMPO_LOGOFF"]);
            OperadorTO.TipoUsuario = Convert.ToInt32(drAtual["OPE_TIPO_USUARIO"]);
            OperadorTO.Bloqueado = Convert.ToBoolean(drAtual["OPE_BLOQUEADO"]);
            OperadorTO.Logoff = Convert.ToBoolean(drAtual["OPE_LOGOFF"]);
            // The stored integer is cast straight to EstadoOperador; a value with no matching
            // member still casts without error.
            OperadorTO.Estado = (EstadoOperador)Convert.ToInt32(drAtual["OPE_ESTADO"]);
            OperadorTO.Balanca = Convert.ToInt32(drAtual["OPE_BALANCA"]);
            OperadorTO.Data = Convert.ToDateTime(drAtual["OPE_DATA"]);
            OperadorTO.CodBarras = Metodos.NullAsString(drAtual["OPE_COD_BARRA"]);

            return OperadorTO;
        }

        #endregion

        #region Sobreescrita de Métodos

        /// <summary>
        /// Atualiza dados.
        /// </summary>
        public override void AtualizaDados(System.Data.DataSet dados)
        {
            // Only the first row of the first table is used. An empty result goes through
            // LimpaCampos, which raises the empty-record event, and the data-updated event is
            // raised in both cases.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];

                Entidade = MontaTO(dr);
                // The base Codigo is set from the row key so that later saves and deletes on this
                // object target this record.
                Codigo = Convert.ToString(dr["OPE_CODIGO"]);
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Gera os Valores padrão.
        /// </summary>
        public OperadorTO ValorPadrao()
        {
            // Resets the existing Entidade in place rather than replacing it, so callers holding
            // the returned reference see the cleared values; Data is not touched and Estado
            // defaults to Ativo1.
            Entidade.Codigo = string.Empty;
            Entidade.Operador = string.Empty;
            Entidade.Nome = string.Empty;
            Entidade.Senha = string.Empty;
            Entidade.TempoLogoff = 0;
            Entidade.TipoUsuario = 0;
            Entidade.Logoff = false;
            Entidade.Bloqueado = false;
            Entidade.Estado = EstadoOperador.Ativo1;
            Entidade.Balanca = 0;
            Entidade.CodBarras = string.Empty;
            return Entidade;
        }

        /// <summary>
        /// Limpa os campos/propriedades da classe, atribuindo valores padrões a eles.
        /// </summary>
        public override void LimpaCampos()
        {
            ValorPadrao();
            Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Obtem os parâmetros associados às colunas da tabela correspondente.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            // Twelve parameters, one per column, named through TabelaBase.GetParametro; Estado is
            // written as its integer value and the password is encrypted before it leaves this
            // object.
            var dados = new SqlParameter[12];
            dados[0] = new SqlParameter(TabelaBase.GetParametro("OPE_CODIGO"), Entidade.Codigo);
            dados[1] = new SqlParameter(TabelaBase.GetParametro("OPE_OPERADOR"), Entidade.Operador);
            dados[2] = new SqlParameter(TabelaBase.GetParametro("OPE_NOME"), Entidade.Nome);
            dados[3] = new SqlParameter(TabelaBase.GetParametro("OPE_SENHA"), CriptografiaMGV6.Criptografa(Entidade.Senha));
            dados[4] = new SqlParameter(TabelaBase.GetParametro("OPE_TIPO_USUARIO"), Entidade.TipoUsuario);
            dados[5] = new SqlParameter(TabelaBase.GetParametro("OPE_TEMPO_LOGOFF"), Entidade.TempoLogoff);
            dados[6] = new SqlParameter(TabelaBase.GetParametro("OPE_LOGOFF"), Entidade.Logoff);
            dados[7] = new SqlParameter(TabelaBase.GetParametro("OPE_BLOQUEADO"), Entidade.Bloqueado);
            dados[8] = new SqlParameter(TabelaBase.GetParametro("OPE_ESTADO"), (int)Entidade.Estado);
            dados[9] = new SqlParameter(TabelaBase.GetParametro("OPE_BALANCA"), Entidade.Balanca);
            dados[10] = new SqlParameter(TabelaBase.GetParametro("OPE_DATA"), Entidade.Data);
            dados[11] = new SqlParameter(TabelaBase.GetParametro("OPE_COD_BARRA"), Metodos.NullAsString(Entidade.CodBarras));
            return dados;
        }

        #endregion

        #region Métodos de Negócio

        /// <summary>
        /// Seleciona uma lista de Operadores TO.
        /// </summary>
        /// <returns>lista com todos os Operadores</returns>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> listaTO = new List<AbstractTO>();
            // Reads the whole table; if the query returns no table the result is an empty list.
            DataSet DSAuxiliar = Seleciona(SQLObj.QuerySelecionaTodos);

            if (DSAuxiliar.Tables.Count > 0)
            {
                foreach (DataRow DRAtual in DSAuxiliar.Tables[0].Rows)
                {
                    listaTO.Add(MontaTO(DRAtual));
                }
            }

            return listaTO;
        }
        /// <summary>
        /// usado para quando cadastrando um novo operador, pega o menor codigo que nao esta sendo utilizado.
        /// </summary>
        public int ProximoOperadorParaCadastro()
        {
            // usado para quando cadastrando um novo operador, pega o menor codigo que nao esta sendo utilizado.
            int result = 1;
            // Walks the code column in the order the query returns it and expects ascending codes
            // from 1, stopping at the first gap. Example: codes 1, 2, 4 give cont 1→2→3, row 4
            // differs from 3, result 3; codes 1, 2, 3 give 4; an empty table or a first code of 2
            // gives 1.
            DataSet DSAuxiliar = Seleciona(SQLObj.QueryCampoCodigoDaTabela);

            if (DSAuxiliar.Tables.Count > 0)
            {
                int cont = 1;
                foreach (DataRow DRAtual in DSAuxiliar.Tables[0].Rows)
                {
                    if (Convert.ToInt32(DRAtual["OPE_CODIGO"]) == cont)
                    {
                        cont++;
                        result = cont;
                    }
                    else
                    {
                        result = cont;
                        break;
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Seleciona um dicionário de TOs e Id: monta com o Id da tabela e o Objeto em si.
        /// </summary>
        /// <returns>um dicionário de TOs e Id: monta com o código do operador e o operador.</returns>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            AbstractTO _To;
            IDictionary<string, AbstractTO> result = new Dictionary<string, AbstractTO>();
            // Keys are the operator codes as strings; Dictionary.Add throws ArgumentException if
            // the same code appears twice.
            DataSet DSAuxiliar = Seleciona(SQLObj.QuerySelecionaTodos);

            if (DSAuxiliar.Tables.Count > 0)
            {
                foreach (DataRow DRAtual in DSAuxiliar.Tables[0].Rows)
                {
                    _To = MontaTO(DRAtual);
                    result.Add(_To.Codigo, _To);
                }
            }

            return result;
        }
        #endregion

        #region Regras de Negócio & Validações

        /// <summary>
        /// Valida antes de Salvar.
        /// </summary>
        public override void ValidaSalvar()
        {
            int codigoOperador;

            // The code must parse as an integer and lie between 1 and CODIGO_MAXIMO_OPERADORES
            // inclusive, otherwise a DadosInvalidosException is raised before any other check.
            if (!int.TryParse(Entidade.Codigo, out codigoOperador))
                throw new DadosInvalidosException("116800", Entidade.Codigo);

            if (codigoOperador > ConstantesComuns.CODIGO_MAXIMO_OPERADORES || codigoOperador < 1)
                throw new DadosInvalidosException("1500", codigoOperador);

            if (codigoOperador > ConstantesComuns.CODIGO_MAXIMO_OPERADORES || codigoOperador < 1)
                throw new DadosInvalidosException("1500", codigoOperador);

            // Name must be 1 to 40 characters and login 1 to 12 after trimming; a null value also
            // fails. The limits apply to the trimmed text, while the untrimmed value is what gets
            // saved.
            if (Entidade.Nome == null || Entidade.Nome.Trim().Length == 0 || Entidade.Nome.Trim().Length > 40)
                throw new DadosInvalidosException("116799", codigoOperador);

            if (Entidade.Operador == null || Entidade.Operador.Trim().Length == 0 || Entidade.Operador.Trim().Length > 12)
                throw new DadosInvalidosException("116801", codigoOperador);

            // Every validated save stamps the current time, which ObtemParametros then writes to
            // OPE_DATA.
            Entidade.Data = DateTime.Now;


            #region Senha TipoUsuario TempoLogoff

            // The configuration is loaded fresh for each validation and disposed at the end of the
            // using block.
            using (ConfiguracaoAplicacaoNegocio _configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
            {
                _configuracaoAplicacaoNegocio.CarregaConfiguracaoAtual();

                // Because && binds tighter than ||, the rules apply when the level is neither
                // BalancaProtegida nor GerenciamentoCompleto, or when it is LicencaLoja. Example:
                // LicencaLoja enforces the rules; BalancaProtegida or GerenciamentoCompleto goes
                // to the else branch and clears the fields.
                if ((_configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores != NivelGerencOperadoresEnum.BalancaProtegida) &&
                (_configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores != NivelGerencOperadoresEnum.GerenciamentoCompleto) ||
                _configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.LicencaLoja)
                {
                    // A password is required and must be exactly four characters.
                    if (string.IsNullOrEmpty(this.Entidade.Senha))
                        throw new DadosInvalidosException("64509", this.Entidade.Senha);

                    if (this.Entidade.Senha.Length != 4)
                        throw new DadosInvalidosException("116796", Entidade.Codigo);

                    // The logoff time, 1 to 999, is only checked when Logoff is on; otherwise any
                    // TempoLogoff passes.
                    if (this.Entidade.Logoff)
                    {
                        if (this.Entidade.TempoLogoff <= 0 || this.Entidade.TempoLogoff > 999)
                            throw new DadosInvalidosException("116797", Entidade.Codigo);
                    }

                    // TipoUsuario must match a member of TipoOperador.
                    if (!Enum.IsDefined(typeof(TipoOperador), Entidade.TipoUsuario))
                        throw new DadosInvalidosException("64505", Entidade.Codigo);

                    // Type 1 may belong to only one operator: VerificaOutroOperadorDeContigencia
                    // looks for another row with this type under a different code.
                    if (Entidade.TipoUsuario == 1)
                    {
                        if (VerificaOutroOperadorDeContigencia(Entidade.Codigo))
                        {
                            throw new DadosInvalidosException("64519", Entidade.TipoUsuario);
                        }
                    }


                }
                else
                {
                    // At these levels the protection fields are blanked so none are stored; the
                    // empty password is still encrypted by ObtemParametros.
                    this.Entidade.Bloqueado = false;
                    this.Entidade.Logoff = false;
                    this.Entidade.Senha = string.Empty;
                    this.Entidade.TempoLogoff = 0;
                    this.Entidade.TipoUsuario = 0;
                }
            }
            #endregion
            // Base validation runs last, after Entidade has been adjusted above.
            base.ValidaSalvar();
        }

        /// <summary>
        /// Valida Senha.
        /// </summary>
        /// <param name="senha">Senha</param>
        /// <param name="confirmacao">Confirmação</param>
        /// <returns>Retorna true se a confirmação for igual a senha, caso contrário retorna false</returns>
        public bool ValidaSenha(string senha, string confirmacao)
        {
            // A mismatch throws rather than returning false, so a normal return is always true; a
            // null senha throws NullReferenceException from Equals.
            if (!senha.Equals(confirmacao))
                throw new DadosInvalidosException("41500");

            return true;
        }

        private bool VerificaOutroOperadorDeContigencia(string CodOperador)
        {
            bool OperAtribuidoContigencia = false;
            string cmdSQL = "SELECT * FROM tbOperador WHERE OPE_TIPO_USUARIO = @OPE_TIPO_USUARIO AND OPE_CODIGO <> @OPE_CODIGO";
            SqlParameter[] listaParametros = new SqlParameter[2];

            listaParametros[0] = new SqlParameter(TabelaBase.GetParametro("OPE_CODIGO"), CodOperador);
            listaParametros[1] = new SqlParameter(TabelaBase.GetParametro("OPE_TIPO_USUARIO"), Entidade.TipoUsuario);

            using (DataSet dsAux = Seleciona(cmdSQL, listaParametros))
            {
                if (dsAux.Tables[0] != null && (dsAux.Tables[0].Rows.Count > 0))
                    OperAtribuidoContigencia = true;

            }
            return OperAtribuidoContigencia;
        }

        /// <summary>
        /// Exclui todos os registros da tabela Operador.
        /// </summary>
        public void ExcluiTodosOperadores(bool ApagaTransacoesOperador)
        {
            // Deletes every operator row with no filter; when the flag is set, a
            // TransacaoBalancaNegocio linked to this object then removes transaction data for all
            // operators.
            string cmdSQL = "delete from tbOperador";
            Executa(cmdSQL);

            if (ApagaTransacoesOperador)
            {
                TransacaoBalancaNegocio balancaNegocio = new TransacaoBalancaNegocio(this.NumeroUnidadeNegocio);
                balancaNegocio.Link(this);
                balancaNegocio.ExcluiDadosTodosOperadores();
            }
        }
        /// <summary>
        /// Seta a balanca 0 e o estado igual a 1.
        /// </summary>
        public void LimpaBalancasOperadores()
        {
            // Affects every row: balance reset to 0 and state set to 1.
            Executa("update tboperador set ope_balanca= 0, ope_estado = 1 ");
        }

        /// <summary>
        /// Preenche a senha padrão nos operadores sem senha.
        /// </summary>
        public void PreencheSenhaPadraoNosOperadores()
        {
            // Rows whose password is NULL, empty, or equal to the encrypted empty string receive
            // the encrypted default. Both values use the same CriptografiaMGV6 as ObtemParametros,
            // so MontaTO decrypts them normally.
            string cmdSQL = @"UPDATE tboperador SET OPE_SENHA= '{0}' WHERE LEN(ISNULL(OPE_SENHA, '')) = 0 or 
                                                             ope_Senha= '{1}' ";
            cmdSQL = string.Format(cmdSQL,
                CriptografiaMGV6.Criptografa("1234"),
                CriptografiaMGV6.Criptografa(string.Empty));
            Executa(cmdSQL);
        }

        /// <summary>
        /// Exclui o registro atual.
        /// </summary>
        /// <returns>Retorna true caso seja possível ou false caso contrário.</returns>
        public override bool Exclui()
        {
            return base.Exclui();
        }


        /// <summary>
        /// Exclui o registro atual. Exclui também as transações conforme filtro.
        /// </summary>
        /// <param name="excluiTransacoes">excluir as transações</param>
        /// <returns>Retorna true caso seja possível ou false caso contrário.</returns>
        public bool Exclui(bool excluiTransacoes)
        {
            // Opens the connection, starts a transaction through TransactionFacade and registers
            // this object, so the operator delete and the optional transaction delete commit or
            // roll back together.
            TransactionFacade SQLTransacao = TransactionFacade.ObtemInstancia(this);

            try
            {
                base.AbreConexao();
                SQLTransacao.BeginTransaction();
                SQLTransacao.Adiciona(this);
                // The transaction filter matches on the login (OPE_OPERADOR), not on the numeric
                // code.
                string operador = Entidade.Operador;

                if (base.Exclui())
                {
                    if (excluiTransacoes)
                    {
                        // Obtained through the facade's Fabrica rather than constructed directly.
                        TransacaoBalancaNegocio _transacaoBalancaNegocio = SQLTransacao.Fabrica<TransacaoBalancaNegocio>();
                        Alnolor.MGV7.Comuns.TOs.FiltroRelatorioTO _filtroRelatorioTO = new Alnolor.MGV7.Comuns.TOs.FiltroRelatorioTO();
                        _filtroRelatorioTO.Operadores.Add(operador);
                        _transacaoBalancaNegocio.ExcluiDadosPorFiltro(_filtroRelatorioTO);
                    }
                    // Commit happens only after both deletes. A false from base.Exclui rolls back
                    // and returns false, and any exception rolls back before being rethrown.
                    SQLTransacao.CommitTransaction();
                    return true;
                }
                else
                {
                    SQLTransacao.RollBackTransaction();
                    return false;
                }
            }
            catch (Exception ex)
            {
                SQLTransacao.RollBackTransaction();
                throw ex;
            }
        }


        /// <summary>
        /// Consulta Existe Operador
        /// </summary>
        public bool ConsultaOperadorExiste(string operador, out int QtdOperadores)
        {
            // Matches by login; the out count is the number of rows sharing that login, 0 when
            // none, and the return is true whenever that count is positive.
            DataSet DSAuxiliar;
            SqlParameter[] listaParametros = new SqlParameter[1];
            listaParametros[0] = new SqlParameter("@OPE_OPERADOR", operador);

            DSAuxiliar = Seleciona("SELECT * FROM tbOperador WHERE OPE_OPERADOR = @OPE_OPERADOR", listaParametros);

            if (DSAuxiliar.Tables.Count > 0 && DSAuxiliar.Tables[0].Rows.Count > 0)
            {
                QtdOperadores = DSAuxiliar.Tables[0].Rows.Count;
                return true;
            }
            else
            {
                QtdOperadores = 0;
                return false;
            }
        }

        /// <summary>
        /// Loads every operator through SelecionaTOs and hands the list to ExportacaoOperador,
        /// built with the operator file layout for the same business unit.
        /// </summary>
        public void ExportaOperadores(ExportaArquivoTO exportaArquivoTO)
        {

            ExportacaoOperador negocioExport = new ExportacaoOperador(exportaArquivoTO,
                                            new LayoutArquivoOperador(this.NumeroUnidadeNegocio), this.NumeroUnidadeNegocio);

            List<AbstractTO> lista = SelecionaTOs();

            negocioExport.Exporta(lista);
        }

        /// <summary>
        /// Realiza a importação do arquivo.
        /// </summary>
        /// <param name="lista">Lista a ser importada com os dados</param>
        /// <returns>Retorna uma lista com os registros importados</returns>
        public override List<Alnolor.MGV7.Comuns.EntidadesImportacao.ERetornoImp> Importa(List<AbstractTO> lista, Alnolor.MGV7.Comuns.InterfaceNegocio.IEstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            // Under SemGerenciamento nothing is imported and an empty list is returned; every
            // other level delegates to the base import.
            var result = new List<Alnolor.MGV7.Comuns.EntidadesImportacao.ERetornoImp>();

            using (ConfiguracaoAplicacaoNegocio _configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
            {
                _configuracaoAplicacaoNegocio.Link(this);
                _configuracaoAplicacaoNegocio.CarregaConfiguracaoAtual();

                if (_configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores != NivelGerencOperadoresEnum.SemGerenciamento)
                    result = base.Importa(lista, estadoImportacaoNegocio);
            }
            return result;
        }

        #endregion
    }
}
