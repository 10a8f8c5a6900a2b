/*
 * Turns one fixed-width text line into a BalancaTO. LeLinha skips blank lines, clears the error
 * flag, and calls MontaBalancaTO. MontaBalancaTO slices each field at a fixed offset and passes it
 * to a Valida method. Every failing check logs through GravaLogErro and sets FOcorreuErro. After
 * all fields are checked, a flagged line yields null. Otherwise the fields are converted: type
 * codes are mapped through ObtemTipoBalanca, and label and memory values are resolved against
 * registered data. Registered label lists are loaded lazily and cached per instance.
 */
namespace Alnolor.MGV7.Negocio.Importacao
{
  using System;
  using System.Collections.Generic;
  using System.Data.SqlClient;
  using System.Linq;
  using System.Text.RegularExpressions;
  using Alnolor.MGV7.Comuns.TOs;
  using Alnolor.MGV7.Negocio.Persistencia;

  public class LayoutArquivoBalancaMGV5:ILayoutArquivo
  {
    #region Atributos
    /// <summary>
    /// Set by GravaLogErro and cleared by LeLinha before each line. MontaBalancaTO does not clear
    /// it, so a subclass calling MontaBalancaTO directly inherits the previous line's state.
    /// </summary>
    protected bool FOcorreuErro;
    /// <summary>
    /// Must be assigned before any line is read, because GravaLogErro dereferences it.
    /// </summary>
    private LogErroImportacao FLogErro;
    private SqlConnection conexaoBD;
    /// <summary>
    /// Passed to every business object created here. The per-line unit argument of LeLinha is not
    /// what these lookups use.
    /// </summary>
    protected int FNumeroUnidaNegocio;
    private IList<AbstractTO> FListaEtiquetaLojaCadastradas;
    private IList<EtiquetaTO> FListaEtiquetasCadastradas;
    #endregion Atributos
   #region Propriedades

    public LogErroImportacao LogErro
    {
      get { return this.FLogErro; }
      set { this.FLogErro = value; }
    }

    public SqlConnection ConexaoBD
    {
      get { return this.conexaoBD; }
      set { this.conexaoBD = value; }
    }

    public LayoutArquivoBalancaMGV5(int numeroUnidadeNegocio)
    {
      FNumeroUnidaNegocio = numeroUnidadeNegocio;
    }

    #endregion Propriedades

    #region Métodos
    /// <summary>
    /// A whitespace-only line returns null without logging. A null line throws on Trim.
    /// </summary>
    public AbstractTO LeLinha(string linha, int unidadeNegocio)
    {
      if (linha.Trim().Length == 0)
        return null;

      this.FOcorreuErro = false;
      return this.MontaBalancaTO(linha);
    }

    //cod.Balanca[2] Dept[2] TpBal[2] EndIp[15] Config[2] CapMem[2] CartSom[1] Etiq[4] Msg[2] TxGen[6] Tec[2] ImgCab[4] ImgRod[4]

