namespace Alnolor.MGV7.Negocio.Importacao
{
  using System;
  using System.Collections.Generic;
  using Alnolor.MGV7.Comuns;
  using Alnolor.MGV7.Comuns.Enums;
  using Alnolor.MGV7.Comuns.Exceptions;
  using Alnolor.MGV7.Comuns.TOs;
  using Alnolor.MGV7.Comuns.Utils;
  using Alnolor.MGV7.Negocio.Persistencia;

  internal class ImportacaoGlaciamento : ImportacaoTemplateAbstract
  {
    //Armazena os glaciamentos, que encontram-se previamente cadastrados no banco
    private IDictionary<string, AbstractTO> FListaGlaciamentosCadastrados;

    /// <summary>
    /// Loads on first access and keeps the result for the life of the instance, so saves made
    /// during this import do not refresh it. It is keyed by the code string, which
    /// SalvaPercentualGlaciamento matches against each file record's Codigo.
    /// </summary>
    public IDictionary<string, AbstractTO> ListaGlaciamentosCadastrados
    {
      get
      {
        if (FListaGlaciamentosCadastrados == null)
        {
          PercentualGlaciamentoNegocio pctNeg = new PercentualGlaciamentoNegocio(NumeroUnidadeNegocio);
          pctNeg.Conexao = ConexaoBD;
          FListaGlaciamentosCadastrados = pctNeg.SelecionaDicionarioTOs();
        }
        return FListaGlaciamentosCadastrados;
      }
    }

    public ImportacaoGlaciamento(ILayoutArquivo layoutArquivo, int unidadeNegocio)
      : base(layoutArquivo,unidadeNegocio)
    {
      this.LogErro.NomeArquivoLogImportacao = "ErroImportacaoGlaciamento.log";
      this.LogErro.NumeroUnidadeNegocio = unidadeNegocio;
    }

    protected override string DescricaoEntidade()
    {
      return TraducaoAlnolor.TraduzTagCache("64511");
    }

    protected override void ProcessaImportacao(List<AbstractTO> lstAbstractTO)
    {

      EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), lstAbstractTO.Count, "116601"); //Glaciamento
      BarraProgresso.ExibeProgresso("116601"); 
      BarraProgresso.CalculaIncremento(lstAbstractTO.Count);
      PercentualGlaciamentoNegocio pctNeg = new PercentualGlaciamentoNegocio(NumeroUnidadeNegocio);
      pctNeg.Conexao = ConexaoBD;

      // Holds, keyed by code, only the records whose code is not in the duplicate list.
      Dictionary<string, AbstractTO> ListaSemDuplicidade = new Dictionary<string, AbstractTO>();

      //Busca a codição de troca de códigos duplicados no arquivo
      Dictionary<string, int> ListaDuplicidade = ListaCodigosDuplicados(lstAbstractTO);
      // Tracks codes already logged. For example, a code appearing three times produces one log
      // entry, and none of its three records is imported.
      Dictionary<string, int> ListaDuplicidadeErroGerado = new Dictionary<string, int>();

      // The foreach casts each element to PercentualGlaciamentoTO, so any other TO type in the
      // list throws InvalidCastException.
      foreach (PercentualGlaciamentoTO item in lstAbstractTO)
      {
        EstadoImportNegocio.IncrementaProcesso(); // Numero de registros do arquivo
        BarraProgresso.IncrementaProgresso();

        if (ListaDuplicidade.ContainsKey(item.Codigo))
        {
          if(!ListaDuplicidadeErroGerado.ContainsKey(item.Codigo))
          {
            ListaDuplicidadeErroGerado.Add(item.Codigo,0);
            LogErro.GravaLogErro("64510", item.Codigo);
          }
        }
        else 
        {
          // Add throws on a repeated key, so this relies on ListaDuplicidade holding every code
          // that occurs more than once.
          ListaSemDuplicidade.Add(item.Codigo, item);
        }
      }
      BarraProgresso.FinalizaProgresso();

