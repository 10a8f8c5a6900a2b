using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MIT.Comuns.Enumerates;
using Alnolor.MIT.Comuns.VO;
using static Alnolor.MIT.Comuns.BD_SQL.Tabela;

namespace Alnolor.MIT.Comuns
{
    /// <summary>
    /// Price table (tbTabelaPreco) with its items (tbItemTabelaPreco, in ITP_ORDEM order). Colours
    /// are stored as ARGB integers and font styles as their FontStyle value.
    /// </summary>
    public class TabelaPreco : CadastroMIT
    {
        public TabelaPrecoVO Entidade { get; set; }

        public TabelaPreco()
        {
            Entidade = new TabelaPrecoVO();
            Tabela = "tbTabelaPreco";
            Chave = "TPR_CODIGO";
        }

        public override event EventHandler OnCadastroVazio;

        public override event EventHandler OnDadoAtualizado;

        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1)
            {
                Entidade = MontaVO(dados.Tables[0].Rows[0]);
                Entidade.ItensTabela = SelecionaItens(Entidade.Sequencial);
                Codigo = Entidade.Codigo;
                NovoRegistro = false;
                OnDadoAtualizado?.Invoke(this, new EventArgs());
            }
            else
            {
                LimpaCampos();
            }
        }

        public override void LimpaCampos()
        {
            Entidade = new TabelaPrecoVO();
            Codigo = string.Empty;
            OnCadastroVazio?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Items of the table, in the table's order.
        /// </summary>
        public List<ItemVO> SelecionaItens(int sequencialTabela)
        {
            List<ItemVO> itens = new List<ItemVO>();
            using (Item item = new Item())
            {
                item.LinkCadastroMIT(this);
                DataSet dados = item.ListaRegistros("tbItem.*", "tbItem INNER JOIN tbItemTabelaPreco ON tbItemTabelaPreco.ITN_SEQUENCIAL = tbItem.ITN_SEQUENCIAL",
                    "tbItemTabelaPreco.TPR_SEQUENCIAL = " + sequencialTabela, "tbItemTabelaPreco.ITP_ORDEM", false);
                if (dados.Tables.Count > 0)
                    foreach (DataRow linha in dados.Tables[0].Rows)
                    {
                        ItemVO vo = item.MontaEntidade(linha);
                        if (vo != null)
                            itens.Add(vo);
                    }
            }
            return itens;
        }

        private static TabelaPrecoVO MontaVO(DataRow linha)
        {
            Func<string, Color> cor = campo => Color.FromArgb(linha[campo].DBNullAsInt());
            Func<string, float> tamanho = campo => (float)Metodos.DBNullAsDouble(linha[campo]);
            Func<string, FontStyle> estilo = campo => (FontStyle)linha[campo].DBNullAsInt();

            return new TabelaPrecoVO
            {
                Sequencial = (int)linha[tbTabelaPreco.CAMPOS.TPR_SEQUENCIAL],
                Codigo = linha[tbTabelaPreco.CAMPOS.TPR_CODIGO].ToString(),
                Descricao = linha[tbTabelaPreco.CAMPOS.TPR_DESCRICAO].DBNullAsString(),
                ImagemFundo = linha[tbTabelaPreco.CAMPOS.TPR_IMAGEM_FUNDO].DBNullAsString(),
                ImagemTitulo = linha[tbTabelaPreco.CAMPOS.TPR_IMAGEM_TITULO].DBNullAsString(),
                ImagemFundoMITPW = linha[tbTabelaPreco.CAMPOS.TPR_IMAGEM_FUNDO_MITPW].DBNullAsString(),
                NumeroColunas = linha[tbTabelaPreco.CAMPOS.TPR_NUM_COLUNAS].DBNullAsInt(),
                Ordenacao = (Ordenacao)linha[tbTabelaPreco.CAMPOS.TPR_ORDENACAO].DBNullAsInt(),
                DestacaPromocao = linha[tbTabelaPreco.CAMPOS.TPR_DESTACA_PROMOCAO].DBNullAsBoolean(),
                Data = linha[tbTabelaPreco.CAMPOS.TPR_DATA].DBNullAsDateTime(),
                FontePrincipal = linha[tbTabelaPreco.CAMPOS.TPR_FONTE_DESTAQUE].DBNullAsString(),
                TamanhoFontePrincipal = tamanho(tbTabelaPreco.CAMPOS.TPR_TAMANHO_FONTE_DESTAQUE),
                CorDestaque = cor(tbTabelaPreco.CAMPOS.TPR_COR_FONTE_DESTAQUE),
                EstiloFontePrincipal = estilo(tbTabelaPreco.CAMPOS.TPR_ESTILO_FONTE_DESTAQUE),
                CorPadrao = cor(tbTabelaPreco.CAMPOS.TPR_COR_FONTE_PADRAO),
                ExibePrecoPromocional = linha[tbTabelaPreco.CAMPOS.TPR_EXIBIR_PRECO_PROMOCIONAL].DBNullAsBoolean(),
                NumeroLinhas = linha[tbTabelaPreco.CAMPOS.TPR_NUM_LINHAS].DBNullAsInt(),
                CorCabecalho = cor(tbTabelaPreco.CAMPOS.TPR_COR_CABECALHO),
                CorLinhaDegrade = cor(tbTabelaPreco.CAMPOS.TPR_COR_LINHA_DEGRADE),
                CorFundoCabecalho = cor(tbTabelaPreco.CAMPOS.TPR_COR_FUNDO_CABECALHO),
                CorFundoLinhaAlternada = cor(tbTabelaPreco.CAMPOS.TPR_COR_FUNDO_LINHA_ALTERNADA),
                AtivaEfeitoDegrade = linha[tbTabelaPreco.CAMPOS.TPR_ATIVA_DEGRADE].DBNullAsBoolean(),
                IdArquivo = linha[tbTabelaPreco.CAMPOS.ARQ_SEQUENCIAL].DBNullAsInt(),
                IdArquivoMITPW = linha[tbTabelaPreco.CAMPOS.ARQ_MITPW_SEQUENCIAL].DBNullAsInt(),
                IdArquivoTitulo = linha[tbTabelaPreco.CAMPOS.ARQ_TITULO_SEQUENCIAL].DBNullAsInt(),
                TipoTabela = linha[tbTabelaPreco.CAMPOS.TPR_TIPO_TABELA].DBNullAsInt(),
                AtivaTitulo = linha[tbTabelaPreco.CAMPOS.TPR_ATIVA_TITULO].DBNullAsBoolean(),
                DescricaoTitulo = linha[tbTabelaPreco.CAMPOS.TPR_DESC_TITULO].DBNullAsString(),
                AlinhamentoTitulo = (EnumAlinhamentoTabela)linha[tbTabelaPreco.CAMPOS.TPR_ALINHAMENTO_TITULO].DBNullAsInt(),
                CorFundoTitulo = cor(tbTabelaPreco.CAMPOS.TPR_COR_FUNDO_TITULO),
                CorTextoTitulo = cor(tbTabelaPreco.CAMPOS.TPR_COR_FUNDO_TEXTO),
                AtivaDegradeTitulo = linha[tbTabelaPreco.CAMPOS.TPR_ATIVA_DEGRADE_TITULO].DBNullAsBoolean(),
                FonteCabecalho = linha[tbTabelaPreco.CAMPOS.TPR_FONTE_CABECALHO].DBNullAsString(),
                TamanhoFonteCabecalho = tamanho(tbTabelaPreco.CAMPOS.TPR_TAMANHO_FONTE_CABECALHO),
                EstiloFonteCabecalho = estilo(tbTabelaPreco.CAMPOS.TPR_ESTILO_FONTE_CABECALHO),
                FontePromocao = linha[tbTabelaPreco.CAMPOS.TPR_FONTE_PROMOCAO].DBNullAsString(),
                TamanhoFontePromocao = tamanho(tbTabelaPreco.CAMPOS.TPR_TAMANHO_FONTE_PROMOCAO),
                EstiloFontePromocao = estilo(tbTabelaPreco.CAMPOS.TPR_ESTILO_FONTE_PROMOCAO),
                FonteTitulo = linha[tbTabelaPreco.CAMPOS.TPR_FONTE_TITULO].DBNullAsString(),
                TamanhoFonteTitulo = tamanho(tbTabelaPreco.CAMPOS.TPR_TAMANHO_FONTE_TITULO),
                EstiloFonteTitulo = estilo(tbTabelaPreco.CAMPOS.TPR_ESTILO_FONTE_TITULO),
                ModoLegado = linha[tbTabelaPreco.CAMPOS.TPR_MODO_LEGADO].DBNullAsBoolean()
            };
        }

        /// <summary>
        /// Column values of a table, in the same column-to-field pairing that MontaVO reads.
        /// </summary>
        private static Dictionary<string, object> ObtemValores(TabelaPrecoVO tabela)
        {
            return new Dictionary<string, object>
            {
                { tbTabelaPreco.CAMPOS.TPR_SEQUENCIAL, tabela.Sequencial },
                { tbTabelaPreco.CAMPOS.TPR_CODIGO, tabela.Codigo },
                { tbTabelaPreco.CAMPOS.TPR_DESCRICAO, Metodos.NullAsDBNull(tabela.Descricao) },
                { tbTabelaPreco.CAMPOS.TPR_IMAGEM_FUNDO, Metodos.NullAsDBNull(tabela.ImagemFundo) },
                { tbTabelaPreco.CAMPOS.TPR_IMAGEM_TITULO, Metodos.NullAsDBNull(tabela.ImagemTitulo) },
                { tbTabelaPreco.CAMPOS.TPR_IMAGEM_FUNDO_MITPW, Metodos.NullAsDBNull(tabela.ImagemFundoMITPW) },
                { tbTabelaPreco.CAMPOS.TPR_NUM_COLUNAS, tabela.NumeroColunas },
                { tbTabelaPreco.CAMPOS.TPR_ORDENACAO, (int)tabela.Ordenacao },
                { tbTabelaPreco.CAMPOS.TPR_DESTACA_PROMOCAO, tabela.DestacaPromocao },
                { tbTabelaPreco.CAMPOS.TPR_DATA, FuncoesGerais.DataCorrespondente(tabela.Data) },
                { tbTabelaPreco.CAMPOS.TPR_FONTE_DESTAQUE, Metodos.NullAsDBNull(tabela.FontePrincipal) },
                { tbTabelaPreco.CAMPOS.TPR_TAMANHO_FONTE_DESTAQUE, tabela.TamanhoFontePrincipal },
                { tbTabelaPreco.CAMPOS.TPR_COR_FONTE_DESTAQUE, tabela.CorDestaque.ToArgb() },
                { tbTabelaPreco.CAMPOS.TPR_ESTILO_FONTE_DESTAQUE, (int)tabela.EstiloFontePrincipal },
                { tbTabelaPreco.CAMPOS.TPR_COR_FONTE_PADRAO, tabela.CorPadrao.ToArgb() },
                { tbTabelaPreco.CAMPOS.TPR_EXIBIR_PRECO_PROMOCIONAL, tabela.ExibePrecoPromocional },
                { tbTabelaPreco.CAMPOS.TPR_NUM_LINHAS, tabela.NumeroLinhas },
                { tbTabelaPreco.CAMPOS.TPR_COR_CABECALHO, tabela.CorCabecalho.ToArgb() },
                { tbTabelaPreco.CAMPOS.TPR_COR_LINHA_DEGRADE, tabela.CorLinhaDegrade.ToArgb() },
                { tbTabelaPreco.CAMPOS.TPR_COR_FUNDO_CABECALHO, tabela.CorFundoCabecalho.ToArgb() },
                { tbTabelaPreco.CAMPOS.TPR_COR_FUNDO_LINHA_ALTERNADA, tabela.CorFundoLinhaAlternada.ToArgb() },
                { tbTabelaPreco.CAMPOS.TPR_ATIVA_DEGRADE, tabela.AtivaEfeitoDegrade },
                { tbTabelaPreco.CAMPOS.ARQ_SEQUENCIAL, tabela.IdArquivo > 0 ? (object)tabela.IdArquivo : DBNull.Value },
                { tbTabelaPreco.CAMPOS.ARQ_MITPW_SEQUENCIAL, tabela.IdArquivoMITPW > 0 ? (object)tabela.IdArquivoMITPW : DBNull.Value },
                { tbTabelaPreco.CAMPOS.ARQ_TITULO_SEQUENCIAL, tabela.IdArquivoTitulo > 0 ? (object)tabela.IdArquivoTitulo : DBNull.Value },
                { tbTabelaPreco.CAMPOS.TPR_TIPO_TABELA, tabela.TipoTabela },
                { tbTabelaPreco.CAMPOS.TPR_ATIVA_TITULO, tabela.AtivaTitulo },
                { tbTabelaPreco.CAMPOS.TPR_DESC_TITULO, Metodos.NullAsDBNull(tabela.DescricaoTitulo) },
                { tbTabelaPreco.CAMPOS.TPR_ALINHAMENTO_TITULO, (int)tabela.AlinhamentoTitulo },
                { tbTabelaPreco.CAMPOS.TPR_COR_FUNDO_TITULO, tabela.CorFundoTitulo.ToArgb() },
                { tbTabelaPreco.CAMPOS.TPR_COR_FUNDO_TEXTO, tabela.CorTextoTitulo.ToArgb() },
                { tbTabelaPreco.CAMPOS.TPR_ATIVA_DEGRADE_TITULO, tabela.AtivaDegradeTitulo },
                { tbTabelaPreco.CAMPOS.TPR_FONTE_CABECALHO, Metodos.NullAsDBNull(tabela.FonteCabecalho) },
                { tbTabelaPreco.CAMPOS.TPR_TAMANHO_FONTE_CABECALHO, tabela.TamanhoFonteCabecalho },
                { tbTabelaPreco.CAMPOS.TPR_ESTILO_FONTE_CABECALHO, (int)tabela.EstiloFonteCabecalho },
                { tbTabelaPreco.CAMPOS.TPR_FONTE_PROMOCAO, Metodos.NullAsDBNull(tabela.FontePromocao) },
                { tbTabelaPreco.CAMPOS.TPR_TAMANHO_FONTE_PROMOCAO, tabela.TamanhoFontePromocao },
                { tbTabelaPreco.CAMPOS.TPR_ESTILO_FONTE_PROMOCAO, (int)tabela.EstiloFontePromocao },
                { tbTabelaPreco.CAMPOS.TPR_FONTE_TITULO, Metodos.NullAsDBNull(tabela.FonteTitulo) },
                { tbTabelaPreco.CAMPOS.TPR_TAMANHO_FONTE_TITULO, tabela.TamanhoFonteTitulo },
                { tbTabelaPreco.CAMPOS.TPR_ESTILO_FONTE_TITULO, (int)tabela.EstiloFonteTitulo },
                { tbTabelaPreco.CAMPOS.TPR_MODO_LEGADO, tabela.ModoLegado }
            };
        }

        #region Espelhamento

        public List<TabelaPrecoVO> SelecionaTodasTabelas()
        {
            List<TabelaPrecoVO> lista = new List<TabelaPrecoVO>();
            DataSet ds = ListaRegistros("*", Tabela, string.Empty, "TPR_SEQUENCIAL", false);
            if (ds.Tables.Count > 0)
                foreach (DataRow linha in ds.Tables[0].Rows)
                    lista.Add(MontaVO(linha));
            return lista;
        }

        public void ApagaTodasTabelas()
        {
            try
            {
                AbreConexao();
                new SqlCommand(tbTabelaPreco.QueryApagaTodosRegistros, Conexao).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name, ex.ToString(), CategoriaLogAplicacao.APPError, "");
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Inserts the tables with their own sequentials, in one transaction.
        /// </summary>
        public void SalvaTabelas(List<TabelaPrecoVO> lista)
        {
            try
            {
                AbreConexao();
                using (SqlTransaction transacao = Conexao.BeginTransaction())
                {
                    new SqlCommand(tbTabelaPreco.QueryAtivaIdentity, Conexao, transacao).ExecuteNonQuery();
                    foreach (TabelaPrecoVO tabela in lista)
                    {
                        Dictionary<string, object> valores = ObtemValores(tabela);
                        string sql = string.Format("INSERT INTO tbTabelaPreco ({0}) VALUES ({1})",
                            string.Join(", ", valores.Keys), string.Join(", ", valores.Keys.Select(TabelaBase.GetParametro)));
                        SqlCommand comando = new SqlCommand(sql, Conexao, transacao);
                        foreach (KeyValuePair<string, object> valor in valores)
                            comando.Parameters.AddWithValue(TabelaBase.GetParametro(valor.Key), valor.Value);
                        comando.ExecuteNonQuery();
                    }
                    new SqlCommand(tbTabelaPreco.QueryDesativaIdentity, Conexao, transacao).ExecuteNonQuery();
                    transacao.Commit();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name, ex.ToString(), CategoriaLogAplicacao.APPError, "");
            }
            finally
            {
                FechaConexao();
            }
        }

        #endregion
    }
}
