using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Negocio.Persistencia
{
  /// <summary>
  /// Data-access object for the store's label printers in tbImpressor, keyed by IMP_CODIGO.
  /// </summary>
  public class ImpressorNegocio : AbstractNegocio
  {
    public ImpressorNegocio(int unidadeNegocio)
      : base(unidadeNegocio)
    {
      Tabela = "tbImpressor";
      Chave = "IMP_CODIGO";
    }

    public override void AtualizaDados(DataSet dados)
    {
      if (dados.Tables[0].Rows.Count > 0)
        Codigo = dados.Tables[0].Rows[0]["IMP_CODIGO"].ToString();
      else
        LimpaCampos();
      ChamaEventoDadoAtualizado();
    }

    public override void LimpaCampos()
    {
      Codigo = string.Empty;
      ChamaEventoCadastroVazio();
    }

    protected override SqlParameter[] ObtemParametros()
    {
      return new SqlParameter[] { new SqlParameter("@IMP_CODIGO", Codigo) };
    }

    /// <summary>
    /// Lists every printer of the store through the "selecionarTodos" query alias.
    /// </summary>
    public override List<AbstractTO> SelecionaTOs()
    {
      List<AbstractTO> abstractToList = new List<AbstractTO>();
      DataSet dataSet = Seleciona("selecionarTodos");
      if (dataSet.Tables.Count > 0)
      {
        foreach (DataRow row in dataSet.Tables[0].Rows)
          abstractToList.Add(new ImpressorTO()
          {
            Codigo = row["IMP_CODIGO"].ToString(),
            Descricao = row["IMP_DESCRICAO"].ToString(),
            CodEtiqueta = row["ETQ_CODIGO"] == DBNull.Value ? (int?)null : Convert.ToInt32(row["ETQ_CODIGO"]),
            UsaModoComanda = row["IMP_USA_MODO_COMANDA"] != DBNull.Value && Convert.ToBoolean(row["IMP_USA_MODO_COMANDA"])
          });
      }
      return abstractToList;
    }
  }
}
