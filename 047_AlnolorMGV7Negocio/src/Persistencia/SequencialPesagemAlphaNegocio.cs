/*
 * Keeps one tbSequencialPesagemAlpha record per SPA_MAC value in a public
 * SequencialPesagemAlphaTO, FSequencialPesagemAlpha. AtualizaDados replaces that object from the
 * first row of a result. LimpaCampos resets the same object in place through ValorPadrao.
 * ObtemParametros reads it back into SQL parameters. ConsultaPorMac is a separate lookup that
 * returns a fresh object and leaves the held one alone.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
  public class SequencialPesagemAlphaNegocio : AbstractNegocio
  {
    /// <summary>
    /// Current record. ValorPadrao mutates it in place, while AtualizaDados swaps in a new
    /// instance, so a reference a caller kept stays current only through clearing.
    /// </summary>
    public SequencialPesagemAlphaTO FSequencialPesagemAlpha { get; set; }

    private void ConstroiClasse()
    {
      // Evaluated once, when the object is built; later changes to the InformacoesMGV flags do not
      // affect this instance.
      UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
      Tabela = "tbSequencialPesagemAlpha";
      Chave = "SPA_MAC";
      FSequencialPesagemAlpha = new SequencialPesagemAlphaTO();
    }

    public SequencialPesagemAlphaNegocio()
    {
      ConstroiClasse();
    }

    public SequencialPesagemAlphaNegocio(int unidadeNegocio)
      : base(unidadeNegocio)
    {
      ConstroiClasse();
    }

    public override void AtualizaDados(DataSet dados)
    {
      if (dados.Tables[0].Rows.Count > 0)
      {
        DataRow row = dados.Tables[0].Rows[0];
        // The key and the TO's MacAddress both come from SPA_MAC, so they match after a load.
        Codigo = row["SPA_MAC"].ToString();
        FSequencialPesagemAlpha = MontaTo(row);
      }
      else
        LimpaCampos();
      ChamaEventoDadoAtualizado();
    }

    /// <summary>
    /// Every date, int and bool column goes through Convert, so a DBNull in any of them throws.
    /// </summary>
    private SequencialPesagemAlphaTO MontaTo(DataRow drAtual)
    {
      return new SequencialPesagemAlphaTO()
      {
        MacAddress = drAtual["SPA_MAC"].ToString(),
        SequencialPesagemAlpha = drAtual["SPA_SEQUENCIAL_ALPHA"].ToString(),
        DataCriacao = Convert.ToDateTime(drAtual["SPA_DATA_CRIACAO"]),
        DataAlteracao = Convert.ToDateTime(drAtual["SPA_DATA_ALTERACAO"]),
        CodigoLoja = Convert.ToInt32(drAtual["LOJ_CODIGO"]),
        CodigoBalanca = Convert.ToInt32(drAtual["SPA_CODIGO_BALANCA"]),
        AtualizaSequencial = Convert.ToBoolean(drAtual["SPA_ATUALIZA_SEQUENCIAL"])
      };
    }

    public override void LimpaCampos()
    {
      Codigo = string.Empty;
      ValorPadrao();
      ChamaEventoCadastroVazio();
    }

    /// <summary>
    /// Returns the same object it resets, not a copy. Both dates become the current local time and
    /// the numbers become zero.
    /// </summary>
    public SequencialPesagemAlphaTO ValorPadrao()
    {
      FSequencialPesagemAlpha.MacAddress = string.Empty;
      FSequencialPesagemAlpha.SequencialPesagemAlpha = string.Empty;
      FSequencialPesagemAlpha.DataCriacao = DateTime.Now;
      FSequencialPesagemAlpha.DataAlteracao = DateTime.Now;
      FSequencialPesagemAlpha.CodigoLoja = 0;
      FSequencialPesagemAlpha.CodigoBalanca = 0;
      FSequencialPesagemAlpha.AtualizaSequencial = false;
      return FSequencialPesagemAlpha;
    }

    /// <summary>
    /// Only DataAlteracao and CodigoLoja go through Metodos.NullAsDBNull; the other five values are
    /// passed as they are.
    /// </summary>
    protected override SqlParameter[] ObtemParametros()
    {
      return new SqlParameter[7]{
         new SqlParameter("@SPA_MAC", FSequencialPesagemAlpha.MacAddress),
         new SqlParameter("@SPA_SEQUENCIAL_ALPHA", FSequencialPesagemAlpha.SequencialPesagemAlpha),
         new SqlParameter("@SPA_DATA_CRIACAO", FSequencialPesagemAlpha.DataCriacao),
         new SqlParameter("@SPA_DATA_ALTERACAO", Metodos.NullAsDBNull(FSequencialPesagemAlpha.DataAlteracao)),
         new SqlParameter("@LOJ_CODIGO", Metodos.NullAsDBNull(FSequencialPesagemAlpha.CodigoLoja)),
         new SqlParameter("@SPA_CODIGO_BALANCA", FSequencialPesagemAlpha.CodigoBalanca),
         new SqlParameter("@SPA_ATUALIZA_SEQUENCIAL", FSequencialPesagemAlpha.AtualizaSequencial)
       };
    }

    /// <summary>
    /// Returns null when no row matches. With TOP 1 the loop runs at most once.
    /// </summary>
    public SequencialPesagemAlphaTO ConsultaPorMac(string mac)
    {
      SequencialPesagemAlphaTO sequencialPesagemAlphaTo = null;
      DataSet dataSet = Seleciona("SELECT TOP 1 * FROM tbSequencialPesagemAlpha WHERE SPA_MAC = @SPA_MAC", new SqlParameter[1]{
         new SqlParameter("@SPA_MAC",  mac)
      }, true, false);
      if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
      {
        foreach (DataRow row in dataSet.Tables[0].Rows)
          sequencialPesagemAlphaTo = MontaTo(row);
      }
      return sequencialPesagemAlphaTo;
    }

    /// <summary>
    /// Forwards to the base insert unchanged, with no extra step.
    /// </summary>
    internal override void Insere()
    {
      base.Insere();
    }

    private struct Constantes
    {
      public const int TEMPO_LIMPEZA_LOGS = 3;
    }
  }
}
