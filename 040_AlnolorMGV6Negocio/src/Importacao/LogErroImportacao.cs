using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.EntidadesImportacao;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Importacao
{
  /// <summary>
  /// Classe responsável para registrar log de erros de importacao
  /// </summary>
  public class LogErroImportacao
  {
    /// <summary>Codigo de consulta para log geral.</summary>
    public const string CODIGO_LOG_GERAL = "-1";
    /// <summary>
    /// Objeto de controle de lock para gravação.
    /// </summary>
    private static object locker = new Object();
    /// <summary>
    /// Responsavel pela tradução de tags por idioma.
    /// </summary>
    private TraducaoAlnolor FTradutor;

    /// <summary>
    /// Informações do erro da leitura.
    /// </summary>
    public class InformacoesLog
    {
      /// <summary>
      /// Codigo erro.
      /// </summary>
      /// <value>codigo erro</value>
      public string Codigo
      { get; set; }
      /// <summary>
      /// Catalogo a rastrear erro.
      /// </summary>
      /// <value>catalogo.</value>
      public string TagOuMensagem
      { get; set; }
      /// <summary>
      /// Indica se linha foi importada, apenas para carga inicial
      /// </summary>
      /// <value>tag mensagem</value>
      public bool Importado
      { get; set; }
      /// <summary>
      /// Infomações de erro
      /// </summary>
      /// <value>erro.</value>
      public string[] InfoAuxiliar
      { get; set; }
      /// <summary>
      /// Catalogo do texto de erro.
      /// </summary>
      /// <value>catalogo.</value>
      public int TagInfoMensagem
      { get; set; }
      public bool RegistraApenasEmMemoria
      { get; set; }
      /// <summary>
      /// Construtor da classe.
      /// </summary>
      public InformacoesLog()
      {
        Codigo = string.Empty;
        TagOuMensagem = string.Empty;
        Importado = false;
        InfoAuxiliar = null;
        TagInfoMensagem = 0;
      }
    }

    /// <summary>
    /// Nome do arquivo.
    /// </summary>
    /// <value>nome do arquivo</value>
    public string NomeArquivoLogImportacao
    {
      get
      {
        return _NomeArquivoLogImportacao;
      }
      set
      {
        _NomeArquivoLogImportacao = value;
      }
    }
    /// <summary>
    /// Numero da Unidade de Negocio.
    /// </summary>
    /// <value>number</value>
    public int NumeroUnidadeNegocio
    {
      get
      {
        return _NumeroUnidadeNegocio;
      }
      set
      {
        _NumeroUnidadeNegocio = value;
      }
    }
    /// <summary>Indica se existem erros durante a importação.</summary>
    public bool ExisteErro
    {
      get
      {
        return FExisteErro;
      }
    }

    /// <summary>Obtém o path e o arquivo do diretório de log da importação.</summary>
    /// <returns>caminho do arquivo.</returns>
    private string CaminhoArquivoLog
    {
      get
      {
        return string.Format(ConstantesComuns.MASCARA_CONCATENACAO_DIRETORIO, ObtemPathDiretorioLog(), NomeArquivoLogImportacao);
      }
    }
    /// <summary>Nome do arquivo de Log.</summary>
    private string _NomeArquivoLogImportacao = "ErroImportacao.log";
    /// <summary>Valor do número da unidade de negócio.</summary>
    private int _NumeroUnidadeNegocio = -1;
    /// <summary>Indica se existem erros.</summary>
    private bool FExisteErro = false;

    /// <summary>
    /// Construtor da classe.
    /// </summary>
    public LogErroImportacao()
    {
      this.FTradutor = TraducaoAlnolor.ObtemInstancia();
    }
    /// <summary>Grava o log de erro formatado.</summary>
    /// <param name="tagMensagem">Nome da tag que contém o texto da mensagem de erro. Exemplo 1131.</param>
    public void GravaLogErro(string tagMensagem)
    {
      GravaLogErro(tagMensagem,0, false);
    }
    /// <summary>Grava o log de erro formatado.</summary>
    /// <param name="tagMensagem">Nome da tag que contém o texto da mensagem de erro. Exemplo 1131.</param>
    /// <param name="infoAuxiliar">parametros para formatar mensagem a ser exibida recurso.</param>
    public void GravaLogErro(string tagMensagem, params string[] infoAuxiliar)
    {
      GravaLogErro(tagMensagem,0, false, infoAuxiliar);
    }
    /// <summary>Grava o log de erro formatado.</summary>
    /// <param name="tagMensagem">Nome da tag que contém o texto da mensagem de erro. Exemplo 1131.</param>
    /// <param name="tagInfoMensagem">Nome da tag que contém uma segunda parte do texto da mensagem de erro. Exemplo 10021.</param>
    /// <param name="importado">importado na estrutura base</param>
    /// <param name="infoAuxiliar">parametros para formatar mensagem a ser exibida recurso.</param>
    public void GravaLogErro(string tagMensagem, int tagInfoMensagem, bool importado,  params string[] infoAuxiliar)
    {
      InformacoesLog registraLog = new InformacoesLog();
      // The first auxiliary argument doubles as the item code that keys ListaErrosImpWS. Calls
      // without arguments all share the empty-string key, so their messages merge into one entry.
      registraLog.Codigo = infoAuxiliar.Length > 0 ? infoAuxiliar[0] :string.Empty;
      registraLog.TagOuMensagem = tagMensagem;
      registraLog.InfoAuxiliar = infoAuxiliar;
      registraLog.TagInfoMensagem = tagInfoMensagem;
      registraLog.Importado = importado;
      registraLog.RegistraApenasEmMemoria = true;
      // The in-memory entry is recorded before the text is formatted here. RegistraLog writes its
      // own copy of the message to the file unless RegistraApenasEmMemoria is set.
      RegistraLog(registraLog);

      string tagTraduzida;
      // caso seja lancada uma serie de tags
      if (Funcoes.IsNumeric(tagMensagem))
      {
        tagTraduzida = TraducaoAlnolor.TraduzTagCache(tagMensagem);
      }
      else
      {
        tagTraduzida = tagMensagem;
      }

      /* formatacao com recurso e argumento se existir*/
      if (tagInfoMensagem == 0)
      {
        // With no detail tag the message is always passed through string.Format, even with zero
        // arguments, so the text must not contain unmatched braces.
        tagTraduzida = string.Format(tagTraduzida,infoAuxiliar);
      }
      else
      {
        var detalheTraduzido = TraducaoAlnolor.TraduzTagCache(tagInfoMensagem,"");
        var arrayArgumentos = new List<string>(infoAuxiliar);
        // The translated detail goes in front of the arguments, so it fills {0} and the item code
        // moves to {1}. For example, with arguments ("123", "abc"), the placeholders {0}, {1} and
        // {2} receive detail, "123" and "abc".
        arrayArgumentos.Insert(0, detalheTraduzido);
        tagTraduzida = string.Format(tagTraduzida, arrayArgumentos.ToArray());
      }

      GravaLogErroMensagem(tagTraduzida);
    }

    /// <summary>
    /// Grava mensagem de erro de importação no log.
    /// </summary>
    /// <param name="mensagem">texto de erro.</param>
    public void GravaLogErroMensagem(string mensagem)
    {
      // The lock is static, so writes from every instance are serialized. The FExisteErro flag
      // used inside it still belongs to this instance.
      lock (locker)
      {
        DirectoryInfo infoDir = new DirectoryInfo(ObtemPathDiretorioLog());

        if (infoDir.Exists == false) infoDir.Create();
        // The append flag is FExisteErro. The first write of an instance overwrites any existing
        // log file, and every later write from that instance appends to it.
        StreamWriter FraqLogErro = new StreamWriter(CaminhoArquivoLog, FExisteErro, Encoding.Default);
        try
        {
          FraqLogErro.WriteLine(mensagem);
        }
        finally
        {
          FraqLogErro.Close();
          // This is set in finally, so even a failed WriteLine marks the log as having errors and
          // makes the next write append.
          FExisteErro = true;
        }
      }
    }
    /// <summary>Lança erro de log.</summary>
    public void LancaErro()
    {
      // This only throws after at least one line has reached the file. Entries kept only in memory
      // never set ExisteErro.
      if (ExisteErro) throw new LogArquivoException("992", CaminhoArquivoLog);
    }

    /// <summary>Método para retornar exception sem lancar</summary>
    /// <returns>excecao de log de arquivo.</returns>
    /// <remarks>Utilizado na rotina de importacao para não lançar a exception mas ter registrada na lista de erros geral.</remarks>
    public LogArquivoException RetornaErro()
    {
      // This returns null when nothing was written to the log file.
      LogArquivoException retorno = null;
      try
      {
        LancaErro();
      }
      catch (LogArquivoException e)
      {
        retorno = e;
      }
      return retorno;
    }
       
    /// <summary>Obtém o path e o arquivo do diretório de log da importação.</summary>
    /// <remarks>
    /// Quando o valor do <see cref="NumeroUnidadeNegocio" /> é diferente de -1, então a pasta usada é a Log{0}, sendo {0} o NumeroUnidadeNegocio, 
    /// ex: Log01, caso contrário a pasta usada é a Log.
    /// </remarks>
    /// <returns>caminho do arquivo de log.</returns>
    private string ObtemPathDiretorioLog()
    {
      // The value -1 is the default and selects the common "Log" folder. Any other number selects
      // a folder per business unit, for example Log01.
      if (NumeroUnidadeNegocio == -1) return string.Format(ConstantesComuns.MASCARA_CONCATENACAO_DIRETORIO, Componentes.InfoProduto.AreaSalvacaoDadosComum(), "Log");

      return String.Format(ConstantesComuns.MASCARA_CONCATENACAO_DIRETORIO_COM_UNIDADE, Componentes.InfoProduto.AreaSalvacaoDadosComum(), "Log", NumeroUnidadeNegocio);
    }

    /// <summary>
    /// Lista erro do ws log importação.
    /// </summary>
    /// <value>Nome: ListaErrosImpWS
    /// Tipo: Hashtable
    /// Descrição: Variável de tipo Hashtable que esta sendo usada no método RegistraLog da classe LogErroImportacao.
    /// </value>
    public Hashtable ListaErrosImpWS = new Hashtable();
    /// <summary>
    /// Registra log do ws de importação.
    /// </summary>
    /// <param name="infoLog">informações de log</param>
    /// <remarks>Carga inicial da mobile não deriva deste comando !!!</remarks>
    public void RegistraLog(InformacoesLog infoLog)
    {
      string msg = string.Empty;
      // caso seja lancada uma serie de tags
      if (Funcoes.IsNumeric(infoLog.TagOuMensagem))
      {
        msg = TraducaoAlnolor.TraduzTagCache(infoLog.TagOuMensagem);
      }
      else
      {
        msg = infoLog.TagOuMensagem;
      }

      string[] infoAuxilar = infoLog.InfoAuxiliar;
      /* formatacao com recurso e argumento se existir*/
      if (infoLog.TagInfoMensagem != 0)
      {
        var detalheTraduzido = TraducaoAlnolor.TraduzTagCache(infoLog.TagInfoMensagem,"");
        // InfoAuxiliar may be null here, unlike in GravaLogErro. The detail still takes {0} even
        // when there are no other arguments.
        var arrayArgumentos = infoLog.InfoAuxiliar != null ? new List<string>(infoLog.InfoAuxiliar) : new List<string>();
        arrayArgumentos.Insert(0, detalheTraduzido);
        infoAuxilar = arrayArgumentos.ToArray();
      }

      // Formatting happens only when there are arguments. Plain text containing braces is then
      // stored as it is, without string.Format being called.
      if (infoAuxilar != null && infoAuxilar.Length > 0)
      {
        msg = string.Format(msg, infoAuxilar);
      }

      // Repeated errors for the same code accumulate in one entry, each one added after a line
      // break. Importado becomes false as soon as any record for that code is not imported and
      // never returns to true.
      if (ListaErrosImpWS.ContainsKey(infoLog.Codigo))
      {
        (ListaErrosImpWS[infoLog.Codigo] as ERetornoImp).Msg += msg + Environment.NewLine;
        if (!infoLog.Importado)
          (ListaErrosImpWS[infoLog.Codigo] as ERetornoImp).Importado = false;
      }
      else
      {
        ERetornoImp retornoImp = new ERetornoImp();
        retornoImp.Codigo = infoLog.Codigo;
        retornoImp.Importado = infoLog.Importado;
        retornoImp.Msg = msg + Environment.NewLine;
        // Codigo comes straight from infoLog, so a null code here would make Hashtable.Add throw.
        ListaErrosImpWS.Add(retornoImp.Codigo, retornoImp);
      }
      // carga inicial registra log de erros no for
      if (!infoLog.RegistraApenasEmMemoria)
        GravaLogErroMensagem(msg);
    }
  }
}
