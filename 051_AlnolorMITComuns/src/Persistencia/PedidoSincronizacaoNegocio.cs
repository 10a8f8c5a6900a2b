using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MIT.Comuns.VO;
using TB = Alnolor.MIT.Comuns.BD_SQL.Tabela.tbPedidoSincronizacao;

namespace Alnolor.MIT.Comuns.Persistencia
{
    /// <summary>
    /// Persistence for tbPedidoSincronizacao (mirroring requests), keyed by PSI_SEQUENCIAL; holds
    /// one current record in Entidade.
    /// </summary>
    public class PedidoSincronizacaoNegocio : CadastroMIT
    {
        public PedidoSincronizacaoVO Entidade { get; set; }

        public override event EventHandler OnCadastroVazio;
        public override event EventHandler OnDadoAtualizado;
        public override event EventHandler OnErroCadastro;

        /// <summary>
        /// The controller hands the global database's connection in here, while AbreConexao opens
        /// by StringConexao; so the connection's string is kept as StringConexao too.
        /// </summary>
        public new SqlConnection Conexao
        {
            get { return base.Conexao; }
            set
            {
                base.Conexao = value;
                StringConexao = value?.ConnectionString;
            }
        }

        public PedidoSincronizacaoNegocio() : base()
        {
            Entidade = new PedidoSincronizacaoVO();
            Tabela = "tbPedidoSincronizacao";
            base.Chave = TB.CAMPOS.PSI_SEQUENCIAL;
        }

        private static PedidoSincronizacaoVO MontaVO(DataRow linha)
        {
            return new PedidoSincronizacaoVO
            {
                Sequencial = (int)linha[TB.CAMPOS.PSI_SEQUENCIAL],
                TipoDeDados = Metodos.DBNullAsString(linha[TB.CAMPOS.PSI_TIPO_DADOS]),
                Simultaneadade = Metodos.DBNullAsBoolean(linha[TB.CAMPOS.PSI_SIMULTANEIDADE]),
                DataSolicitacao = (DateTime)linha[TB.CAMPOS.PSI_DATA_SOLICITACAO],
                Solicitante = Metodos.DBNullAsString(linha[TB.CAMPOS.PSI_SOLICITANTE]),
                TipoPedido = (int)linha[TB.CAMPOS.PSI_TIPO_PEDIDO],
                IdLojaPrincipal = Metodos.DBNullAsInt(linha[TB.CAMPOS.PSI_ID_LOJA_PRINCIPAL], 0),
                NumeroTentativas = Metodos.DBNullAsInt(linha[TB.CAMPOS.PSI_NUMERO_TENTATIVAS], 0),
                SucessoNaAtualizacao = Metodos.DBNullAsBoolean(linha[TB.CAMPOS.PSI_SUCESSO_NA_ATUALIZACAO]),
                DataUltimaAtualizacao = Metodos.DBNullAsDateTime(linha[TB.CAMPOS.PSI_DATA_ULTIMA_ATUALIZACAO]),
                LojasParaEspelhamento = Metodos.DBNullAsString(linha[TB.CAMPOS.PSI_LOJAS_PARA_ESPELHAMENTO]),
                UltimoIntervaloVariavel = Metodos.DBNullAsDateTime(linha[TB.CAMPOS.PSI_ULTIMO_INTERVALO_VARIAVEL])
            };
        }

        public override void AtualizaDados(DataSet dados)
        {
            if ((dados.Tables.Count > 0) && (dados.Tables[0].Rows.Count == 1))
            {
                try
                {
                    Entidade = MontaVO(dados.Tables[0].Rows[0]);
                    Codigo = Entidade.Sequencial.ToString();
                    base.IndiceAtual = Codigo;
                    base.NovoRegistro = false;
                    if (OnDadoAtualizado != null) OnDadoAtualizado(this, new EventArgs());
                }
                catch
                {
                    if (OnErroCadastro != null) OnErroCadastro(this, new EventArgs());
                }
            }
            else LimpaCampos();
        }

        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            base.IndiceAtual = string.Empty;
            Entidade = new PedidoSincronizacaoVO();
            if (OnCadastroVazio != null) OnCadastroVazio(this, new EventArgs());
        }

