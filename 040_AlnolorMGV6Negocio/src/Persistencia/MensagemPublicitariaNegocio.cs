using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Importacao;
using System.IO;

namespace Alnolor.MGV6.Negocio.Persistencia
{

    /// <summary>
    /// Classe de Negócio para manipular as Informações da MensagemPublicitaria no Banco de Dados
    /// </summary>
    /// <remarks>Classe MensagemPublicitariaNegocio</remarks>
    public class MensagemPublicitariaNegocio : AbstractNegocio, IInformacoesEntidade, IConsultaRelatorioNegocio
    {
  #region Atributos
        /// <summary>
        /// Holds ten line slots by default; ValidaSalvar rejects an array longer than ten, and
        /// LimpaCampos resets each slot in place without changing the length.
        /// </summary>
        private MensagemLinhaTO[] FListaLinha = new MensagemLinhaTO[10];


        public MensagemLinhaTO[] ListaLinha
        {
            get { return FListaLinha; }
            set { FListaLinha = value; }
        }

        private MensagemPublicitariaTO FMensagemPublicitaria = new MensagemPublicitariaTO();


        public MensagemPublicitariaTO MensagemPublicitaria
        {
            get { return FMensagemPublicitaria; }
            set { FMensagemPublicitaria = value; }
        }

      private Dictionary<string, string> FMsgPublicitariaDetalhada = new Dictionary<string, string>();
    #endregion

        /// <summary>
        /// Builds the detail text once per code and caches it for later calls. The cache is never
        /// cleared, so edits saved afterwards are not shown for a code that was already displayed.
        /// </summary>
        public string Exibe(string codigo)
        {
            if (FMsgPublicitariaDetalhada.ContainsKey(codigo))
            {
                return FMsgPublicitariaDetalhada[codigo];
            }
            else
            {
                // The code must parse as an int. SelecionaPorCodigo returns null when no row
                // matches, and the next lines would then fail on f.
                MensagemPublicitariaTO f = SelecionaPorCodigo(Convert.ToInt32(codigo));
                StringBuilder sb = new StringBuilder();
                string texto = TraducaoAlnolor.TraduzTagCache(87502, "");

                sb.AppendLine(string.Format(TraducaoAlnolor.TraduzTagCache(87501, ""), f.Codigo));
                sb.AppendLine();

                // Only active lines are listed. Line numbers are printed as stored, so gaps appear
                // where lines are inactive.
                foreach (MensagemLinhaTO linha in f.ListaMensagemLinha)
                {
                    if (linha.Ativado)
                    {
                        sb.AppendLine(string.Format(texto, linha.NumeroDaLinha, linha.Descricao));
                    }
                }

                FMsgPublicitariaDetalhada.Add(codigo, sb.ToString());

                return sb.ToString();
            }
            
        }

        /// <summary>
        /// When several rows come back, the last row wins, because each iteration overwrites the
        /// previous result.
        /// </summary>
        private MensagemPublicitariaTO SelecionaPorCodigo(int codMensagem)
        {
            MensagemPublicitariaTO msgPublicitariaTo = null;

            //Chama StoredProcedure
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@MSG_CODIGO", codMensagem);


            // Retorna o Data Set Resultante
            DataSet ds = this.Seleciona("selecionarPorCodigo", parametros);

            // Verifica se encontrou resultados
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    msgPublicitariaTo = (MensagemPublicitariaTO)MontaTO(row);
                }
            }

