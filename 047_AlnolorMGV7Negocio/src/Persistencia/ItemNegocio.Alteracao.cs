using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
  public partial class ItemNegocio : AbstractNegocio, IItemNegocio, IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable, IExportaDadosBalancaFTP, IConsultaRelatorioNegocio
  {
    /// <summary>
    /// Adds the current item to the batch tables and builds those tables lazily. Only the first
    /// call, when TabelaRegistrosEmLote is still null, runs the layout queries. Later calls only
    /// append rows, so every item queued in the same batch shares the same set of DataTables.
    /// </summary>
    protected override void ArmazenaNoDataTableEmLote()
    {
      // The schema block runs only while the item batch table is unset. A link table that fails to
      // load here stays unset, because this block does not run again once TabelaRegistrosEmLote
      // has been assigned.
      if (this.TabelaRegistrosEmLote == null)
      {
        // The filter is the key column equal to 0, and its result is kept only for its columns.
        // NewRow below needs a table that has the item table's full column set.
        DataSet set = this.ListaRegistros("*", this.Tabela, this.Chave + "=0", this.Chave, this.Transaction, false);
        if (set != null && set.Tables != null && set.Tables.Count == 1)
          this.TabelaRegistrosEmLote = set.Tables[0];

        tbDeptosItem tbDeptosItem = new tbDeptosItem();
        set = this.ListaRegistros("*", ((Componentes.TabelaBase) tbDeptosItem).Nome, ((Componentes.TabelaBase) tbDeptosItem).Identity + "=0", ((Componentes.TabelaBase) tbDeptosItem).Identity, this.Transaction, false);
        if (set != null && set.Tables != null && set.Tables.Count == 1)
        {
          this._TabelaDeptosItemRegistroEmLote = set.Tables[0];
          // The identity column of each link table is removed from the in-memory copy. Rows built
          // later therefore carry only the foreign-key pair, such as DPT_CODIGO and ITN_CODIGO for
          // departments.
          this._TabelaDeptosItemRegistroEmLote.Columns.Remove("DPI_CODIGO");
        }

        tbFornecedoresItem tbFornecedoresItem = new tbFornecedoresItem();
        set = this.ListaRegistros("*", ((Componentes.TabelaBase) tbFornecedoresItem).Nome, ((Componentes.TabelaBase) tbFornecedoresItem).Identity + "=0", ((Componentes.TabelaBase) tbFornecedoresItem).Identity, this.Transaction, false);
        if (set != null && set.Tables != null && set.Tables.Count == 1)
        {
          this._TabelaFornecedoresItemRegistroEmLote = set.Tables[0];
          this._TabelaFornecedoresItemRegistroEmLote.Columns.Remove("FOI_CODIGO");
        }

        tbTarasItem tbTarasItem = new tbTarasItem();
        set = this.ListaRegistros("*", ((Componentes.TabelaBase) tbTarasItem).Nome, ((Componentes.TabelaBase) tbTarasItem).Identity + "=0", ((Componentes.TabelaBase) tbTarasItem).Identity, this.Transaction, false);
        if (set != null && set.Tables != null && set.Tables.Count == 1)
        {
          this._TabelaTarasItemRegistroEmLote = set.Tables[0];
          this._TabelaTarasItemRegistroEmLote.Columns.Remove("TAI_CODIGO");
        }

        tbBalItemDesativado tbBalItemDesativado = new tbBalItemDesativado();
        set = this.ListaRegistros("*", ((Componentes.TabelaBase) tbBalItemDesativado).Nome, ((Componentes.TabelaBase) tbBalItemDesativado).Identity + "=0", ((Componentes.TabelaBase) tbBalItemDesativado).Identity, this.Transaction, false);
        if (set != null && set.Tables != null && set.Tables.Count == 1)
        {
          this._TabelaBalancaItemDesativadoItemRegistroEmLote = set.Tables[0];
          this._TabelaBalancaItemDesativadoItemRegistroEmLote.Columns.Remove("BID_CODIGO");
        }
      }

      // If the item table's layout could not be loaded (the set was null or did not hold exactly
      // one table), nothing is queued for this item.
      if (this.TabelaRegistrosEmLote == null)
        return;
      DataRow row = this.TabelaRegistrosEmLote.NewRow();
      row["ITN_CODIGO"] = this.Codigo;
      row["ITN_TIPO"] = this.TipoVenda;
      row["ITN_PRECO"] = this.Preco;
      row["ITN_PROMOCAO"] = this.PrecoPromocional;
      row["ITN_PRECO_3"] = this.Preco3;
      row["DPT_CODIGO"] = this.CodDepartamento;
      row["ITN_DESCRITIVO"] = this.Descricao;
      row["ITN_DESCRITIVO_EXTRA"] = this.DescricaoExtra;
      row["ITN_DATA"] = this.Data;
      row["ITN_VALIDADE_BALANCA"] = this.AtivaValidadeBalanca;
      row["ITN_VALIDADE"] = this.DiasValidade;
      row["ITN_IMP_EMBALAGEM"] = this.AtivaImprDataEmbalagem;
      row["ITN_IMP_VALIDADE"] = this.AtivaImprDataValidade;
      row["ITN_EAN"] = this.CodEAN;
      row["ITN_VS_PRECO_IU"] = this.IndicadorUso;
      row["ITN_CODIGO_ESPECIAL"] = this.CodEspecial;
      // The lot is reformatted through ItemTO.FormataLote only when it has text. A null or empty
      // lot is passed to NullAsDBNull unchanged.
      string s = this.Lote;
      if (!string.IsNullOrEmpty(s))
        s = ItemTO.FormataLote(s);
      row["ITN_LOTE"] = Metodos.NullAsDBNull(s);
      row["IET_CODIGO"] = Metodos.NullAsDBNull(this.CodInfoExtra);
      // Each Utiliza* flag is recomputed from whether its matching code has a value. For example,
      // CodTara = 5 gives UtilizaTara = true, and a null CodTara gives false. This overwrites any
      // value the flag had before, so the ITN_UTILIZA_* columns written below always agree with
      // the code columns in the same row.
      this.UtilizaInfoExtra = this.CodInfoExtra.HasValue;
      row["IMG_CODIGO"] = Metodos.NullAsDBNull(this.CodImagem);
      this.UtilizaImagem = this.CodImagem.HasValue;
      row["TAR_CODIGO"] = Metodos.NullAsDBNull(this.CodTara);
      this.UtilizaTara = this.CodTara.HasValue;
      row["FRN_CODIGO"] = Metodos.NullAsDBNull(this.CodFornecedor);
      this.UtilizaFornecedor = this.CodFornecedor.HasValue;
      row["SOM_CODIGO"] = Metodos.NullAsDBNull(this.CodSom);
      this.UtilizaSom = this.CodSom.HasValue;
      row["FRC_CODIGO"] = Metodos.NullAsDBNull(this.CodFracionador);
      this.UtilizaFracionador = this.CodFracionador.HasValue;
      row["CNS_CODIGO"] = Metodos.NullAsDBNull(this.CodConservacao);
      this.UtilizaConservacao = this.CodConservacao.HasValue;
      row["CE1_CODIGO"] = Metodos.NullAsDBNull(this.CodCampoExtra1);
      this.UtilizaCampoExtra1 = this.CodCampoExtra1.HasValue;
      row["CE2_CODIGO"] = Metodos.NullAsDBNull(this.CodCampoExtra2);
      this.UtilizaCampoExtra2 = this.CodCampoExtra2.HasValue;
      row["IN_CODIGO"] = Metodos.NullAsDBNull(this.CodInfoNutricional);
      this.UtilizaInfoNutricional = this.CodInfoNutricional.HasValue;
      row["PGL_CODIGO"] = Metodos.NullAsDBNull(this.CodGlaciamento);
      this.UtilizaGlaciamento = this.CodGlaciamento.HasValue;
      row["MID_CODIGO"] = Metodos.NullAsDBNull(this.CodMidia);
      this.UtilizaMidia = this.CodMidia.HasValue;
      row["CE3_CODIGO"] = Metodos.NullAsDBNull(this.CodCampoExtra3);
      this.UtilizaCampoExtra3 = this.CodCampoExtra3.HasValue;
      row["CE4_CODIGO"] = Metodos.NullAsDBNull(this.CodCampoExtra4);
      this.UtilizaCampoExtra4 = this.CodCampoExtra4.HasValue;
      // These columns read the flags just assigned above. Moving these lines above that block
      // would store stale flag values.
      row["ITN_UTILIZA_IET_CODIGO"] = this.UtilizaInfoExtra;
      row["ITN_UTILIZA_IMG_CODIGO"] = this.UtilizaImagem;
      row["ITN_UTILIZA_TAR_CODIGO"] = this.UtilizaTara;
      row["ITN_UTILIZA_FRN_CODIGO"] = this.UtilizaFornecedor;
      row["ITN_UTILIZA_SOM_CODIGO"] = this.UtilizaSom;
      row["ITN_UTILIZA_FRC_CODIGO"] = this.UtilizaFracionador;
      row["ITN_UTILIZA_CNS_CODIGO"] = this.UtilizaConservacao;
      row["ITN_UTILIZA_CE1_CODIGO"] = this.UtilizaCampoExtra1;
      row["ITN_UTILIZA_CE2_CODIGO"] = this.UtilizaCampoExtra2;
      row["ITN_UTILIZA_IN_CODIGO"] = this.UtilizaInfoNutricional;
      row["ITN_UTILIZA_PGL_CODIGO"] = this.UtilizaGlaciamento;
      row["ITN_UTILIZA_MID_CODIGO"] = this.UtilizaMidia;
      row["ITN_UTILIZA_CE3_CODIGO"] = this.UtilizaCampoExtra3;
      row["ITN_UTILIZA_CE4_CODIGO"] = this.UtilizaCampoExtra4;
      row["ITN_ATIVO"] = this.Ativo;
      row["ITN_SOLICITA_FORN_BAL"] = this.SolicitaFornecedorNaBalanca;
      row["ITN_SOLICITA_TARA_OPERACAO"] = this.FSolicitaTaraOpereracao;
      row["ITN_INFO_PLU"] = Metodos.NullAsDBNull(this.InfoPlu1);
      row["ITN_INFO_PLU2"] = Metodos.NullAsDBNull(this.InfoPlu2);
      row["ITN_INDUSTRIALIZADO"] = this.ItemIndustrializado;
      this.TabelaRegistrosEmLote.Rows.Add(row);
      // The link rows take the item code from each TO's CodigoItem, not from this.Codigo. The
      // department, supplier and tare lists are iterated without a null check, unlike the
      // disabled-scale list further down.
      foreach (DeptosItemTO departo in this.FListaDeptosAssociados)
      {
        DataRow linhaDepto = this._TabelaDeptosItemRegistroEmLote.NewRow();
        linhaDepto["DPT_CODIGO"] = departo.CodigoDepto;
        linhaDepto["ITN_CODIGO"] = departo.CodigoItem;
        this.TabelaDeptosItemRegistroEmLote.Rows.Add(linhaDepto);
      }
      foreach (FornecedorItemTO fornecedor in this.FListaFornecedoresAssociados)
      {
        DataRow linhaFornecedor = this._TabelaFornecedoresItemRegistroEmLote.NewRow();
        linhaFornecedor["FRN_CODIGO"] = fornecedor.CodigoDoFornecedor;
        linhaFornecedor["ITN_CODIGO"] = fornecedor.CodigoItem;
        this.TabelaFornecedoresItemRegistroEmLote.Rows.Add(linhaFornecedor);
      }
      foreach (TaraItemTO itemTo in this.FListaTarasAssociadas)
      {
        DataRow linhaTara = this._TabelaTarasItemRegistroEmLote.NewRow();
        linhaTara["TAR_CODIGO"] = itemTo.CodigoDaTara;
        linhaTara["ITN_CODIGO"] = itemTo.CodigoItem;
        this.TabelaTarasItemRegistroEmLote.Rows.Add(linhaTara);
      }
      // A null or empty disabled-scale list ends the method here, so no disabled-scale rows are
      // added for this item.
      if (this.FlistaBalancasDesativadas == null || this.FlistaBalancasDesativadas.Count <= 0)
        return;
      foreach (BalancaItemDesativadoTO itemDesativadoTo in this.FlistaBalancasDesativadas)
      {
        DataRow linhaBalancaDesativada = this._TabelaBalancaItemDesativadoItemRegistroEmLote.NewRow();
        linhaBalancaDesativada["BAL_CODIGO"] = itemDesativadoTo.CodigoDaBalanca;
        linhaBalancaDesativada["ITN_CODIGO"] = itemDesativadoTo.CodigoItem;
        this._TabelaBalancaItemDesativadoItemRegistroEmLote.Rows.Add(linhaBalancaDesativada);
      }
    }

    /// <summary>
    /// Saves one existing item and its dependants in a single transaction. It runs the base update,
    /// marks the item's scale links according to what changed, rewrites the link lists, and
    /// propagates a new description. The log text is written only after the commit succeeds. Any
    /// exception rolls everything back, sets MensagemErroCadastro and is rethrown. The finally
    /// block always returns the object to disconnected mode and closes the connection.
    /// </summary>
    internal override void Atualiza()
    {
      TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia((IAbstractNegocio) this);
      try
      {
        StringBuilder stringBuilder = new StringBuilder();
        this.AbreConexao();
        // The legend dictionary is read into a local before the transaction starts. The price log
        // lines below look up keys 1, 2 and 3 in it. A missing key throws KeyNotFoundException
        // inside the try block, which rolls back the whole update.
        Dictionary<int, string> dicionarioLegendasCached = this.DicionarioLegendasCached;
        // The object is switched to connected mode for the duration of the transaction. The
        // finally block switches it back whatever the outcome.
        this.TrabalharDesconectado = false;
        transactionFacade.BeginTransaction();
        // A department change takes the branch that rewrites association types.
        // CodDepartamentoAntigo holds the department the item had before this edit.
        if (this.CodDepartamento != this.CodDepartamentoAntigo)
        {
          // The return value is ignored on this branch. Only the AlterouSomenteDepartamentos,
          // AlterouSomenteDeptEPrecos and AlterouDeptOutrasInform flags pick the helper, and each
          // is checked after base.Atualiza has run.
          this.ChecaAlteracoesDepartamento();
          base.Atualiza();
          // The else-if chain runs at most one helper and adds at most one log line. If none of
          // the three flags is set, the scale links are not touched on this branch.
          if (this.AlterouSomenteDepartamentos)
          {
            this.AlteraComMudancaDept();
            stringBuilder.AppendFormat(TraducaoAlnolor.TraduzTagCache(8095, ""), this.Codigo, this.NumeroUnidadeNegocio);
          }
          else if (this.AlterouSomenteDeptEPrecos)
          {
            this.AlteraComMudancaDeptEPreco();
            stringBuilder.AppendFormat(TraducaoAlnolor.TraduzTagCache(8096, ""), this.Codigo, this.NumeroUnidadeNegocio);
          }
          else if (this.AlterouDeptOutrasInform)
          {
            this.AlteraComMudancaDeptOutrasInf();
            stringBuilder.AppendFormat(TraducaoAlnolor.TraduzTagCache(8097, ""), this.Codigo, this.NumeroUnidadeNegocio);
          }
          // The old department is synced to the current one. Another Atualiza call on this same
          // object will then take the no-department-change branch unless the department is edited
          // again.
          this.CodDepartamentoAntigo = this.CodDepartamento;
        }
        else
        {
          bool alterou = this.ChecaAlteracoesDepartamento();
          base.Atualiza();
          this.AlteraSemMudancaDept();
          if (alterou)
            stringBuilder = stringBuilder.AppendFormat(TraducaoAlnolor.TraduzTagCache(8098, ""), this.Codigo, this.Descricao, this.NumeroUnidadeNegocio);
        }
        // Each changed price adds one line from template 123008, filled with the legend, the old
        // value and the new value. For example, if only the promotional price went from 9.90 to
        // 8.50, one line is added with dicionarioLegendasCached[2], 9.90 and 8.50.
        if (this.FAlterouPreco)
          stringBuilder.AppendFormat(TraducaoAlnolor.TraduzTagCache(123008, ""), dicionarioLegendasCached[1], this.PrecoAntigo, this.Preco);
        if (this.FAlterouPrecoPromocional)
          stringBuilder.AppendFormat(TraducaoAlnolor.TraduzTagCache(123008, ""), dicionarioLegendasCached[2], this.PrecoPromocionalAntigo, this.PrecoPromocional);
        if (this.FAlterouPreco3)
          stringBuilder.AppendFormat(TraducaoAlnolor.TraduzTagCache(123008, ""), dicionarioLegendasCached[3], this.Preco3Antigo, this.Preco3);
        if (this.alterouDiasValidade)
          stringBuilder.AppendFormat(TraducaoAlnolor.TraduzTagCache(2002226, ""), this.diasValidadeAntigo, this.DiasValidade);
        if (this.alterouFlagUtilizaValidade)
          stringBuilder.AppendFormat(TraducaoAlnolor.TraduzTagCache(2002228, ""), this.flagUtilizaValidadeAntigo, this.AtivaImprDataValidade);
        if (this.FAlterouItemIndustrializado)
          stringBuilder.AppendFormat(TraducaoAlnolor.TraduzTagCache(2002785, ""), this.Codigo, ItemIndustrializadoAntigo, ItemIndustrializado);
        // The lists are refilled, and duplicate departments are removed, before the Salva* calls
        // below write them. The same lists also feed the batch path in ArmazenaNoDataTableEmLote.
        this.PreencheListaDepartamento();
        this.ExcluiDepartamentosDuplicados();
        this.PreencheListaFornecedor();
        this.PreencheListaTara();
        // Each collaborator comes from the same facade and is linked to this object before saving.
        // The item code is converted with Convert.ToInt32, which throws for a code that does not
        // fit in an int, and that rolls the transaction back.
        DeptosItemNegocio deptosItemNegocio = transactionFacade.Fabrica<DeptosItemNegocio>(this.NumeroUnidadeNegocio);
        deptosItemNegocio.Link(this);
        deptosItemNegocio.SalvaListaDeptosItem(this.FListaDeptosAssociados, Convert.ToInt32(this.Codigo));
        using (FornecedorItemNegocio fornecedorItemNegocio = transactionFacade.Fabrica<FornecedorItemNegocio>(this.NumeroUnidadeNegocio))
        {
          fornecedorItemNegocio.Link(this);
          fornecedorItemNegocio.SalvaListaFornecedoresItem(this.FListaFornecedoresAssociados, Convert.ToInt32(this.Codigo));
        }
        using (TaraItemNegocio taraItemNegocio = transactionFacade.Fabrica<TaraItemNegocio>(this.NumeroUnidadeNegocio))
        {
          taraItemNegocio.Link(this);
          taraItemNegocio.SalvaListaTarasItem(this.FListaTarasAssociadas, Convert.ToInt32(this.Codigo));
        }
        using (BalancaItemDesativadoNegocio itemDesativadoNegocio = transactionFacade.Fabrica<BalancaItemDesativadoNegocio>(this.NumeroUnidadeNegocio))
        {
          itemDesativadoNegocio.Link(this);
          itemDesativadoNegocio.SalvaListaDeItensDesativados(this.FlistaBalancasDesativadas, Convert.ToInt32(this.Codigo));
        }
        // A description change is copied into price history and into intelligent promotions inside
        // the same transaction, so all of these writes commit or roll back together.
        if (this.FAlterouDescricao)
        {
          using (HistPrecoNegocio histPrecoNegocio = transactionFacade.Fabrica<HistPrecoNegocio>(this.NumeroUnidadeNegocio))
          {
            histPrecoNegocio.Link(this);
            histPrecoNegocio.AlterarDescricaoItem(Convert.ToInt32(this.Codigo), this.Descricao);
          }
          using (PromocoesInteligentesNegocio promocoesInteligentesNegocio = transactionFacade.Fabrica<PromocoesInteligentesNegocio>(this.NumeroUnidadeNegocio))
          {
            promocoesInteligentesNegocio.Link(this);
            promocoesInteligentesNegocio.AlterarDescricaoItem(Convert.ToInt32(this.Codigo), this.Descricao);
          }
        }
        // The commit happens before logging. A log failure after this point reaches the catch
        // block, which then calls RollBackTransaction on a transaction that has already been
        // committed.
        transactionFacade.CommitTransaction();
        // Nothing is logged when no template was appended. The "$#$" marker in the translated text
        // is replaced with a space before the message is written.
        if (stringBuilder.Length > 0)
          LoggerApp.GeraLog(stringBuilder.ToString().Replace("$#$", " "), CategoriaLogAplicacao.Log, new int?(), this.Codigo, InformacoesMGV.CodigoUsuarioCorrente, false, true);
      }
      catch (Exception ex)
      {
        // The rollback comes first so that the database is restored before the error is logged and
        // the message is set.
        transactionFacade.RollBackTransaction();
        LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, (string) null);
        if (ex is SqlException)
          this.MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(ex as SqlException);
        else
          this.MensagemErroCadastro = ex.Message;
        // A bare throw keeps the original stack trace, and the caller can still read
        // MensagemErroCadastro.
        throw;
      }
      finally
      {
        // This runs on success and on failure, so the connection is always finalized and the
        // object goes back to disconnected mode.
        this.TrabalharDesconectado = true;
        this.FinalizaConexao();
      }
    }

    /// <summary>
    /// Marks every scale link of this item as AlteradoReferenciaBase and increments each linked
    /// scale's load number. A scale that appears in several links of the item has its load number
    /// incremented once per link.
    /// </summary>
    public void AlteraEstadoItemBalanca()
    {
      TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia((IAbstractNegocio) this);
      BalancaNegocio balancaNegocio = transactionFacade.Fabrica<BalancaNegocio>(this.NumeroUnidadeNegocio);
      ItemBalancaNegocio itemBalancaNegocio = transactionFacade.Fabrica<ItemBalancaNegocio>(this.NumeroUnidadeNegocio);
      foreach (ItemBalancaTO itemBalancaTo in itemBalancaNegocio.ConsultaPorCodItem(Convert.ToInt32(this.Codigo)))
      {
        itemBalancaNegocio.AtualizaEstado(EstadoItemBalancaEnum.AlteradoReferenciaBase, Convert.ToInt32(itemBalancaTo.Codigo));
        balancaNegocio.AtualizaNumeroCargaPrograma(itemBalancaTo.CodigoBalanca);
      }
    }

    /// <summary>
    /// Handles an update without a department change. A link's state changes, and its scale's load
    /// number is incremented, only when one of the FAlterou* flags calls for it.
    /// </summary>
    private void AlteraSemMudancaDept()
    {
      TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia((IAbstractNegocio) this);
      BalancaNegocio balancaNegocio = transactionFacade.Fabrica<BalancaNegocio>(this.NumeroUnidadeNegocio);
      ItemBalancaNegocio itemBalancaNegocio = transactionFacade.Fabrica<ItemBalancaNegocio>(this.NumeroUnidadeNegocio);
      foreach (ItemBalancaTO itemBalancaTo in itemBalancaNegocio.ConsultaPorCodItem(Convert.ToInt32(this.Codigo)))
      {
        bool estadoAtualizado = false;
        // FAlterouSomenteDepartamento alone passes this check but matches neither inner branch, so
        // the link's state and the load number stay as they are.
        if (this.FAlterouSomenteDepartamento || this.FAlterouSomentePreco || this.FAlterouOutrasInform)
        {
          // A price-only change does not downgrade a link already marked AlteradoReferenciaBase.
          // For example, with FAlterouSomentePreco true, the state AlteradoReferenciaBase and
          // FAlterouOutrasInform false, neither branch runs and nothing is written. If
          // FAlterouOutrasInform is also true, the else-if branch sets AlteradoReferenciaBase
          // again.
          if (this.FAlterouSomentePreco && itemBalancaTo.Estado != EstadoItemBalancaEnum.AlteradoReferenciaBase)
          {
            itemBalancaNegocio.AtualizaEstado(EstadoItemBalancaEnum.AlteradoPreco, Convert.ToInt32(itemBalancaTo.Codigo));
            estadoAtualizado = true;
          }
          else if (this.FAlterouOutrasInform)
          {
            itemBalancaNegocio.AtualizaEstado(EstadoItemBalancaEnum.AlteradoReferenciaBase, Convert.ToInt32(itemBalancaTo.Codigo));
            estadoAtualizado = true;
          }
          // The load number is incremented only when a state was written in this iteration, so
          // untouched links do not trigger a new load.
          if (estadoAtualizado)
            balancaNegocio.AtualizaNumeroCargaPrograma(itemBalancaTo.CodigoBalanca);
        }
      }
    }

    /// <summary>
    /// Handles a department change together with other data changes. Every scale link becomes
    /// non-manual (association type false) and is marked AlteradoReferenciaBase, and its scale's
    /// load number is incremented. MGVIII links get association type false only, and then the
    /// item's entities are updated for each scale.
    /// </summary>
    private void AlteraComMudancaDeptOutrasInf()
    {
      TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia((IAbstractNegocio) this);
      ItemBalancaNegocio itemBalancaNegocio = transactionFacade.Fabrica<ItemBalancaNegocio>(this.NumeroUnidadeNegocio);
      ItemBalancaMGVIIINegocio balancaMGVIiiNegocio = transactionFacade.Fabrica<ItemBalancaMGVIIINegocio>(this.NumeroUnidadeNegocio);
      // Both link lists are read before any update. The loops below therefore work on the links as
      // they were at the start of this method.
      List<AbstractTO> itensBalanca = itemBalancaNegocio.ConsultaPorCodItem(Convert.ToInt32(this.Codigo));
      List<AbstractTO> itensBalancaMGVIII = balancaMGVIiiNegocio.ConsultaPorCodItem(Convert.ToInt32(this.Codigo));
      foreach (ItemBalancaTO itemBalancaTo in itensBalanca)
      {
        itemBalancaNegocio.AtualizaTipoAssociacao(false, Convert.ToInt32(itemBalancaTo.Codigo));
        itemBalancaNegocio.AtualizaEstado(EstadoItemBalancaEnum.AlteradoReferenciaBase, Convert.ToInt32(itemBalancaTo.Codigo));
        transactionFacade.Fabrica<BalancaNegocio>(this.NumeroUnidadeNegocio).AtualizaNumeroCargaPrograma(itemBalancaTo.CodigoBalanca);
      }
      // Only the MGVIII result is null-checked. The regular link list is iterated directly.
      if (itensBalancaMGVIII != null)
      {
        foreach (ItemBalancaMGVIIITO balancaMgviiiTo in itensBalancaMGVIII)
          balancaMGVIiiNegocio.AtualizaTipoAssociacao(false, Convert.ToInt32(balancaMgviiiTo.Codigo));
      }
      // The entity associations are updated per regular link, after the link rows themselves have
      // been updated.
      this.AlteraTipoAssociacaoEntidades(itensBalanca);
      if (itensBalancaMGVIII == null)
        return;
      this.AlteraTipoAssociacaoEntidadesBalancaMGVIII(itensBalancaMGVIII);
    }

    /// <summary>
    /// Department plus price changed. Every link gets association type false and its scale's load
    /// number is bumped. Links not already in AlteradoReferenciaBase have their state set to
    /// AlteradoPreco.
    /// </summary>
    private void AlteraComMudancaDeptEPreco()
    {
      TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia((IAbstractNegocio) this);
      ItemBalancaNegocio itemBalancaNegocio = transactionFacade.Fabrica<ItemBalancaNegocio>(this.NumeroUnidadeNegocio);
      ItemBalancaMGVIIINegocio balancaMGVIiiNegocio = transactionFacade.Fabrica<ItemBalancaMGVIIINegocio>(this.NumeroUnidadeNegocio);
      // Both link lists are read once, before the loop writes any association types or states.
      List<AbstractTO> itensBalanca = itemBalancaNegocio.ConsultaPorCodItem(Convert.ToInt32(this.Codigo));
      List<AbstractTO> itensBalancaMGVIII = balancaMGVIiiNegocio.ConsultaPorCodItem(Convert.ToInt32(this.Codigo));
      foreach (ItemBalancaTO itemBalancaTo in itensBalanca)
      {
        itemBalancaNegocio.AtualizaTipoAssociacao(false, Convert.ToInt32(itemBalancaTo.Codigo));
        if (itemBalancaTo.Estado != EstadoItemBalancaEnum.AlteradoReferenciaBase)
          itemBalancaNegocio.AtualizaEstado(EstadoItemBalancaEnum.AlteradoPreco, Convert.ToInt32(itemBalancaTo.Codigo));
        // A new BalancaNegocio is obtained from the facade on each iteration. The load number is
        // incremented for every link, whether or not its state was changed above.
        transactionFacade.Fabrica<BalancaNegocio>(this.NumeroUnidadeNegocio).AtualizaNumeroCargaPrograma(itemBalancaTo.CodigoBalanca);
      }
      if (itensBalancaMGVIII != null)
      {
        foreach (ItemBalancaMGVIIITO balancaMgviiiTo in itensBalancaMGVIII)
          balancaMGVIiiNegocio.AtualizaTipoAssociacao(false, Convert.ToInt32(balancaMgviiiTo.Codigo));
      }
      this.AlteraTipoAssociacaoEntidades(itensBalanca);
      if (itensBalancaMGVIII == null)
        return;
      this.AlteraTipoAssociacaoEntidadesBalancaMGVIII(itensBalancaMGVIII);
    }

    /// <summary>
    /// Handles a department-only change. Links get association type false, but no link state is
    /// changed and no scale load number is incremented. The item's entities lose their manual
    /// association as well.
    /// </summary>
    private void AlteraComMudancaDept()
    {
      TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia((IAbstractNegocio) this);
      ItemBalancaNegocio itemBalancaNegocio = transactionFacade.Fabrica<ItemBalancaNegocio>(this.NumeroUnidadeNegocio);
      ItemBalancaMGVIIINegocio balancaMgviiiNegocio = transactionFacade.Fabrica<ItemBalancaMGVIIINegocio>(this.NumeroUnidadeNegocio);
      List<AbstractTO> itensBalanca = itemBalancaNegocio.ConsultaPorCodItem(Convert.ToInt32(this.Codigo));
      List<AbstractTO> itensBalancaMGVIII = balancaMgviiiNegocio.ConsultaPorCodItem(Convert.ToInt32(this.Codigo));
      foreach (ItemBalancaTO itemBalancaTo in itensBalanca)
        itemBalancaNegocio.AtualizaTipoAssociacao(false, Convert.ToInt32(itemBalancaTo.Codigo));
      if (itensBalancaMGVIII != null)
      {
        foreach (ItemBalancaMGVIIITO balancaMgviiiTo in itensBalancaMGVIII)
          balancaMgviiiNegocio.AtualizaTipoAssociacao(false, Convert.ToInt32(balancaMgviiiTo.Codigo));
        // In this helper the MGVIII entity update runs inside the null check and before the
        // regular entity update. The other two department helpers run them in the opposite order.
        this.AlteraTipoAssociacaoEntidadesBalancaMGVIII(itensBalancaMGVIII);
      }
      this.AlteraTipoAssociacaoEntidades(itensBalanca);
    }
    /// <summary>
    /// The entities this item uses (extra information, tare, sound, preservation, image, nutrition,
    /// media, extra fields 1-4) stop being manual links on each scale the item is linked to.
    /// </summary>
    private void AlteraTipoAssociacaoEntidades(List<AbstractTO> itensBalanca)
    {
      TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia((IAbstractNegocio) this);
      // The loop runs once per link. A scale linked to the item more than once gets the same
      // entity updates repeated.
      foreach (ItemBalancaTO itemBalancaTo in itensBalanca)
      {
        // Each entity is updated only when the item has a code for it. For example, with CodTara =
        // 3 and CodSom null, only BalancaTaraNegocio is called for this scale, passing tare 3.
        int balanca = itemBalancaTo.CodigoBalanca;
        if (this.CodInfoExtra.HasValue)
          transactionFacade.Fabrica<BalancaInformacaoExtraNegocio>(this.NumeroUnidadeNegocio).AtualizaTipoAssociacao(false, this.CodInfoExtra, balanca);
        if (this.CodTara.HasValue)
          transactionFacade.Fabrica<BalancaTaraNegocio>(this.NumeroUnidadeNegocio).AtualizaTipoAssociacao(false, this.CodTara, balanca);
        if (this.CodSom.HasValue)
          transactionFacade.Fabrica<BalancaSomNegocio>(this.NumeroUnidadeNegocio).AtualizaTipoAssociacao(false, this.CodSom, balanca);
        if (this.CodConservacao.HasValue)
          transactionFacade.Fabrica<BalancaConservacaoNegocio>(this.NumeroUnidadeNegocio).AtualizaTipoAssociacao(false, this.CodConservacao, balanca);
        if (this.CodImagem.HasValue)
          transactionFacade.Fabrica<BalancaImagemNegocio>(this.NumeroUnidadeNegocio).AtualizaTipoAssociacao(false, this.CodImagem, balanca);
        if (this.CodInfoNutricional.HasValue)
          transactionFacade.Fabrica<BalancaInformacaoNutricionalNegocio>(this.NumeroUnidadeNegocio).AtualizaTipoAssociacao(false, this.CodInfoNutricional, balanca);
        if (this.CodMidia.HasValue)
          transactionFacade.Fabrica<BalancaMidiaNegocio>(this.NumeroUnidadeNegocio).AtualizaTipoAssociacao(false, this.CodMidia, balanca);
        if (this.CodCampoExtra1.HasValue)
          transactionFacade.Fabrica<BalancaCampoExtra1Negocio>(this.NumeroUnidadeNegocio).AtualizaTipoAssociacao(false, this.CodCampoExtra1, balanca);
        if (this.CodCampoExtra2.HasValue)
          transactionFacade.Fabrica<BalancaCampoExtra2Negocio>(this.NumeroUnidadeNegocio).AtualizaTipoAssociacao(false, this.CodCampoExtra2, balanca);
        if (this.CodCampoExtra3.HasValue)
          transactionFacade.Fabrica<BalancaCampoExtra3Negocio>(this.NumeroUnidadeNegocio).AtualizaTipoAssociacao(false, this.CodCampoExtra3, balanca);
        if (this.CodCampoExtra4.HasValue)
          transactionFacade.Fabrica<BalancaCampoExtra4Negocio>(this.NumeroUnidadeNegocio).AtualizaTipoAssociacao(false, this.CodCampoExtra4, balanca);
      }
    }

    /// <summary>
    /// On the MGVIII families the item's extra information stops being a manual link.
    /// </summary>
    private void AlteraTipoAssociacaoEntidadesBalancaMGVIII(List<AbstractTO> itensBalancaMGVIII)
    {
      // The list is used only as a gate. Its entries are never read, so any non-empty list of
      // MGVIII links lets the update proceed when the item has extra information.
      if (!this.CodInfoExtra.HasValue || itensBalancaMGVIII.Count == 0)
        return;
      BalancaInfExtMGVIIINegocio balancaInfExtNegocio = TransactionFacade.ObtemInstancia((IAbstractNegocio) this).Fabrica<BalancaInfExtMGVIIINegocio>(this.NumeroUnidadeNegocio);
      // SelecionaTOs is called without a filter here. Every MGVIII extra-information record whose
      // CodigoInfoExt equals the item's code is set to association type false, whichever scale it
      // belongs to.
      foreach (BalancaInfExtMGVIIITO infExtTo in balancaInfExtNegocio.SelecionaTOs())
      {
        if (infExtTo.CodigoInfoExt == this.CodInfoExtra.Value)
          balancaInfExtNegocio.AtualizaTipoAssociacao(false, Convert.ToInt32(infExtTo.Codigo));
      }
    }
  }
}