        /// <summary>
        /// Saves Entidade (INSERT or UPDATE from NovoRegistro). Errors go to MensagemErroCadastro
        /// and OnErroCadastro, and false is returned.
        /// </summary>
        public override bool Salva()
        {
            try
            {
                AbreConexao();
                using (SqlCommand comando = new SqlCommand(base.NovoRegistro ? TB.QueryInsereCustomizado : TB.QueryUpdate, Conexao))
                {
                    comando.Parameters.AddWithValue("@" + TB.CAMPOS.PSI_TIPO_DADOS, Metodos.NullAsDBNull(Entidade.TipoDeDados));
                    comando.Parameters.AddWithValue("@" + TB.CAMPOS.PSI_SIMULTANEIDADE, Entidade.Simultaneadade);
                    comando.Parameters.AddWithValue("@" + TB.CAMPOS.PSI_DATA_SOLICITACAO, Entidade.DataSolicitacao);
                    comando.Parameters.AddWithValue("@" + TB.CAMPOS.PSI_SOLICITANTE, Metodos.NullAsDBNull(Entidade.Solicitante));
                    comando.Parameters.AddWithValue("@" + TB.CAMPOS.PSI_TIPO_PEDIDO, Entidade.TipoPedido);
                    comando.Parameters.AddWithValue("@" + TB.CAMPOS.PSI_ID_LOJA_PRINCIPAL, Entidade.IdLojaPrincipal);
                    comando.Parameters.AddWithValue("@" + TB.CAMPOS.PSI_NUMERO_TENTATIVAS, Entidade.NumeroTentativas);
                    comando.Parameters.AddWithValue("@" + TB.CAMPOS.PSI_SUCESSO_NA_ATUALIZACAO, Entidade.SucessoNaAtualizacao);
                    comando.Parameters.AddWithValue("@" + TB.CAMPOS.PSI_DATA_ULTIMA_ATUALIZACAO, Entidade.DataUltimaAtualizacao.HasValue ? Entidade.DataUltimaAtualizacao.Value : (object)DBNull.Value);
                    comando.Parameters.AddWithValue("@" + TB.CAMPOS.PSI_LOJAS_PARA_ESPELHAMENTO, Metodos.NullAsDBNull(Entidade.LojasParaEspelhamento));
                    comando.Parameters.AddWithValue("@" + TB.CAMPOS.PSI_ULTIMO_INTERVALO_VARIAVEL, Entidade.UltimoIntervaloVariavel.HasValue ? Entidade.UltimoIntervaloVariavel.Value : (object)DBNull.Value);
                    if (!base.NovoRegistro) comando.Parameters.AddWithValue("@" + TB.CAMPOS.PSI_SEQUENCIAL, Entidade.Sequencial);
                    comando.ExecuteNonQuery();
                }
                base.NovoRegistro = false;
                return true;
            }
            catch (Exception ex)
            {
                MensagemErroCadastro = ex.Message;
                if (OnErroCadastro != null) OnErroCadastro(this, new EventArgs());
                return false;
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Every pending request, oldest first.
        /// </summary>
        public List<PedidoSincronizacaoVO> ObterListaPedidos()
        {
            List<PedidoSincronizacaoVO> pedidos = new List<PedidoSincronizacaoVO>();
            try
            {
                AbreConexao();
                using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM tbPedidoSincronizacao ORDER BY PSI_SEQUENCIAL", Conexao))
                {
                    DataTable dtResultado = new DataTable();
                    adapter.Fill(dtResultado);
                    foreach (DataRow linha in dtResultado.Rows)
                        pedidos.Add(MontaVO(linha));
                }
            }
            finally
            {
                FechaConexao();
            }
            return pedidos;
        }

        public void ExcluirPedido(int sequencial)
        {
            try
            {
                AbreConexao();
                using (SqlCommand comando = new SqlCommand("DELETE FROM tbPedidoSincronizacao WHERE PSI_SEQUENCIAL = @PSI_SEQUENCIAL", Conexao))
                {
                    comando.Parameters.AddWithValue("@PSI_SEQUENCIAL", sequencial);
                    comando.ExecuteNonQuery();
                }
            }
            finally
            {
                FechaConexao();
            }
        }
    }
}
