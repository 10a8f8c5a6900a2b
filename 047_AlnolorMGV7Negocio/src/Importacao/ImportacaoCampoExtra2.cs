using System;
using System.Collections.Generic;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
  /// <summary>
  /// Classe que implementa os métodos da interface de importação,
  /// referente a rotina de importação de Campos extras
  /// </summary>
  class ImportacaoCampoExtra2 : ImportacaoTemplateAbstract
  {
    /// <summary>
    /// One business object serves every saved record, so NovoRegistro and the field values are
    /// overwritten for each record.
    /// </summary>
    private CampoExtra2Negocio FNegocio;

    /// <summary>
    /// Stored records keyed by code are loaded on first access and never reloaded. Lookups
    /// therefore see the table as it stood before this import's first save.
    /// </summary>
    private IDictionary<string, AbstractTO> FListaCampoExtra2Cadastrados;

    private CampoExtra2Negocio Negocio
    {
      get
      {
        // Built on first use with the unit number and connection current at that moment.
        if (FNegocio == null)
        {
          FNegocio = new CampoExtra2Negocio(NumeroUnidadeNegocio);
          FNegocio.Conexao = ConexaoBD;
        }

        return FNegocio;
      }
    }

    private IDictionary<string, AbstractTO> ListaCampoExtra2Cadastrados
    {
      get
      {
        if (FListaCampoExtra2Cadastrados == null)
        {
          // The load goes through its own business instance rather than the shared Negocio.
          CampoExtra2Negocio campoExtra = new CampoExtra2Negocio(NumeroUnidadeNegocio);
          campoExtra.Conexao = ConexaoBD;

          FListaCampoExtra2Cadastrados = campoExtra.SelecionaDicionarioTOs();
        }

        return FListaCampoExtra2Cadastrados;
      }
    }

    public ImportacaoCampoExtra2(ILayoutArquivo layoutArquivo, int unidadeNegocio)
      : base(layoutArquivo, unidadeNegocio)
    {
      // Errors for this entity go to their own log file, tagged with the unit.
      LogErro.NomeArquivoLogImportacao = "ErroImportacaoCampoExtra2.log";
      LogErro.NumeroUnidadeNegocio = unidadeNegocio;
    }

    protected override void ProcessaImportacao(List<AbstractTO> lista)
    {
      EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");
      BarraProgresso.ExibeProgresso("116601");
      BarraProgresso.CalculaIncremento(lista.Count);

      Alnolor.MGV7.Negocio.Persistencia.BalancaNegocio balanca = new BalancaNegocio(NumeroUnidadeNegocio);
      balanca.Conexao = ConexaoBD;

      CampoExtra2Negocio campoExtra = Negocio;
      Dictionary<string, AbstractTO> listaSemDuplicadaAux = new Dictionary<string, AbstractTO>();
      // Holds codes reported as repeated. codigosDuplicados records which of them have already
      // been logged.
      Dictionary<string, int> listaDuplicadaAux = ListaCodigosDuplicados(lista);
      Dictionary<string, int> codigosDuplicados = new Dictionary<string, int>();

      for (int i = 0; i < lista.Count; i++)
      {
        AbstractTO fornecedorTOTemp = lista[i];
        EstadoImportNegocio.IncrementaProcesso();
        BarraProgresso.IncrementaProgresso();

        string codigo = RetiraZeroEsquerda(fornecedorTOTemp.Codigo);

        // Every occurrence of a repeated code is skipped, including the first one. If "7" appears
        // twice, neither record is imported and "7" is logged once.
        if (listaDuplicadaAux.ContainsKey(codigo))
        {
          if (!codigosDuplicados.ContainsKey(codigo))
          {
            codigosDuplicados.Add(codigo, 0);
            InformacoesLog informacoesLog = new InformacoesLog();
            string msgLog = TraducaoAlnolor.TraduzTagCache("47505");
            informacoesLog.Codigo = codigo;
            informacoesLog.TagOuMensagem = string.Format(msgLog, codigo);
            informacoesLog.InfoAuxiliar = new string[] { codigo };
            informacoesLog.TagInfoMensagem = System.Convert.ToInt32("47505");
            LogErro.RegistraLog(informacoesLog);
            continue;
          }
          else
          {
            continue;
          }
        }
        // The key is the code as read, not the zero-stripped form used in the duplicate check.
        listaSemDuplicadaAux.Add(fornecedorTOTemp.Codigo, fornecedorTOTemp);
      }

      BarraProgresso.FinalizaProgresso();

      if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CampoExtra2] == ManutencaoArquivoEnum.TODOS)
      {
        ExclusaoEntidadesTO exclusaoEntidadesTO = new ExclusaoEntidadesTO();
        exclusaoEntidadesTO.ListaEntidadesCadastradas = new List<AbstractTO>(ListaCampoExtra2Cadastrados.Values);
        exclusaoEntidadesTO.ListaEntidadesImportadas = Funcoes.CriaDicionarioAbstractTO(listaSemDuplicadaAux.Values);
        exclusaoEntidadesTO.TagMensagemExibicao = "47508";
        exclusaoEntidadesTO.NomeTabela = "tbCE2";
        exclusaoEntidadesTO.NomeColuna = "CE2_CODIGO";
        DesassociaItem(exclusaoEntidadesTO);

        ProcessaExclusaoIncluindo(exclusaoEntidadesTO, campoExtra);
      }
      // Only non-repeated records reach Salva.
      lista = new List<AbstractTO>(listaSemDuplicadaAux.Values);
      Salva(lista);

      BarraProgresso.FinalizaProgresso();
    }

    /// <summary>
    /// Each stored record whose numeric code is not a key of the imported set is unlinked from
    /// items. The item list is read at most once, and only when some record needs unlinking.
    /// </summary>
    private void DesassociaItem(ExclusaoEntidadesTO exclusaoEntidadesTO)
    {
      ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
      itemNegocio.Conexao = ConexaoBD;

      List<AbstractTO> ListaItensCadastrados = null;

      foreach (CampoExtra2TO campoExtra2TONegocio in exclusaoEntidadesTO.ListaEntidadesCadastradas)
      {
        if (!exclusaoEntidadesTO.ListaEntidadesImportadas.ContainsKey(Convert.ToInt32(campoExtra2TONegocio.Codigo)))
        {
          if (ListaItensCadastrados == null)
            ListaItensCadastrados = itemNegocio.SelecionaTOs();

          itemNegocio.DesassociaCampoExtra2(ListaItensCadastrados, campoExtra2TONegocio.Codigo);
        }
      }
    }

    private void Salva(List<AbstractTO> lista)
    {

      // Progress is restarted only when there is something to save. An empty list does nothing.
      if (lista.Count > 0)
      {
        EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "47508");
        BarraProgresso.ExibeProgresso("47508");
        BarraProgresso.CalculaIncremento(lista.Count);
      }
      foreach (AbstractTO campoExtraTemp in lista)
      {
        EstadoImportNegocio.IncrementaProcesso();
        BarraProgresso.IncrementaProgresso();
        SalvaCampoExtra2(campoExtraTemp);
      }
    }

    private void SalvaCampoExtra2(AbstractTO campoExtra2)
    {
      try
      {
        // A TO of another type fails this cast. The general handler then logs it together with its
        // code.
        CampoExtra2TO campoExtra2TO = (CampoExtra2TO)campoExtra2;
        CampoExtra2TO campoExtra2Cadastrado = new CampoExtra2TO();
        CampoExtra2Negocio campoExtra2Negocio = Negocio;

        bool alterado = true;
        bool permiteInserir = true;

        // With centralisation on and data present, the text is wrapped at 56 columns up to
        // NumeroLinhas lines. Each line is centred and right-padded to 56.
        if (!string.IsNullOrEmpty(campoExtra2TO.Dados))
          if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CampoExtra2])
          {            
            campoExtra2TO.Dados = Formatacao.InsereQuebraDeLinha(campoExtra2TO.Dados, 56, campoExtra2TO.NumeroLinhas, "\r\n");
            campoExtra2TO.Dados = Formatacao.AlinharTexto(campoExtra2TO.Dados, 56, TipoAlinhamentoEnum.Centralizado, "\r\n");
            campoExtra2TO.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(campoExtra2TO.Dados, 56, "\r\n");            
          }

        // A code missing from the stored dictionary is saved as new. Otherwise the stored record
        // is compared with the import and handed to AtualizaDados.
        if (!ListaCampoExtra2Cadastrados.ContainsKey(campoExtra2TO.Codigo))
        {
          campoExtra2Negocio.NovoRegistro = true;
        }
        else
        {
          campoExtra2Cadastrado = (CampoExtra2TO)ListaCampoExtra2Cadastrados[campoExtra2TO.Codigo];
          campoExtra2Negocio.NovoRegistro = false;
          alterado = CampoExtra2Alterado(campoExtra2Cadastrado, campoExtra2TO);
          campoExtra2Negocio.AtualizaDados(campoExtra2Cadastrado);
        }

        // With text-file registration off for this type, only new records may be written and
        // existing ones stay as stored. With it on, permiteInserir stays true.
        if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_CAMPO_EXTRA_2] == false)
          if (campoExtra2Negocio.NovoRegistro)
            permiteInserir = true;
          else
            permiteInserir = false;
        // New records keep alterado true. Existing ones are written only if CampoExtra2Alterado
        // found a difference.
        if (
         (alterado) &&
         (permiteInserir)
       )
        {
          campoExtra2Negocio.Codigo = campoExtra2TO.Codigo;
          campoExtra2Negocio.Dados = campoExtra2TO.Dados;
          campoExtra2Negocio.Observacao = campoExtra2TO.Observacao;

          campoExtra2Negocio.Salva();
        }
      }
      catch (DadosInvalidosException d)
      {
        InformacoesLog informacoes = new InformacoesLog();

        informacoes.TagOuMensagem = d.MensagemTraduzida;
        LogErro.RegistraLog(informacoes);
      }
      catch (System.Exception eImportacao)
      {
        LogErro.GravaLogErro(string.Format(TraducaoAlnolor.TraduzTagCache("46501"), campoExtra2.Codigo) + " " + eImportacao.Message);
      }
    }

    /// <summary>
    /// The incoming data is right-trimmed of white space before comparing, so stored "ABC" and
    /// imported "ABC   " count as unchanged. Code and observation are compared exactly.
    /// </summary>
    private bool CampoExtra2Alterado(CampoExtra2TO campoExtra2Cadastrado, CampoExtra2TO campoExtra2TO)
    {
      if  (
            (
              campoExtra2Cadastrado.Codigo != campoExtra2TO.Codigo ) || 
            ( campoExtra2Cadastrado.Observacao != campoExtra2TO.Observacao ) ||
		    ( campoExtra2Cadastrado.Dados != campoExtra2TO.Dados?.TrimEnd(null)  )
          )
        return true;

      return false;
    }

    /// <summary>
    /// Translated entity name, shown in the progress status of both passes.
    /// </summary>
    protected override string DescricaoEntidade()
    {
      return TraducaoAlnolor.TraduzTagCache("110003");
    }
  }
}