    protected virtual AbstractTO MontaBalancaTO(string linha)
    {
      BalancaTO balanca = new BalancaTO();
      // The pattern needs at least one digit and nothing else, so an empty field fails it. Each
      // field is cut with PadRight(end).Substring(start, width) so a short line gives blanks
      // instead of an out-of-range exception. The result is then trimmed, so a blank or partly
      // blank field also fails the length check.
      Regex regexInteiro = new Regex("^[0-9]+$");

      //CODIGO         [02]
      balanca.Codigo = linha.PadRight(2, ' ').Substring(0, 2).Trim();
      // Validation sees the code with its leading zeros. For example, "07" passes and is then
      // stripped to "7", while "00" fails the 1 to 64 range. Messages for the other fields carry
      // the stripped code.
      ValidaCodBalanca(balanca, regexInteiro);

      balanca.Codigo = balanca.Codigo.TrimStart('0');

      //DEPARTAMENTO   [02]     
      string strcodDepartamento = linha.PadRight(4, ' ').Substring(2, 2).Trim();
      ValidaCodDepartamento(balanca.Codigo, regexInteiro, strcodDepartamento);

      // TIPO BALANCA   [02] 
      string strCodTipoBalanca = linha.PadRight(6, ' ').Substring(4, 2).Trim();
      ValidaTipoBalanca(balanca.Codigo, regexInteiro, strCodTipoBalanca);

      //CONFIGURACAO   [02]
      string strCodConfi = linha.PadRight(23, ' ').Substring(21, 2).Trim();
      // Characters 6 to 20, the IP address, are skipped here; they are read later without
      // validation.
      ValidaCodConfiguracao(balanca.Codigo, regexInteiro, strCodConfi);

      //CAP.MEMORIA    [02]
      string strMemoria = linha.PadRight(25, ' ').Substring(23, 2).Trim();
      ValidaCapacidadeMemoria(balanca.Codigo, regexInteiro, strMemoria);

      //CAR.SOM        [01]
      string strCartSom = linha.PadRight(26, ' ').Substring(25, 1).Trim();
      ValidaCartaoSom(balanca.Codigo, regexInteiro, strCartSom);

      //ETIQUETA       [04] 
      string strEtiqueta = linha.PadRight(30, ' ').Substring(26, 4).Trim();
      ValidaCodEtiqueta(balanca.Codigo, regexInteiro, strEtiqueta);

      //MSGPUBLICITARIA[02]
      string strMsgPublicitaria = linha.PadRight(32, ' ').Substring(30, 2).Trim();
      ValidaMsgPublicitaria(balanca.Codigo, regexInteiro, strMsgPublicitaria);

      //TEXTO GENERICO [06]
      string strTextoGenerico = linha.PadRight(38, ' ').Substring(32, 6).Trim();
      ValidaTextoGenerico(balanca.Codigo, regexInteiro, strTextoGenerico);

      //TECLADO        [02]
      string strCodTeclado = linha.PadRight(40, ' ').Substring(38, 2).Trim();
      ValidaCodTeclado(balanca.Codigo, regexInteiro, strCodTeclado);

      //IMG CABECALHO  [04]
      string strCodImagemCabecalho = linha.PadRight(44, ' ').Substring(40, 4).Trim();
      ValidaImagemCabecalho(balanca.Codigo, regexInteiro, strCodImagemCabecalho);

      //IMG RODAPÉ     [04]
      string strCodImagemRodape = linha.PadRight(48, ' ').Substring(44, 4).Trim();
      ValidaImagemRodape(balanca.Codigo, regexInteiro, strCodImagemRodape);

      // Every field was validated before this check, so a line with several bad fields logs one
      // entry per failure.
      if (FOcorreuErro)
      {
        return null;
      }
      else
      {
        // Each converted field passed the digits-only pattern and is at most six digits long, so
        // Convert.ToInt32 cannot fail on format or overflow here.
        balanca.CodDepartamento = Convert.ToInt32(strcodDepartamento);
        balanca.CodTipoBalanca = ObtemTipoBalanca(Convert.ToInt32(strCodTipoBalanca));
        balanca.EnderecoIP = linha.PadRight(21, ' ').Substring(6, 15).Trim();
        balanca.CodParametro = Convert.ToInt32(strCodConfi);
        // Needs CodTipoBalanca already mapped, because the memory lookup is filtered by the mapped
        // type, not the raw file code.
        balanca.CodQtdMemoriaRAM = this.LocalizaCodQtdMemoriaRAM(Convert.ToInt32(strMemoria), balanca.CodTipoBalanca);
        // A zero in the file means "none" and is stored as null. For example, "0" gives null and
        // "3" gives 3.
        balanca.CodCartaoSom = Convert.ToInt32(strCartSom) == 0 ? (int?)null : Convert.ToInt32(strCartSom);
        balanca.CodEtiquetLoja = this.LocalizaCodigoEtiqueta(Convert.ToInt32(strEtiqueta));
        balanca.CodMsgPublicitaria = Convert.ToInt32(strMsgPublicitaria) == 0 ? (int?)null : Convert.ToInt32(strMsgPublicitaria);
        balanca.CodTexto = Convert.ToInt32(strTextoGenerico) == 0 ? (int?)null : Convert.ToInt32(strTextoGenerico);
        balanca.CodTeclado = Convert.ToInt32(strCodTeclado) == 0 ? (int?)null : Convert.ToInt32(strCodTeclado);
        // Header and footer image codes keep zero as a real value instead of turning it into null.
        balanca.CodImagemCabecalho = Convert.ToInt32(strCodImagemCabecalho);
        balanca.CodImagemRodape = Convert.ToInt32(strCodImagemRodape);
        // The observation is taken from characters 48 to 147, and anything beyond is dropped.
        balanca.Observacao = linha.PadRight(148, ' ').Substring(48, 100).Trim();
        // Receives the raw type code from the file, not the value mapped by ObtemTipoBalanca.
        balanca.MeioComunicacao = ObtemMeioComunicacao(Convert.ToInt32(strCodTipoBalanca), balanca.EnderecoIP);
      }
      return balanca;
    }

