/*
 * Maps rows of tbImpressorItem, keyed by IMI_CODIGO, to an object that pairs an ITN_CODIGO value
 * (CodItem) with an IMP_CODIGO value (CodImpressor). Rows reach the instance through
 * AtualizaDados, which copies the first row into the properties or clears them, and leave it as
 * ImpressorItemTO lists through MontaTO. ObtemParametros turns the same three values back into SQL
 * parameters for the inherited persistence code. SelecionaPorCodigo uses CodImpressor as shared
 * state: it writes the property before running its filtered query. The long tail of explicit
 * ICadastro and IAcessoBanco members only forwards to the inherited AbstractNegocio members of the
 * same name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Negocio.Persistencia
{
  public class ImpressorItemNegocio : AbstractNegocio, IImpressorItemNegocio, IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
  {
    /// <summary>
    /// Backing store for CodItem; holds 0 after LimpaCampos and otherwise the last value loaded or
    /// assigned.
    /// </summary>
    private int FCodItem;
    /// <summary>
    /// Backing store for CodImpressor, which SelecionaPorCodigo overwrites as a side effect.
    /// </summary>
    private int FCodImpressor;

    /// <summary>
    /// Both constructors call this, so every instance is bound to the same table and key column
    /// whichever base constructor ran.
    /// </summary>
    private void ConstroiClasse()
    {
      Tabela = "tbImpressorItem";
      Chave = "IMI_CODIGO";
    }

    public ImpressorItemNegocio(int unidadeNegocio)
      : base(unidadeNegocio)
    {
      ConstroiClasse();
    }

    public ImpressorItemNegocio()
    {
      ConstroiClasse();
    }

    public int CodItem
    {
      get
      {
        return FCodItem;
      }
      set
      {
        FCodItem = value;
      }
    }

    public int CodImpressor
    {
      get
      {
        return FCodImpressor;
      }
      set
      {
        FCodImpressor = value;
      }
    }

    /// <summary>
    /// Reads only the first table and its first row; a DataSet with no tables makes Tables[0]
    /// throw. The dado-atualizado event fires on both branches, so on an empty result the
    /// cadastro-vazio event raised by LimpaCampos comes first.
    /// </summary>
    public override void AtualizaDados(DataSet dados)
    {
      if (dados.Tables[0].Rows.Count > 0)
      {
        DataRow row = dados.Tables[0].Rows[0];
        Codigo = row["IMI_CODIGO"].ToString();
        // A DBNull in ITN_CODIGO or IMP_CODIGO makes Convert.ToInt32 throw before the event is
        // raised.
        CodItem = Convert.ToInt32(row["ITN_CODIGO"]);
        CodImpressor = Convert.ToInt32(row["IMP_CODIGO"]);
      }
      else
        LimpaCampos();
      ChamaEventoDadoAtualizado();
    }

    /// <summary>
    /// Copies only the two codes. Codigo is left as it was, and no event is raised, unlike the
    /// DataSet overload.
    /// </summary>
    public void AtualizaDados(ImpressorItemTO impressorItemTO)
    {
      if (impressorItemTO == null)
        return;
      CodItem = impressorItemTO.CodItem;
      CodImpressor = impressorItemTO.CodImpressor;
    }

    /// <summary>
    /// Puts the instance back to its empty state: an empty key and zero for both codes.
    /// </summary>
    public override void LimpaCampos()
    {
      Codigo = string.Empty;
      CodItem = 0;
      CodImpressor = 0;
      ChamaEventoCadastroVazio();
    }

    /// <summary>
    /// The parameter names match the column names read in AtualizaDados and MontaTO. Codigo goes as
    /// a string and the two codes as ints.
    /// </summary>
    protected override SqlParameter[] ObtemParametros()
    {
      return new SqlParameter[3]{
         new SqlParameter("@IMI_CODIGO", Codigo),
         new SqlParameter("@IMP_CODIGO", CodImpressor),
         new SqlParameter("@ITN_CODIGO", CodItem)
       };
    }

    /// <summary>
    /// Raises CampoObrigatorioException with the code "20000" when the mandatory-field check
    /// returns false; otherwise it returns and the save proceeds.
    /// </summary>
    public override void ValidaSalvar()
    {
      if (!CamposObrigatoriosPreenchidos())
        throw new CampoObrigatorioException("20000");
    }

    private bool CamposObrigatoriosPreenchidos()
    {
      return true;
    }

    /// <summary>
    /// Runs the "selecionarTodos" alias and builds one ImpressorItemTO per row of the first table.
    /// A result with no tables yields an empty list rather than an exception.
    /// </summary>
    public override List<AbstractTO> SelecionaTOs()
    {
      List<AbstractTO> abstractToList = new List<AbstractTO>();
      DataSet dataSet = Seleciona("selecionarTodos");
      if (dataSet.Tables.Count > 0)
      {
        foreach (DataRow row in dataSet.Tables[0].Rows)
          abstractToList.Add(MontaTO(row));
      }
      return abstractToList;
    }

    /// <summary>
    /// Builds a new TO from the row and does not touch this instance's own properties. DBNull in
    /// either int column throws.
    /// </summary>
    private AbstractTO MontaTO(DataRow dr)
    {
      return new ImpressorItemTO()
      {
        Codigo = dr["IMI_CODIGO"].ToString(),
        CodImpressor = Convert.ToInt32(dr["IMP_CODIGO"]),
        CodItem = Convert.ToInt32(dr["ITN_CODIGO"])
      };
    }

    /// <summary>
    /// Passes the printer code only by assigning CodImpressor, because SelecionaTOsPorImpressor
    /// takes no argument. The property keeps the new value after the call, so for example
    /// SelecionaPorCodigo(5) leaves CodImpressor at 5.
    /// </summary>
    public List<AbstractTO> SelecionaPorCodigo(int codImpressor)
    {
      CodImpressor = codImpressor;
      return SelecionaTOsPorImpressor();
    }

    public List<AbstractTO> SelecionaTOsPorImpressor()
    {
      return SelecionaTOs("selecionarPorCodigoImpressor");
    }

    /// <summary>
    /// Works the same as the parameterless SelecionaTOs but for any query alias. It indexes the
    /// rows by position instead of using foreach, with the same result.
    /// </summary>
    public List<AbstractTO> SelecionaTOs(string queryAlias)
    {
      List<AbstractTO> abstractToList = new List<AbstractTO>();
      DataSet dataSet = Seleciona(queryAlias);
      if (dataSet.Tables.Count > 0)
      {
        for (int index = 0; index < dataSet.Tables[0].Rows.Count; ++index)
          abstractToList.Add(MontaTO(dataSet.Tables[0].Rows[index]));
      }
      return abstractToList;
    }

    /// <summary>
    /// Each ICadastro property from here on reads and writes the inherited member of the same name.
    /// Setting it through the interface or on the class changes the same state.
    /// </summary>
    int ICadastro.ValorCampoSequencial
    {
      get
      {
        return ValorCampoSequencial;
      }
      set
      {
        ValorCampoSequencial = value;
      }
    }

    string ICadastro.IndiceAtual
    {
      get
      {
        return IndiceAtual;
      }
      set
      {
        IndiceAtual = value;
      }
    }

    bool ICadastro.NovoRegistro
    {
      get
      {
        return NovoRegistro;
      }
      set
      {
        NovoRegistro = value;
      }
    }

    string ICadastro.Chave
    {
      get
      {
        return Chave;
      }
      set
      {
        Chave = value;
      }
    }

    string ICadastro.MensagemErroCadastro
    {
      get
      {
        return MensagemErroCadastro;
      }
      set
      {
        MensagemErroCadastro = value;
      }
    }

    Exception ICadastro.UltimaExcecao
    {
      get
      {
        return UltimaExcecao;
      }
      set
      {
        UltimaExcecao = value;
      }
    }

    string ICadastro.Ordem
    {
      get
      {
        return Ordem;
      }
      set
      {
        Ordem = value;
      }
    }

    string ICadastro.CamposCadastro
    {
      get
      {
        return CamposCadastro;
      }
      set
      {
        CamposCadastro = value;
      }
    }

    string ICadastro.Join
    {
      get
      {
        return Join;
      }
      set
      {
        Join = value;
      }
    }

    string ICadastro.GroupBy
    {
      get
      {
        return GroupBy;
      }
      set
      {
        GroupBy = value;
      }
    }

    bool ICadastro.UtilizaSP
    {
      get
      {
        return UtilizaSP;
      }
      set
      {
        UtilizaSP = value;
      }
    }

    bool ICadastro.RealizaAuditoria
    {
      get
      {
        return RealizaAuditoria;
      }
      set
      {
        RealizaAuditoria = value;
      }
    }

    string ICadastro.NomeCampoSequencial
    {
      get
      {
        return NomeCampoSequencial;
      }
      set
      {
        NomeCampoSequencial = value;
      }
    }

    /// <summary>
    /// The ICadastro navigation, listing, counting and key methods pass their arguments straight
    /// through to the inherited overloads, unchanged.
    /// </summary>
    void ICadastro.Anterior(SqlTransaction transacao)
    {
      Anterior(transacao);
    }

    DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
    {
      return ListaRegistros(baixarNivelIsolamento);
    }

    DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
    {
      return ListaRegistros(transacao, baixarNivelIsolamento);
    }

    DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
    {
      return ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
    }

    void ICadastro.Primeiro(SqlTransaction transacao)
    {
      Primeiro(transacao);
    }

    void ICadastro.Proximo(SqlTransaction transacao)
    {
      Proximo(transacao);
    }

    string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
    {
      return ProximoCodigoParaCadastro(transaction, campoInteiro);
    }

    int ICadastro.QuantidadeRegistros(SqlTransaction transacao)
    {
      return QuantidadeRegistros(transacao);
    }

    int ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
    {
      return RetornaChecksumTabela(transacao);
    }

    void ICadastro.Ultimo(SqlTransaction transacao)
    {
      Ultimo(transacao);
    }

    bool ICadastro.ValidaChave(int Codigo)
    {
      return ValidaChave(Codigo);
    }

    /// <summary>
    /// The IAcessoBanco properties forward to the inherited connection state in the same way. For
    /// example, Conexao set through the interface is the connection the base class uses.
    /// </summary>
    bool IAcessoBanco.TrabalharDesconectado
    {
      get
      {
        return TrabalharDesconectado;
      }
      set
      {
        TrabalharDesconectado = value;
      }
    }

    string IAcessoBanco.StringConexao
    {
      get
      {
        return StringConexao;
      }
      set
      {
        StringConexao = value;
      }
    }

    SqlConnection IAcessoBanco.Conexao
    {
      get
      {
        return Conexao;
      }
      set
      {
        Conexao = value;
      }
    }

    string IAcessoBanco.CamposListaRegistro
    {
      get
      {
        return CamposListaRegistro;
      }
      set
      {
        CamposListaRegistro = value;
      }
    }

    bool IAcessoBanco.ControleTransacionalViaSQLTransaction
    {
      get
      {
        return ControleTransacionalViaSQLTransaction;
      }
      set
      {
        ControleTransacionalViaSQLTransaction = value;
      }
    }

    bool IAcessoBanco.UtilizaConexaoMatriz
    {
      get
      {
        return UtilizaConexaoMatriz;
      }
      set
      {
        UtilizaConexaoMatriz = value;
      }
    }

    int IAcessoBanco.NumeroUnidadeNegocio
    {
      get
      {
        return NumeroUnidadeNegocio;
      }
      set
      {
        NumeroUnidadeNegocio = value;
      }
    }

    /// <summary>
    /// The IAcessoBanco methods below delegate one-to-one to the inherited overloads with identical
    /// arguments, adding no logic of their own.
    /// </summary>
    void IAcessoBanco.AbreConexao()
    {
      AbreConexao();
    }

    void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
    {
      CarregaCamposListaRegistro(dsTraduzido);
    }

    DateTime IAcessoBanco.DataEHoraServidor()
    {
      return DataEHoraServidor();
    }

    int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
    {
      return ExecutaComando(comandoSQL, parametros);
    }

    object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
    {
      return ExecutaQueryScalar(Query, baixarNivelIsolamento);
    }

    DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
    {
      return ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
    }

    DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
    {
      return ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
    }

    DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
    {
      return ListaRegistros(Query, baixarNivelIsolamento);
    }

    DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
    {
      return ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
    }

    DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
    {
      return ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
    }

    DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
    {
      return ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
    }

    DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
    {
      return ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
    }

    string IAcessoBanco.RetornaStringConexaoAtual()
    {
      return RetornaStringConexaoAtual();
    }
  }
}
