using System; 
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Importacao;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Classe de negócio que acessa a tabela de Campo Extra 1 no banco de dados
    /// </summary>
    public class CampoExtra1Negocio : AbstractNegocio, ICampoExtra1Negocio
    {
        private string FObservacao = string.Empty;
        private int FNumeroLinhas;
        private string FDados = string.Empty;
        private DateTime FData = DateTime.Now;
        private BalancaCampoExtra1Negocio FBalancaCampoExtra1;
        

        private readonly Dictionary<string, string> FCampoExtra1Detalhado = new Dictionary<string, string>();
        
             
        //associação pois o objeto já esta fazendo uso da instancia e não precisa ter a responsabilidade sobre ele, da forma atual fica muito acoplado
        private BalancaCampoExtra1Negocio BalancaCampoExtra1
        {
            get
            {
                // The relation object is created on first use and linked back to this instance, so
                // it shares this object's business unit and connection context.
                if (FBalancaCampoExtra1 == null)
                {
                    FBalancaCampoExtra1 = new BalancaCampoExtra1Negocio(NumeroUnidadeNegocio);
                    FBalancaCampoExtra1.Link(this);
                }

                return FBalancaCampoExtra1;
            }
        }

        /// <summary>
        /// Construtor default
        /// </summary>
        public CampoExtra1Negocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor com número da unidade de negócio
        /// </summary>
        /// <param name="unidadeNegocio">Número da unidade de negócio</param>
        public CampoExtra1Negocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        #region Propriedades
        /// <summary>
        /// Propriedade que representa o campo observação do campo extra 1
        /// </summary>
        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        /// <summary>
        /// Propriedade que representa o campo número de linhas do campo extra 1
        /// </summary>
        public int NumeroLinhas
        {
            get { return FNumeroLinhas; }
            set { FNumeroLinhas = value; }
        }

        /// <summary>
        /// Propriedade que representa o campo dados do campo extra 1
        /// </summary>
        public string Dados
        {
            get { return FDados; }
            set { FDados = value; }
        }

        /// <summary>
        /// Propriedade que representa a data de criação de alteração do campo extra 1
        /// </summary>
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }
         
        #endregion

        /// <summary>
        /// Método que returna os dados do campo extra com uma formatação específica.
        /// </summary>
        /// <param name="codigo">Código do campo Extra 1.</param>
        /// <returns>Dados do campo extra formatado.</returns>
        public string Exibe(string codigo)
        {
            // The formatted text is cached per code for the life of this instance, so a record
            // edited after the first call still shows its old text here.
            if (FCampoExtra1Detalhado.ContainsKey(codigo))
            {
                return FCampoExtra1Detalhado[codigo];
            }

            // The code must parse as an integer or Convert.ToInt32 throws. When no row matches,
            // SelecionaPorCodigo returns an empty TO and that empty text gets cached.
            var toCampoExtra1 = SelecionaPorCodigo(Convert.ToInt32(codigo));

            var linhasFormatadas = Formatacao.InsereQuebraDeLinha(toCampoExtra1.Dados, 56, 5, "\r\n").Split(new[] { "\r\n" }, StringSplitOptions.None);

            // The array is padded up to five entries so the indexes used below never go out of
            // range when Dados is short or empty.
            if (linhasFormatadas.Length < 5)
            {
                linhasFormatadas = Formatacao.PreencheLinhasRestantesVazia(linhasFormatadas.Length, linhasFormatadas, 5);
            }

            // Only the first three of the five formatted lines go into the translated template, so
            // lines four and five never appear in this display text.
            var strCampoExtra1Detalhapo = string.Format(TraducaoAlnolor.TraduzTagCache(86506, string.Empty), toCampoExtra1.Codigo, toCampoExtra1.NumeroLinhas, linhasFormatadas[0], linhasFormatadas[1], linhasFormatadas[2]);

            FCampoExtra1Detalhado.Add(codigo, strCampoExtra1Detalhapo);

            return strCampoExtra1Detalhapo;
        }

        private void ConstroiClasse()
        {
            Tabela = "tbCE1";
            Chave = "CE1_CODIGO";
        }

        #region SP's

        /// <summary>
        /// Método responsável por excluir um relacionamento entre campo extra 1 e balança
        /// </summary>
        public void ExcluiRelacionamentoBalanca()
        {
            var parametros = ObtemParametros();

            Executa("excluirRelacionamentoBalanca", parametros, false);            
        }

        public override Boolean Exclui()
        {
            // The item business object comes from the same transaction facade, so the relation
            // removal, the item unlinking and the row deletion all commit or roll back together.
            var transacao = TransactionFacade.ObtemInstancia(this);

            var itemNegocio = transacao.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);

            try
            {

                AbreConexao();

                transacao.BeginTransaction();

                // Scale links and item references are removed before the row itself, so the base
                // delete does not run while dependent rows still point at this code.
                ExcluiRelacionamentoBalanca();

                itemNegocio.CodCampoExtra1 = Convert.ToInt32(Codigo);

                var TOs = itemNegocio.SelecionaTOsPorCampoExtra1();

                itemNegocio.DesassociaCampoExtra1(TOs, Codigo);

                // A false result from the base delete rolls back the earlier unlinking steps as
                // well.
                if (!base.Exclui())
                {
                    transacao.RollBackTransaction();
                    return false;
                }

                transacao.CommitTransaction();
            }            
            catch (SqlException ex)
            {
                transacao.RollBackTransaction();

                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);

                return false;
            }
            catch (Exception ex)
            {
                transacao.RollBackTransaction();

                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                ChamaErroEvento();

                return false;
            }
            finally
            {
                // The connection is closed on every path, including success and early return.
                FinalizaConexao();
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Atualiza os dados da classe
        /// </summary>
        /// <param name="dados">DataSet com os dados que serão utilizados na atualização</param>
        public override void AtualizaDados(DataSet dados)
        {
            // An empty result clears the fields and raises the empty-record event instead. The
            // data-updated event is raised in both cases.
            if (dados.Tables[0].Rows.Count > 0)
            {
                var dr = dados.Tables[0].Rows[0];
                Codigo = dr["CE1_CODIGO"].ToString();
                Observacao = Convert.ToString(dr["CE1_OBSERVACAO"]);
                NumeroLinhas = Convert.ToInt32(dr["CE1_NUMERO_LINHAS"]);
                Dados = Convert.ToString(dr["CE1_DADOS"]);
                Data = Convert.ToDateTime(dr["CE1_DATA"]);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Atualiza dados da classe
        /// </summary>
        /// <param name="campoExtra1TO">TO com os dados que serão utilizados na atualização</param>
        public void AtualizaDados(CampoExtra1TO campoExtra1TO)
        {
            // A null TO leaves the current values untouched and raises no event.
            if (campoExtra1TO != null)
            {
                Codigo = campoExtra1TO.Codigo;
                Observacao = campoExtra1TO.Observacao;
                NumeroLinhas = campoExtra1TO.NumeroLinhas;
                Dados = campoExtra1TO.Dados;
                Data = campoExtra1TO.Data;                
            }
        }

        /// <summary>
        /// Método que limpa os dados e dispara o evento de cadastro vazio
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            Observacao = string.Empty;
            NumeroLinhas = 0;
            Dados = string.Empty;
            Data = DateTime.Now;

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Método que retorna os parâmetros que serão utilizados nas SPs
        /// </summary>
        /// <returns>Array de parâmetros</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            /* ATENÇÃO, SEMPRE QUE FOR ADICIONADO OU REMOVIDO ALGUM DOS PARAMETROS ABAIXO, FAVOR MANDAR UM DOS ANALISTAS 
             * ALTERAR AS SPs CORRESPONDENTES */
            var parametros = new[]
            {
                new SqlParameter("@CE1_CODIGO", Codigo),
                new SqlParameter("@CE1_OBSERVACAO", Observacao),
                new SqlParameter("@CE1_NUMERO_LINHAS", NumeroLinhas),
                new SqlParameter("@CE1_DADOS", Dados),
                new SqlParameter("@CE1_DATA", Data)
            };

            return parametros;
        }


        /// <summary>
        /// Retorna os campos extras 
        /// </summary>
        /// <returns>Lista de Campo Extra 1</returns>
        public override List<AbstractTO> SelecionaTOs()
        {
            var camposExtra1 = new List<AbstractTO>();

            var registros = Seleciona("selecionarTodos");
            if (registros.Tables.Count > 0)
            {
                foreach (DataRow linha in registros.Tables[0].Rows)
                {
                    camposExtra1.Add(MontaTO(linha));
                }
            }

            return camposExtra1;
        }

        /// <summary>
        /// Método que retorna um dicionário com os Campo Extra 1. 
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            AbstractTO toCampoExtra1;
            IDictionary<string, AbstractTO> dicCampoExtra1 = new Dictionary<string, AbstractTO>();

            var registros = Seleciona("selecionarTodos");
            if (registros.Tables.Count > 0)
            {
                foreach (DataRow linha in registros.Tables[0].Rows)
                {
                    toCampoExtra1 = MontaTO(linha);
                    // Dictionary.Add throws if the procedure returns the same code twice.
                    dicCampoExtra1.Add(toCampoExtra1.Codigo, toCampoExtra1);
                }
            }

            return dicCampoExtra1;
        }

        /// <summary>
        /// Método que monta a TO de CampoExtra1TO a partir de um DataRow
        /// </summary>
        /// <param name="dr">Data Row</param>
        /// <returns>CampoExtra1TO</returns>
        internal AbstractTO MontaTO(DataRow dr)
        {
            var campoExtra1 = new CampoExtra1TO();
            
            campoExtra1.Codigo = dr["CE1_CODIGO"].ToString();
            campoExtra1.Dados = Convert.ToString(dr["CE1_DADOS"]);
            campoExtra1.Observacao = Convert.ToString(dr["CE1_OBSERVACAO"]);
            campoExtra1.Data = Convert.ToDateTime(dr["CE1_DATA"]);
            campoExtra1.NumeroLinhas = Convert.ToInt32(dr["CE1_NUMERO_LINHAS"]);

            // Dados is one flat string holding up to five 56-character lines; padding before each
            // Substring keeps a short value from throwing. For example, a 60-character value pads
            // to 112, so Linha2 gets characters 56–59 plus 52 spaces, and Linha3–Linha5 are all
            // spaces.
            campoExtra1.Linha1 = campoExtra1.Dados.PadRight(56).Substring(0, 56);
            campoExtra1.Linha2 = campoExtra1.Dados.PadRight(112).Substring(56, 56);
            campoExtra1.Linha3 = campoExtra1.Dados.PadRight(168).Substring(112, 56);
            campoExtra1.Linha4 = campoExtra1.Dados.PadRight(224).Substring(168, 56);
            campoExtra1.Linha5 = campoExtra1.Dados.PadRight(280).Substring(224, 56);
            
            return campoExtra1;
        }
        /// <summary>
        /// Realiza a consulta de Campos Extras1 não associados a balança conforme lista enviada com os codigos dos Campos extras1 Associados.
        /// </summary>
        /// <param name="listaAssociacaoEntidade">Lista com Campos Extras1 associados.</param>
        /// <returns>Lista de Campos Extras1 não associados.</returns>
        public List<CampoExtra1TO> ConsultaCamposExtra1NaoAssociadosBalanca(List<string> listaAssociacaoEntidade)
        {
            // The result is null, not empty, when the query returns no tables.
            List<CampoExtra1TO> campoExtra1NaoAssociados = null;

            DataSet registros = Seleciona("selecionarCamposExtra1NaoAssociados");

            if (registros.Tables.Count > 0)
            {
                campoExtra1NaoAssociados = new List<CampoExtra1TO>();

                foreach (DataRow linha in registros.Tables[0].Rows)
                {
                    // Progress advances once per row read, including rows that get filtered out.
                    BarraProgresso.IncrementaProgresso();
                    //foi feito dessa forma pq a procedure não suporta filtro de "not in", por isso foi feito dessa forma para obter os dados
                    if (!listaAssociacaoEntidade.Contains(linha["CE1_CODIGO"].ToString()))
                    {
                        CampoExtra1TO toCampoExtra1 = new CampoExtra1TO();

                        toCampoExtra1.Codigo = linha["CE1_CODIGO"].ToString();
                        toCampoExtra1.Dados = Convert.ToString(linha["CE1_DADOS"]);
                        toCampoExtra1.Observacao = Convert.ToString(linha["CE1_OBSERVACAO"]);
                        toCampoExtra1.Data = Convert.ToDateTime(linha["CE1_DATA"]);
                        toCampoExtra1.NumeroLinhas = Convert.ToInt32(linha["CE1_NUMERO_LINHAS"]);

                        campoExtra1NaoAssociados.Add(toCampoExtra1);
                    }
                }

            }

            return campoExtra1NaoAssociados;
        }
         /// <summary>
        /// Método que seleciona os Campos Extras 1 associados a balança.
        /// </summary>
        /// <remarks>
        /// Utilizado para listar, exportar, consultar.
        /// </remarks>
        /// <param name="codigoBalanca">Código da Balança.</param>
        /// <returns>Lista com os campos extra 1</returns>
        public List<AbstractTO> ConsultaCamposExtras1AssociadosBalanca(int codigoBalanca, string query)
        {
            // The result stays null when there are no tables, and the loop below then dereferences
            // Tables[0].
            List<AbstractTO> toCampoExtra1 = null;

            SqlParameter[] parametros = new[] { new SqlParameter("@BAL_CODIGO", codigoBalanca) };
            // The procedure name comes from the caller, so one method serves listing, exporting
            // and consulting. It must accept @BAL_CODIGO.
            DataSet registros = Seleciona(query, parametros);
            
            if (registros.Tables.Count > 0)
            {
                toCampoExtra1 = new List<AbstractTO>();
            }

            foreach (DataRow linha in registros.Tables[0].Rows)
            {
                CampoExtra1TO campoExtra1 = new CampoExtra1TO();

                campoExtra1.Codigo = linha["CE1_CODIGO"].ToString();
                campoExtra1.Dados = Convert.ToString(linha["CE1_DADOS"]);
                campoExtra1.Observacao = Convert.ToString(linha["CE1_OBSERVACAO"]);
                campoExtra1.Data = Convert.ToDateTime(linha["CE1_DATA"]);
                campoExtra1.NumeroLinhas = Convert.ToInt32(linha["CE1_NUMERO_LINHAS"]);

                toCampoExtra1.Add(campoExtra1);           
            }

            return toCampoExtra1;
        }       

        /// <summary>
        /// Obtém o CampoExtra1TO a partir do código
        /// </summary>
        /// <param name="codCampoExtra1">Código do Campo Extra 1</param>
        /// <returns>CampoExtra 1</returns>
        public CampoExtra1TO SelecionaPorCodigo(int codCampoExtra1)
        {
            // When nothing matches, an empty TO is returned rather than null. With several rows,
            // the last one wins.
            var campoExtra1 = new CampoExtra1TO();
            SqlParameter[] parametros = { new SqlParameter("@CE1_CODIGO", codCampoExtra1) };
            var registros = Seleciona("selecionarPorCodigo", parametros);

            if (registros.Tables.Count > 0)
            {
                foreach (DataRow linha in registros.Tables[0].Rows)
                {
                    campoExtra1 = new CampoExtra1TO();
                    campoExtra1.Codigo = linha["CE1_CODIGO"].ToString();
                    campoExtra1.Dados = Convert.ToString(linha["CE1_DADOS"]);
                    campoExtra1.Observacao = Convert.ToString(linha["CE1_OBSERVACAO"]);
                    campoExtra1.Data = Convert.ToDateTime(linha["CE1_DATA"]);
                    campoExtra1.NumeroLinhas = Convert.ToInt32(linha["CE1_NUMERO_LINHAS"]);
                }
            }

            return campoExtra1;
        }
        /// <summary>
        /// Atualiza o registro
        /// </summary>
        internal override void Atualiza()
        {
            base.Atualiza();

            // After the row is written, every scale that uses this record is marked as updated so
            // it gets sent again.
            BalancaCampoExtra1.AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.Atualizado);
        }

        /// <summary>
        /// Realiza a validação dos atributos do negócio
        /// </summary>
        public override void ValidaSalvar()
        {
            if (Dados != null)
            {
                // Remote loads reject more than 280 characters (five lines of 56) before any line
                // count is taken. Interactive saves rely on the line-count and size checks below.
                if (Funcoes.VerificaSeCargaRemota() && Dados.Length > 280)
                {
                    throw new DadosInvalidosException("46509", new[] { Codigo });
                }

                // NumeroLinhas is always recalculated from Dados, so a value set by the caller is
                // overwritten before the checks below.
                NumeroLinhas = Formatacao.CalculaNumeroLinhas(56, Dados);
            }

            // A missing code, blank data or zero lines is reported as invalid data for remote
            // loads and as a required-field error otherwise.
            if (ValidaCamposObrigatorios())
            {
                if (Funcoes.VerificaSeCargaRemota())
                {
                    throw new DadosInvalidosException("46504", new[] { Codigo });
                }

                throw new CampoObrigatorioException("998");
            }

            if (!string.IsNullOrEmpty(Observacao) && Observacao.Length > 100)
            {
                throw new DadosInvalidosException("122087");
            }

            // Codes must fall within 1 to 9999.
            if (!ValidaCodigo(1, 9999))
            {
                throw new DadosInvalidosException("13500");
            }

            if (NumeroLinhas > 5)
            {
                throw new DadosInvalidosException("13501");
            }

            // Each line is padded with spaces to 56 characters before the size check, so the
            // stored Dados has fixed-width lines.
            Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(Dados, 56, "\r\n");

            // The rebuilt text must fit in at most five lines of 56 characters each.
            if (!Validador.TamanhoMaximoPermitido(Formatacao.InsereQuebraDeLinha(Dados, 56, NumeroLinhas, "\r\n"), 5, 56))
            {
                throw new DadosInvalidosException("13502");
            }

            // Data is stamped with the save time, so any value loaded or assigned earlier is
            // replaced.
            Data = DateTime.Now;

            base.ValidaSalvar();
        }

        private bool ValidaCamposObrigatorios()
        {
            // Codigo and Dados must not be null here. Their Trim calls come before any null check.
            return Codigo.Trim().Equals(string.Empty) || Dados.Trim().Equals(string.Empty) || !(NumeroLinhas > 0);
        }

        /// <summary>
        /// Exporta os Campo Extra 1 com base no EnumTipoExportacao
        /// </summary>
        /// <param name="exportaArquivoTO">Objeto com as configurações de exportação</param>
        /// <param name="tipoExportacao">Enumerador com o tipo de exportação</param>
        public void ExportaCampoExtra1(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            var itensParaExportar = SelecionaTOs();
            ExportaCampoExtra1(itensParaExportar, exportaArquivoTO, tipoExportacao);
        }

        /// <summary>
        /// Exporta os Campo Extra 1 com base no EnumTipoExportacao
        /// </summary>
        /// <param name="itensParaExportar">Lista de Campo Extra1 que serão exportados</param>
        /// <param name="exportaArquivoTO">Objeto com as configurações de exportação</param>
        /// <param name="tipoExportacao">Enumerador com o tipo de exportação</param>
        public void ExportaCampoExtra1(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            var expCampoExtra1 = new ExportacaoCampoExtra1(exportaArquivoTO,new LayoutArquivoCampoExtra1(), NumeroUnidadeNegocio);
            ExportaEntidade<CampoExtra1TO>(tipoExportacao, expCampoExtra1, itensParaExportar);
        }

        /// <summary>
        /// Método que exporta os campos extras 1
        /// </summary>
        /// <param name="exportaArquivoTO">Estrutura com as informações sobre os dados do arquivo a ser exportado</param>
        /// <param name="lista">Lista com as informações sobre os dados a serem exportados</param>
        public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {
            var exportacao = new ExportacaoCampoExtra1(exportaArquivoTO, new LayoutArquivoCampoExtra1(), NumeroUnidadeNegocio);
            exportacao.Exporta(lista);
        }

        /// <summary>
        /// Realiza a consulta da entidade de acordo com os paramêtros recebidos
        /// </summary>
        /// <param name="filtroRelatorioTO">Filtro da consulta</param>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                // The report table gets renamed columns and data already split into display lines.
                return AjustaDataTable( Seleciona("selecionarTodos"));
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                if (!ChamaErroEvento())
                {
                    // The exception is rethrown only when no handler takes the error event.
                    // Otherwise null is returned.
                    throw ex;
                }

                return null;
            }
        }

        private DataTable AjustaDataTable(DataSet dsCampoExtra1)
        {
            // The renamed columns are the names the report side expects. Renaming changes the
            // DataSet in place.
            dsCampoExtra1.Tables[0].Columns["CE1_CODIGO"].ColumnName = "Codigo";
            dsCampoExtra1.Tables[0].Columns["CE1_DADOS"].ColumnName = "Dados";
            dsCampoExtra1.Tables[0].Columns["CE1_DATA"].ColumnName = "Data";
            foreach (DataRow row in dsCampoExtra1.Tables[0].Rows)
            {
                var linha = row["Dados"].ToString();
                var numeroLinha = Formatacao.CalculaNumeroLinhas(56, linha);
                // Dados is rewritten with CRLF every 56 characters, using as many lines as the
                // text needs.
                row["Dados"] = Formatacao.InsereQuebraDeLinha(linha, 56, numeroLinha, "\r\n");
            }               

            return dsCampoExtra1.Tables[0];
        }
        /// <summary>
        /// Seta para todos os Campo Extra1 a serem enviados a Balança a data da preparação do arquivo
        /// </summary>
        /// <param name="balanca">Código da Balança</param>
        /// <param name="dataPreparacao">Data da preparação</param>
        public void MarcaCamposExtra1ParaAtualizados(int balanca, DateTime dataPreparacao)
        {
            var parametros = new[]
            {
                new SqlParameter("@BAL_CODIGO", balanca),
                new SqlParameter("@DATA", dataPreparacao)
            };

            // The date passed in is stored against the records queued for this scale, marking them
            // as prepared for transfer.
            Executa("marcarCamposExtra1Atualizados", parametros, false);
        }

        public void ObtemTodas(out IEnumerable<CampoExtra1TO> camposExtras1)
        {
            // The out value stays null when there are no rows, not an empty sequence.
            camposExtras1 = null;

            var registros = ListaRegistros();

            if (registros != null && registros.Tables[0] != null && registros.Tables[0].Rows.Count > 0)
            {
                List<AbstractTO> campoExtra1TOs = new List<AbstractTO>();

                foreach (DataRow linha in registros.Tables[0].Rows)
                {
                    campoExtra1TOs.Add(MontaTO(linha));
                }

                // Cast is lazy, so each element is converted only as the sequence is enumerated.
                camposExtras1 = Enumerable.Cast<CampoExtra1TO>(campoExtra1TOs);
            }         
        }
    }
}