    /// <summary>
    /// Maps the file's type code to the enum. For example, 17 and 18 map to HXNG_COL, and 37, 38
    /// and 40 all map to LX2. Any unlisted code, including 0, falls back to GO.
    /// </summary>
    private int ObtemTipoBalanca(int tipoBalancaArquivo)
    {
      int tipoBalanca = ((int)Alnolor.MGV7.Comuns.Enums.TipoBalancaEnum.GO);
      switch (tipoBalancaArquivo)
      {
        //Laser HX NG RJ11 – 32K
        case 17:
        case 18:
          tipoBalanca = ((int)Alnolor.MGV7.Comuns.Enums.TipoBalancaEnum.HXNG_COL);
          break;
        //Laser HX-2 RJ11 – 32K
        case 19:
        case 20:
          tipoBalanca = ((int)Alnolor.MGV7.Comuns.Enums.TipoBalancaEnum.HX2_COL);
          break;
        //Laser HX-2 Slim RJ11 – 32K
        case 21:
        case 22:
          tipoBalanca = ((int)Alnolor.MGV7.Comuns.Enums.TipoBalancaEnum.LSLIM);
          break;
        //LP7500 RJ11 – 32K
        case 31:
        case 32:
          tipoBalanca = ((int)Alnolor.MGV7.Comuns.Enums.TipoBalancaEnum.LP7500_COL);
          break;
        //Laser HX-3 RJ11 – 32K
        case 35:
        case 36:
          tipoBalanca = ((int)Alnolor.MGV7.Comuns.Enums.TipoBalancaEnum.HX3_COL);
          break;
        //Laser HX-4 RJ11 – 32K
        case 37:
        case 38:
          tipoBalanca = ((int)Alnolor.MGV7.Comuns.Enums.TipoBalancaEnum.LX2);
          break;
        //Laser HX-3 Slim RJ11 – 32k
        case 39:
          tipoBalanca = ((int)Alnolor.MGV7.Comuns.Enums.TipoBalancaEnum.LSLIM3);
          break;
        //Laser HX4 USB – 32K
        case 40:
          tipoBalanca = ((int)Alnolor.MGV7.Comuns.Enums.TipoBalancaEnum.LX2);
          break;
        //Laser HX-3 Slim USB – 32k
        case 42:
          tipoBalanca = ((int)Alnolor.MGV7.Comuns.Enums.TipoBalancaEnum.LSLIM3_USB);
          break;
        //LX 8000 
        case 43:
          tipoBalanca = ((int)Alnolor.MGV7.Comuns.Enums.TipoBalancaEnum.LX8000);
          break;
        default:
          tipoBalanca = ((int)Alnolor.MGV7.Comuns.Enums.TipoBalancaEnum.GO);
          break;
      }
      return tipoBalanca;
    }

