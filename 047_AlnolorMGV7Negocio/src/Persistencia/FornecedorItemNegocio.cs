using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Camada de Negócio do Cadastro de FornecedorItem
    /// </summary>
    public class FornecedorItemNegocio : AbstractNegocio,IConsultaRelatorioNegocio
    {
        /// <summary>
        /// Entidade NegocioTO carregada em CarregaDadosTela().
        /// </summary>
        public FornecedorItemTO FFornecedorItemTO;

        #region Construtor

        /// <summary>
        /// Metodo que constroi o objeto.
        /// </summary>
        private void ConstroiClasse()
        {
            //cria o objeto.
            FFornecedorItemTO = new FornecedorItemTO();

            // Determina o objeto SQL da tabela de fornecedores do item
            SQLObj = new tbFornecedoresItem();

            // Determina o Nome da tabela para acessar os dados
            Tabela = SQLObj.Nome;

            // Define o campo de referencia a tabela
            base.Chave = "FOI_CODIGO";
        }
        /// <summary>
        /// Construtor Padrao
        /// </summary>
        public FornecedorItemNegocio(int numeroUnidade)
            : base(numeroUnidade)
        {
            // The base constructor runs before this one, so the unit number is already set when
            // the table object is created.
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public FornecedorItemNegocio()
        {
            // Without a unit number, the base class uses its default connection settings.
            ConstroiClasse();
        }

        #endregion

        #region Eventos Protegidos

        /// <summary>
        /// Metodo que retorna um TO de acordo com o DataRow recebido.
        /// </summary>
        /// <param name="drAtual">Datarow recebido.</param>
        /// <returns>Retorna o TO construído.</returns>
        private FornecedorItemTO MontaTO(DataRow drAtual)
        {
            // Both ITN_CODIGO and FRN_CODIGO must be non-null in the row, because Convert.ToInt32
            // throws on DBNull.
            FornecedorItemTO _FornecedorItemTO = new FornecedorItemTO();

            // The key column name comes from Chave, which ConstroiClasse fixes as FOI_CODIGO.
            _FornecedorItemTO.Codigo = drAtual[Chave].ToString();
            _FornecedorItemTO.CodigoItem = Convert.ToInt32(drAtual["ITN_CODIGO"]);
            _FornecedorItemTO.CodigoDoFornecedor = Convert.ToInt32(drAtual["FRN_CODIGO"]);
            return _FornecedorItemTO;
        }

        /// <summary>
        /// Sobrescrito - Retorna um array de SqlParameter.
        /// </summary>        
        /// <returns>Retorna um SqlParameter[].</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // The key is always sent with the other columns. An insert therefore writes whatever
            // Codigo the TO holds, including an empty string.
            SqlParameter[] parms = new SqlParameter[] {
                                                          // chave.
                                                          new SqlParameter(TabelaBase.GetParametro("FOI_CODIGO"), FFornecedorItemTO.Codigo),
                                                          new SqlParameter(TabelaBase.GetParametro("ITN_CODIGO"), FFornecedorItemTO.CodigoItem),
                                                          new SqlParameter(TabelaBase.GetParametro("FRN_CODIGO"), FFornecedorItemTO.CodigoDoFornecedor)
                                                      };

            return parms;
        }

        /// <summary>
        /// Sobrescrito - Atualiza o Cadastro com base no Dataset recebido.
        /// </summary>
        /// <param name="dados">Dataset com os dados para serem atualizados.</param>
        public override void AtualizaDados(DataSet dados)
        {
            // Assumes the DataSet contains at least one table. Only the first row is loaded.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];

                // Monta o objeto com os dados atuais
                FFornecedorItemTO = MontaTO(drAtual);

                // Atualiza a chave
                Codigo = drAtual[Chave].ToString();
            }
            else
            {
                // When the query finds nothing, the fields are reset, but the update event is
                // still raised after the cadastro-empty event.
                LimpaCampos();
            }

            // Avisa a Tela que o Dado foi atualizado
            ChamaEventoDadoAtualizado();
        }
        #endregion

        #region Metodos Públicos

        /// <summary>
        /// Retorna o objeto com os valores padrões formatados.
        /// </summary>
        /// <returns>Objeto FornecedorItem padrão.</returns>
        public FornecedorItemTO ValorPadrao()
        {
            //informa os valores padrões.
            FFornecedorItemTO.Codigo = string.Empty;
            // The loaded TO is reset in place rather than replaced. Any caller still holding a
            // reference to it sees the cleared values.
            FFornecedorItemTO.CodigoItem = 0;
            FFornecedorItemTO.CodigoDoFornecedor = 0;
            // Returns the same instance that the class holds.
            return FFornecedorItemTO;
        }

        /// <summary>
        /// Metodo que Limpa as variaves memoria e informa a tela que os campos devem ser limpos.
        /// </summary>
        public override void LimpaCampos()
        {
            // Instancia um novo objeto
            ValorPadrao();

            // Limpa a Chave
            Codigo = string.Empty;

            // Avisa a Tela que o Cadastro Foi Limpo
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Apaga todos os registros de Fornecedor do item selecionado.
        /// </summary>
        /// <param name="codigoItem">Código do Item.</param>
        public void ApagaTodosDeptosItem(int codigoItem)
        {
            string aux;
            // Deletes every supplier link for the item. The value goes into the SQL text through
            // string.Format, and because it is an int the text can only ever contain digits.
            aux = "delete tbFornecedoresItem where itn_codigo = {0}";
            aux = string.Format(aux, codigoItem);
            Executa(aux);
        }

        /// <summary>
        /// Salva os FornecedorItem da lista
        /// </summary>
        /// <param name="lista">Lista de FornecedorItem.</param>
        /// <param name="codigoItem">Código do Item.</param>
        public void SalvaListaFornecedoresItem (List<FornecedorItemTO> lista, int codigoItem)
        {
            // Save works as replace-all. Old links are deleted before the list is saved, so a null
            // or empty list leaves the item with no suppliers.
            ApagaTodosDeptosItem(codigoItem);
            if (lista != null)
            {
                foreach (FornecedorItemTO to in lista)
                {
                    // Each TO becomes the current entity and is forced onto the given item. The
                    // caller's objects are modified as a result.
                    FFornecedorItemTO = to;
                    FFornecedorItemTO.CodigoItem = codigoItem;
                    // Forces an insert for every entry, even when the TO already has a key from an
                    // earlier load.
                    NovoRegistro = true;
                    // A link that fails to save throws, so the caller's transaction also undoes
                    // the deletion above.
                    if (!Salva())
                        throw new Exception(MensagemErroCadastro);
                }
            }

        }

        /// <summary>
        /// Seleciona todos os Fornecedores de um Item.
        /// </summary>
        /// <param name="codigoItem">Código do Item.</param>
        /// <summary>
        /// Every stored supplier-item link, as the items of each supplier code.
        /// </summary>
        public Dictionary<int, HashSet<int>> CarregaAssociacoesFornecedorItem()
        {
            Dictionary<int, HashSet<int>> associacoes = new Dictionary<int, HashSet<int>>();
            DataSet ds = Seleciona("SELECT FRN_CODIGO, ITN_CODIGO FROM " + Tabela, null, true);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                int fornecedor = Convert.ToInt32(dr["FRN_CODIGO"]);
                HashSet<int> itens;
                if (!associacoes.TryGetValue(fornecedor, out itens))
                {
                    itens = new HashSet<int>();
                    associacoes.Add(fornecedor, itens);
                }
                itens.Add(Convert.ToInt32(dr["ITN_CODIGO"]));
            }
            return associacoes;
        }

        /// <returns>Lista de Fornecedores de um Item.</returns>
        public List<FornecedorItemTO> SelecionaPorItem(int codigoItem)
        {
            List<FornecedorItemTO> lista = new List<FornecedorItemTO>();
            string aux;

            aux = "select * from tbFornecedoresItem where itn_codigo = @Itn_codigo";

            SqlParameter[] parms = new SqlParameter[1];
            
            parms[0] = new SqlParameter(TabelaBase.GetParametro("ITN_CODIGO"), codigoItem);

            using (DataSet dbTransfere = Seleciona(aux, parms))
            {
                if (dbTransfere.Tables.Count > 0)
                {
                    if (dbTransfere.Tables[0].Rows.Count > 0)
                    {
                        // Every row must have non-null item and supplier codes, because MontaTO
                        // throws otherwise.
                        foreach (DataRow drAtual in dbTransfere.Tables[0].Rows)
                            lista.Add(MontaTO(drAtual));
                    }
                }
            }
            return lista;
        }

        /// <summary>
        /// Seleciona os Registros de Item por um determinado fornecedor.
        /// </summary>
        /// <param name="codigoFornecedor">Código do Fornecedor.</param>
        /// <returns>Retorna uma lista do Fornecedores Item</returns>
        public List<FornecedorItemTO> SelecionaPorFornecedor(int codigoFornecedor)
        {
            List<FornecedorItemTO> lista = new List<FornecedorItemTO>();
            string aux;

            aux = "select * from tbFornecedoresItem where FRN_CODIGO = @FRN_CODIGO";

            SqlParameter[] parms = new SqlParameter[1];

            parms[0] = new SqlParameter(TabelaBase.GetParametro("FRN_CODIGO"), codigoFornecedor);

            using (DataSet dbTransfere = Seleciona(aux, parms))
            {
                if (dbTransfere.Tables.Count > 0)
                {
                    if (dbTransfere.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow drAtual in dbTransfere.Tables[0].Rows)
                            lista.Add(MontaTO(drAtual));
                    }
                }
            }
            return lista;
        }

        /// <summary>
        /// Verifica se existe o registro de Fornecedor associado a um Item.
        /// </summary>
        /// <param name="codigoFornecedor">Código do Fornecedor.</param>
        /// <param name="codigoItem">Código do Item.</param>
        /// <returns>Retorna true caso exista o Fornecedor para o Item caso contrário retorna false.</returns>
        public bool ExisteFornecedorAssociadoAoItem(int codigoFornecedor, int codigoItem)
        {
            string aux;

            // Only existence matters; the rows that come back are never used.
            aux = "select * from tbFornecedoresItem where itn_codigo = @Itn_codigo and frn_codigo = @frn_codigo";

            SqlParameter[] parms = new SqlParameter[2];

            parms[0] = new SqlParameter(TabelaBase.GetParametro("ITN_CODIGO"), codigoItem);
            parms[1] = new SqlParameter(TabelaBase.GetParametro("FRN_CODIGO"), codigoFornecedor);

            DataSet dbTransfere = Seleciona(aux, parms);
            // A missing table counts the same as no match.
            return (dbTransfere.Tables.Count > 0 && dbTransfere.Tables[0].Rows.Count > 0);
        }

        /// <summary>
        /// Retorna a lista de registros que fio encontrado na DataTable
        /// </summary>
        /// <param name="tb">DataTable de pesquisa</param>
        /// <returns>Lista de registros que foi localizado</returns>
        public static RelatorioItensFornecedorTOCollection ObtemListaDeDadosDoRelatorioDeItensDoFornecedor(DataTable tb)
        {
            RelatorioItensFornecedorTOCollection lista = new RelatorioItensFornecedorTOCollection();
            // A null or empty table gives an empty collection, never null.
            if (tb != null && tb.Rows.Count > 0)
            {
                foreach (DataRow drRow in tb.Rows)
                    lista.Add(MontaRelatorioTO(drRow));
            }
            return lista;
        }

        /// <summary>
        /// Monta a TO de relatório para consultas
        /// </summary>
        /// <param name="drAtual">DataRow onde será retirado os dados.</param>
        /// <returns>Relatorio FornecedorItem preenchido.</returns>
        private static RelatarioItensFornecedorTO MontaRelatorioTO(DataRow drAtual)
        {
            RelatarioItensFornecedorTO relatorio = new RelatarioItensFornecedorTO();

            // DPT_CODIGO, ITN_CODIGO and FRN_CODIGO must be non-null in every report row,
            // otherwise Convert.ToInt32 throws.
            relatorio.CodigoDoDepartamento = Convert.ToInt32(drAtual["DPT_CODIGO"]);
            relatorio.CodigoDoItem = Convert.ToInt32(drAtual["ITN_CODIGO"]);
            relatorio.CodigoDoFornecedor = Convert.ToInt32(drAtual["FRN_CODIGO"]);
            relatorio.DescricaoDoItem = drAtual["ITN_DESCRITIVO"].ToString();
            relatorio.TipoDeVenda = drAtual["ITN_TIPO"].ToString();
            relatorio.DescricaoDoDepartametno=drAtual["DescricaoDepartamento"].ToString();
            relatorio.DescricaoDoFornecedor=drAtual["DescricaoFornecedor"].ToString();
            

            return relatorio;
        }
        #endregion

        #region RelatorioConsulta
        /// <summary>
        /// Método de seleção que monta nossa consulta para o relatorio de FornecedorItem .
        /// </summary>
        /// <param name="filtroRelatorioTO">Filtros a serem aplicados a pesquisa.</param>
        /// <returns>DataTable com os dados solicitados.</returns>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                DataTable dtDados = new DataTable();

                string descri = string.Empty;
                // Builds a comma-separated list of department codes for the procedure. For
                // example, 3, 7 and 12 first become ",3,7,12".
                foreach (int i in filtroRelatorioTO.ListaDepartamento)
                    descri = descri + "," + i.ToString();

                SqlParameter parmMemo = new SqlParameter();
                parmMemo.ParameterName = "DPT_CODIGO";
                parmMemo.SqlDbType = SqlDbType.VarChar;
                parmMemo.Direction = ParameterDirection.Input;
                // The leading comma is removed, giving "3,7,12". With no departments the procedure
                // receives an empty string.
                parmMemo.Value = string.IsNullOrEmpty(descri) ? string.Empty : descri.Substring(1);

                // Runs the stored procedure with the department list as its only parameter.
                DataSet dsDados = Seleciona("spSelecionaItensDoFornecedor", new[] { parmMemo }, false, true);
                if (dsDados != null && dsDados.Tables.Count > 0)
                    dtDados = dsDados.Tables[0];

                return dtDados;
            }
            catch (SqlException e)
            {
                // SQL errors are logged and passed to TrataErro, and then null is returned instead
                // of a table.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.BancoDeDados, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(e);
                return null;
            }
            catch (Exception ex)
            {
                // Any other error is logged and its message is stored for the screen. The
                // exception is rethrown only when no error handler takes the event.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.BancoDeDados, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name,
                                 InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                if (!ChamaErroEvento()) throw ex;
                return null;
            }
        }
        #endregion
    }
}
