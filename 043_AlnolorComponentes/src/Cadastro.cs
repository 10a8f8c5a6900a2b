using System;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes.AuditoriaAlnolor;
using Alnolor.Componentes.Enum;
using Alnolor.Componentes.Eventos;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Cadastro de uma tabela do SQL Server: registro atual (Codigo na coluna Chave), navegação
    /// pela Ordem dentro do Filtro, localização, exclusão, próximo código, auditoria e os eventos de
    /// erro e de dado atualizado. As classes filhas carregam os campos (AtualizaDados) e gravam (Salva).
    /// </summary>
    public class Cadastro : AcessoBanco
    {
        public Cadastro()
            : base()
        {
            IndiceAtual = String.Empty;
        }

        public Cadastro(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            IndiceAtual = String.Empty;
        }

        #region Propriedades
        public String NomeCampoSequencial { get; set; }

        public Int32 ValorCampoSequencial { get; set; }

        public String IndiceAtual { get; set; }

        public virtual String Codigo { get; set; }

        public Boolean NovoRegistro { get; set; }

        public String Chave { get; set; }

        public String MensagemErroCadastro { get; set; }

        public Exception UltimaExcecao { get; set; }

        private String fOrdem;
        /// <summary>Ordem da navegação; sem ela, a Chave.</summary>
        public String Ordem
        {
            get { return String.IsNullOrEmpty(fOrdem) ? Chave : fOrdem; }
            set { fOrdem = value; }
        }

        private String fCamposCadastro;
        /// <summary>Campos lidos nas consultas do cadastro; sem eles, todos (*).</summary>
        public String CamposCadastro
        {
            get { return fCamposCadastro == null || fCamposCadastro.Trim() == String.Empty ? "*" : fCamposCadastro.Trim(); }
            set { fCamposCadastro = value; }
        }

        /// <summary>Junções acrescentadas depois da Tabela nas consultas do cadastro.</summary>
        public String Join { get; set; }

        public String GroupBy { get; set; }

        public virtual String Filtro { get; set; }

        public virtual string Tabela { get; set; }

        public Boolean UtilizaSP { get; set; }

        public Boolean RealizaAuditoria { get; set; }

        private String TabelaConsulta
        {
            get { return String.IsNullOrEmpty(Join) ? Tabela : Tabela + " " + Join; }
        }

        /// <summary>Primeiro campo da Ordem (sem ASC/DESC), usado para comparar e ler o índice.</summary>
        private String CampoOrdem
        {
            get
            {
                String campo = Ordem.Trim();
                int fim = campo.IndexOfAny(new[] { ' ', ',' });
                return fim == -1 ? campo : campo.Substring(0, fim);
            }
        }

        private static String NomeColuna(String campo)
        {
            int ponto = campo.LastIndexOf('.');
            return (ponto == -1 ? campo : campo.Substring(ponto + 1)).Trim('[', ']');
        }
        #endregion

        #region Eventos
        public virtual event EventHandler OnCadastroVazio;

        public virtual event EventHandler OnDadoAtualizado;

        public virtual event EventHandler OnErroCadastro;

        public virtual event EventHandler OnErroConexao;

        public virtual event EventHandler<EventoBoolean> onSolicitaJustificativa;

        public virtual event EventHandler<EventoBoolean> onSolicitaAutorizacao;

        protected Boolean InvocaErroCadastro()
        {
            EventHandler evento = OnErroCadastro;
            if (evento == null)
                return false;
            evento(this, new EventArgs());
            return true;
        }

        protected Boolean InvocaDadoAtualizado()
        {
            EventHandler evento = OnDadoAtualizado;
            if (evento == null)
                return false;
            evento(this, new EventArgs());
            return true;
        }

        protected Boolean InvocaCadastroVazio()
        {
            EventHandler evento = OnCadastroVazio;
            if (evento == null)
                return false;
            evento(this, new EventArgs());
            return true;
        }

        protected Boolean InvocaErroConexao()
        {
            EventHandler evento = OnErroConexao;
            if (evento == null)
                return false;
            evento(this, new EventArgs());
            return true;
        }

        /// <summary>Com auditoria ligada, pergunta a justificativa; sem tratador, segue.</summary>
        protected Boolean InvocaSolicitaJustificativa(TipoOperacaoEnum tipoOperacao)
        {
            EventHandler<EventoBoolean> evento = onSolicitaJustificativa;
            if (!RealizaAuditoria || evento == null)
                return true;
            EventoBoolean argumentos = new EventoBoolean(false, tipoOperacao);
            evento(this, argumentos);
            return argumentos.Valor;
        }

        /// <summary>Com auditoria ligada, pede a autorização; sem tratador, segue.</summary>
        protected Boolean InvocaSolicitaAutorizacao(TipoOperacaoEnum tipoOperacao)
        {
            EventHandler<EventoBoolean> evento = onSolicitaAutorizacao;
            if (!RealizaAuditoria || evento == null)
                return true;
            EventoBoolean argumentos = new EventoBoolean(false, tipoOperacao);
            evento(this, argumentos);
            return argumentos.Valor;
        }
        #endregion

        #region Métodos das classes filhas
        /// <summary>Carrega os campos do registro a partir da primeira linha de dados.</summary>
        public virtual void AtualizaDados(DataSet dados)
        {
        }

        public virtual void LimpaCampos()
        {
        }

        /// <summary>Grava o registro atual; cada cadastro grava seus campos.</summary>
        public virtual Boolean Salva()
        {
            return false;
        }

        protected virtual void AtualizaIndiceAtual()
        {
            IndiceAtual = Codigo;
        }
        #endregion

        #region Consultas
        private SqlDataAdapter CriaAdaptador(String query, SqlTransaction transacao)
        {
            SqlDataAdapter adaptador = new SqlDataAdapter(query, transacao != null && ControleTransacionalViaSQLTransaction ? transacao.Connection : Conexao);
            if (transacao != null && ControleTransacionalViaSQLTransaction)
                adaptador.SelectCommand.Transaction = transacao;
            return adaptador;
        }

        private void AbreConexao(SqlTransaction transacao)
        {
            if (transacao == null || !ControleTransacionalViaSQLTransaction)
                AbreConexao();
        }

        private void FechaConexao(SqlTransaction transacao)
        {
            if (transacao == null || !ControleTransacionalViaSQLTransaction)
                FechaConexao();
        }

        /// <summary>Lê o registro achado pela consulta; vazio, cai no primeiro se pedido.</summary>
        private Boolean CarregaDadosLocaliza(String query, SqlParameter[] parametros, SqlTransaction transacao, Boolean padraoPrimeiro)
        {
            try
            {
                AbreConexao(transacao);
                using (DataSet resultado = new DataSet())
                {
                    using (SqlDataAdapter adaptador = CriaAdaptador(query, transacao))
                    {
                        adaptador.SelectCommand.Parameters.AddRange(parametros);
                        adaptador.Fill(resultado);
                    }

                    bool achou = resultado.Tables.Count == 1 && resultado.Tables[0].Rows.Count == 1;
                    IndiceAtual = achou ? Metodos.NullAsString(resultado.Tables[0].Rows[0][NomeColuna(CampoOrdem)]) : String.Empty;

                    if (achou)
                    {
                        NovoRegistro = false;
                        AtualizaDados(resultado);
                        InvocaDadoAtualizado();
                    }
                    else if (padraoPrimeiro)
                    {
                        Primeiro(transacao);
                    }
                    return achou;
                }
            }
            catch (Exception exc)
            {
                UltimaExcecao = exc;
                MensagemErroCadastro = exc.Message;
                InvocaErroConexao();
                return false;
            }
            finally
            {
                FechaConexao(transacao);
            }
        }

        /// <summary>
        /// Consulta da localização por um campo (= @Valor), ou por vários separados por ';', cada um igual ao valor
        /// de mesma posição ("Codigo;DeviceId" e "1;1": Codigo = @Valor0 e DeviceId = @Valor1).
        /// </summary>
        private String MontaConsultaLocaliza(String campoPesquisa)
        {
            String[] campos = campoPesquisa.Split(';');
            for (int i = 0; i < campos.Length; i++)
                campos[i] = campos[i].Trim() + " = @Valor" + (campos.Length == 1 ? String.Empty : i.ToString());
            String condicao = String.Join(") AND (", campos);
            if (!String.IsNullOrEmpty(Filtro))
                return String.Format("SELECT {0} FROM {1} WHERE ({2}) AND ({3}) ORDER BY {4}", CamposCadastro, TabelaConsulta, condicao, Filtro, Ordem);
            return String.Format("SELECT {0} FROM {1} WHERE ({2}) ORDER BY {3}", CamposCadastro, TabelaConsulta, condicao, Ordem);
        }

        /// <summary>Os parâmetros da consulta de MontaConsultaLocaliza: os valores separados por ';' como os campos.</summary>
        private static SqlParameter[] ParametrosValor(String campoPesquisa, String valor, SqlDbType? tipo)
        {
            int quantidade = campoPesquisa.Split(';').Length;
            if (quantidade == 1)
                return new[] { ParametroValor("@Valor", valor, tipo) };
            String[] valores = (valor ?? String.Empty).Split(';');
            SqlParameter[] parametros = new SqlParameter[quantidade];
            for (int i = 0; i < quantidade; i++)
                parametros[i] = ParametroValor("@Valor" + i, i < valores.Length ? valores[i] : null, tipo);
            return parametros;
        }

        private static SqlParameter ParametroValor(String nome, String valor, SqlDbType? tipo)
        {
            SqlParameter parametro = new SqlParameter(nome, tipo ?? SqlDbType.NVarChar);
            parametro.Value = String.IsNullOrEmpty(valor) ? DBNull.Value : (object)valor;
            return parametro;
        }

        public virtual Boolean Localiza(Int32 CodigoPesquisa, SqlTransaction transacao = null)
        {
            SqlParameter parametro = new SqlParameter("@Valor", SqlDbType.Int) { Value = CodigoPesquisa };
            return CarregaDadosLocaliza(MontaConsultaLocaliza(Chave), new[] { parametro }, transacao, true);
        }

        public virtual Boolean Localiza(String campoPesquisa, String valorPesquisa, SqlTransaction transacao = null)
        {
            return CarregaDadosLocaliza(MontaConsultaLocaliza(campoPesquisa), ParametrosValor(campoPesquisa, valorPesquisa, null), transacao, true);
        }

        public virtual Boolean Localiza(String campoPesquisa, String valorPesquisa, SqlDbType tipoParametro, SqlTransaction transacao = null)
        {
            return CarregaDadosLocaliza(MontaConsultaLocaliza(campoPesquisa), ParametrosValor(campoPesquisa, valorPesquisa, tipoParametro), transacao, true);
        }

        public virtual Boolean Localiza(String campoPesquisa, String valorPesquisa, Boolean primeiro)
        {
            return CarregaDadosLocaliza(MontaConsultaLocaliza(campoPesquisa), ParametrosValor(campoPesquisa, valorPesquisa, null), null, primeiro);
        }

        public virtual Boolean Localiza(String valorPesquisa)
        {
            return Localiza(Chave, valorPesquisa, (SqlTransaction)null);
        }
        #endregion

        #region Navegação
        /// <summary>
        /// Lê um registro da navegação. Sem registro: na volta (Anterior) vai ao primeiro, no avanço
        /// (Proximo) ao último, e nos extremos limpa os campos e avisa cadastro vazio.
        /// </summary>
        private void ExecutaSelect(String query, SqlTransaction transacao, Boolean semRegistroVaiAoPrimeiro, Boolean semRegistroVaiAoUltimo)
        {
            try
            {
                AbreConexao(transacao);
                using (DataSet resultado = new DataSet())
                {
                    using (SqlDataAdapter adaptador = CriaAdaptador(query, transacao))
                    {
                        adaptador.SelectCommand.Parameters.Add(new SqlParameter("@Indice", SqlDbType.NVarChar) { Value = Metodos.NullAsString(IndiceAtual) });
                        adaptador.Fill(resultado);
                    }

                    if (resultado.Tables.Count == 1 && resultado.Tables[0].Rows.Count == 1)
                    {
                        IndiceAtual = Metodos.NullAsString(resultado.Tables[0].Rows[0][NomeColuna(CampoOrdem)]);
                        AtualizaDados(resultado);
                        NovoRegistro = false;
                        InvocaDadoAtualizado();
                    }
                    else if (semRegistroVaiAoPrimeiro)
                    {
                        Primeiro(transacao);
                    }
                    else if (semRegistroVaiAoUltimo)
                    {
                        Ultimo(transacao);
                    }
                    else
                    {
                        IndiceAtual = String.Empty;
                        LimpaCampos();
                        InvocaCadastroVazio();
                    }
                }
            }
            catch (Exception exc)
            {
                UltimaExcecao = exc;
                MensagemErroCadastro = exc.Message;
                InvocaErroConexao();
            }
            finally
            {
                FechaConexao(transacao);
            }
        }

        private String MontaConsultaNavegacao(String condicao, String ordem)
        {
            String filtro = String.IsNullOrEmpty(Filtro) ? condicao : (condicao == null ? Filtro : condicao + ") AND (" + Filtro);
            if (String.IsNullOrEmpty(filtro))
                return String.Format("SELECT TOP 1 {0} FROM {1} ORDER BY {2}", CamposCadastro, TabelaConsulta, ordem);
            return String.Format("SELECT TOP 1 {0} FROM {1} WHERE ({2}) ORDER BY {3}", CamposCadastro, TabelaConsulta, filtro, ordem);
        }

        public void Primeiro(SqlTransaction transacao = null)
        {
            ExecutaSelect(MontaConsultaNavegacao(null, CampoOrdem), transacao, false, false);
        }

        public void Ultimo(SqlTransaction transacao = null)
        {
            ExecutaSelect(MontaConsultaNavegacao(null, CampoOrdem + " DESC"), transacao, false, false);
        }

        public void Anterior(SqlTransaction transacao = null)
        {
            ExecutaSelect(MontaConsultaNavegacao(CampoOrdem + " < @Indice", CampoOrdem + " DESC"), transacao, true, false);
        }

        public void Proximo(SqlTransaction transacao = null)
        {
            ExecutaSelect(MontaConsultaNavegacao(CampoOrdem + " > @Indice", CampoOrdem), transacao, false, true);
        }

        public virtual void Novo()
        {
            LimpaCampos();
            NovoRegistro = true;
        }

        public virtual void Ignora()
        {
            Localiza(Codigo);
            NovoRegistro = false;
        }
        #endregion

        #region Chave, exclusão e contagens
        /// <summary>Verdadeiro se o código ainda não existe na tabela.</summary>
        public Boolean ValidaChave(Int32 Codigo)
        {
            try
            {
                AbreConexao();
                using (SqlCommand comando = new SqlCommand(String.Format("SELECT COUNT(*) FROM {0} WHERE {1} = @Codigo", Tabela, Chave), Conexao))
                {
                    comando.Parameters.AddWithValue("@Codigo", Codigo);
                    return Convert.ToInt32(comando.ExecuteScalar()) == 0;
                }
            }
            catch (Exception exc)
            {
                UltimaExcecao = exc;
                InvocaErroConexao();
                return false;
            }
            finally
            {
                FechaConexao();
            }
        }

        public virtual Boolean Exclui(SqlTransaction transacao)
        {
            try
            {
                if (transacao == null)
                    AbreConexao();

                using (SqlCommand comando = new SqlCommand(String.Format("DELETE FROM {0} WHERE ({1} = @{1})", Tabela, Chave), transacao != null ? transacao.Connection : Conexao))
                {
                    comando.Parameters.AddWithValue("@" + Chave, Metodos.NullAsDBNull(Codigo));
                    if (transacao != null && ControleTransacionalViaSQLTransaction)
                        comando.Transaction = transacao;
                    comando.ExecuteNonQuery();
                }
            }
            catch (SqlException esql)
            {
                UltimaExcecao = esql;
                MensagemErroCadastro = esql.Message;
                InvocaErroCadastro();
                return false;
            }
            catch (Exception exc)
            {
                UltimaExcecao = exc;
                MensagemErroCadastro = exc.Message;
                InvocaErroConexao();
                return false;
            }
            finally
            {
                if (transacao == null)
                    FechaConexao();
            }
            return true;
        }

        public virtual Boolean Exclui()
        {
            return Exclui(null);
        }

        /// <summary>Maior código da tabela mais um, como texto; vazio em caso de erro.</summary>
        public String ProximoCodigoParaCadastro(SqlTransaction transaction = null, Boolean campoInteiro = false)
        {
            String query = campoInteiro
                ? String.Format("SELECT ISNULL(MAX(CAST({0} AS INT)), 0) + 1 AS retorno FROM {1}", Chave, Tabela)
                : String.Format("SELECT ISNULL(MAX({0}), 0) + 1 AS retorno FROM {1}", Chave, Tabela);
            return Metodos.NullAsString(Escalar(query, transaction, String.Empty));
        }

        /// <summary>Quantidade de registros dentro do Filtro.</summary>
        public Int32 QuantidadeRegistros(SqlTransaction transacao = null)
        {
            String query = String.IsNullOrEmpty(Filtro)
                ? String.Format("SELECT COUNT({0}) FROM {1}", Chave, TabelaConsulta)
                : String.Format("SELECT COUNT({0}) FROM {1} WHERE ({2})", Chave, TabelaConsulta, Filtro);
            return Convert.ToInt32(Escalar(query, transacao, 0));
        }

        /// <summary>Soma de verificação de todas as linhas da tabela, que muda quando os dados mudam.</summary>
        public Int32 RetornaChecksumTabela(SqlTransaction transacao = null)
        {
            return Convert.ToInt32(Escalar(String.Format("SELECT ISNULL(CHECKSUM_AGG(BINARY_CHECKSUM(*)), 0) FROM {0}", Tabela), transacao, 0));
        }

        private object Escalar(String query, SqlTransaction transacao, object valorErro)
        {
            try
            {
                AbreConexao(transacao);
                using (SqlCommand comando = new SqlCommand(query, transacao != null && ControleTransacionalViaSQLTransaction ? transacao.Connection : Conexao))
                {
                    if (transacao != null && ControleTransacionalViaSQLTransaction)
                        comando.Transaction = transacao;
                    return comando.ExecuteScalar();
                }
            }
            catch (Exception exc)
            {
                UltimaExcecao = exc;
                InvocaErroConexao();
                return valorErro;
            }
            finally
            {
                FechaConexao(transacao);
            }
        }
        #endregion

        #region Lista de registros
        public DataSet ListaRegistros(bool baixarNivelIsolamento = false)
        {
            if (UtilizaSP)
                return base.ListaRegistros(Tabela, string.Empty, baixarNivelIsolamento);
            return ListaRegistros(CamposListaRegistro, TabelaConsulta, Filtro, Ordem, baixarNivelIsolamento);
        }

        public DataSet ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento = false)
        {
            if (UtilizaSP)
                return base.ListaRegistros(Tabela, string.Empty, baixarNivelIsolamento);
            return ListaRegistros(CamposListaRegistro, TabelaConsulta, Filtro, Ordem, transacao, baixarNivelIsolamento);
        }

        public new DataSet ListaRegistros(String Tabela, String Filtro, bool baixarNivelIsolamento = false)
        {
            return ListaRegistros(CamposListaRegistro, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        public DataSet ListaRegistros(String Campos, String Tabela, String Filtro, bool baixarNivelIsolamento = false)
        {
            return ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }
        #endregion

        #region Auditoria
        public virtual Auditoria CriaObjetoAuditoria()
        {
            return null;
        }

        public virtual Object ObtemEntidadeOriginal()
        {
            return null;
        }

        public virtual Object ObtemEntidadeAlterada()
        {
            return null;
        }

        public virtual void AposFazerAuditoria()
        {
        }

        public virtual void SalvaDadosAuditoria(Auditoria auditoria)
        {
        }

        public virtual void FazAuditoria()
        {
            if (!RealizaAuditoria)
                return;
            Auditoria auditoria = CriaObjetoAuditoria();
            auditoria.ComparaEntidades(ObtemEntidadeOriginal(), ObtemEntidadeAlterada());
            SalvaDadosAuditoria(auditoria);
            AposFazerAuditoria();
        }
        #endregion
    }
}