    private int ObtemMeioComunicacao(int tipoBalancaArquivo, string ip)
    {
      int meioComunicacao = ((int)Alnolor.MGV7.Comuns.Enums.MeioComunicacaoEnum.TCP);
      switch (tipoBalancaArquivo)
      {
        //Laser HX NG RJ11 – 32K
        case 4:
        //Laser HX NG RJ11 – 96K
        case 6:
        //Laser HX-2 RJ11 – 32K
        case 8:
        //Laser HX-2 RJ11 – 96K
        case 10:
        //Laser HX-2 Slim RJ11 – 32K
        case 12:
        //Laser HX-2 Slim RJ11 – 96K
        case 14:
        //Laser HX-3 RJ11 – 32K
        case 18:
        //Laser HX-3 RJ11 – 96K
        case 20:
        //Laser HX-4 RJ11 – 32K
        case 22:
        //LP7500 RJ11 – 32K
        case 32:
        //LP7600 RJ11 – 32K
        case 36:
        //Laser HX-3 Slim RJ11 – 32K
        case 38:
        //LX-8000 RJ11 – 32K
        case 40:
          meioComunicacao = ((int)Alnolor.MGV7.Comuns.Enums.MeioComunicacaoEnum.TCP);
          break;
        //Laser HX NG RJ11 – 64K
        case 3:
        //Laser HX NG RJ11 – 128K
        case 5:
        //Laser HX-2 RJ11 – 64K
        case 7:
        //Laser HX-2 RJ11 – 128
        case 9:
        //Laser HX-2 Slim RJ11 – 64K
        case 11:
        //Laser HX-2 Slim RJ11 – 128K
        case 13:
        //Laser HX-3 RJ11 – 64K
        case 17:
        //Laser HX-3 RJ11 – 128K
        case 19:
        //Laser HX-4 RJ11 – 64K
        case 21:
        //LP7500 RJ11 – 64K
        case 31:
        //LP7600 RJ11 – 64K
        case 35:
        //Laser HX-3 Slim RJ11 – 64K
        case 37:
        //LX8000 RJ11 – 64K
        case 39:
          meioComunicacao = ((int)Alnolor.MGV7.Comuns.Enums.MeioComunicacaoEnum.TCP);
          break;
        default:
          meioComunicacao = ((int)Alnolor.MGV7.Comuns.Enums.MeioComunicacaoEnum.TCP);
          break;
      }
      if (ip.Trim() != String.Empty)
      {
        meioComunicacao = ((int)Alnolor.MGV7.Comuns.Enums.MeioComunicacaoEnum.TCP);
        //NAO HA MAIS INCLUSAO EM PERIFERICOS
      }
      return meioComunicacao;
    }

    /// <summary>
    /// Logging does not throw, so validation continues and FOcorreuErro makes MontaBalancaTO
    /// discard the line.
    /// </summary>
    public void GravaLogErro(string tagMensagem, params string[] infoAuxiliar)
    {
      FOcorreuErro = true;
      this.LogErro.GravaLogErro(tagMensagem, infoAuxiliar);
    }
   
    #endregion Métodos

    #region Validações

    /// <summary>
    /// The two checks are independent. For example, "12a4" fails only the digit pattern, while an
    /// empty field fails both and logs two entries. Every Valida method follows this same pair of
    /// checks with its own tags.
    /// </summary>
    protected void ValidaImagemRodape(string codBalanca, Regex regexInteiro, string strCodImagemRodape)
    {
      if (strCodImagemRodape.Length < 4)
      { GravaLogErro("60543", new string[] { codBalanca, strCodImagemRodape }); }

      if (!regexInteiro.IsMatch(strCodImagemRodape))
      { GravaLogErro("60544", new string[] { codBalanca, strCodImagemRodape }); }
    }

    protected void ValidaImagemCabecalho(string codBalanca, Regex regexInteiro, string strCodImagemCabecalho)
    {
      if (strCodImagemCabecalho.Length < 4)
      { GravaLogErro("60541", new string[] { codBalanca, strCodImagemCabecalho }); }

      if (!regexInteiro.IsMatch(strCodImagemCabecalho))
      { GravaLogErro("60542", new string[] { codBalanca, strCodImagemCabecalho }); }
    }