      // In complete upkeep (TODOS), registered percentages missing from the file are detached from items
      // and deleted before the imported ones are saved.
      if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Glaciamento] == ManutencaoArquivoEnum.TODOS)
      {
        ExclusaoEntidadesTO exclusaoEntidadesTO = new ExclusaoEntidadesTO();
        // Materialises the cached values into a new list, so the exclusion step works on its own
        // list object.
        exclusaoEntidadesTO.ListaEntidadesCadastradas = new List<AbstractTO>(this.ListaGlaciamentosCadastrados.Values);//Duplo valor do dicionário pois a coleção de dados dos cadastrados não é mudada no decorrer da importação.
        exclusaoEntidadesTO.ListaEntidadesImportadas = Funcoes.CriaDicionarioAbstractTO(ListaSemDuplicidade.Values);
        exclusaoEntidadesTO.TagMensagemExibicao = "64511";
        exclusaoEntidadesTO.NomeTabela = new Comuns.BD_SQL.Tabela.tbPercentualGlaciamento().Nome;
        exclusaoEntidadesTO.NomeColuna = "PGL_CODIGO";
        // Runs before ProcessaExclusaoIncluindo so that no item still points at a percentage that
        // is about to be removed.
        DesassociaItem(exclusaoEntidadesTO);
        base.ProcessaExclusaoIncluindo(exclusaoEntidadesTO, pctNeg);
      }

      Salva(ListaSemDuplicidade);
    }

    /// <summary>
    /// For each registered percentage whose code is absent from the imported set, it clears that
    /// percentage from items. All items are loaded lazily, only when the first such percentage is
    /// found, and the same list is shared by every DesassociaGlaciamento call.
    /// </summary>
    private void DesassociaItem(ExclusaoEntidadesTO exclusaoEntidadesTO)
    {
      ItemNegocio itemNeg = new ItemNegocio(NumeroUnidadeNegocio);
      itemNeg.Conexao = ConexaoBD;
      List<AbstractTO> todosItens = null;

      foreach (PercentualGlaciamentoTO pct in exclusaoEntidadesTO.ListaEntidadesCadastradas)
      {
        // The imported dictionary is looked up by an int key here, so a registered code that is
        // not numeric makes Convert.ToInt32 throw FormatException.
        if (!exclusaoEntidadesTO.ListaEntidadesImportadas.ContainsKey(Convert.ToInt32(pct.Codigo)))
        {
          if (todosItens == null)
          { todosItens = itemNeg.SelecionaTOs(); }

          itemNeg.DesassociaGlaciamento(todosItens, pct.Codigo);
        }
      }
    }

    private void Salva(Dictionary<string, AbstractTO> listaRegistroSemDuplicidade)
    {
      // The progress counters are started only for a non-empty set. With zero records the loop
      // does nothing, but FinalizaProgresso is still called.
      if (listaRegistroSemDuplicidade.Count > 0)
      {
        EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), listaRegistroSemDuplicidade.Count, "64511");
        BarraProgresso.ExibeProgresso("64511"); 
        BarraProgresso.CalculaIncremento(listaRegistroSemDuplicidade.Count);
      }
        foreach (AbstractTO entidade in listaRegistroSemDuplicidade.Values)
        {
          EstadoImportNegocio.IncrementaProcesso(); // Numero de registros do arquivo
          BarraProgresso.IncrementaProgresso();
          SalvaPercentualGlaciamento(entidade);
        }
        BarraProgresso.FinalizaProgresso();
      }

    /// <summary>
    /// A code absent from the registered set becomes an insert. An existing code is updated only
    /// when GlaciamentoAlterado sees a difference, and the record is stamped with the current time.
    /// Failures are caught per record: DadosInvalidosException logs its translated message, and any
    /// other exception logs tag 116789 with the code plus the exception text. The loop in Salva
    /// then continues with the next record.
    /// </summary>
    private void SalvaPercentualGlaciamento(AbstractTO entidade)
    {
      try
      {
        PercentualGlaciamentoTO pgl = (PercentualGlaciamentoTO)entidade;
        PercentualGlaciamentoNegocio pctNeg = new PercentualGlaciamentoNegocio(NumeroUnidadeNegocio);
        pctNeg.Conexao = ConexaoBD;
        bool alterouGlaciamento = true;
        
        if (!ListaGlaciamentosCadastrados.ContainsKey(pgl.Codigo))
        { pctNeg.NovoRegistro = true; }
        else
        {
          PercentualGlaciamentoTO pglCadastrada = (PercentualGlaciamentoTO)ListaGlaciamentosCadastrados[pgl.Codigo];
          pctNeg.NovoRegistro = false;
          alterouGlaciamento = GlaciamentoAlterado(pglCadastrada, pgl);
        }

        if (alterouGlaciamento)
        {
          pctNeg.FPercentualGlaciamentoTO = pgl;
          pctNeg.FPercentualGlaciamentoTO.Data = DateTime.Now;
          pctNeg.Salva();
        }
      }
      catch (DadosInvalidosException di)
      {
        InformacoesLog logTO = new InformacoesLog();
        logTO.TagOuMensagem = di.MensagemTraduzida;
        LogErro.RegistraLog(logTO);
      }
      catch (Exception ex)
      {
        LogErro.GravaLogErro(string.Format(TraducaoAlnolor.TraduzTagCache(116789), entidade.Codigo) + " " + ex.Message);
      }
    }

    /// <summary>
    /// Returns true if code, description or percentage differ. For example, a registered record
    /// with percentage 10.5 and the same description as the file row yields false, so nothing is
    /// saved.
    /// </summary>
    private bool GlaciamentoAlterado(PercentualGlaciamentoTO percentualCadastrado, PercentualGlaciamentoTO percentualTO)
    {
      return percentualTO.Codigo != percentualCadastrado.Codigo ||
              percentualTO.Descricao != percentualCadastrado.Descricao ||
              percentualTO.Percentual != percentualCadastrado.Percentual;
    }
  }
}
