using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Exportacao;
using Alnolor.MGV6.Negocio.Importacao;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Negocio das entidades de Campo Extra4
    /// </summary>
    public class CampoExtra4Negocio : AbstractNegocio, IConsultaRelatorioNegocio, IExportaDadosBalancaFTP, IInformacoesEntidade
    {
        /// <summary>
        /// TO do Campo Extra4
        /// </summary>
        public CampoExtra4TO FCampoExtra4TO;

        /// <summary>
        /// Constroi a classe
        /// </summary>
        private void ConstroiClasse()
        {
            // Both constructors go through here, so the TO, the table name and the key are always
            // set.
            FCampoExtra4TO = new CampoExtra4TO();
            SQLObj = new tbCE4();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
        }

        /// <summary>
        /// This is a per-instance display cache keyed by the code as text. Entries are never
        /// removed, so a record edited after being shown keeps its old text in this instance.
        /// </summary>
        private Dictionary<string, string> FCampoExtra4Detalhado = new Dictionary<string, string>();

        /// <summary>
        /// Construtor do Negocio de Campo Extra4
        /// </summary>
        public CampoExtra4Negocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor do Negocio de Campo Extra4
        /// </summary>
        public CampoExtra4Negocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Atualiza os Dados da classe a partir do DataSet retornado da consulta
        /// </summary>
        /// <param name="dados">DataSet com os campos do Campo Extra4 encontrado.</param>
        public override void AtualizaDados(DataSet dados)
        {
            // Tables[0] must exist. An empty result clears the fields, so both the empty-record
            // event and the data-updated event fire.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                Codigo = drAtual["CE4_CODIGO"].ToString();
                FCampoExtra4TO = MontaTO(drAtual);
            }
            else
                LimpaCampos();

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Atualiza os dados da classe e TO a partir do TO passado por parametro.
        /// </summary>
        /// <param name="campoExtra4TO">TO com os campos do negocio.</param>
        public void AtualizaDados(CampoExtra4TO campoExtra4TO)
        {
            // A null TO is ignored. The fields are copied into the existing TO rather than
            // replacing the reference, and Linha1 to Linha5 are not copied.
            if (campoExtra4TO != null)
            {
                Codigo = campoExtra4TO.Codigo;
                FCampoExtra4TO.Codigo = campoExtra4TO.Codigo;
                FCampoExtra4TO.Observacao = campoExtra4TO.Observacao;
                FCampoExtra4TO.NumeroLinhas = campoExtra4TO.NumeroLinhas;
                FCampoExtra4TO.Dados = campoExtra4TO.Dados;
                FCampoExtra4TO.Data = campoExtra4TO.Data;
            }
        }

        /// <summary>
        /// Limpa os campos da classe
        /// </summary>
        public override void LimpaCampos()
        {
            FCampoExtra4TO = new CampoExtra4TO();
            Codigo = string.Empty;

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Obtém os Parâmetros da classe.
        /// </summary>
        /// <returns>Parâmetros da classe.</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros =
            {
                new SqlParameter(TabelaBase.GetParametro(CampoExtra4Parametros.gCE4_CODIGO), FCampoExtra4TO.Codigo),
                new SqlParameter(TabelaBase.GetParametro(CampoExtra4Parametros.gCE4_DADOS), FCampoExtra4TO.Dados),
                new SqlParameter(TabelaBase.GetParametro(CampoExtra4Parametros.gCE4_DATA), FCampoExtra4TO.Data),
                new SqlParameter(TabelaBase.GetParametro(CampoExtra4Parametros.gCE4_NUMERO_LINHAS), FCampoExtra4TO.NumeroLinhas),
                new SqlParameter(TabelaBase.GetParametro(CampoExtra4Parametros.gCE4_OBSERVACAO), FCampoExtra4TO.Observacao),
            };

            return parametros;
        }

        /// <summary>
        /// Realiza as validações de campo para salvar a classe de negócio.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (FCampoExtra4TO.Dados != null)
            {
                //o campo extra4 só pode ter até 280 caracteres na carga remota
                if (Funcoes.VerificaSeCargaRemota() && FCampoExtra4TO.Dados.Length > 280)
                    throw new DadosInvalidosException("14260", Codigo);

                // NumeroLinhas is recalculated from the text before the mandatory-field check, so
                // the value the caller set is ignored whenever Dados is present. If Dados is null,
                // the mandatory check below rejects the record anyway.
                FCampoExtra4TO.NumeroLinhas = Formatacao.CalculaNumeroLinhas(TamanhoPadrao.TAMANHO_MAXIMO_CAMPO_CE4_LINHA, FCampoExtra4TO.Dados);
            }

            // During remote load, the error carries the code so the failing record can be
            // identified. Otherwise the generic message is raised.
            if (ValidaCamposObrigatorios())
            {
                if (Funcoes.VerificaSeCargaRemota())
                    throw new DadosInvalidosException("14255", Codigo);

                throw new CampoObrigatorioException("998");
            }

            if (!ValidaCodigo(1, Validador.tamanhoMaximoCodigo999999)) throw new DadosInvalidosException("5500");

            if (FCampoExtra4TO.NumeroLinhas > TamanhoPadrao.TAMANHO_MAXIMO_CAMPO_CE4_NUMERO_LINHAS)
                throw new DadosInvalidosException("14207");

            // The padded text is what gets stored. Each line is filled with spaces up to the line
            // width, so the fixed 56-character slicing in MontaTO lines up.
            FCampoExtra4TO.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(FCampoExtra4TO.Dados, TamanhoPadrao.TAMANHO_MAXIMO_CAMPO_CE4_LINHA, "\r\n");
            // This copy with line breaks is used only for the size check below and is never
            // stored.
            string dados = Formatacao.InsereQuebraDeLinha(FCampoExtra4TO.Dados, TamanhoPadrao.TAMANHO_MAXIMO_CAMPO_CE4_LINHA, FCampoExtra4TO.NumeroLinhas, "\r\n");

            if (!Validador.TamanhoMaximoPermitido(dados, TamanhoPadrao.TAMANHO_MAXIMO_CAMPO_CE4_NUMERO_LINHAS, TamanhoPadrao.TAMANHO_MAXIMO_CAMPO_CE4_LINHA))
                throw new DadosInvalidosException("14208");

            // The date is set only after every check has passed, so a rejected record keeps its
            // previous date.
            FCampoExtra4TO.Data = DateTime.Now;

            base.ValidaSalvar();
        }

        /// <summary>
        /// Realiza a validação dos campos obrigatórios em tela.
        /// </summary>
        /// <returns>Flag indicando se os campos eram obrigatórios na tela.</returns>
        private bool ValidaCamposObrigatorios()
        {
            // The null test on Dados must stay before Dados.Trim(), or a null text throws instead
            // of being reported as missing. Codigo is trimmed without a null test, so it must
            // already be set.
            return FCampoExtra4TO.Codigo.Trim().Equals(string.Empty) ||
                   FCampoExtra4TO.Dados == null ||
                   FCampoExtra4TO.Dados.Trim().Equals(string.Empty) ||
                   FCampoExtra4TO.NumeroLinhas <= 0;
        }

        /// <summary>
        /// Realiza a consulta da lista de Campos Extra4.
        /// </summary>
        /// <returns>Lista de Campos Extra4.</returns>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> lista = new List<AbstractTO>();
            DataSet ds = Seleciona(SQLObj.QuerySelecionaTodos);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    lista.Add(MontaTO(drAtual));
                }
            }
            return lista;
        }

        /// <summary>
        /// Monta o TO com os dados da tabela.
        /// </summary>
        /// <param name="drAtual">DataRow da Tabela com os dados.</param>
        /// <returns>TO com os dados da tabela.</returns>
        internal CampoExtra4TO MontaTO(DataRow drAtual)
        {
            CampoExtra4TO to = new CampoExtra4TO();
            to.Codigo = drAtual["CE4_CODIGO"].ToString();
            to.Dados = Convert.ToString(drAtual["CE4_DADOS"]);
            // A null CE4_DATA makes Convert.ToDateTime throw, so every stored row needs a date.
            to.Data = Convert.ToDateTime(drAtual["CE4_DATA"]);
            to.NumeroLinhas = Convert.ToInt32(drAtual["CE4_NUMERO_LINHAS"]);
            to.Observacao = Convert.ToString(drAtual["CE4_OBSERVACAO"]);
            // Dados is split into five fixed slices of 56 characters. PadRight makes short text
            // long enough that Substring never throws. For 60 characters, Linha1 holds characters
            // 0-55, Linha2 holds 56-59 followed by 52 spaces, and Linha3 to Linha5 are all spaces.
            // Anything past character 280 is dropped.
            to.Linha1 = to.Dados.PadRight(56).Substring(0, 56);
            to.Linha2 = to.Dados.PadRight(112).Substring(56, 56);
            to.Linha3 = to.Dados.PadRight(168).Substring(112, 56);
            to.Linha4 = to.Dados.PadRight(224).Substring(168, 56);
            to.Linha5 = to.Dados.PadRight(280).Substring(224, 56);
            return to;
        }

        /// <summary>
        /// Exclui o Campo Extra4, retirando antes a associação com as balanças
        /// e a associação de itens com o Campo Extra4.
        /// </summary>
        /// <returns>Indica se a exclusão ocorreu com sucesso.</returns>
        public override bool Exclui()
        {
            // Removing the scale links, detaching the items and deleting the row all run in one
            // transaction. If any step fails, none of them is kept.
            TransactionFacade transFacade = TransactionFacade.ObtemInstancia(this);
            ItemNegocio negItem = transFacade.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);

            try
            {
                AbreConexao();
                transFacade.BeginTransaction();

                ExcluiRelacionamentoBalanca();

                // A non-numeric or empty code throws here. The catch block then rolls back and
                // returns false.
                negItem.CodCampoExtra4 = Convert.ToInt32(Codigo);
                List<AbstractTO> lista = negItem.SelecionaTOsPorCampoExtra4();

                negItem.DesassociaCampoExtra4(lista,Codigo);

                // A false result from the base delete still rolls back the scale links and item
                // changes already made.
                bool retorno = base.Exclui();

                if (!retorno)
                {
                    transFacade.RollBackTransaction();
                    return false;
                }
                transFacade.CommitTransaction();
            }
            catch (Exception e)
            {
                transFacade.RollBackTransaction();
                TrataErro(e);
                return false;
            }
            finally
            {
                FinalizaConexao();
            }

            return true;
        }

        /// <summary>
        /// Remove as relações que o campo extra 4 está associado com a balança.
        /// </summary>
        public void ExcluiRelacionamentoBalanca()
        {
            SqlParameter[] parametros = ObtemParametros();

            // This uses the code from FCampoExtra4TO, not the Codigo property, so the TO must be
            // loaded first. It removes the links to every scale at once.
            Executa("DELETE FROM tbBalCE4 WHERE " + CampoExtra4Parametros.gCE4_CODIGO + " = @" + CampoExtra4Parametros.gCE4_CODIGO + " ", parametros, false);
        }

        /// <summary>
        /// Atualiza o campo extra 4 e marca-o como alterado nas balanças.
        /// </summary>
        internal override void Atualiza()
        {
            base.Atualiza();

            //APOS ALTERAR O CAMPO EXTRA SEU ESTADO VAI SER SETADO COMO "CAMPO ALTERADO" = 2
            //PARA QUE ELE POSSA SER ATUALIZADO NAS BALANCAS, A PROXIMA VEZ QUE O VTMP FOR
            //EXECUTADO
            AtualizaEstadoBalanca(Convert.ToInt32(Codigo),EstadoBalancaEnum.ALTERADO);
        }

        /// <summary>
        /// Atualiza o estado da balanca para eu o vtmp possa saber oq foi alterado
        /// ou oq foi incluido novo...
        /// </summary>
        /// <param name="codEntidade">Código do campo extra 4.</param>
        /// <param name="estadoBalancaEnum">Novo estado na balança.</param>
        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter(TabelaBase.GetParametro(CampoExtra4Parametros.gCE4_CODIGO), codEntidade);
            parametros[1] = new SqlParameter(RelBalCampoExtra4.gBC4_ESTADO, (int)estadoBalancaEnum);

            Executa("UPDATE " + tbBalCE4.CNomeTabela + " SET " + RelBalCampoExtra4.gBC4_ESTADO + " = @" + RelBalCampoExtra4.gBC4_ESTADO +
                    " WHERE " + CampoExtra4Parametros.gCE4_CODIGO + " = @" + CampoExtra4Parametros.gCE4_CODIGO, parametros, false);
        }

        /// <summary>
        /// Consulta Campos Extra4 que nao estao Associados a balanca
        /// </summary>
        public List<CampoExtra4TO> ConsultaCamposExtra4NaoAssociadosBalanca(List<string> listaAssociacaoEntidade)
        {
            List<CampoExtra4TO> lista = null;
            DataSet ds = Seleciona("SELECT * FROM TBCE4 CE4 WHERE CE4.CE4_CODIGO not IN ( SELECT CE4.CE4_CODIGO           FROM TBCE4 CE4, TBBALCE4 BALCE4           WHERE CE4.CE4_CODIGO = BALCE4.CE4_CODIGO) ");
            if (ds.Tables.Count > 0)
            {
                lista = new List<CampoExtra4TO>();

                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    BarraProgresso.IncrementaProgresso();
                    // Codes in the given list are also left out, even though they have no row in
                    // tbBalCE4. The list must not be null when there are rows. The progress bar
                    // advances for every row read, including skipped ones.
                    if (!listaAssociacaoEntidade.Contains(drAtual["CE4_CODIGO"].ToString()))
                    {
                        lista.Add(MontaTO(drAtual));
                    }
                }
            }
            // This returns null when the query yields no table, so callers must check for null as
            // well as for an empty list.
            return lista;
        }

        /// <summary>
        /// Consulta os campos extra 4 associados a uma balanca
        /// </summary>
        /// <param name="codigoBalanca">Código da balança.</param>
        public List<AbstractTO> ConsultaCamposExtras4AssociadosBalanca(int codigoBalanca, bool supervisao= false, bool alterados = false)
        {
            List<AbstractTO> lista = null;

            SqlParameter[] parametros =
                              {
                                  new SqlParameter("@BAL_CODIGO", codigoBalanca)
                              };

            DataSet ds = null;

            if (supervisao)
            {
                // The value 2 matches EstadoBalancaEnum.ALTERADO as set in Atualiza. Only records
                // changed since the scale was last marked updated are returned.
                if (alterados)
                    ds = Seleciona("SELECT * FROM TBSUPERVISAOCE4 CE4 JOIN TBSUPERVISAOBALCE4 BALCE4 ON CE4.CE4_CODIGO = BALCE4.CE4_CODIGO WHERE BALCE4.BAL_CODIGO = @BAL_CODIGO AND BALCE4.BC4_ESTADO = 2 ORDER BY CE4.CE4_CODIGO", parametros);
                else
                    ds = Seleciona("SELECT * FROM TBSUPERVISAOCE4 CE4 JOIN TBSUPERVISAOBALCE4 BALCE4 ON CE4.CE4_CODIGO = BALCE4.CE4_CODIGO WHERE BALCE4.BAL_CODIGO = @BAL_CODIGO ORDER BY CE4.CE4_CODIGO", parametros);
            }
            else
                ds = Seleciona("SELECT * FROM TBCE4 CE4 JOIN TBBALCE4 BALCE4 ON CE4.CE4_CODIGO = BALCE4.CE4_CODIGO WHERE BALCE4.BAL_CODIGO = @BAL_CODIGO ORDER BY CE4.CE4_CODIGO", parametros);

            if (ds.Tables.Count > 0)
            {
                lista = new List<AbstractTO>();

                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    lista.Add(MontaTO(drAtual));
                }
            }
            // This returns null when there is no table, and an empty list when the scale has no
            // links.
            return lista;
        }

        /// <summary>
        /// Realiza a consulta do Campo Extra4 específico pelo código passado.
        /// </summary>
        /// <param name="codCE4">Código Do CE4 a ser selecionado.</param>
        /// <returns>TO do CampoExtra4</returns>
        public CampoExtra4TO SelecionaPorCodigo(int codCE4)
        {
            CampoExtra4TO to = new CampoExtra4TO();
            SqlParameter[] parametros = { new SqlParameter(CampoExtra4Parametros.gCE4_CODIGO, codCE4) };

            DataSet ds = Seleciona(SQLObj.QuerySelecionaPorCodigo, parametros);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                to = MontaTO(ds.Tables[0].Rows[0]);
            }
            // This never returns null. A missing code yields a new, empty TO.
            return to;
        }

        internal IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            CampoExtra4TO to;
            IDictionary<string, AbstractTO> dic = new Dictionary<string, AbstractTO>();

            DataSet ds = Seleciona(SQLObj.QuerySelecionaTodos);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    to = MontaTO(drAtual);
                    // Dictionary.Add throws if two rows have the same code.
                    dic.Add(to.Codigo, to);
                }
            }
            return dic;
        }

        /// <summary>
        /// Exporta os Campos Extra4 para o arquivo especificado.
        /// </summary>
        /// <param name="exportaArquivoTO">TO com as regras do arquivo a ser exportado.</param>
        public void ExportaCampoExtra4(ExportaArquivoTO exportaArquivoTO)
        {
            LayoutArquivoCampoExtra4 layout = new LayoutArquivoCampoExtra4();
            ExportacaoCampoExtra4 defaultExp = new ExportacaoCampoExtra4(exportaArquivoTO, layout, this.NumeroUnidadeNegocio);

            List<AbstractTO> lista = SelecionaTOs();

            defaultExp.Exporta(lista);
        }

        public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {
            LayoutArquivoCampoExtra4 layout = new LayoutArquivoCampoExtra4();
            ExportacaoCampoExtra4 defaultExp = new ExportacaoCampoExtra4(exportaArquivoTO, layout, this.NumeroUnidadeNegocio);

            // Unlike ExportaCampoExtra4, this exports only the list it is given, not the whole
            // table.
            defaultExp.Exporta(lista);
        }


        /// <summary>
        /// Seleciona os dados para o IConsultaRelatorioNegocio criar o relatório
        /// </summary>
        /// <param name="filtroRelatorioTO">Contém coluna da tabela a ser retornada</param>
        /// <returns>retorna DataTable para ser atribuída ao cartucho</returns>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                return AjustaDataTable(Seleciona(SQLObj.QuerySelecionaTodos));
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Negocio, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente, null);
                MensagemErroCadastro = e.Message;
                // The exception is rethrown unless an error handler consumes it. In that case the
                // report receives null.
                if (!ChamaErroEvento()) throw e;
                return null;
            }
        }

        private DataTable AjustaDataTable(DataSet ds)
        {
            // The columns are renamed so the report can bind to Codigo, Dados and Data. The table
            // must have at least one result set.
            ds.Tables[0].Columns["CE4_CODIGO"].ColumnName = "Codigo";
            ds.Tables[0].Columns["CE4_DADOS"].ColumnName = "Dados";
            ds.Tables[0].Columns["CE4_DATA"].ColumnName = "Data";

            foreach (DataRow drCE4 in ds.Tables[0].Rows)
            {
                var s = drCE4["Dados"].ToString();
                var linhas = Formatacao.CalculaNumeroLinhas(TamanhoPadrao.TAMANHO_MAXIMO_CAMPO_CE4_LINHA, s);
                // Line breaks are inserted only into the report copy. The stored text keeps no
                // breaks.
                drCE4["Dados"] = Formatacao.InsereQuebraDeLinha(s, TamanhoPadrao.TAMANHO_MAXIMO_CAMPO_CE4_LINHA, linhas, "\r\n");
            }

            return ds.Tables[0];
        }

        public string Exibe(string codigo)
        {
            //Nessa consulta é feito Cache do campo extra 4 ao clicar em consultar registro na tela
            if (FCampoExtra4Detalhado.ContainsKey(codigo))
            {
                return FCampoExtra4Detalhado[codigo];
            }
            else
            {
                // A non-numeric code throws here. An unknown code produces the empty TO from
                // SelecionaPorCodigo.
                CampoExtra4TO to = SelecionaPorCodigo(Convert.ToInt32(codigo));
                string retorno;
                string dadosLinhas = Formatacao.InsereQuebraDeLinha(to.Dados, TamanhoPadrao.TAMANHO_MAXIMO_CAMPO_CE4_LINHA, TamanhoPadrao.TAMANHO_MAXIMO_CAMPO_CE4_NUMERO_LINHAS, "\r\n");
                string[] linhas = dadosLinhas.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                if (linhas.Length < 5)
                {
                    // The array is padded so that indexes 0 to 4 always exist for the format call
                    // below.
                    linhas = Formatacao.PreencheLinhasRestantesVazia(linhas.Length, linhas, TamanhoPadrao.TAMANHO_MAXIMO_CAMPO_CE4_NUMERO_LINHAS);
                }

                // The format receives the code, the line count and the five lines, in that order.
                retorno = string.Format(TraducaoAlnolor.TraduzTagCache(86524),
                                                                to.Codigo,
                                                                to.NumeroLinhas,
                                                                linhas[0],
                                                                linhas[1],
                                                                linhas[2],
                                                                linhas[3],
                                                                linhas[4]);

                // Only reached when the key is absent, so Add cannot hit a duplicate.
                FCampoExtra4Detalhado.Add(codigo, retorno);
                return retorno;
            }
        }

        /// <summary>
        /// Consulta os campos extra 4 que foram modificados e devem ser excluidos da balança.
        /// O VTMP se encarregara de enviar informacao de exclusao na balança.
        /// </summary>
        /// <param name="codigoBalanca">Código da balança.</param>
        /// <returns>Lista com os códigos a excluir.</returns>
        public List<AbstractTO> ConsultaInformacaoAExcluir(int codigoBalanca)
        {
            List<AbstractTO> lista = new List<AbstractTO>();

            SqlParameter[] parametros =
                              {
                                  new SqlParameter("@BAL_CODIGO", codigoBalanca)
                              };

            DataSet ds = Seleciona(@"SELECT CE4_CODIGO FROM tbExclusaoBalCE4 WHERE (BAL_CODIGO = @BAL_CODIGO) "
                                   + "ORDER BY CE4_CODIGO", parametros, true, false);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    // Only the code is filled in. The VTMP needs nothing more to send the delete
                    // to the scale.
                    GenericTO to = new GenericTO();
                    to.Codigo = drAtual[0].ToString();
                    lista.Add(to);
                }
            }
            return lista;
        }

        public void MarcaCamposExtra4ParaAtualizados(int balanca, DateTime dataPreparacao)
        {
            SqlParameter[] parametros =
                              {
                                  new SqlParameter("@BAL_CODIGO", balanca),
                                  new SqlParameter("@DATA" , dataPreparacao )
                              };

            // Only links dated on or before dataPreparacao are marked as updated, in both the
            // normal and the supervision tables. Pending deletes up to that date are cleared as
            // well. Anything changed after preparation keeps its state and is sent on the next
            // run.
            Executa(@"UPDATE TBBALCE4 SET BC4_ESTADO = " + (int)EstadoBalancaEnum.ATUALIZADO + " WHERE BAL_CODIGO = @BAL_CODIGO AND BC4_DATA <= @DATA; "
                    + "UPDATE TBSUPERVISAOBALCE4 SET BC4_ESTADO = " + (int)EstadoBalancaEnum.ATUALIZADO + " WHERE BAL_CODIGO = @BAL_CODIGO AND BC4_DATA <= @DATA; "
                    + "DELETE tbExclusaoBalCE4 WHERE BAL_CODIGO = @BAL_CODIGO AND DATA <= @DATA", parametros, false);
        }

    }
}