    protected void ValidaCodTeclado(string codBalanca, Regex regexInteiro, string strCodTeclado)
    {
      if (strCodTeclado.Length < 2)
      { GravaLogErro("60539", new string[] { codBalanca, strCodTeclado }); }

      if (!regexInteiro.IsMatch(strCodTeclado))
      { GravaLogErro("60540", new string[] { codBalanca, strCodTeclado }); }
    }

    protected void ValidaTextoGenerico(string codBalanca, Regex regexInteiro, string strCodTextoGenerico)
    {
      if (strCodTextoGenerico.Length < 6)
      { GravaLogErro("60537", new string[] { codBalanca, strCodTextoGenerico }); }

      if (!regexInteiro.IsMatch(strCodTextoGenerico))
      { GravaLogErro("60538", new string[] { codBalanca, strCodTextoGenerico }); }
    }

    protected void ValidaMsgPublicitaria(string codBalanca, Regex regexInteiro, string strCodMsgPublicitaria)
    {
      if (strCodMsgPublicitaria.Length < 2)
      { GravaLogErro("60535", new string[] { codBalanca, strCodMsgPublicitaria }); }

      if (!regexInteiro.IsMatch(strCodMsgPublicitaria))
      { GravaLogErro("60536", new string[] { codBalanca, strCodMsgPublicitaria }); }
    }

    protected void ValidaCodEtiqueta(string codBalanca, Regex regexInteiro, string strCodEtiqueta) 
    {
      if (strCodEtiqueta.Length < 4)
      { GravaLogErro("60533", new string[] { codBalanca, strCodEtiqueta }); }
      
      if (!regexInteiro.IsMatch(strCodEtiqueta))
      { GravaLogErro("60534", new string[] { codBalanca, strCodEtiqueta }); }
    }

    /// <summary>
    /// This field is a single character, so only a blank value fails the length check.
    /// </summary>
    protected void ValidaCartaoSom(string codBalanca, Regex regexInteiro, string strCodCartaoSom) 
    {
      if (strCodCartaoSom.Length < 1)
      { GravaLogErro("60531", new string[] { codBalanca, strCodCartaoSom }); }
      
      if (!regexInteiro.IsMatch(strCodCartaoSom))
      { GravaLogErro("60532", new string[] { codBalanca, strCodCartaoSom }); }
    }

    protected void ValidaCapacidadeMemoria(string codBalanca, Regex regexInteiro, string strCodCapacidadeMemoria)
    {
      if (strCodCapacidadeMemoria.Length < 2)
      { GravaLogErro("60529", new string[] { codBalanca, strCodCapacidadeMemoria }); }

      if (!regexInteiro.IsMatch(strCodCapacidadeMemoria))
      { GravaLogErro("60530", new string[] { codBalanca, strCodCapacidadeMemoria }); }
    }

    protected void ValidaCodConfiguracao(string codBalanca, Regex regexInteiro, string strCodConfiguracao)
    {
      if (strCodConfiguracao.Length < 2)
      { GravaLogErro("60527", new string[] { codBalanca, strCodConfiguracao }); }

      if (!regexInteiro.IsMatch(strCodConfiguracao))
      { GravaLogErro("60528", new string[] { codBalanca, strCodConfiguracao }); }
    }

    protected void ValidaTipoBalanca(string codBalanca, Regex regexInteiro, string strCodTipoBalanca)
    {
      if (strCodTipoBalanca.Length < 2)
      { GravaLogErro("60525", new string[] { codBalanca, strCodTipoBalanca }); }

      if (!regexInteiro.IsMatch(strCodTipoBalanca))
      { GravaLogErro("60526", new string[] { codBalanca, strCodTipoBalanca }); }
    }

    /// <summary>
    /// The length failure here uses tag 60548, outside the consecutive numbering the other fields
    /// follow.
    /// </summary>
    protected void ValidaCodDepartamento(string codBalanca, Regex regexInteiro, string strCodDepartamento)
    {
      if (strCodDepartamento.Length < 2)
      { GravaLogErro("60548", new string[] { codBalanca, strCodDepartamento }); }
      

      if (!regexInteiro.IsMatch(strCodDepartamento))
      { GravaLogErro("60524", new string[] { codBalanca, strCodDepartamento }); }
    }
    
