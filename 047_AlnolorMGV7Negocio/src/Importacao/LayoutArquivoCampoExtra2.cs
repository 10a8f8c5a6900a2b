using System;
using System.IO;
using System.Text.RegularExpressions;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Importacao;

namespace Alnolor.MGV7.Negocio.Importacao
{
  /// <summary>
  /// Implementação da interface para comunicação/importação de dados
  /// de uma entidade generica da aplicação.
  /// </summary>
  internal class LayoutArquivoCampoExtra2 : ILayoutArquivo
  {
    private LogErroImportacao FLogErro;

    /// <summary>
    /// Propriedade que armazena uma Conexão para acesso a uma Base de Dados.
    /// </summary>
    private System.Data.SqlClient.SqlConnection conexaoBD;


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

    #region ILayoutArquivo Members

    /// <summary>
    /// Método utilizado para codificar uma linha vinda de 
    /// um arquivo para ser Transformadas em um TO.
    /// </summary>    
    public AbstractTO LeLinha(string linha, int unidadeNegocio)
    {
      Regex minhaER = new Regex("^[0-9]+$");
      CampoExtra2TO campoExtra2TO = new CampoExtra2TO();
      try
      {
        // The code must be four digits in columns 0-3.
        campoExtra2TO.Codigo = linha.PadRight(4, ' ').Substring(0, 4).Trim();
        if (campoExtra2TO.Codigo.Length < 4)
          throw new ImportarException("47502", campoExtra2TO.Codigo);

        if (!minhaER.IsMatch(campoExtra2TO.Codigo))
          throw new ImportarException("47503", campoExtra2TO.Codigo);

        int codigoNumerico = Convert.ToInt32(campoExtra2TO.Codigo);
        // "0000" is rejected. This ensures that trimming leading zeros below never leaves an empty
        // code.
        if (codigoNumerico < 1)
          throw new ImportarException("47506", campoExtra2TO.Codigo);

        // Leading zeros are removed so that the code matches the keys of the stored dictionary.
        campoExtra2TO.Codigo = campoExtra2TO.Codigo.TrimStart('0');      
        // Layout: observation in columns 4-103, data in columns 104-383. Padding to 384 keeps
        // Substring from throwing on short lines.
        campoExtra2TO.Observacao = linha.PadRight(104, ' ').Substring(4, 100).TrimEnd(' ');        
        campoExtra2TO.Dados = linha.PadRight(384, ' ').Substring(104, 280).TrimEnd(' ');        
        // Checked after parsing, so the log shows the already-trimmed code.
        if (linha.Length > 384)
          throw new ImportarException("47509", campoExtra2TO.Codigo);        
        if (campoExtra2TO.Dados.Length < 1 )
          throw new ImportarException("47504", campoExtra2TO.Codigo);

      }
      catch (ImportarException eImportacao)
      {
        LogErro.GravaLogErro(eImportacao.Message, eImportacao.InfoAuxiliar);
        return null;
      }

      return campoExtra2TO;
    }

    /// <summary>
    /// Método utilizado para escrever uma linha de texto no arquivo de exportacao,
    /// transformando um TO comum na sua representação do arquivo de comunicacao. 
    /// </summary>
    /// <param name="TOParaTransformar">TO que deve ser transformado.</param>
    /// <param name="arquivoExportacao">Arquivo de exportacao a ser alterado.</param>
    public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
    {
      string linhaAEscrever = string.Empty;      
      CampoExtra2TO campoExtra2_TO = (CampoExtra2TO)TOParaTransformar;

      string codigo = Convert.ToInt32(campoExtra2_TO.Codigo).ToString("0000");
      // Line breaks in the observation are replaced with spaces, so the record stays on one output
      // line.
      string observacao = campoExtra2_TO.Observacao.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ').PadRight(100);
      string dados = campoExtra2_TO.Dados.PadRight(280, ' ');

      linhaAEscrever = codigo + observacao + dados;

      arquivoExportacao.WriteLine(linhaAEscrever);
    }

    #endregion
  }
}