            return msgPublicitariaTo;
        }

        ///<summary>
        ///Configura a classe de acordo com o Banco de Dados
        ///</summary>
        private void ConstroiClasse()
        {
            Tabela = "tbMensagem";
            Chave = "MSG_CODIGO";
        }
        public MensagemPublicitariaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }
        public MensagemPublicitariaNegocio() : base()
        {
            ConstroiClasse();
        }
        /// <summary>
        /// Realiza a persistencia da Mensagem do objeto MensagemPublicitaria
        /// </summary>
        /// <returns>Indica se a persistencia realizou com sucesso.</returns>
        public override bool Salva()
        {
            // The line entity comes from the same transaction facade, so its deletes and inserts
            // commit or roll back together with the header row.
            TransactionFacade trans = TransactionFacade.ObtemInstancia(this);
            MensagemLinhaNegocio mLinha = trans.Fabrica<MensagemLinhaNegocio>(this.NumeroUnidadeNegocio);

            try
            {
                AbreConexao();
                trans.BeginTransaction();

                // A null message or a null code both become an empty Codigo before the base save
                // runs.
                Codigo = MensagemPublicitaria == null ? string.Empty : (string.IsNullOrEmpty(MensagemPublicitaria.Codigo) ? string.Empty : MensagemPublicitaria.Codigo);

                if (!base.Salva())
                {
                    trans.RollBackTransaction();
                    return false;
                }

                // Every existing line is deleted first and the kept lines are reinserted, so slots
                // that are now blank disappear from the database. Convert.ToInt32 throws here if
                // the code is empty, and the outer catch then rolls back.
                mLinha.ExcluiTodasAsLinhas(Convert.ToInt32(Codigo));

                foreach (MensagemLinhaTO linha in ListaLinha)
                {
                    // A slot is kept if it is active or has text. A null Descricao throws at this
                    // point.
                    if (linha.Ativado || !linha.Descricao.Equals(string.Empty))
                    {
                        mLinha.Codigo = linha.Codigo;
                        mLinha.MensagemLinha.Codigo = linha.Codigo;
                        mLinha.MensagemLinha.CodMsgPublicitaria = Convert.ToInt32(MensagemPublicitaria.Codigo);
                        mLinha.MensagemLinha.Descricao = linha.Descricao;
                        mLinha.MensagemLinha.NumeroDaLinha = linha.NumeroDaLinha;
                        mLinha.MensagemLinha.Ativado = linha.Ativado;
                        mLinha.MensagemLinha.MsgCorFonte = linha.MsgCorFonte;
                        mLinha.MensagemLinha.MsgCorFundo = linha.MsgCorFundo;

                        // Always inserts, even when the line already had a code, because all of
                        // the old rows were deleted above.
                        mLinha.NovoRegistro = true;
                        if (!mLinha.Salva())
                        {
                            trans.RollBackTransaction();
                            return false;
                        }
                        // A new line gets its generated code written back into ListaLinha, so a
                        // second save in the same session reuses that code.
                        if (linha.Codigo.Equals(string.Empty))
                        {
                                mLinha.MensagemLinha.Codigo = mLinha.RecuperaCodigo(); 
                                linha.Codigo = mLinha.MensagemLinha.Codigo;
                        }
                    }
                }

                trans.CommitTransaction();
            }
            catch (SqlException ex)
            {
                trans.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataErro(ex);
                return false;
            }
            catch (Exception ex)
            {
                trans.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                
                MensagemErroCadastro = ex.Message;

                // The exception is rethrown only when no error handler consumes the event;
                // otherwise the method returns false.
                if (!ChamaErroEvento())
                    throw ex;

                return false;
            }
            finally
            {
                FinalizaConexao();
            }

            return true;
        }

        /// <summary>
        /// Exclui a Mensagem do Banco de Dados com base no Código da mensagem
        /// </summary>
        public override bool Exclui()
        {
            TransactionFacade trans = TransactionFacade.ObtemInstancia(this);
            // Balances are detached inside the same transaction. A failed delete further down
            // therefore restores their links.
            BalancaNegocio balanca = trans.Fabrica<BalancaNegocio>(this.NumeroUnidadeNegocio);
            MensagemLinhaNegocio mLinha = trans.Fabrica<MensagemLinhaNegocio>(this.NumeroUnidadeNegocio);
            
            try
            {
                AbreConexao();
                trans.BeginTransaction();

                // Remove a mensagem publicitaria das balanças que a utilizam
                balanca.CodMsgPublicitaria = Convert.ToInt32(Codigo);
                // This runs before the base delete, so the message row is no longer referenced by
                // any balance when it is removed.
                balanca.DesassociaMensagemPublicitaria();

                // Tenta remover a mensagem publicitaria
                if (!base.Exclui())
                {
                    trans.RollBackTransaction();
                    return false;
                }
                
                //Se tudo ocorreu como esperado
                trans.CommitTransaction();
            }
            //Ocorreu um erro no processo de delete no banco de dados
            catch (SqlException ex)
            {
                trans.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                
                // Database errors are turned into a mapped message. Unlike Salva, this method
                // never rethrows, and it always returns false on error.
                MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(ex);

                ChamaErroEvento();

                return false;
            }
            // ocorreu um erro genérico
            catch (Exception e)
            {
                trans.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, e, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                
                MensagemErroCadastro = e.Message;
                
                ChamaErroEvento();

                return false;
            }
            finally
            {
                FinalizaConexao();
            }

            return true;
        }

        /// <summary>
        /// Atualiza os dados da MensagemPublicitaria com base no DataSet passado.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            // Verifica se há resultados
            if (dados.Tables[0].Rows.Count > 0)
            {
                // Se sim, pega a primeira linha de resultados;
                DataRow dc = dados.Tables[0].Rows[0];

                // ... e atualiza os dados do objeto
                Codigo = dc["MSG_CODIGO"].ToString();

                // The TO code is kept in step with the entity Codigo, because ObtemParametros
                // reads the code from the TO.
                MensagemPublicitaria.Codigo = Codigo;
                MensagemPublicitaria.Observacao = Convert.ToString(dc["MSG_OBSERVACAO"]);
                MensagemPublicitaria.Data = Convert.ToDateTime(dc["MSG_DATA"]);

                MensagemLinhaNegocio mLinha = new MensagemLinhaNegocio(NumeroUnidadeNegocio);
                mLinha.Link(this);

                // Replaces the whole array, so its length is whatever the line query returns and
                // not necessarily ten.
                ListaLinha =  mLinha.ConsultaPorCodMensagem(Codigo);
            }
            // Caso não haja dados, limpa os dados da mensagem
            else
            {
                LimpaCampos();
            }

            // Chama o evento, informando que os dados foram atualizados
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Atualiza os dados com base no TO
        /// </summary>
        public void AtualizaDados(MensagemPublicitariaTO mensagem)
        {
            if (mensagem != null)
            {
                // Atualiza os dados do objeto
                Codigo = mensagem.Codigo;

                MensagemPublicitaria.Codigo = mensagem.Codigo;
                MensagemPublicitaria.Observacao = mensagem.Observacao;
                MensagemPublicitaria.Data = mensagem.Data;

                // Uses the TO's line list as it is. A null ListaMensagemLinha throws here.
                ListaLinha = mensagem.ListaMensagemLinha.ToArray();
            }
            // Caso não haja dados, limpa os dados da mensagem
            else
            {
                LimpaCampos();
            }

            // Chama o evento, informando que os dados foram atualizados
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Limpa os dados da Mensagem
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;

            MensagemPublicitaria.Codigo = string.Empty;
            MensagemPublicitaria.Observacao = "";
            // The date is set to now only as a placeholder; ValidaSalvar sets it to now again
            // before saving.
            MensagemPublicitaria.Data = DateTime.Now;

            for (int i = 0; i < ListaLinha.Length; i++)
            {
                ListaLinha[i] = new MensagemLinhaTO();
            }

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Retorna os dados da Mensagem
        /// </summary>
        /// <returns>SqlParameter[] com o os nomes eo valor dos campos</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[3];

            parametros[0] = new SqlParameter("@MSG_CODIGO", MensagemPublicitaria.Codigo);
            parametros[1] = new SqlParameter("@MSG_OBSERVACAO", MensagemPublicitaria.Observacao);
            parametros[2] = new SqlParameter("@MSG_DATA", MensagemPublicitaria.Data);

            return parametros;
        }

        /// <summary>
        /// Verifica se o preenchimento está de acordo com as exigências
        /// </summary>
        public override void ValidaSalvar()
        {
            //Verifica se o codigo foi preenchido
            if (!CamposObrigatoriosPreenchidos())
                throw new CampoObrigatorioException("998");

            //Verifica a faixa de valores do código
            if (!ValidaCodigo(1, 99))
                throw new DadosInvalidosException("4500");

            // At least one line must be non-empty. Whitespace-only text counts as filled, despite
            // what the summary says.
            if (!VerificaDescricaoPreenchida())
                throw new DadosInvalidosException("4502");

            //Verifica o tamanho máximo de cada linha da mensagem
            foreach (MensagemLinhaTO linha in ListaLinha)
               if(!Validador.TamanhoMaximoPermitido(linha.Descricao, 1, 60))
                    throw new DadosInvalidosException("4501"); 
            
            // Checked after the per-line loop. An over-long array with a bad line reports 4501
            // rather than 4503.
            if(ListaLinha.Length > 10)
                throw new DadosInvalidosException("4503"); 

            // The stored date always becomes the time of the last save, whatever value was loaded.
            MensagemPublicitaria.Data = DateTime.Now; 

            base.ValidaSalvar();
        }

        /// <summary>
        /// Verifica se o campo descrição esta preenchido, inclusive se não tem espaços em branco
        /// </summary>
        public bool VerificaDescricaoPreenchida()
        {
            foreach (MensagemLinhaTO linha in ListaLinha)
                if (!String.IsNullOrEmpty(linha.Descricao))
                 return true; 
            return false; 
        }

        /// <summary>
        /// Verifica se os campos obrigatorios foram preenchidos.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos()
        {
            // A null Codigo throws here instead of failing validation.
            return !this.MensagemPublicitaria.Codigo.Trim().Equals(string.Empty);
        }

        /// <summary>
        /// Retorna a entidade MensagemPublicitariaNegocio como se fosse um TO.
        /// </summary>
        /// <returns>Retorna o TO com todos os MensagemPublicitaria existentes no DB</returns>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> msgPublicitarias = new List<AbstractTO>();

            //Chama StoredProcedure
            DataSet ds = this.Seleciona("selecionarTodos");

            // Verifica se encontrou resultados
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    MensagemPublicitariaTO msgPublicitariaTo = new MensagemPublicitariaTO();
                    msgPublicitariaTo.Codigo = row["MSG_CODIGO"].ToString();
                    msgPublicitariaTo.Observacao = Convert.ToString(row["MSG_OBSERVACAO"]);
                    msgPublicitariaTo.Data = Convert.ToDateTime(row["MSG_DATA"]);

                    msgPublicitarias.Add(msgPublicitariaTo);
                }
            }

            // Retorna a lista de Mensagens
            return msgPublicitarias;
        }

        /// <summary>
        /// Retorna a entidade MensagemPublicitariaNegocio como se fosse um TO 
        /// incluindo as mensagens da tabela tbMensagemLinha.
        /// </summary>
        /// <returns>Retorna o TO com todos os MensagemPublicitaria existentes no DB incluindo suas linhas</returns>
        public List<AbstractTO> SelecionaComMensagensTOs()
        {
            List<AbstractTO> msgPublicitarias = new List<AbstractTO>();

            ////Chama StoredProcedure
            DataSet ds = this.Seleciona("selecionarTodos");

            // Verifica se encontrou resultados
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    MensagemPublicitariaTO msgPublicitariaTo = (MensagemPublicitariaTO)MontaTO(row);

                    msgPublicitarias.Add(msgPublicitariaTo);
                }
            }
            // Retorna a lista de Mensagens
            return msgPublicitarias;
        }


    /// <summary>
    /// Seleciona MensagemPublicitaria retornado em um dicionario
    /// </summary>
    public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
    {
      IDictionary<string, AbstractTO> msgPublicitariasTo = new Dictionary<string, AbstractTO>();
      AbstractTO msgsTo;
      //Chama StoredProcedure
      DataSet ds = this.Seleciona("selecionarTodos");

      // Verifica se encontrou resultados
      if (ds.Tables.Count > 0)
      {
        foreach (DataRow row in ds.Tables[0].Rows)
        {
          msgsTo = MontaTO(row);
          // Dictionary.Add throws on a duplicate code, so codes returned by the query must be
          // unique.
          msgPublicitariasTo.Add(msgsTo.Codigo, msgsTo);
        }
      }
      // Retorna o dicionário de Mensagens
      return msgPublicitariasTo;
    }

    /// <summary>
    /// Formata o TO com informações vindas do Banco de dados
    /// </summary>
    /// <param name="dr">DataRow com os dados selecionados do Banco de dados</param>
    /// <param name="tbLinhaMsg">DataTable é utilizado qundo queremos reaproveitar uma msg.</param>
    /// <returns>TO preenchido com os dados selecionados</returns>
    internal AbstractTO MontaTO(DataRow dr, DataTable tbLinhaMsg = null)
    {
      // Opens a line query for every message unless tbLinhaMsg supplies the lines already loaded.
      MensagemPublicitariaTO msgPublicitariaTo = new MensagemPublicitariaTO();
      MensagemLinhaTO[] msgLinha;
      MensagemLinhaNegocio negocioLinha = new MensagemLinhaNegocio(NumeroUnidadeNegocio);
      negocioLinha.Link(this);
      
      msgPublicitariaTo.Codigo = dr["MSG_CODIGO"].ToString();
      msgPublicitariaTo.Observacao = dr["MSG_OBSERVACAO"].ToString();
      msgPublicitariaTo.Data = Convert.ToDateTime(dr["MSG_DATA"]);
      msgPublicitariaTo.ListaMensagemLinha = new List<MensagemLinhaTO>();
      msgLinha = negocioLinha.ConsultaPorCodMensagem(msgPublicitariaTo.Codigo, tbLinhaMsg);
      msgPublicitariaTo.ListaMensagemLinha.AddRange(msgLinha);

      return msgPublicitariaTo;
    }

    /// <summary>
    /// Importa uma Mensagem atraves do arquivo texto.
    /// </summary>
    /// <param name="stream">leitor do arquivo texto</param>
    /// <param name="qtdeLinhas">quantidade de linhas do arquivo</param>
    /// <param name="estadoImportacaoNegocio">estado da importação</param>
    public void ImportaMensagemPublicitaria(StreamReader stream, int qtdeLinhas, EstadoImportacaoNegocio estadoImportacaoNegocio)
    {
      try
      {
        AbreConexao();
        // Keeps one connection open for the whole import, so the importer and the relation restore
        // share Conexao.
        TrabalharDesconectado = false;

        // Guarda as associações das mensagens com as balanças
        DataSet dsRelacionamento = Seleciona("selecionarMSGPublicitariaBalancaRelacionamento", (SqlParameter[])null);

        ImportacaoMensagens importacao = new ImportacaoMensagens(new LayoutArquivoMensagens(), NumeroUnidadeNegocio);
        importacao.EstadoImportNegocio = estadoImportacaoNegocio;
        importacao.ConexaoBD = Conexao;
        importacao.Importa(stream, qtdeLinhas);

        // Restaura as associações
        if (dsRelacionamento.Tables[0].Rows.Count > 0)
        {
          // Each link is reapplied only after the import finishes. The table must contain
          // BAL_CODIGO and MSG_CODIGO.
          AssociarMensagemBalanca(dsRelacionamento.Tables[0]);
        }
      }
      finally
      {
        // Disconnected mode is restored even when the import throws.
        TrabalharDesconectado = true;
        FinalizaConexao();
      }
    }

    /// <summary>
    /// Associa as mensagens às balanças conforme os relacionamentos informados.
    /// </summary>
    /// <param name="dataTable">tabela com os códigos das balanças e das mensagens</param>
    private void AssociarMensagemBalanca(DataTable dataTable)
    {
      foreach (DataRow row in dataTable.Rows)
      {
        SqlParameter[] parametros = new SqlParameter[2];
        parametros[0] = new SqlParameter("BAL_CODIGO", row["BAL_CODIGO"]);
        parametros[1] = new SqlParameter("MSG_CODIGO", row["MSG_CODIGO"]);
        Executa("atualizaRelMSGPubliciaBalanca", parametros, false);
      }
    }

    /// <summary>
    /// Exporta mensagens para arquivo texto.
    /// </summary>
    /// <param name="exportaArquivoTO">TO que contém os dados de importação e exportação</param>
    public void ExportaMensagemPublicitaria(ExportaArquivoTO exportaArquivoTO)
    {
        // Cria Objeto e Chama o Método para Exportar o Arquivo
        ExportacaoMensagem exMensagem = new ExportacaoMensagem(exportaArquivoTO, new LayoutArquivoMensagens(), this.NumeroUnidadeNegocio);
        MensagemLinhaNegocio negocioLinha = new MensagemLinhaNegocio(NumeroUnidadeNegocio);
        negocioLinha.Link(this);

        List<AbstractTO> msgs = SelecionaTOs();
        List<AbstractTO> linhasMsg = negocioLinha.SelecionaTOs();
        List<AbstractTO> listaMsgPublicitaria = new List<AbstractTO>();

        foreach (MensagemPublicitariaTO mensagemTo in msgs)
        {
            // Ten slots indexed by NumeroDaLinha, so line numbers must be in the range 0 to 9 or
            // the assignment throws. Slots without a stored line stay null in the exported list.
            MensagemLinhaTO[] ArrayMensagemLinha = new MensagemLinhaTO[10];

            foreach (MensagemLinhaTO itemTo in linhasMsg)
            {
                // Compares each stored line with each message. The cost grows as messages times
                // lines.
                if (itemTo.CodMsgPublicitaria == Convert.ToInt32(mensagemTo.Codigo))
                {
                    ArrayMensagemLinha[itemTo.NumeroDaLinha] = itemTo;
                }
            }
            mensagemTo.ListaMensagemLinha = new List<MensagemLinhaTO>(ArrayMensagemLinha);
            listaMsgPublicitaria.Add(mensagemTo); 
        }               

        exMensagem.Exporta(listaMsgPublicitaria);  
        
    }

    #region IConsultaRelatorioNegocio Members

    public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
    {
      try
      {
        DataTable dt = new DataTable();
        DataRow drNovo = null;
        string _NumLinha;
        string estado;
        string descricao;
        TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
        int contNumLinha;
        IDictionary<string, AbstractTO> msgPublicitariasTo = new Dictionary<string, AbstractTO>();

        // The report produces one row per message, with the lines joined by CRLF inside each text
        // column so the columns line up.
        dt.Columns.Add("Codigo", 0.GetType());
        dt.Columns.Add("NumeroDaLinha", string.Empty.GetType());
        dt.Columns.Add("Estado", string.Empty.GetType());
        dt.Columns.Add("MensagemLinhas", string.Empty.GetType());
        dt.Columns.Add("Data", default(DateTime).GetType());
        msgPublicitariasTo = SelecionaDicionarioTOs();

        foreach (AbstractTO msg in msgPublicitariasTo.Values)
        {
          // A row is added only when the next message starts, and line 638 adds the last one. With
          // no messages the table stays empty.
          if (drNovo != null) dt.Rows.Add(drNovo);
          MensagemPublicitariaTO msgTO = (MensagemPublicitariaTO)msg;
          drNovo = dt.NewRow();
          drNovo["Codigo"] = msgTO.Codigo;
          drNovo["Data"] = msgTO.Data;
          contNumLinha = 1;
          _NumLinha = "";
          estado = "";
          descricao = "";
          foreach (MensagemLinhaTO linha in msgTO.ListaMensagemLinha)
          {
            // Line numbers count from 1 in list order and ignore the stored NumeroDaLinha. With
            // three lines the value is "1\r\n2\r\n3\r\n".
            _NumLinha = _NumLinha + contNumLinha + "\r\n";
            if (linha.Ativado)
              estado += "a";
            // Every line adds a CRLF, even inactive ones, so the state marks stay aligned with
            // their line numbers.
            estado += "\r\n";
            if (!string.IsNullOrEmpty(linha.Descricao))
              descricao += String.Format("{0} (Cor Fonte {1}, Cor Fundo {2})", linha.Descricao, linha.MsgCorFonte, linha.MsgCorFundo) + "\r\n";
            else
              descricao += "\r\n";
            contNumLinha++;

          }
          drNovo["NumeroDaLinha"] = _NumLinha;
          drNovo["Estado"] = estado;
          drNovo["MensagemLinhas"] = descricao;
        }
        if (drNovo != null) dt.Rows.Add(drNovo);
        return dt;
      }
      catch (SqlException ex)
      {
        LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
        TrataErro(ex);
        return null;
      }
      catch (Exception ex)
      {
        LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
        MensagemErroCadastro = ex.Message;

        if (!ChamaErroEvento())
          throw ex;

        return null;
      }
    }

    #endregion

    public void ImportaDataRow(DataRow row, DataSet dsDados)
    {
      AbstractTO to = MontaTO(row, dsDados.Tables["tbLinhasMensagem"]);
      this.AtualizaDados(to as MensagemPublicitariaTO);
      // An existing code updates the record and a missing code inserts it, so importing the same
      // row twice does not duplicate it.
      this.NovoRegistro = !this.EntidadeExiste();
      // A false save is turned into an exception so that the caller's import stops on the first
      // failure.
      if (!this.Salva())
        throw new Exception(MensagemErroCadastro);
    }

  }
}
