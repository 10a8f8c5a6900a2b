/*
 * Turns fixed-width item lines into ItemTO objects and turns items back into lines. LeLinha reads
 * each field by column, starting from a copy of the registered item when its code is in
 * ListaItensCadastrados. The first invalid field raises ImportarException, which is logged and
 * yields null. EscreveLinha writes the fields back in the same column order. It appends five
 * 50-column slices of the item's extra-information text, which RecuperaLinhaInfoExtra cuts from
 * 56-column stored lines. Configuration is loaded once per instance on first use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;
using System.Globalization;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
  /// <summary>
  /// Implementação da interface para comunicação/importação de dados
  /// de uma entidade generica da aplicação.
  /// </summary>
  internal class LayoutArquivoItemTXITENS : ILayoutArquivo
  {
    private LogErroImportacao FLogErro;

    /// <summary>
    /// Propriedade que armazena uma Conexão para acesso a uma Base de Dados.
    /// </summary>
    private System.Data.SqlClient.SqlConnection conexaoBD;

    /// <summary>
    /// Lazily loaded configuration, read by both LeLinha and EscreveLinha.
    /// </summary>
    private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;

    /// <summary>
    /// Registered items keyed by code without leading zeros. It must be assigned before LeLinha,
    /// which looks up every line's code here.
    /// </summary>
    internal IDictionary<string, AbstractTO> ListaItensCadastrados;

    /// <summary>
    /// Propriedade que armazena a informações de log de erros e sucesso da importação.
    /// </summary>
    public LogErroImportacao LogErro
    {
      get { return FLogErro; }
      set { FLogErro = value; }
    }

    /// <summary>
    /// Propriedade que armazena uma Conexão para acesso a uma Base de Dados.
    /// </summary>
    public System.Data.SqlClient.SqlConnection ConexaoBD
    {
      get
      {
        return conexaoBD;
      }
      set
      {
        conexaoBD = value;
      }
    }

    private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
    {
      get
      {
        // Loaded once, using the unit and connection present at first access. Later reads reuse
        // that snapshot.
        if (FConfiguracaoApp == null)
        {
          FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
          FConfiguracaoApp.Conexao = ConexaoBD;
          FConfiguracaoApp.CarregaConfiguracaoAtual();
        }

        return FConfiguracaoApp;
      }
    }

    public int NumeroUnidadeNegocio { get; set; }

    public LayoutArquivoItemTXITENS(int unidadeNegocio)
    {
      NumeroUnidadeNegocio = unidadeNegocio;
    }

    /// <summary>
    /// Adds the item's department to its associated list unless an entry with that department code
    /// is already there. Item 123 in department 5 with list [3] gains {5, 123}; with list [5]
    /// nothing changes. Codigo must be numeric.
    /// </summary>
    private void PreencheListaDepartamento(ItemTO itemTO)
    {
      DeptosItemTO deptosItemTemp = itemTO.ListaDeptosAssociados.Find(
                                                        delegate (DeptosItemTO obj)
                                                        {
                                                          return obj.CodigoDepto == itemTO.CodDepartamento;
                                                        });

      if (deptosItemTemp == null)
      {
        DeptosItemTO deptoAssociado = new DeptosItemTO();
        deptoAssociado.CodigoDepto = itemTO.CodDepartamento;
        deptoAssociado.CodigoItem = Convert.ToInt32(itemTO.Codigo);
        itemTO.ListaDeptosAssociados.Add(deptoAssociado);
      }
    }  

    #region ILayoutArquivo Members
    /// <summary>
    /// Método utilizado para codificar uma linha de Item vinda de 
    /// um arquivo para ser Transformadas em um TO.
    /// </summary>    
    public AbstractTO LeLinha(string linha, int unidadeNegocio)
    {
      Regex minhaER = new Regex("^[0-9]+$");
      ItemTO item = new ItemTO();
      try
      {
        // The code in columns 5–10 is read first because it chooses the registered item to start
        // from, so fields not set below keep that item's values.
        item.Codigo = linha.PadRight(11, ' ').Substring(5, 6).Trim();  

        // Normalises the code to its numeric form, so "000123" finds key "123". A non-numeric code
        // is rejected here as an invalid code.
        int codigoNumerico;
        // int.TryParse also accepts a sign, as in "-12". The digit-only check further down rejects
        // that.
        if (!int.TryParse(item.Codigo, out codigoNumerico))
          throw new ImportarException("55501", item.Codigo);
        string codigoChave = codigoNumerico.ToString();

        if (ListaItensCadastrados.ContainsKey(codigoChave))
          item = ((ItemTO)ListaItensCadastrados[codigoChave]).CopiaTO();

        item.Ativo = true;

        if (!minhaER.IsMatch(item.Codigo))
          throw new ImportarException("55501", item.Codigo);

        // Lines over 320 characters are rejected. The check comes after the code is read, so the
        // error carries it.
        if (linha.Length > 320)
          throw new ImportarException("55557", item.Codigo);
        
        // The department in columns 0–1 must be two digits. "5 " trims to "5" and fails the length
        // check.
        string codigo = linha.PadRight(2, ' ').Substring(0, 2).Trim();
        if (codigo == null || codigo.Length < 2)
          throw new ImportarException("55502", item.Codigo);

        if (!minhaER.IsMatch(codigo))
          throw new ImportarException("55503", item.Codigo);

        item.CodDepartamento = Convert.ToInt32(codigo);
        PreencheListaDepartamento(item);
      

        // Label code in columns 2–3, with the same two-digit rule.
        string CodEtiqueta = linha.PadRight(4, ' ').Substring(2, 2).Trim();        

        if (CodEtiqueta == null || CodEtiqueta.Length < 2)
          throw new ImportarException("55524", item.Codigo);

        if (!minhaER.IsMatch(CodEtiqueta))
          throw new ImportarException("55525", item.Codigo);

        item.CodEtiqueta = Convert.ToInt32(CodEtiqueta);
       

        // Sale type is the single digit in column 4. Only 0–5 map to TipoVendaEnum; 6–9 get the
        // same tag as a missing value.
        string strTipoVenda = linha.PadRight(5, ' ').Substring(4, 1).Trim();
        if (strTipoVenda == null || strTipoVenda.Length < 1)
          throw new ImportarException("55504", item.Codigo);

        if (!minhaER.IsMatch(strTipoVenda))
          throw new ImportarException("55505", item.Codigo);

        int tipoVenda = Convert.ToInt32(strTipoVenda);

        switch (tipoVenda)
        {
          case 0:
          case 1:
          case 2:
          case 3:
          case 4:
          case 5:
            item.TipoVenda = (TipoVendaEnum) tipoVenda;
            break;
          default:
            throw new ImportarException("55504", item.Codigo);
        }


        // Price is six digits in columns 11–16, read as a whole number: "001250" becomes 1250.
        string strPreco = linha.PadRight(17, ' ').Substring(11, 6).Trim();
        if (strPreco == null || strPreco.Length < 6)
          throw new ImportarException("55506", item.Codigo);

        if (!minhaER.IsMatch(strPreco))
          throw new ImportarException("55507", item.Codigo);


        item.Preco = Convert.ToDecimal(strPreco);

        if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
          item.PrecoPromocional *= 100;


        // Shelf life is three digits in columns 17–19: "030" becomes 30 days.
        string diasValidade = linha.PadRight(20, ' ').Substring(17, 3).Trim();
        if (diasValidade == null || diasValidade.Length < 3)
          throw new ImportarException("55509", item.Codigo);

        if (!minhaER.IsMatch(diasValidade))
          throw new ImportarException("55510", item.Codigo);


        item.DiasValidade = Convert.ToInt32(diasValidade);

        // The two 25-column description lines (20–44 and 45–69) are joined with "$#$", which
        // EscreveLinha splits on. At least one of them must be non-empty.
        item.Descricao = linha.PadRight(45, ' ').Substring(20, 25).Trim();
        item.Descricao += "$#$";
        item.Descricao += linha.PadRight(70, ' ').Substring(45, 25).Trim();

        if (item.Descricao.Replace("$#$", string.Empty).Length < 1)
          throw new ImportarException("55511", item.Codigo);

        // Columns 70–319 become the extra-information description. It is set only when more than
        // one character remains after trimming; otherwise the starting item's value is kept.
        string codigoInfoExtra = linha.PadRight(332, ' ').Substring(70, 250).Trim();
        if (codigoInfoExtra.Length > 1)
          item.InformacaoExtraDescricao = codigoInfoExtra;

        item.AtivaImprDataEmbalagem = true;
        item.AtivaImprDataValidade = true;
        if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.UtilizaIndicadorUso)
          item.IndicadorUso = (1).ToString();

      }
      catch (ImportarException eImportacao)
      {
        LogErro.GravaLogErro(eImportacao.Message, eImportacao.InfoAuxiliar);
        return null;
      }

      return item;
    }

    /// <summary>
    /// Estrutura que armazena os tamanhos das linhas de informação extra.
    /// </summary>
    public struct CONSTANTES
    {
      /// <summary>
      /// Stored extra information uses 56-column lines, of which the file carries 50 columns each.
      /// </summary>
      public const int TOTAL_BYTES_LINHA_IE = 50;
      public const int TOTAL_BYTES_LINHA_IE_EXP = 56;
    }

    /// <summary>
    /// Método utilizado para escrever uma linha de texto no arquivo de exportacao,
    /// transformando um TO comum na sua representação do arquivo de comunicacao. 
    /// </summary>
    /// <param name="TOParaTransformar">TO que deve ser transformado.</param>
    /// <param name="arquivoExportacao">Arquivo de exportacao a ser alterado.</param>
    public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
    {
      // Field order is department 2, label "00" regardless of CodEtiqueta, sale type 1, code 6,
      // price 6, shelf life 3, then two descriptions and five extra-information slices. With
      // 25-column descriptions this totals 320, the length LeLinha accepts.
      try
      {
        string linhaAEscrever = string.Empty;
        InformacaoExtraNegocio infoExtraNegocio = new InformacaoExtraNegocio(NumeroUnidadeNegocio);
        InformacaoExtraTO infoExtraTO;

        ItemTO itemTO = (ItemTO)TOParaTransformar;

        string depto = itemTO.CodDepartamento.ToString("00");
        string codigoEtiqueta = "00";

        string tipoVenda = Convert.ToInt32(itemTO.TipoVenda).ToString();
        string codigo = Convert.ToInt32(itemTO.Codigo).ToString("000000");

        string preco;

        // With cents on, 12.50 becomes 1250 and then "001250". Without cents, only the part before
        // the culture's decimal separator is kept: 12.50 gives "12" and then "000012".
        char[] sep = { System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] };
        if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
        {
          preco = (itemTO.Preco * 100).ToString("000000");
        }
        else
        {
          preco = itemTO.Preco.ToString().Split(sep)[0];
          preco = preco.PadLeft(6, '0');
        }
       
        string validade = itemTO.DiasValidade.ToString("000");

        // A description without the "$#$" separator has no str[1] and throws.
        string[] str = itemTO.Descricao.Split(new string[] { "$#$" }, StringSplitOptions.None);
        string desc1, desc2;
        desc1 = str[0];
        desc2 = str[1];

        desc1 = desc1.PadRight(25, ' ');
        desc2 = desc2.PadRight(25, ' ');


        infoExtraTO = infoExtraNegocio.SelecionaPorCodigo(Convert.ToInt32(itemTO.CodInfoExtra));

        string infoExtra1 = RecuperaLinhaInfoExtra(infoExtraTO, 1);
        string infoExtra2 = RecuperaLinhaInfoExtra(infoExtraTO, 2);
        string infoExtra3 = RecuperaLinhaInfoExtra(infoExtraTO, 3);
        string infoExtra4 = RecuperaLinhaInfoExtra(infoExtraTO, 4);
        string infoExtra5 = RecuperaLinhaInfoExtra(infoExtraTO, 5);
        
        linhaAEscrever = depto + codigoEtiqueta + tipoVenda + codigo + preco + validade + desc1 + desc2 + infoExtra1 +
                          infoExtra2 + infoExtra3 + infoExtra4 + infoExtra5;
        arquivoExportacao.WriteLine(linhaAEscrever);
      }
      catch (Exception e)
      {
        throw e;
      }
    }

    /// <summary>
    /// Método que recupera uma linha da informação extra, com 50 caracteres.
    /// </summary>
    /// <param name="infoExtra">TO da informação extra.</param>
    /// <param name="numeroDaLinha">Número da linha desejada.</param>        
    /// <returns>Linha de uma informação extra com 50 caracteres.</returns>    
    private string RecuperaLinhaInfoExtra(InformacaoExtraTO infoExtra, int numeroDaLinha)
    {
      int posicaoInicialLinha = (CONSTANTES.TOTAL_BYTES_LINHA_IE_EXP * numeroDaLinha) - CONSTANTES.TOTAL_BYTES_LINHA_IE_EXP;
      int posicaiFinalLinha = (CONSTANTES.TOTAL_BYTES_LINHA_IE_EXP * numeroDaLinha) -1;

      string linhaInfoExtra = string.Empty.PadRight(50, ' ');
      if (posicaoInicialLinha <= infoExtra.InformacaoExtra.Length)
      {
        if (posicaiFinalLinha < infoExtra.InformacaoExtra.Length)
        {
          linhaInfoExtra = infoExtra.InformacaoExtra.PadRight(CONSTANTES.TOTAL_BYTES_LINHA_IE_EXP).Substring(posicaoInicialLinha, CONSTANTES.TOTAL_BYTES_LINHA_IE_EXP).Trim();
          if (linhaInfoExtra.Length > CONSTANTES.TOTAL_BYTES_LINHA_IE)
          {
            linhaInfoExtra = linhaInfoExtra.Substring(0, CONSTANTES.TOTAL_BYTES_LINHA_IE).PadRight(CONSTANTES.TOTAL_BYTES_LINHA_IE, ' ');                        
          }
          else
          {
            linhaInfoExtra = linhaInfoExtra.PadRight(CONSTANTES.TOTAL_BYTES_LINHA_IE, ' ');
          }
        }
        else
        {
          // The text ends inside this slice, so the remainder is taken. A text of exactly 56
          // characters gives an empty remainder, which pads to 50 spaces.
          linhaInfoExtra = infoExtra.InformacaoExtra.Substring(posicaoInicialLinha).Trim();
          linhaInfoExtra = linhaInfoExtra.PadRight(CONSTANTES.TOTAL_BYTES_LINHA_IE, ' ').Substring(0, CONSTANTES.TOTAL_BYTES_LINHA_IE);
        }
      }
      return linhaInfoExtra;
    }
    #endregion
  }
}
