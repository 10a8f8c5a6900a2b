/*
 * Reads and writes the fixed-column text file that carries one business unit's application
 * configuration. LeArquivo loads the unit's stored configuration and requires the first line to be
 * CC. It then sends each later line, by its two-letter prefix, to a LeLinha method that overwrites
 * fields, using FConfiguracaoPadrao defaults for blank fields. Problems are logged to LogErro with
 * the current line number rather than aborting the read. The explicit ILayoutArquivo.EscreveLinha
 * writes the CC line first and then the other kinds in a fixed order.
 */
namespace Alnolor.MGV6.Negocio.Importacao
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Text;
  using System.Text.RegularExpressions;
  using Alnolor.Componentes;
  using Alnolor.MGV6.Comuns.Enums;
  using Alnolor.MGV6.Comuns.Exceptions;
  using Alnolor.MGV6.Comuns.TOs;
  using Alnolor.MGV6.Comuns.Utils;
  using Alnolor.MGV6.Negocio.Persistencia;

  internal class LayoutArquivoConfiguracao : ILayoutArquivo
  {
    /// <summary>
    /// 1-based number of the line being processed, incremented once per line before validation so
    /// every logged error cites that line. Nothing resets it, so one instance serves one file.
    /// </summary>
    private int FPosicaoArquivo = 0;
    private System.Data.SqlClient.SqlConnection conexaoBD;
    private ConfiguracaoAplicacaoNegocio FConfiguracaoPadrao;
    private LogErroImportacao FLogErro;
    /// <summary>
    /// Digits only, no sign or spaces; checked before Convert.ToInt32 on file text so input such as
    /// "-1" or "4a" is logged as invalid instead of being converted.
    /// </summary>
    private Regex FRegexInteiro = new Regex("^[0-9]+$");
    /// <summary>
    /// Prefixes of the single-occurrence kinds already seen (CC, CA, CI, CS, CN, CL, CF), filled by
    /// ValidaToken to report a repeated kind.
    /// </summary>
    private List<string> FLinhasLidas = new List<string>();
    /// <summary>
    /// For each repeatable prefix (CO, CM, CZ, CE), the data-type codes already read, so
    /// ValidaTipoDadoEnum rejects a second line for the same type under the same prefix while the
    /// type may still appear under another prefix.
    /// </summary>
    private Dictionary<string, List<TipoDadoEnum>> FLinhasComTipoDeDados = new Dictionary<string, List<TipoDadoEnum>>();
    /// <summary>
    /// Counts CH lines that passed time validation; the tenth and later valid ones are rejected, so
    /// at most nine schedules are added per read.
    /// </summary>
    private int FQtdLinhasComHorarioCH = 0;

    protected int FNumeroUnidadeNegocio = 0;

    public System.Data.SqlClient.SqlConnection ConexaoBD { get => conexaoBD; set => conexaoBD = value; }

    public LogErroImportacao LogErro { get => FLogErro; set => FLogErro = value; }

    public LayoutArquivoConfiguracao(int numeroUnidadeNegocio)
    {
      FNumeroUnidadeNegocio = numeroUnidadeNegocio;

      // Defaults are computed once here, and every blank field in the file falls back to them
      // rather than to the configuration stored for the unit.
      FConfiguracaoPadrao = new ConfiguracaoAplicacaoNegocio(numeroUnidadeNegocio);
      FConfiguracaoPadrao.ValorPadrao();
    }

    /// <summary>
    /// Always throws; this layout is read only as a whole stream through LeArquivo.
    /// </summary>
    public AbstractTO LeLinha(string linha, int unidadeNegocio)
    {
      throw new Exception("Este método não é implementado para esta classe.");
    }

    /// <summary>
    /// Returns the stored configuration with the file's values applied. Returns null when the file
    /// is empty, its first line is not CC, or an ImportarException escapes. Other problems are only
    /// logged, so a non-null result can still come from a file with rejected lines. ConexaoBD and
    /// LogErro must be set first.
    /// </summary>
    internal AbstractTO LeArquivo(StreamReader stream)
    {
      string linha;
      ConfiguracaoAplicacaoTO configuracaoTO;

      // This object loads the stored configuration, which is the target being overwritten;
      // FConfiguracaoPadrao only supplies values for blank fields.
      ConfiguracaoAplicacaoNegocio confNegocio = new ConfiguracaoAplicacaoNegocio(FNumeroUnidadeNegocio);
      confNegocio.Conexao = ConexaoBD;

      try
      {
        confNegocio.CarregaConfiguracaoAtual();
        configuracaoTO = confNegocio.FConfiguracaoAplicacaoTO;

        // The first line is handled apart so that a missing or misplaced CC line stops the import
        // before any other line is applied.
        linha = (stream.ReadLine());
        if (linha != null)
        {
          if (!RecuperaDadosPrimeiraLinha(configuracaoTO, linha))
            return null;
        }
        else
        {
          // An empty stream is reported under the same code used for unrecognised lines, with
          // position 1.
          LogErro.GravaLogErro("111502", new string[] { 1.ToString() });
          return null;
        }

        // CC has already been applied at this point, so CE lines can check the transmission mode
        // it set.
        while ((linha = stream.ReadLine()) != null)
        {
          RecuperaDadosLinha(configuracaoTO, linha);
        }
      }
      catch (ImportarException ex)
      {
        // ImportarException carries the error code in Message and its parameter in InfoAuxiliar;
        // any other exception type propagates to the caller.
        LogErro.GravaLogErro(ex.Message, new string[] { ex.InfoAuxiliar });
        return null;
      }

      return (configuracaoTO);
    }

    /// <summary>
    /// Dispatches on the first two characters. Each maximum is the prefix plus the widths its
    /// reader uses: CA, CI, CS and CN are 2+1024 = 1026; CL adds one flag for 1027; CF adds two for
    /// 1028. CO is 2+2+1+1 = 6, CM, CZ and CE are 2+2+1 = 5, and CH is 2+4+4 = 10. An overlong line
    /// is only logged; the reader still runs and never looks past those widths.
    /// </summary>
    private void RecuperaDadosLinha(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
    {
      FPosicaoArquivo++;

      string token;

      token = RecuperaValor(linha, 1, 2);
      switch (token)
      {
        case "CC":
          VerificaTamanhoLinha(linha, 38);
          LeLinhaCC(configuracaoTO, linha);
          break;

        case "CA":
          VerificaTamanhoLinha(linha, 1026);
          LeLinhaCA(configuracaoTO, linha);
          break;

        case "CI":
          VerificaTamanhoLinha(linha, 1026);
          LeLinhaCI(configuracaoTO, linha);
          break;

        case "CS":
          VerificaTamanhoLinha(linha, 1026);
          LeLinhaCS(configuracaoTO, linha);
          break;

        case "CN":
          VerificaTamanhoLinha(linha, 1026);
          LeLinhaCN(configuracaoTO, linha);
          break;

        case "CL":
          VerificaTamanhoLinha(linha, 1027);
          LeLinhaCL(configuracaoTO, linha);
          break;

        case "CF":
          VerificaTamanhoLinha(linha, 1028);
          LeLinhaCF(configuracaoTO, linha);
          break;

        case "CO":
          VerificaTamanhoLinha(linha, 6);
          LeLinhaCO(configuracaoTO, linha);
          break;

        case "CM":
          VerificaTamanhoLinha(linha, 5);
          LeLinhaCM(configuracaoTO, linha);
          break;

        case "CZ":
          VerificaTamanhoLinha(linha, 5);
          LeLinhaCZ(configuracaoTO, linha);
          break;

        case "CH":
          VerificaTamanhoLinha(linha, 10);
          LeLinhaCH(configuracaoTO, linha);
          break;

        case "CE":
          VerificaTamanhoLinha(linha, 5);
          LeLinhaCE(configuracaoTO, linha);
          break;
        // An unknown prefix, including a blank line, is logged and the line skipped.
        default:
          LogErro.GravaLogErro("111502", new string[] { FPosicaoArquivo.ToString() });
          break;
      }
    }

    /// <summary>
    /// Counts the first line and logs it if it is overlong. Only a CC line is accepted; any other
    /// prefix makes LeArquivo return null.
    /// </summary>
    private bool RecuperaDadosPrimeiraLinha(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
    {
      string token = RecuperaValor(linha, 1, 2);
      this.FPosicaoArquivo++;

      VerificaTamanhoLinha(linha, 38);
      if (token != "CC")
      {
        LogErro.GravaLogErro("111504", new string[] { string.Empty });
        return (false);
      }
      else
      {
        LeLinhaCC(configuracaoTO, linha);
        return (true);
      }
    }

    /// <summary>
    /// Column numbers passed below are 1-based. Columns 20-23 and 30-35 are not read; the writer
    /// fills them with spaces and a zero. A blank or invalid column leaves the field at the
    /// FConfiguracaoPadrao default, not at the stored value.
    /// </summary>
    private void LeLinhaCC(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
    {
      string token;

      // Called for its logging: a wrong prefix, or a second CC line in the same file, is logged,
      // but the fields below are read either way.
      token = ValidaToken(linha, "CC", "111505");

      //POSIÇÃO 3 A 4
      configuracaoTO.PadraoItem = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.PadraoItem, linha, 3);
      // The overload used for each field follows the type of the default value passed; the
      // single-column ones read exactly one character.
      configuracaoTO.PadraoFornecedor = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.PadraoFornecedor, linha, 4);

      //POSIÇÃO 5
      configuracaoTO.ImportaArquivosNomeVariavel = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.ImportaArquivosNomeVariavel, linha, 5);

      //POSIÇÃO 6
      configuracaoTO.InibirLocalizacaoArquivos = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.InibirLocalizacaoArquivos, linha, 6);

      //POSIÇÃO 7
      configuracaoTO.PermiteItensDuplicados = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.PermiteItensDuplicados, linha, 7);

      //POSIÇÃO 8
      configuracaoTO.TipoTxCargaAutomatica = (TipoCargaAutomaticaEnum)RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica, linha, 8);

      //POSIÇÃO 9 A 11
      configuracaoTO.TempoVerificaCargaAutomatica = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.TempoVerificaCargaAutomatica, linha, 9, 0, 600);

      //POSIÇÃO 12 A 13
      configuracaoTO.NumTentativasSuperPc = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.NumTentativasSuperPc, linha, 12, 0, 10);

      //POSIÇÃO 14
      configuracaoTO.ConfiguracaoEan13 = (TipoCodigoBarrasEnum)RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.ConfiguracaoEan13, linha, 14);

      //POSIÇÃO 15
      configuracaoTO.ApresentacaoEan13 = (ApresentacaoEAN13Enum)RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.ApresentacaoEan13, linha, 15);

      //POSIÇÃO 16
      configuracaoTO.DigitosCodigoEan13 = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.DigitosCodigoEan13, linha, 16, 4, 6);

      //POSIÇÃO 17
      configuracaoTO.ImprimeUltimoDigitoEan13 = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.ImprimeUltimoDigitoEan13, linha, 17);

      //POSIÇÃO 18
      configuracaoTO.UtilizaIndicadorUso = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.UtilizaIndicadorUso, linha, 18);

      //POSIÇÃO 19
      configuracaoTO.TrabalharCentavos = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.TrabalharCentavos, linha, 19);

      //POSIÇÃO 24
      configuracaoTO.UtilizaDv = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.UtilizaDv, linha, 24);

      //POSIÇÃO 25
      configuracaoTO.CargaRemotaInibida = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.CargaRemotaInibida, linha, 25);

      //POSIÇÃO 26
      configuracaoTO.CargaRemotaReceberDados = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.CargaRemotaReceberDados, linha, 26);

      //POSIÇÃO 27 e 28
      bool CargaRemotaReceberTuda = RecuperaValorLinhaCC(false, linha, 27);
      // Columns 27 and 28 together encode CargaRemotaBalanca. Their blank defaults differ, false
      // for 27 and true for 28, so a line with both blank yields Checada.
      bool CargaRemotaReceberSelecionado = RecuperaValorLinhaCC(true, linha, 28);
      // Both set is logged but not rejected; the check order below lets column 28 win, giving
      // Checada.
      if (CargaRemotaReceberTuda && CargaRemotaReceberSelecionado)
      {
        LogErro.GravaLogErro("111538", new string[] { FPosicaoArquivo.ToString() });
      }

      // Column 28 = 1 gives Checada; 27 = 1 with 28 = 0 gives Destravada; both 0 gives Travada.
      // EscreveLinha1 writes the reverse pairs 01, 10 and 00.
      if (CargaRemotaReceberSelecionado)
      {
        configuracaoTO.CargaRemotaBalanca = TipoCargaRemotaEnum.Checada;
      }
      else if (CargaRemotaReceberTuda)
      {
        configuracaoTO.CargaRemotaBalanca = TipoCargaRemotaEnum.Destravada;
      }
      else
      {
        configuracaoTO.CargaRemotaBalanca = TipoCargaRemotaEnum.Travada;
      }

      //POSIÇÃO 29
      configuracaoTO.CargaRemotaArqSinalizacao = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.CargaRemotaArqSinalizacao, linha, 29);

      // Columns 36 and 37 come after the padding at 30-35 that the writer emits and this reader
      // skips.
      configuracaoTO.SalvarAssociacaoRealizacaManualmente = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.SalvarAssociacaoRealizacaManualmente, linha, 36);

      configuracaoTO.UtilizaCadastroFornecedorLote = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote, linha, 37);

      // Estado occupies one column because its maximum, 9, has one digit; for example '7' gives 7
      // and a blank keeps the default.
      configuracaoTO.Estado = RecuperaValorLinhaCC(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.Estado, linha, 38, 0, 9);
    }

    /// <summary>
    /// Accepts only '0' or '1'. A blank returns the default without logging; any other character is
    /// logged with line and column and also returns the default.
    /// </summary>
    private bool RecuperaValorLinhaCC(bool valorPadrao, string linha, int posicaoColuna)
    {
      string valor = RecuperaValor(linha, posicaoColuna, 1);

      if (valor == string.Empty)
      {
        return (valorPadrao);
      }
      else if (valor != "0" && valor != "1")
      {
        LogErro.GravaLogErro("111520", 0, false, new string[] { FPosicaoArquivo.ToString(), posicaoColuna.ToString() });
        return (valorPadrao);
      }
      else
        return (valor == "1");
    }

    /// <summary>
    /// Returns the trimmed text of the given width, or the default when it is blank; the content is
    /// not validated.
    /// </summary>
    private string RecuperaValorLinhaCC(string valorPadrao, string linha, int posicaoColuna, int tamanhoCampo)
    {
      string valor = RecuperaValor(linha, posicaoColuna, tamanhoCampo);

      if (valor == string.Empty)
      {
        return (valorPadrao);
      }
      else
        return (valor);
    }

    /// <summary>
    /// Width is the digit count of valorMaximo, so range 0-600 reads columns 9-11, 0-10 reads 12-13
    /// and 4-6 reads only column 16. For example '045' at 9-11 passes the digit test and range and
    /// yields 45, while '700' or '4a' is logged and the default returned. Because width equals the
    /// maximum's digit count, Convert.ToInt32 never sees more digits than that.
    /// </summary>
    private int RecuperaValorLinhaCC(int valorPadrao, string linha, int posicaoColuna, int valorMinimo, int valorMaximo)
    {
      string valor = RecuperaValor(linha, posicaoColuna, valorMaximo.ToString().Length);

      if (valor == string.Empty)
      {
        return (valorPadrao);
      }
      else if (!FRegexInteiro.IsMatch(valor) || Convert.ToInt32(valor) < valorMinimo || Convert.ToInt32(valor) > valorMaximo)
      {
        LogErro.GravaLogErro("111520", 0, false, new string[] { FPosicaoArquivo.ToString(), posicaoColuna.ToString() });
        return (valorPadrao);
      }
      else
        return (Convert.ToInt32(valor));
    }

    /// <summary>
    /// Used for enum-typed fields; T must be an enum because Enum.GetValues requires one. The
    /// single column must be a digit equal to a defined numeric value of T: '2' is accepted only if
    /// some member has value 2, and Enum.Parse then returns that member.
    /// </summary>
    private T RecuperaValorLinhaCC<T>(T valorPadrao, string linha, int posicaoColuna)
    {
      string valor = RecuperaValor(linha, posicaoColuna, 1);
      List<int> listaTipoEnum = new List<int>();

      if (valor == string.Empty)
      {
        return (valorPadrao);
      }
      else
      {
        Type tipoClasse = typeof(T);

        listaTipoEnum = this.ConverteEnumEmLista(tipoClasse);

        if (!this.FRegexInteiro.IsMatch(valor) || !listaTipoEnum.Contains(Convert.ToInt32(valor)))
        {
          LogErro.GravaLogErro("111520", 0, false, new string[] { FPosicaoArquivo.ToString(), posicaoColuna.ToString() });
          return (valorPadrao);
        }
        else
          return (T)Enum.Parse(tipoClasse, valor, true);
      }
    }

    /// <summary>
    /// A blank path takes the default folder. A given path is converted with Metodos.GetUNCPath
    /// before ValidaPasta checks it. On failure the error is logged and the field keeps the value
    /// loaded from the database.
    /// </summary>
    private void LeLinhaCA(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
    {
      string token;

      token = ValidaToken(linha, "CA", "111521");

      string caminho = RecuperaValor(linha, 3, 1024);
      if (caminho == string.Empty)
      {
        configuracaoTO.PastaImportacaoArquivos = FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos;
      }
      else
      {
        if (!string.IsNullOrEmpty(caminho))
          caminho = Metodos.GetUNCPath(caminho);

        if (!Validador.ValidaPasta(caminho))
        {
          LogErro.GravaLogErro("111531", new string[] { FPosicaoArquivo.ToString() });
        }
        else
          configuracaoTO.PastaImportacaoArquivos = caminho;
      }
    }

    /// <summary>
    /// Same rules as LeLinhaCA, applied to the image folder with its own error codes.
    /// </summary>
    private void LeLinhaCI(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
    {
      string token;

      token = ValidaToken(linha, "CI", "111522");

      string caminho = RecuperaValor(linha, 3, 1024);
      if (caminho == string.Empty)
      {
        configuracaoTO.PastaImportacaoImagens = FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.PastaImportacaoImagens;
      }
      else
      {
        if (!string.IsNullOrEmpty(caminho))
          caminho = Metodos.GetUNCPath(caminho);

        if (!Validador.ValidaPasta(caminho))
        {
          LogErro.GravaLogErro("111532", new string[] { FPosicaoArquivo.ToString() });
        }
        else
          configuracaoTO.PastaImportacaoImagens = caminho;
      }
    }

    /// <summary>
    /// Same rules as LeLinhaCA, applied to the sound folder with its own error codes.
    /// </summary>
    private void LeLinhaCS(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
    {
      string token;

      token = ValidaToken(linha, "CS", "111523");

      string caminho = RecuperaValor(linha, 3, 1024);
      if (caminho == string.Empty)
      {
        configuracaoTO.PastaImportacaoSons = FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.PastaImportacaoSons;
      }
      else
      {
        if (!string.IsNullOrEmpty(caminho))
          caminho = Metodos.GetUNCPath(caminho);

        if (!Validador.ValidaPasta(caminho))
        {
          LogErro.GravaLogErro("111533", new string[] { FPosicaoArquivo.ToString() });
        }
        else
          configuracaoTO.PastaImportacaoSons = caminho;
      }
    }

    /// <summary>
    /// The name is taken as written, up to 1024 characters after trimming; a blank restores the
    /// default name.
    /// </summary>
    private void LeLinhaCN(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
    {
      string token;

      token = ValidaToken(linha, "CN", "111525");

      string nomeCliente = RecuperaValor(linha, 3, 1024);
      if (nomeCliente == string.Empty)
      {
        configuracaoTO.NomeCliente = FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.NomeCliente;
      }
      else
        configuracaoTO.NomeCliente = nomeCliente;
    }

    /// <summary>
    /// Column 3 is the use-logo flag and columns 4-1027 the logo path. An invalid flag is logged
    /// and treated as blank, so the default flag applies.
    /// </summary>
    private void LeLinhaCL(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
    {
      string token;

      token = ValidaToken(linha, "CL", "111526");

      string utilizaLogo = RecuperaValor(linha, 3, 1);
      if (utilizaLogo != string.Empty && utilizaLogo != "0" && utilizaLogo != "1")
      {
        LogErro.GravaLogErro("111528", new string[] { FPosicaoArquivo.ToString() });
        utilizaLogo = string.Empty;
      }

      if (utilizaLogo != string.Empty)
      {
        configuracaoTO.UtilizaLogo = (utilizaLogo == "1");
      }
      else
      {
        configuracaoTO.UtilizaLogo = FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.UtilizaLogo;
      }

      // The path is interpreted against the flag just resolved, which may be the default when
      // column 3 was blank or invalid.
      utilizaLogo = RecuperaValor(linha, 4, 1024);
      // With the logo off, a given path is a conflict: it is logged and the stored path and image
      // are left untouched. Only a blank path clears both.
      if (!configuracaoTO.UtilizaLogo)
      {
        if (utilizaLogo != string.Empty)
        {
          LogErro.GravaLogErro("111536", new string[] { FPosicaoArquivo.ToString() });
        }
        else
        {
          configuracaoTO.CaminhoLogotipo = string.Empty;
          configuracaoTO.Logotipo = new byte[0];
        }
      }
      else
      {
        // With the logo on and no path given, the default path is used only if ValidaArquivo
        // accepts it; otherwise the stored path stays.
        if (utilizaLogo == string.Empty)
        {
          if (!Validador.ValidaArquivo(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.CaminhoLogotipo))
          {
            LogErro.GravaLogErro("111534", new string[] { FPosicaoArquivo.ToString() });
          }
          else
            configuracaoTO.CaminhoLogotipo = FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.CaminhoLogotipo;
        }
        else if (!Validador.ValidaArquivo(utilizaLogo))
        {
          LogErro.GravaLogErro("111534", new string[] { FPosicaoArquivo.ToString() });
        }
        else
          configuracaoTO.CaminhoLogotipo = utilizaLogo;
      }
    }

    /// <summary>
    /// Column 3 is the use flag, column 4 the presentation mode (0 or 1, cast to
    /// ApresentacaoPlanoFundoEnum) and columns 5-1028 the image path. Each invalid flag is logged
    /// and replaced by its default; the path then follows the same rules as in LeLinhaCL.
    /// </summary>
    private void LeLinhaCF(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
    {
      string token;

      token = ValidaToken(linha, "CF", "111527");

      string utilizaPlanoFundo = RecuperaValor(linha, 3, 1);
      if (utilizaPlanoFundo != string.Empty && utilizaPlanoFundo != "0" && utilizaPlanoFundo != "1")
      {
        LogErro.GravaLogErro("111529", new string[] { FPosicaoArquivo.ToString() });
        utilizaPlanoFundo = string.Empty;
      }

      if (utilizaPlanoFundo != string.Empty)
      {
        configuracaoTO.UtilizaPlanoFundo = (utilizaPlanoFundo == "1");
      }
      else
      {
        configuracaoTO.UtilizaPlanoFundo = FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.UtilizaPlanoFundo;
      }
      utilizaPlanoFundo = RecuperaValor(linha, 4, 1);

      if (utilizaPlanoFundo != string.Empty && utilizaPlanoFundo != "0" && utilizaPlanoFundo != "1")
      {
        LogErro.GravaLogErro("111530", new string[] { FPosicaoArquivo.ToString() });
        utilizaPlanoFundo = string.Empty;
      }

      if (utilizaPlanoFundo != string.Empty)
      {
        configuracaoTO.ApresentacaoPlanoFundo = (ApresentacaoPlanoFundoEnum)Convert.ToInt32(utilizaPlanoFundo);
      }
      else
      {
        configuracaoTO.ApresentacaoPlanoFundo = FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.ApresentacaoPlanoFundo;
      }

      utilizaPlanoFundo = RecuperaValor(linha, 5, 1024);
      if (!configuracaoTO.UtilizaPlanoFundo)
      {
        if (utilizaPlanoFundo != string.Empty)
        {
          LogErro.GravaLogErro("111537", new string[] { FPosicaoArquivo.ToString() });
        }
        else
        {
          configuracaoTO.CaminhoPlanoFundo = string.Empty;
          // Turning the background off with no path also resets the presentation mode to its
          // default, overriding what column 4 set above.
          configuracaoTO.ApresentacaoPlanoFundo = FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.ApresentacaoPlanoFundo;
          configuracaoTO.PlanoFundo = new byte[0];
        }
      }
      else
      {
        if (utilizaPlanoFundo == string.Empty)
        {
          if (!Validador.ValidaArquivo(FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.CaminhoPlanoFundo))
          {
            LogErro.GravaLogErro("111535", new string[] { FPosicaoArquivo.ToString() });
          }
          else
            configuracaoTO.CaminhoPlanoFundo = FConfiguracaoPadrao.FConfiguracaoAplicacaoTO.CaminhoPlanoFundo;
        }
        else if (!Validador.ValidaArquivo(utilizaPlanoFundo))
        {
          LogErro.GravaLogErro("111535", new string[] { FPosicaoArquivo.ToString() });
        }
        else
          configuracaoTO.CaminhoPlanoFundo = utilizaPlanoFundo;
      }
    }

    /// <summary>
    /// Columns 3-4 hold a two-digit type code that must already be a key of ListaCadManual. Columns
    /// 5 and 6 are the manual-entry and text-file flags, with blank meaning 1. For example 'CO0510'
    /// sets manual true and text file false for type 5, when 5 is such a key.
    /// </summary>
    private void LeLinhaCO(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
    {
      string token;
      TipoDadoEnum tipoDado;
      string cadManual;
      string cadArqTexto;
      bool erroCampoCO_1 = false;

      List<TipoDadoEnum> listaTiposValidos = new List<TipoDadoEnum>(configuracaoTO.ListaCadManual.Keys);

      token = ValidaToken(linha, "CO", null);
      tipoDado = ValidaTipoDadoEnum(listaTiposValidos, linha, "111506");
      cadManual = RecuperaValor(linha, 5, 1);
      if (string.IsNullOrEmpty(cadManual))
      {
        cadManual = "1";
      }
      cadArqTexto = RecuperaValor(linha, 6, 1);
      if (string.IsNullOrEmpty(cadArqTexto))
      {
        cadArqTexto = "1";
      }

      if (cadManual != "0" && cadManual != "1")
      {
        LogErro.GravaLogErro("111511", new string[] { FPosicaoArquivo.ToString() });
        erroCampoCO_1 = true;
      }

      if (cadArqTexto != "0" && cadArqTexto != "1")
      {
        LogErro.GravaLogErro("111512", new string[] { FPosicaoArquivo.ToString() });
        erroCampoCO_1 = true;
      }

      // Either bad flag rejects the whole line; both are checked first so each is logged. The type
      // is removed from the CO registry so a later corrected CO line for it is not reported as a
      // duplicate.
      if (erroCampoCO_1)
      {
        if (Convert.ToInt32(tipoDado) != 0)
          FLinhasComTipoDeDados[token].Remove(tipoDado);
        return;
      }

      // A code converting to 0 is skipped here; ValidaTipoDadoEnum has already logged any
      // rejection.
      if (Convert.ToInt32(tipoDado) == 0)
      {
        return;
      }

      configuracaoTO.ListaCadManual[tipoDado] = (cadManual == "1");
      configuracaoTO.ListaCadArquivoTexto[tipoDado] = (cadArqTexto == "1");
    }

    /// <summary>
    /// Columns 3-4 select a type already keyed in ListaManutencaoArquivo. Column 5 is 0 or 1, blank
    /// meaning 1, cast to ManutencaoArquivoEnum. Unlike CO, a bad flag leaves the type registered,
    /// so a later CM line for it is reported as a duplicate.
    /// </summary>
    private void LeLinhaCM(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
    {
      string token;
      TipoDadoEnum tipoDado;
      string manutencao;

      List<TipoDadoEnum> listaTiposValidos = new List<TipoDadoEnum>(configuracaoTO.ListaManutencaoArquivo.Keys);

      token = ValidaToken(linha, "CM", null);
      tipoDado = ValidaTipoDadoEnum(listaTiposValidos, linha, "111507");
      manutencao = RecuperaValor(linha, 5, 1);
      if (string.IsNullOrEmpty(manutencao))
      {
        manutencao = "1";
      }
      if (manutencao != "0" && manutencao != "1")
      {
        LogErro.GravaLogErro("111513", new string[] { FPosicaoArquivo.ToString() });
        return;
      }
      if (Convert.ToInt32(tipoDado) == 0)
      {
        return;
      }
      configuracaoTO.ListaManutencaoArquivo[tipoDado] = (ManutencaoArquivoEnum)Convert.ToInt32(manutencao);
    }

    /// <summary>
    /// Valid types come from RecuperaCargaAutomaticaManualPadrao on a new business object using
    /// ConexaoBD, not from the configuration's own keys; this lookup runs once per CE line.
    /// </summary>
    private void LeLinhaCE(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
    {
      string token;
      TipoDadoEnum tipoDado;
      string cargaAutomatica;
      ConfiguracaoAplicacaoNegocio negocio = new ConfiguracaoAplicacaoNegocio(FNumeroUnidadeNegocio);
      negocio.Conexao = ConexaoBD;

      List<TipoDadoEnum> listaTiposValidos = new List<TipoDadoEnum>(negocio.RecuperaCargaAutomaticaManualPadrao().Keys);

      token = ValidaToken(linha, "CE", null);
      // Relies on CC column 8 having been read first. A mode other than PorTabela is logged, but
      // the line is still applied.
      if (configuracaoTO.TipoTxCargaAutomatica != TipoCargaAutomaticaEnum.PorTabela)
      {
        LogErro.GravaLogErro("111519", new string[] { FPosicaoArquivo.ToString() });
      }

      tipoDado = ValidaTipoDadoEnum(listaTiposValidos, linha, "111508");
      cargaAutomatica = RecuperaValor(linha, 5, 1);
      if (string.IsNullOrEmpty(cargaAutomatica))
      {
        cargaAutomatica = "1";
      }

      // These three types accept only 0 or 1; every other type also accepts 2. Blank means 1, and
      // the digit is cast to OpcoesComunicacaoEnum.
      if (tipoDado == TipoDadoEnum.CapturaFoto_TF || tipoDado == TipoDadoEnum.Unidades_Venda || tipoDado == TipoDadoEnum.Codigo_Barras)
      {
        if (cargaAutomatica != "0" && cargaAutomatica != "1")
        {
          LogErro.GravaLogErro("111514", new string[] { FPosicaoArquivo.ToString() });
          return;
        }
      }
      else
      {
        if (cargaAutomatica != "0" && cargaAutomatica != "1" && cargaAutomatica != "2")
        {
          LogErro.GravaLogErro("111514", new string[] { FPosicaoArquivo.ToString() });
          return;
        }
      }

      if (Convert.ToInt32(tipoDado) == 0)
      {
        return;
      }
      configuracaoTO.ListaCargaAutomaticaManual[tipoDado] = (OpcoesComunicacaoEnum)Convert.ToInt32(cargaAutomatica);
    }

    /// <summary>
    /// Same pattern as LeLinhaCM for ListaCentralizacao, except that a blank column 5 means 0, so
    /// 'CZ07' turns centralisation off for type 7.
    /// </summary>
    private void LeLinhaCZ(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
    {
      string token;
      TipoDadoEnum tipoDado;
      string centralizacao;

      List<TipoDadoEnum> listaTiposValidos = new List<TipoDadoEnum>(configuracaoTO.ListaCentralizacao.Keys);

      token = ValidaToken(linha, "CZ", null);
      tipoDado = ValidaTipoDadoEnum(listaTiposValidos, linha, "111509");
      centralizacao = RecuperaValor(linha, 5, 1);
      if (string.IsNullOrEmpty(centralizacao))
      {
        centralizacao = "0";
      }

      if (centralizacao != "0" && centralizacao != "1")
      {
        LogErro.GravaLogErro("111515", new string[] { FPosicaoArquivo.ToString() });
        return;
      }

      if (Convert.ToInt32(tipoDado) == 0)
      {
        return;
      }

      configuracaoTO.ListaCentralizacao[tipoDado] = (centralizacao == "1");
    }

    /// <summary>
    /// Columns 3-6 and 7-10 are start and end times as HHMM, each placed on today's date and
    /// parsed. 'CH08001730' gives 08:00 to 17:30; '2500' or a value shorter than four characters
    /// after trimming is logged. Both times are checked before returning, so each bad one is
    /// reported.
    /// </summary>
    private void LeLinhaCH(ConfiguracaoAplicacaoTO configuracaoTO, string linha)
    {
      string token;
      string horaInicio;
      string horaFim;
      DateTime horaInicioDt = DateTime.Now;
      DateTime horaFimDt = DateTime.Now;
      bool houveErro = false;
      HorariosCargaRemotaTO horariosCargaRemotaTO = new HorariosCargaRemotaTO();
      // The doubled braces survive interpolation as {0} and {1}, leaving placeholders for
      // string.Format below.
      string fixoData = $"{DateTime.Now.Date:yyyy-MM-dd} {{0}}:{{1}}";

      token = ValidaToken(linha, "CH", null);

      horaInicio = RecuperaValor(linha, 3, 4);
      horaFim = RecuperaValor(linha, 7, 4);

      if (horaInicio.Length < 4 || !DateTime.TryParse(string.Format(fixoData, horaInicio.Substring(0, 2), horaInicio.Substring(2, 2)), out horaInicioDt))
      {
        LogErro.GravaLogErro("111516", new string[] { FPosicaoArquivo.ToString() });
        houveErro = true;
      }

      if (horaFim.Length < 4 || !DateTime.TryParse(string.Format(fixoData, horaFim.Substring(0, 2), horaFim.Substring(2, 2)), out horaFimDt))
      {
        LogErro.GravaLogErro("111517", new string[] { FPosicaoArquivo.ToString() });
        houveErro = true;
      }

      if (houveErro)
      {
        return;
      }

      // Equal start and end are allowed; only a start after the end is rejected.
      if (horaInicioDt > horaFimDt)
      {
        LogErro.GravaLogErro("111518", new string[] { FPosicaoArquivo.ToString() });
        return;
      }

      // Only lines that passed time validation are counted, so invalid lines do not use up the
      // nine slots.
      FQtdLinhasComHorarioCH++;
      if (FQtdLinhasComHorarioCH > 9)
      {
        LogErro.GravaLogErro("111510", new string[] { FPosicaoArquivo.ToString() });
        return;
      }

      // The list is not cleared here, so each valid line is appended, enabled, to whatever the
      // loaded configuration already held.
      horariosCargaRemotaTO.CodigoConfiguracaoAplicacao = configuracaoTO.Codigo;
      horariosCargaRemotaTO.Habilitado = true;
      horariosCargaRemotaTO.HoraInicio = horaInicioDt;
      horariosCargaRemotaTO.HoraTermino = horaFimDt;
      configuracaoTO.ListaHorariosCargaRemota.Add(horariosCargaRemotaTO);
    }

    /// <summary>
    /// Only logs an overlong line; callers continue, and the readers' fixed widths ignore the
    /// excess.
    /// </summary>
    private void VerificaTamanhoLinha(string linha, int tamanhoMaximo)
    {
      if (linha.Length > tamanhoMaximo)
      {
        LogErro.GravaLogErro("111524", new string[] { FPosicaoArquivo.ToString() });
        return;
      }
    }

    /// <summary>
    /// Collects the numeric values of an enum's members; the int loop variable requires an enum
    /// whose underlying type is int.
    /// </summary>
    private List<int> ConverteEnumEmLista(Type enumerador)
    {
      List<int> lista = new List<int>();
      foreach (int item in Enum.GetValues(enumerador))
      {
        lista.Add(item);
      }
      return lista;
    }

    /// <summary>
    /// Extracts a 1-based fixed-width field and trims it. Right-padding first keeps Substring in
    /// range on short lines. For example, line 'CC1' with position 5 and width 1 pads to 'CC1  '
    /// and returns '', which every caller treats as blank.
    /// </summary>
    private string RecuperaValor(string linha, int posicao, int tamanho)
    {
      return (linha.PadRight(((posicao - 1) + tamanho), ' ').Substring((posicao - 1), tamanho).Trim());
    }

    /// <summary>
    /// Returns the expected token even when the prefix differs or the kind repeats, so callers
    /// carry on with the line after logging. A null erroDuplicidade marks a repeatable kind and
    /// bypasses the registry.
    /// </summary>
    private string ValidaToken(string linha, string tokenEsperado, string erroDuplicidade)
    {
      string valor;
      valor = RecuperaValor(linha, 1, 2);

      if (valor != tokenEsperado)
      {
        LogErro.GravaLogErro("111502", new string[] { FPosicaoArquivo.ToString() });
        return tokenEsperado;
      }

      if (!string.IsNullOrEmpty(erroDuplicidade))
      {
        if (FLinhasLidas.Contains(valor))
        {
          LogErro.GravaLogErro(erroDuplicidade, new string[] { FPosicaoArquivo.ToString() });
          return tokenEsperado;
        }
        else
          FLinhasLidas.Add(valor);
      }
      return valor;
    }

    /// <summary>
    /// Reads the type code at columns 3-4. Returns NaoUtilizado when the code is not a defined
    /// TipoDadoEnum value, is absent from listaTiposValidos, or was already seen under this line's
    /// prefix; each case is logged. A code that is itself NaoUtilizado returns before the registry,
    /// so it is neither reported as a duplicate nor recorded.
    /// </summary>
    private TipoDadoEnum ValidaTipoDadoEnum(List<TipoDadoEnum> listaTiposValidos, string linha, string erroDuplicidade)
    {
      string token = RecuperaValor(linha, 1, 2);
      TipoDadoEnum tipoDado = ConverteTipoDadoEnum(RecuperaValor(linha, 3, 2));
      if (tipoDado == TipoDadoEnum.NaoUtilizado)
      {
        return TipoDadoEnum.NaoUtilizado;
      }

      if (!listaTiposValidos.Contains(tipoDado))
      {
        LogErro.GravaLogErro("111503", new string[] { FPosicaoArquivo.ToString() });
        return TipoDadoEnum.NaoUtilizado;
      }

      if (FLinhasComTipoDeDados.ContainsKey(token))
      {
        if (FLinhasComTipoDeDados[token].Contains(tipoDado))
        {
          // The duplicate error carries a numeric tag from the type's translation attribute, or 0
          // when there is none.
          int? traducaoTag = Enumerador.RecuperaTraducaoTagAttribute(tipoDado);
          string traducao = traducaoTag.HasValue ? traducaoTag.ToString() : '0'.ToString();

          LogErro.GravaLogErro(erroDuplicidade, Convert.ToInt32(traducao), false, new string[] { FPosicaoArquivo.ToString() });
          return TipoDadoEnum.NaoUtilizado;
        }
      }
      else
      {
        FLinhasComTipoDeDados.Add(token, new List<TipoDadoEnum>());
      }

      FLinhasComTipoDeDados[token].Add(tipoDado);
      return tipoDado;
    }

    /// <summary>
    /// Text such as '05' becomes enum value 5 only when that value is defined; otherwise the error
    /// is logged and NaoUtilizado returned.
    /// </summary>
    private TipoDadoEnum ConverteTipoDadoEnum(string valor)
    {
      List<int> listaTipoEnum = ConverteEnumEmLista(typeof(TipoDadoEnum));

      if (!FRegexInteiro.IsMatch(valor) || !listaTipoEnum.Contains(Convert.ToInt32(valor)))
      {
        LogErro.GravaLogErro("111503", new string[] { FPosicaoArquivo.ToString() });
        return TipoDadoEnum.NaoUtilizado;
      }
      else
        return (TipoDadoEnum)Convert.ToInt32(valor);
    }

    /// <summary>
    /// Writes the CC line first, which the reader requires, then the other kinds; each helper
    /// writes to the stream itself.
    /// </summary>
    void ILayoutArquivo.EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
    {
      ConfiguracaoAplicacaoTO configuracao = (ConfiguracaoAplicacaoTO)TOParaTransformar;

      string linha1;
      string linhaCA;
      string linhaCI;
      string linhaCS;
      string linhaCN;
      string linhaCL;
      string linhaCF;
      string linhaCO;
      string linhaCM;
      string linhaCZ;
      string linhaCH;
      string linhaCE;

      linha1 = EscreveLinha1(configuracao, arquivoExportacao);
      linhaCA = EscreveLinhaCA(configuracao, arquivoExportacao);
      linhaCI = EscreveLinhaCI(configuracao, arquivoExportacao);
      linhaCS = EscreveLinhaCS(configuracao, arquivoExportacao);
      linhaCN = EscreveLinhaCN(configuracao, arquivoExportacao);
      linhaCL = EscreveLinhaCL(configuracao, arquivoExportacao);
      linhaCF = EscreveLinhaCF(configuracao, arquivoExportacao);
      linhaCO = EscreveLinhaCO(configuracao, arquivoExportacao);
      linhaCM = EscreveLinhaCM(configuracao, arquivoExportacao);
      linhaCZ = EscreveLinhaCZ(configuracao, arquivoExportacao);
      linhaCH = EscreveLinhaCH(configuracao, arquivoExportacao);
      linhaCE = EscreveLinhaCE(configuracao, arquivoExportacao);
    }

    /// <summary>
    /// Written only in PorTabela mode, one line per entry: 'CE' + two-digit type + one-digit
    /// option, so type 5 with option 2 gives 'CE052'. Multi-line writers append CRLF themselves
    /// through Write, whereas single-line writers use WriteLine.
    /// </summary>
    private string EscreveLinhaCE(ConfiguracaoAplicacaoTO configuracao, StreamWriter arquivoExportacao)
    {
      string Retorno = string.Empty;
      string PadraoLinha = "CE";

      if (configuracao.ListaCargaAutomaticaManual != null && configuracao.TipoTxCargaAutomatica == TipoCargaAutomaticaEnum.PorTabela)
      {
        foreach (KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum> item in configuracao.ListaCargaAutomaticaManual)
        {
          string campo1 = Convert.ToInt32(item.Key).ToString("00");
          string campo2 = Convert.ToInt32(item.Value).ToString();

          Retorno += PadraoLinha + campo1 + campo2 + "\r\n";

        }
      }
      arquivoExportacao.Write(Retorno);
      return Retorno;
    }

    /// <summary>
    /// Writes 'CH' + start hour, start minute, end hour, end minute, each as two digits, the layout
    /// LeLinhaCH reads: 8:05 to 17:30 gives 'CH08051730'. A zero becomes '00' by appending a digit,
    /// and a single digit gets a leading zero.
    /// </summary>
    private string EscreveLinhaCH(ConfiguracaoAplicacaoTO configuracao, StreamWriter arquivoExportacao)
    {
      string Retorno = string.Empty;
      string PadraoLinha = "CH";

      if (configuracao.ListaHorariosCargaRemota != null)
      {
        foreach (HorariosCargaRemotaTO item in configuracao.ListaHorariosCargaRemota)
        {
          string campo1 = item.HoraInicio.Hour.ToString();
          string campo2 = item.HoraTermino.Hour.ToString();
          string campo3 = item.HoraInicio.Minute.ToString();
          string campo4 = item.HoraTermino.Minute.ToString();

          if (item.HoraInicio.Hour == 0)
            campo1 += "0";
          else if (item.HoraInicio.Hour.ToString().Length == 1)
            campo1 = "0" + campo1;

          if (item.HoraInicio.Minute == 0)
            campo3 += "0";
          else if (item.HoraInicio.Minute.ToString().Length == 1)
            campo3 = "0" + campo3;

          if (item.HoraTermino.Hour == 0)
            campo2 += "0";
          else if (item.HoraTermino.Hour.ToString().Length == 1)
            campo2 = "0" + campo2;

          if (item.HoraTermino.Minute == 0)
            campo4 += "0";
          else if (item.HoraTermino.Minute.ToString().Length == 1)
            campo4 = "0" + campo4;

          Retorno += PadraoLinha + campo1 + campo3 + campo2 + campo4 + "\r\n";
        }
      }
      arquivoExportacao.Write(Retorno);
      return Retorno;
    }

    /// <summary>
    /// Each entry becomes 'CZ' + two-digit type + 0 or 1 from the bool; type 7 with true gives
    /// 'CZ071'.
    /// </summary>
    private string EscreveLinhaCZ(ConfiguracaoAplicacaoTO configuracao, StreamWriter arquivoExportacao)
    {
      string Retorno = string.Empty;
      string PadraoLinha = "CZ";

      if (configuracao.ListaCentralizacao != null)
      {
        foreach (KeyValuePair<TipoDadoEnum, bool> item in configuracao.ListaCentralizacao)
        {
          string campo1 = Convert.ToInt32(item.Key).ToString("00");
          string campo2 = Convert.ToInt32(item.Value).ToString();

          Retorno += PadraoLinha + campo1 + campo2 + "\r\n";

        }
      }
      arquivoExportacao.Write(Retorno);
      return Retorno;
    }

    /// <summary>
    /// Each entry becomes 'CM' + two-digit type + the numeric ManutencaoArquivoEnum value, read
    /// back by LeLinhaCM from column 5.
    /// </summary>
    private string EscreveLinhaCM(ConfiguracaoAplicacaoTO configuracao, StreamWriter arquivoExportacao)
    {
      string Retorno = string.Empty;
      string PadraoLinha = "CM";

      if (configuracao.ListaManutencaoArquivo != null)
      {
        foreach (KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum> item in configuracao.ListaManutencaoArquivo)
        {
          string campo1 = Convert.ToInt32(item.Key).ToString("00");
          string campo2 = Convert.ToInt32(item.Value).ToString();

          Retorno += PadraoLinha + campo1 + campo2 + "\r\n";

        }
      }
      arquivoExportacao.Write(Retorno);
      return Retorno;
    }

    /// <summary>
    /// Iterates ListaCadManual and looks the same key up in ListaCadArquivoTexto, so both must hold
    /// the same keys. Type 5 with manual true and text file false gives 'CO0510'.
    /// </summary>
    private string EscreveLinhaCO(ConfiguracaoAplicacaoTO configuracao, StreamWriter arquivoExportacao)
    {
      string Retorno = string.Empty;
      string PadraoLinha = "CO";

      if (configuracao.ListaCadManual != null)
      {
        foreach (KeyValuePair<TipoDadoEnum, bool> item in configuracao.ListaCadManual)
        {
          string campo1 = Convert.ToInt32(item.Key).ToString("00");
          string campo2 = Convert.ToInt32(item.Value).ToString();
          string campo3 = Convert.ToInt32(configuracao.ListaCadArquivoTexto[item.Key]).ToString();
          Retorno += PadraoLinha + campo1 + campo2 + campo3 + "\r\n";
        }
      }
      arquivoExportacao.Write(Retorno);
      return Retorno;
    }

    /// <summary>
    /// Written only when the folder is non-empty: a length of exactly 2 means only the prefix, and
    /// a null folder also concatenates to 'CA'. On import, an absent CA line leaves the stored
    /// folder unchanged.
    /// </summary>
    private string EscreveLinhaCA(ConfiguracaoAplicacaoTO configuracao, StreamWriter arquivoExportacao)
    {
      string Retorno = string.Empty;
      string PadraoLinha = "CA";
      string campo1 = configuracao.PastaImportacaoArquivos;
      Retorno = PadraoLinha + campo1;
      if (Retorno.Length > 2)
      {
        arquivoExportacao.WriteLine(Retorno);
      }

      return Retorno;
    }

    private string EscreveLinhaCI(ConfiguracaoAplicacaoTO configuracao, StreamWriter arquivoExportacao)
    {
      string Retorno = string.Empty;
      string PadraoLinha = "CI";
      string campo1 = configuracao.PastaImportacaoImagens;
      Retorno = PadraoLinha + campo1;
      if (Retorno.Length > 2)
      {
        arquivoExportacao.WriteLine(Retorno);
      }
      return Retorno;
    }

    private string EscreveLinhaCS(ConfiguracaoAplicacaoTO configuracao,StreamWriter arquivoExportacao)
    {
      string Retorno = string.Empty;
      string PadraoLinha = "CS";
      string campo1 = configuracao.PastaImportacaoSons;
      Retorno = PadraoLinha + campo1;
      if (Retorno.Length > 2)
      {
        arquivoExportacao.WriteLine(Retorno);
      }
      return Retorno;

    }

    private string EscreveLinhaCN(ConfiguracaoAplicacaoTO configuracao, StreamWriter arquivoExportacao)
    {
      string Retorno = string.Empty;
      string PadraoLinha = "CN";
      string campo1 = configuracao.NomeCliente;
      Retorno = PadraoLinha + campo1;
      if (Retorno.Length > 2)
      {
        arquivoExportacao.WriteLine(Retorno);
      }
      return Retorno;
    }

    /// <summary>
    /// When more than one image byte is held, the bytes are saved to FDiretorioDestino +
    /// 'Logotipo', so that directory needs its trailing separator. The saved path replaces the
    /// stored one in the line. '.jpg' is used when 'jfif' or 'exif' appears, ignoring case, from
    /// index 1 within the first 20 decoded characters; anything else gets '.bmp'. Logotipo must be
    /// non-null.
    /// </summary>
    private string EscreveLinhaCL(ConfiguracaoAplicacaoTO configuracao, StreamWriter arquivoExportacao)
    {
      string Retorno = string.Empty;
      string PadraoLinha = "CL";
      string campo1 = Convert.ToInt32(configuracao.UtilizaLogo).ToString();
      string campo2 = configuracao.CaminhoLogotipo;
      if (configuracao.Logotipo.Length > 1)
      {
        campo2 = Importacao.ExportacaoTemplateAbstract.FDiretorioDestino + "Logotipo";

        string ret = Encoding.Default.GetString(configuracao.Logotipo);
        if (ret.Length > 20 && (ret.Substring(0, 20).ToLower().IndexOf("JFIF".ToLower()) > 0 || ret.Substring(0, 20).ToLower().IndexOf("Exif".ToLower()) > 0))
        {
          campo2 += ".jpg";
        }
        else
        {
          campo2 += ".bmp";
        }
        using (FileStream stream = new FileStream(campo2, FileMode.Create))
        {
          stream.Write(configuracao.Logotipo, 0, configuracao.Logotipo.Length);
        }
      }

      Retorno = PadraoLinha + campo1 + campo2;
      // The image file is saved even with the logo off, but the line is written only when it is
      // on, since the reader logs a path given with the flag off.
      if (configuracao.UtilizaLogo)
      {
        arquivoExportacao.WriteLine(Retorno);
      }
      return Retorno;
    }

    /// <summary>
    /// Same image export as EscreveLinhaCL under the name PlanodeFundo, with the flag at column 3
    /// and the presentation digit at column 4 before the path. Here a null PlanoFundo skips the
    /// export.
    /// </summary>
    private string EscreveLinhaCF(ConfiguracaoAplicacaoTO configuracao, StreamWriter arquivoExportacao)
    {
      string Retorno = string.Empty;
      string PadraoLinha = "CF";
      string campo1 = Convert.ToInt32(configuracao.UtilizaPlanoFundo).ToString();
      string campo2 = Convert.ToInt32(configuracao.ApresentacaoPlanoFundo).ToString();
      string campo3 = configuracao.CaminhoPlanoFundo;

      if (configuracao.PlanoFundo != null && configuracao.PlanoFundo.Length > 1)
      {
        campo3 = Importacao.ExportacaoTemplateAbstract.FDiretorioDestino + "PlanodeFundo";
        string ret = Encoding.Default.GetString(configuracao.PlanoFundo);
        if (ret.Length > 20 && (ret.Substring(0, 20).ToLower().IndexOf("JFIF".ToLower()) > 0 || ret.Substring(0, 20).ToLower().IndexOf("Exif".ToLower()) > 0))
        {
          campo3 += ".jpg";
        }
        else
        {
          campo3 += ".bmp";
        }
        using (FileStream stream = new FileStream(campo3, FileMode.Create))
        {
          stream.Write(configuracao.PlanoFundo, 0, configuracao.PlanoFundo.Length);
        }
      }

      Retorno = PadraoLinha + campo1 + campo2 + campo3;
      if (configuracao.UtilizaPlanoFundo)
      {
        arquivoExportacao.WriteLine(Retorno);
      }
      return Retorno;
    }


    /// <summary>
    /// Builds the 38-character CC line column by column as LeLinhaCC reads it. Flags sit at 3-8,
    /// TempoVerificaCargaAutomatica is padded to three digits at 9-11 (45 becomes '045'), and
    /// NumTentativasSuperPc to two at 12-13. Single digits follow at 14-19 and 24-29, then fields
    /// at 36-38.
    /// </summary>
    private string EscreveLinha1(ConfiguracaoAplicacaoTO configuracao, StreamWriter arquivoExportacao)
    {
      string Retorno = string.Empty;
      string PadraoLinha = "CC";
      string campo1 = Convert.ToInt32(configuracao.PadraoItem).ToString();
      string campo2 = Convert.ToInt32(configuracao.PadraoFornecedor).ToString();
      string campo3 = Convert.ToInt32(configuracao.ImportaArquivosNomeVariavel).ToString();
      string campo4 = Convert.ToInt32(configuracao.InibirLocalizacaoArquivos).ToString();
      string campo5 = Convert.ToInt32(configuracao.PermiteItensDuplicados).ToString();
      string campo6 = Convert.ToInt32(configuracao.TipoTxCargaAutomatica).ToString();
      string campo7 = configuracao.TempoVerificaCargaAutomatica.ToString("000");
      string campo8 = Convert.ToInt32(configuracao.NumTentativasSuperPc).ToString("00");
      string campo9 = Convert.ToInt32(configuracao.ConfiguracaoEan13).ToString();
      string campo10 = Convert.ToInt32(configuracao.ApresentacaoEan13).ToString();
      string campo11 = Convert.ToInt32(configuracao.DigitosCodigoEan13).ToString();
      string campo12 = Convert.ToInt32(configuracao.ImprimeUltimoDigitoEan13).ToString();
      string campo13 = Convert.ToInt32(configuracao.UtilizaIndicadorUso).ToString();
      string campo14 = Convert.ToInt32(configuracao.TrabalharCentavos).ToString();
      // Columns 20-23 are padding that LeLinhaCC skips.
      string campo15 = string.Empty.PadRight(4, ' ');
      string campo16 = Convert.ToInt32(configuracao.UtilizaDv).ToString();
      string campo17 = Convert.ToInt32(configuracao.CargaRemotaInibida).ToString();
      string campo18 = Convert.ToInt32(configuracao.CargaRemotaReceberDados).ToString();
      string campo19;
      string campo20;

      // Reverse of the reader's column 27/28 mapping: Checada writes 0 then 1, Destravada 1 then
      // 0, and Travada both 0.
      if (configuracao.CargaRemotaBalanca == TipoCargaRemotaEnum.Checada)
      {
        campo19 = 0.ToString();
        campo20 = 1.ToString();
      }
      else if (configuracao.CargaRemotaBalanca == TipoCargaRemotaEnum.Destravada)
      {
        campo19 = 1.ToString();
        campo20 = 0.ToString();
      }
      else
      {
        campo19 = 0.ToString();
        campo20 = 0.ToString();
      }

      string campo21 = Convert.ToInt32(configuracao.CargaRemotaArqSinalizacao).ToString();
      string campo22 = string.Empty.PadRight(5, ' ');

      string campo23 = Convert.ToInt32(configuracao.SalvarAssociacaoRealizacaManualmente).ToString();
      string campo24 = Convert.ToInt32(configuracao.UtilizaCadastroFornecedorLote).ToString();

      string campo25 = Convert.ToInt32(configuracao.Estado).ToString();

      // The five spaces and literal 0 fill columns 30-35. Each single-digit field must be 0-9 for
      // the line to stay 38 characters and for later columns to line up with LeLinhaCC.
      Retorno = PadraoLinha + campo1 + campo2 + campo3 + campo4 + campo5 + campo6 + campo7 + campo8 + campo9 + campo10 + campo11 + campo12 + campo13 + campo14 + campo15 + campo16 + campo17 + campo18 + campo19 + campo20 + campo21 + campo22 + "0" + campo23 + campo24 + campo25;
      arquivoExportacao.WriteLine(Retorno);
      return Retorno;
    }
  }
}
