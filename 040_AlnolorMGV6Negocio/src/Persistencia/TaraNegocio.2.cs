namespace Alnolor.MGV6.Negocio.Persistencia
{
    #region Using
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    using Alnolor.Componentes;
    using Alnolor.MGV6.Comuns.BD_SQL.Tabela;
    using Alnolor.MGV6.Comuns.Enums;
    using Alnolor.MGV6.Comuns.Exceptions;
    using Alnolor.MGV6.Comuns.TOs;
    using Alnolor.MGV6.Comuns.Utils;
    using Alnolor.MGV6.Negocio.Exportacao;
    using Alnolor.MGV6.Negocio.Importacao;
    #endregion

    /// <summary>
    /// Classe responsável por implementar rotinas que tem como objetivo manipular 
    /// os dados relativos a TaraNegocio
    /// </summary>
    public class TaraNegocio : AbstractNegocio, IConsultaRelatorioNegocio, IExportaDadosBalancaFTP
    {
        #region Property
        /// <summary>
        /// Classe de Transferência de Objetos.<br />
        /// Essa classe faz uso da classe de transferência de objetos Tara, que representa 
        /// os objetos do banco de dados da tabela tara.
        /// </summary>
        public TaraTO FTaraTO;
        #endregion

        #region Constructors
        /// <summary>
        /// Método destinado a Construtores.
        /// </summary>
        private void ConstroiClasse()
        {
            // ConstroiClasse is shared by both constructors, so the table name and key column
            // always come from tbTara, and FTaraTO is never null after construction.
            this.FTaraTO = new TaraTO();
            this.SQLObj = new tbTara();
            this.Tabela = this.SQLObj.Nome;
            this.Chave = this.SQLObj.Identity;
        }

        /// <summary>
        /// Construtor padrão da classe.
        /// </summary>
        public TaraNegocio() : base()
        { this.ConstroiClasse(); }

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public TaraNegocio(int unidadeNegocio) : base(unidadeNegocio)
        { this.ConstroiClasse(); }
        #endregion

        #region Data
        /// <summary>
        /// Método que atualiza os dados em memória da classe e chama o evento de Dados Atualizados.
        /// </summary>
        /// <param name="dados">DataSet que possui os dados a serem atualizados na memória</param>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                // Only the first row is loaded. Any further rows in the set are ignored.
                DataRow drTara = dados.Tables[0].Rows[0];
                this.Codigo = drTara[tbTara.CN_COD_TARA].ToString();
                this.FTaraTO = MontaTO(drTara);
            }
            else
            {
                // An empty result clears the memory state and fires the empty-record event. The
                // data-updated event still fires after that.
                this.LimpaCampos();
            }
            this.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Método responsável por Limpar objetos em memória e chamar o evento OnCadastroVazio para
        /// informar os responsáveis pela camada de interface, que não há dados em memória, independente
        /// de ser a classe de persistência ou a que possui os dados da interface. 
        /// </summary>
        public override void LimpaCampos()
        {
            this.FTaraTO = new TaraTO();
            this.Codigo = string.Empty;
            this.ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Método responsável por retornar a lista de dados que contemplam os parâmetros obrigatórios.
        /// </summary>
        /// <returns>Array de objeto Sql Parameter.</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parameters = new SqlParameter[6];
            parameters[0] = new SqlParameter(TabelaBase.GetParametro(tbTara.CN_COD_TARA), this.FTaraTO.Codigo);
            parameters[1] = new SqlParameter(TabelaBase.GetParametro(tbTara.CN_TARA), this.FTaraTO.Tara);
            parameters[2] = new SqlParameter(TabelaBase.GetParametro(tbTara.CN_DESCRICAO), this.FTaraTO.Descricao);
            parameters[3] = new SqlParameter(TabelaBase.GetParametro(tbTara.CN_DATA), this.FTaraTO.Data);
            parameters[4] = new SqlParameter(TabelaBase.GetParametro(tbTara.CN_TIPO), this.FTaraTO.TipoDeTara);
            parameters[5] = new SqlParameter(TabelaBase.GetParametro(tbTara.CN_MAXIMA), this.FTaraTO.TaraMaxima);

            return parameters;

        }

        /// <summary>
        /// Método responsável por validar o dados da classe antes de serem salvos.
        /// </summary>
        public override void ValidaSalvar()
        {
            // Remote loads report the offending code through DadosInvalidosException. Interactive
            // saves get the generic required-field error.
            if (!this.ValidaCamposObrigatorios())
            {
                if (Funcoes.VerificaSeCargaRemota())
                    throw new DadosInvalidosException(string.Format(MensagemErro.Id50510, this.Codigo));
                else
                    throw new CampoObrigatorioException(MensagemErro.Id998);
            }

            // The code must lie between 1 and 250. This is checked before any tara range check.
            if (!this.ValidaCodigo(1, 250))
                throw new DadosInvalidosException(MensagemErro.Id16500);

            if (!Validador.TamanhoMaximoPermitido(this.FTaraTO.Descricao, 0, 20))
                throw new DadosInvalidosException(MensagemErro.Id16501);

            // A manual tara must itself lie in the scale range of 0.002 to 99.995. For example,
            // 0.001 is rejected.
            if (this.FTaraTO.TipoDeTara == TipoDeTaraEnum.Manual
                && !Validador.ValidaIntervalo(this.FTaraTO.Tara, 0.002m, 99.995m))
                throw new DadosInvalidosException(MensagemErro.Id16502);

            // A non-manual tara must be strictly below its maximum. A tara equal to the maximum is
            // rejected.
            if (this.FTaraTO.TipoDeTara != TipoDeTaraEnum.Manual && this.FTaraTO.Tara >= this.FTaraTO.TaraMaxima)
                throw new DadosInvalidosException(MensagemErro.Id116756);

            if (this.FTaraTO.TipoDeTara != TipoDeTaraEnum.Manual
                && !Validador.ValidaIntervalo(this.FTaraTO.Tara, 0.002m, 99.995m)
                && !Validador.ValidaIntervalo(this.FTaraTO.TaraMaxima, 0.002m, 99.995m))
                throw new DadosInvalidosException(MensagemErro.Id16502);

            // The record is always stamped with the local save time, so any Data value set by a
            // caller is replaced.
            this.FTaraTO.Data = DateTime.Now;
            base.ValidaSalvar();
        }

        /// <summary>
        /// verifica se os campos obrigatórios foram informados.
        /// </summary>
        /// <returns>true: campo informado<br />false: campo não informado.</returns>
        private bool ValidaCamposObrigatorios()
        {
            // A negative tara counts as missing, while zero passes this check. Codigo must not be
            // null, because Trim is called on it.
            return !(this.FTaraTO.Codigo.Trim().Equals(string.Empty)
                     || this.FTaraTO.Tara < 0.0m);
        }

        /// <summary>
        /// Popula uma coleção de AbstractTO que são referentes a todos os registros do 
        /// banco de dados para esta classe.
        /// </summary>
        /// <returns>Lista de objetos do tipo AbstractTO</returns>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> listaPendrives = new List<AbstractTO>();

            DataSet selecionaPendrives = this.Seleciona(this.SQLObj.QuerySelecionaTodos);
            if (selecionaPendrives.Tables.Count > 0)
            {
                foreach (DataRow dR in selecionaPendrives.Tables[0].Rows)
                {
                    listaPendrives.Add(this.MontaTO(dR));
                }
            }

            return listaPendrives;
        }

        /// <summary>
        /// Método responsável por montar um TaraTO a partir de uma linha de um DataRow.
        /// </summary>
        /// <param name="drAtual">Linha do DataRow que referencia a tabela de Tara</param>
        /// <returns>Objeto do tipo TaraTO</returns>
        internal TaraTO MontaTO(DataRow drAtual)
        {
            TaraTO taraTO = new TaraTO();

            taraTO.Codigo = drAtual[tbTara.CN_COD_TARA].ToString();
            taraTO.Descricao = System.Convert.ToString(drAtual[tbTara.CN_DESCRICAO]);
            taraTO.Tara = System.Convert.ToDecimal(drAtual[tbTara.CN_TARA]);
            taraTO.Data = System.Convert.ToDateTime(drAtual[tbTara.CN_DATA]);
            // A null type column is read as Automatica, and a null maximum is read as zero. Older
            // rows without these columns therefore load as automatic taras.
            taraTO.TipoDeTara = (TipoDeTaraEnum)Metodos.DBNullAsInt(drAtual[tbTara.CN_TIPO], (int)TipoDeTaraEnum.Automatica);
            taraTO.TaraMaxima = Metodos.DBNullAsDecimal(drAtual[tbTara.CN_MAXIMA], decimal.Zero);
            return taraTO;
        }
        #endregion

        #region Métodos Exclusivos
        /// <summary>
        /// Método responsável por excluir tara associda a balança.
        /// </summary>
        public void ExcluiRelacionamentoBalanca()
        {

            // All six parameters are built, but the statement reads only @TAR_CODIGO. The delete
            // therefore depends only on FTaraTO.Codigo.
            SqlParameter[] parameters = this.ObtemParametros();
            const string QUERY_EXCLUI_RELACIONAMENTO_BALANCA =
                       "DELETE FROM tbBalTara WHERE TAR_CODIGO = @TAR_CODIGO ";

            this.Executa(QUERY_EXCLUI_RELACIONAMENTO_BALANCA, parameters, false);

        }

        /// <summary>
        /// Método responsável por excluir registro na base de dados de acordo
        /// como identificador principal.
        /// </summary>
        /// <returns>true: Se realizado exclusão<br />false: Caso contrário.</returns>
        public override bool Exclui()
        {
            // All three deletions below run in one transaction on the facade. A failure at any
            // step rolls back the scale links and the item links along with the tara record.
            TransactionFacade facade = TransactionFacade.ObtemInstancia(this);

            ItemNegocio itemNegocio = facade.Fabrica<ItemNegocio>(this.NumeroUnidadeNegocio);
            try
            {
                this.AbreConexao();

                //controla uma transação dentro da persistencia
                facade.BeginTransaction();

                //exclui relacionamento entre a entidade e tara
                //que é permitida somente na janela(balança)...
                this.ExcluiRelacionamentoBalanca();

                //desassocia tara posteriormente associada...
                itemNegocio.CodTara = Convert.ToInt32(Codigo);
                List<AbstractTO> itensTOs = itemNegocio.SelecionaTOsPorTara();
                itemNegocio.DesassociaTara(itensTOs, Codigo);

                // If the base delete reports false, the link deletions done above are rolled back
                // as well.
                if (!base.Exclui())
                {
                    facade.RollBackTransaction();
                    return false;
                }

                facade.CommitTransaction();
            }
            catch (Exception ex)
            {
                facade.RollBackTransaction();
                TrataErro(ex);
                return false;
            }
            finally
            {
                this.FinalizaConexao();
            }

            return true;
        }

        /// <summary>
        /// Arredonda o valor de tara a partir de 4ª casa decimal, quando este valor
        /// termina em 1,3,7 ou 9, sendo que devem ser tratadas diferentes situações
        /// como por exemplo quando estiver como 9.999.
        /// Este tratamento é necessário devido ao sistema operacional de balança realizar este arredondamento
        /// da tara, desta forma garante que o valor do objeto de persistência seja o mesmo valor que
        /// existe no banco de dados do sistema operacional.
        /// Caso tara não atenda as condições será retornado o mesmo valor.
        /// </summary>
        /// <param name="valorTara">Valor de tara</param>
        /// <returns>Valor da tara arredondado quanto atende as condições</returns>
        public string ArredondaValorTara(string valorTara)
        {
            if (!string.IsNullOrEmpty(valorTara))
            {
                decimal tara;

                if (decimal.TryParse(valorTara, out tara))
                {
                    // The scale firmware keeps these two top values differently from the
                    // odd-last-digit rule below, so they are returned as fixed strings before that
                    // rule runs. They are formatted with the current culture, like the parsed
                    // input.
                    if (tara == 9.999m)
                        return 9.995.ToString();

                    if (tara == 99.999m)
                        return 99.95.ToString();

                    // The separator comes from the current culture, the same culture
                    // decimal.TryParse used above. If the input was written with a different
                    // separator, pos is -1 and the value is returned unchanged.
                    int pos = valorTara.IndexOf(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

                    // The rule applies only to strings of at least five characters that contain a
                    // separator, for example "1.231". Shorter strings such as "1.23" are returned
                    // as given.
                    if (valorTara.Length >= 5 && pos != -1)
                    {
                        // This takes the last character as a digit. TryParse has already
                        // succeeded, so for plain decimal text that character is a digit.
                        var ultimoValor = Convert.ToInt32(valorTara.Remove(0, valorTara.Length - 1));
                        switch (ultimoValor)
                        {
                            case 1:
                            case 3:
                            case 7:
                            case 9:
                            {
                                // An odd last digit of 1, 3, 7 or 9 is moved up by one thousandth,
                                // for example "1.231" becomes 1.232 and "2.507" becomes 2.508.
                                // Digits 5 and the even digits keep their value.
                                tara = tara + 0.001M;
                                return tara.ToString();
                            }
                        }
                    }
                }
            }
            return valorTara;
        }

        /// <summary>
        /// Método responsável por atualizar as informações de tara a partir da balança,pois é realizado a atualizacao
        /// do estado da balança automaticamente.
        /// </summary>
        internal override void Atualiza()
        {
            TransactionFacade facade = TransactionFacade.ObtemInstancia(this);
            BalancaTaraNegocio balancaTaraNegocio = facade.Fabrica<BalancaTaraNegocio>(this.NumeroUnidadeNegocio);
            // The tara row is saved first. Then every scale holding this code is marked for
            // update, so the scales pick up the new value.
            base.Atualiza();

            // Codigo must parse as an integer here.
            balancaTaraNegocio.AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.Atualizar);
        }

        /// <summary>
        /// Método responsável por consultar TarasTOs não associadas a balanca.
        /// </summary>
        /// <returns>Lista de TarasTOs</returns>
        public List<TaraTO> ConsultaTarasNaoAssociadasBalanca(List<string> listaAssociacaoEntidade)
        {
            List<TaraTO>  listaTO = null;

            DataSet dataSet = Seleciona("SELECT * FROM TBTARA TAR " +
                                        "WHERE TAR.TAR_CODIGO not IN (" +
                                        " SELECT TAR.TAR_CODIGO " +
                                        "          FROM TBTARA TAR, TBBALTARA BALTAR " +
                                        "          WHERE TAR.TAR_CODIGO = BALTAR.TAR_CODIGO) ");

            // The result is null when the query returns no table, and an empty list when the table
            // has no rows. Callers must handle both cases.
            if (dataSet.Tables.Count > 0)
            {
                listaTO = new List<TaraTO>();
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    // The progress bar advances once per row read, including rows that are skipped
                    // because they are in listaAssociacaoEntidade.
                    BarraProgresso.IncrementaProgresso();
                    // Codes already present in listaAssociacaoEntidade are left out, in addition
                    // to those linked in tbBalTara.
                    if (!listaAssociacaoEntidade.Contains(dr[tbTara.CN_COD_TARA].ToString()))
                    {
                        listaTO.Add(this.MontaTO(dr));
                    }
                }
            }

            return listaTO;
        }

        /// <summary>
        /// Método responsável por consultar TarasTOs associadas a balanca.
        /// </summary>
        /// <returns>Lista de TarasTOs</returns>
        public List<AbstractTO> ConsultaTarasAssociadasBalanca(int codigoBalanca)
        {
            // 100 applies only if the capacity lookup leaves it unchanged. In practice it is
            // replaced by the quantity the scale model allows for taras.
            int tarasMax= 100;
            using (var limiteDados = new LimiteDadosNegocio(this.NumeroUnidadeNegocio))
            {
                limiteDados.Link(this);
                using (var balancaNegocio = new BalancaNegocio(this.NumeroUnidadeNegocio))
                {
                    balancaNegocio.Link(this);
                    var balanca = balancaNegocio.SelecionaPorCodigo(codigoBalanca, false);
                    var capacidade = limiteDados.ConsultaCapacidade(TipoDadoEnum.Tara, balanca);
                    tarasMax = capacidade.QtdPermitida;
                }
            }

            List<AbstractTO> listaTO = null;
            SqlParameter[] parameterBT =
                new SqlParameter[]
                    {
                        new SqlParameter("@BAL_CODIGO", codigoBalanca),
                        new SqlParameter("TAR_MAX_COD_TARA", tarasMax)
                    };

            // Only codes up to the scale's allowed quantity are returned. For example, with a
            // capacity of 50, tara 51 is skipped even when it is linked to the scale.
            using (DataSet dataSet = this.Seleciona("SELECT * FROM TBTARA TAR " +
                                        "JOIN TBBALTARA BALTAR ON TAR.TAR_CODIGO = BALTAR.TAR_CODIGO " +
                                        "WHERE BALTAR.BAL_CODIGO = @BAL_CODIGO and TAR.TAR_CODIGO <= @TAR_MAX_COD_TARA", parameterBT))
            {

                if (dataSet.Tables.Count > 0)
                {
                    listaTO = new List<AbstractTO>();
                    foreach (DataRow dr in dataSet.Tables[0].Rows)
                        listaTO.Add(this.MontaTO(dr));
                }


                return listaTO;
            }
        }

        /// <summary>
        /// Popula o objeto do tipo TaraTO apartir do código de Tara.
        /// </summary>
        /// <param name="codTara">Código do Tara</param>
        /// <returns>Objeto do tipo TaraTO</returns>
        public TaraTO SelecionaPorCodigo(int codTara)
        {
            // When no row matches, an empty TaraTO is returned instead of null.
            TaraTO taraTO = new TaraTO();

            // This parameter uses the bare column name, unlike ObtemParametros, which goes through
            // TabelaBase.GetParametro.
            SqlParameter[] parameterTar = new SqlParameter[] { new SqlParameter(tbTara.CN_COD_TARA, codTara) };

            DataSet dataSet = this.Seleciona(this.SQLObj.QuerySelecionaPorCodigo, parameterTar);
            if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
            {
                taraTO = this.MontaTO(dataSet.Tables[0].Rows[0]);
            }

            return taraTO;
        }

        /// <summary>
        /// Método responsável por criar uma IDictionary com todos os TOs de TaraTO da tabela tara
        /// </summary>
        /// <returns> IDictionary com os registros</returns>
        internal IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            IDictionary<string, AbstractTO> taras = new Dictionary<string, AbstractTO>();
            DataSet dataSet = this.Seleciona(SQLObj.QuerySelecionaTodos);
            if (dataSet.Tables.Count > 0)
            {
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    TaraTO taraTO = MontaTO(dr);
                    // Dictionary.Add throws ArgumentException if two rows share the same code.
                    taras.Add(taraTO.Codigo, taraTO);
                }
            }
            return taras;
        }
        #endregion

        #region Metodo IExportaDadosBalancaFTP implementado

        /// <summary>
        /// Exporta a tara.
        /// </summary>
        /// <param name="exportaArquivoTO">To referente a exportação</param>
        public void ExportaTara(ExportaArquivoTO exportaArquivoTO)
        {
            // The export always sends every tara in the table, not only those linked to one scale.
            List<AbstractTO> taras = this.SelecionaTOs();

            ExportacaoTara exportacaoTara = new ExportacaoTara(exportaArquivoTO, new LayoutArquivoTara(), this.NumeroUnidadeNegocio);
            exportacaoTara.Exporta(taras);
        }

        #endregion

        #region Consulta

        /// <summary>
        /// Realiza a consulta dos dados de tara
        /// </summary>
        /// <param name="filtroRelatorioTO">Filtro de consulta</param>
        /// <returns>DataTable com os registros de tara</returns>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            // The filter is not applied, so the report always lists every tara.
            return this.AjustaDataTable(this.Seleciona(SQLObj.QuerySelecionaTodos));
        }

        /// <summary>
        /// Realiza o ajuste do dataset para datatable.
        /// </summary>
        /// <param name="dsTara">DataSet com todos os registros de tara</param>
        /// <returns>DataTable para a montagem da tela de relatórios</returns>
        private DataTable AjustaDataTable(DataSet dsTara)
        {
            DataTable dtTara = new DataTable();
            dtTara.Columns.Add("Codigo", 0.GetType());
            dtTara.Columns.Add("Descricao", string.Empty.GetType());
            dtTara.Columns.Add("Tara", string.Empty.GetType());
            dtTara.Columns.Add("Data", DateTime.MinValue.GetType());
            dtTara.Columns.Add("TipoDeTara", typeof(int));
            dtTara.Columns.Add("TipoDeTaraDescricao", typeof(string));
            dtTara.Columns.Add("TaraMaxima", typeof(decimal));

            DataRow drAtualTara = null;
            // Each row is added only when the next one starts or after the loop ends, so the last
            // row is never lost. Tables[0] must exist, or an exception is thrown here.
            foreach (DataRow dr in dsTara.Tables[0].Rows)
            {
                if (drAtualTara != null)
                {
                    dtTara.Rows.Add(drAtualTara);
                }

                drAtualTara = dtTara.NewRow();

                drAtualTara["Codigo"] = Convert.ToInt32(dr["TAR_CODIGO"]);
                drAtualTara["Descricao"] = dr["TAR_DESCRICAO"].ToString();
                drAtualTara["Tara"] = dr["TAR_TARA"].ToString();
                // The date passes through its string form. This round trip depends on the current
                // culture.
                drAtualTara["Data"] = DateTime.Parse(dr["TAR_DATA"].ToString());
                drAtualTara["TipoDeTara"] = 0;

                int tipoTarada;
                // If the type cannot be parsed, it stays 0 and the description column stays null.
                // Type 0 gets tag 116755, and any other number gets tag 116757.
                if (int.TryParse(dr["TAR_TIPO"].ToString(), out tipoTarada))
                {
                    drAtualTara["TipoDeTara"] = tipoTarada;
                    if (tipoTarada == 0)
                        drAtualTara["TipoDeTaraDescricao"] = TraducaoAlnolor.ObtemInstancia().TraduzTag(116755);
                    else
                        drAtualTara["TipoDeTaraDescricao"] = TraducaoAlnolor.ObtemInstancia().TraduzTag(116757);
                }
                drAtualTara["TaraMaxima"] = 0;

                decimal taraMaxima;
                // A null or unparsable maximum leaves the value at 0.
                if (decimal.TryParse(dr["TAR_MAXIMA"].ToString(), out taraMaxima))
                    drAtualTara["TaraMaxima"] = taraMaxima;
            }

            if (drAtualTara != null)
            {
                dtTara.Rows.Add(drAtualTara);
            }

            return dtTara;
        }

        #endregion
    }
}