    protected void ValidaCodBalanca(BalancaTO objeto, Regex regexInteiro)
    {
      // A code like "7 " is trimmed to "7" before this check, so it fails the length test even
      // though the value is numeric.
      if (objeto.Codigo.Length < 2)
      { GravaLogErro("60502", new string[] { objeto.Codigo }); }

      if (!regexInteiro.IsMatch(objeto.Codigo))
      { GravaLogErro("60503", new string[] { objeto.Codigo }); }
      
      // The range check runs only for numeric codes, because the earlier checks only log and do
      // not stop execution. The range is 1 to 64, and the out-of-range case reuses tag
      // 60502.
      if (regexInteiro.IsMatch(objeto.Codigo) && (Convert.ToInt32(objeto.Codigo) < 1 || Convert.ToInt32(objeto.Codigo) > 64))
      { GravaLogErro("60502", new string[] { objeto.Codigo }); }
    }
    #endregion Validações

    /// <summary>
    /// Fetched from EtiquetaLojaNegocio once per instance on first access.
    /// </summary>
    protected IList<AbstractTO> ListaEtiquetaLojaCadastradas
    {
      get
      {
        if (FListaEtiquetaLojaCadastradas == null)
        {
          EtiquetaLojaNegocio neg = new EtiquetaLojaNegocio(FNumeroUnidaNegocio);
          FListaEtiquetaLojaCadastradas = neg.SelecionaTOs();
        }
        return FListaEtiquetaLojaCadastradas;
      }
    }

    /// <summary>
    /// Fetched once per instance, but LocalizaCodigoEtiqueta replaces the cached reference with the
    /// list it passes to the lookup.
    /// </summary>
    protected IList<EtiquetaTO> ListaEtiquetasCadastradas
    {
      get
      {
        if (FListaEtiquetasCadastradas == null)
        {
          EtiquetaNegocio neg = new EtiquetaNegocio(FNumeroUnidaNegocio);
          FListaEtiquetasCadastradas = neg.SelecionaEtiquetasPorLoja();
        }
        return FListaEtiquetasCadastradas;
      }
    }

    /// <summary>
    /// Copies the cached labels into a new list, lets EtiquetaNegocio resolve the file number
    /// against it, and stores that same list back as the cache. Later lines therefore see whatever
    /// state the lookup left in it. A new business object is created and disposed on every call.
    /// </summary>
    protected int LocalizaCodigoEtiqueta(int etqNum)
    {
      int codigo = 0;
      using (EtiquetaNegocio eNeg = new EtiquetaNegocio(FNumeroUnidaNegocio))
      {
        List<EtiquetaTO> listaEtiquetas = ListaEtiquetasCadastradas.Cast<EtiquetaTO>().ToList();
        codigo = eNeg.LocalizaCodigoEtiqueta(etqNum, listaEtiquetas);
        FListaEtiquetasCadastradas = listaEtiquetas;
      }
      return codigo;
    }

    /// <summary>
    /// Queries the RAM records for the scale type on every call, without caching, and returns the
    /// code of the first record whose value equals the file's number. For example, file "32" picks
    /// the first record with Valor 32. With no match it returns 0, never null.
    /// </summary>
    protected int? LocalizaCodQtdMemoriaRAM(int qtdMemoria, int tipoBalanca)
    {
      int codigo = 0;
      RAMNegocio ramNeg = new RAMNegocio(FNumeroUnidaNegocio);
      foreach (RAMTO ram in ramNeg.SelecionaPorTipoBalanca(tipoBalanca))
      {
        if (ram.Valor == qtdMemoria)
        {
          codigo = Convert.ToInt32(ram.Codigo);
          break;
        }

      }
      return codigo;
    }

    public virtual void EscreveLinha(AbstractTO TOParaTransformar, System.IO.StreamWriter arquivoExportacao)
    {
      throw new Exception("Este método deve ser implementado ainda");
    }
  }
}
