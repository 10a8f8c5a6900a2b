/*
 * Applies imported transaction status records. For each ExportaTransacoesPendentesTO, one
 * TransacaoBalancaNegocio updates the stored transaction identified by scale code and sequential
 * with the file's status and completion time, and the import counter is advanced per record. The
 * constructor sets no log file name, so SetNomeArquivoLog supplies it.
 */
namespace Alnolor.MGV7.Negocio.Importacao
{
  using System.Collections.Generic;
  using Alnolor.MGV7.Comuns.TOs;
  using Alnolor.MGV7.Comuns.Utils;
  using Alnolor.MGV7.Negocio.Persistencia;

  internal class ImportacaoTransacoesComercializadas : ImportacaoTemplateAbstract
  {
    /// <summary>
    /// Also copies the business-unit number into the log, alongside the file name.
    /// </summary>
    public void SetNomeArquivoLog(string nomeArquvivolog)
    {
      this.LogErro.NomeArquivoLogImportacao = nomeArquvivolog;
      this.LogErro.NumeroUnidadeNegocio = this.NumeroUnidadeNegocio;
    }

    private string _descricaoEnticade = string.Empty;

    public ImportacaoTransacoesComercializadas(ILayoutArquivo layoutArquivo, int unidadeNegocio)
        : base(layoutArquivo, unidadeNegocio)
    {
    }

    protected override void ProcessaImportacao(System.Collections.Generic.List<Alnolor.MGV7.Comuns.TOs.AbstractTO> lista)
    {
      EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), lista.Count, "460636");
      // A single business object serves every record and is disposed after the loop. An exception
      // on one record leaves the later records unprocessed.
      using (TransacaoBalancaNegocio transacaoNeg = new TransacaoBalancaNegocio(this.NumeroUnidadeNegocio))
      foreach (ExportaTransacoesPendentesTO transacao in lista)
      {
        transacaoNeg.AlteraSituacaoTransacaoImportada(transacao.SituacaoTransacao, transacao.CodigoBalanca, transacao.SequencialTransacao, transacao.DataHoraBaixa);
        EstadoImportNegocio.IncrementaProcesso(); // Numero de registros do arquivo
      }
    }

    protected override string DescricaoEntidade()
    {
      // The empty string marks "not yet translated", so the lookup runs on the first call and the
      // cached text is reused afterwards.
      if (this._descricaoEnticade.Length == 0)
      {
        TraducaoAlnolor trad = TraducaoAlnolor.ObtemInstancia();
        this._descricaoEnticade = trad.TraduzTag(System.Convert.ToInt32("110230"));
      }
      return this._descricaoEnticade;
    }
  }
}
