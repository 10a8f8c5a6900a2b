/*
 * Moves an Item's data between the database and the business object, resets it to defaults, builds
 * the SQL parameters used to save it, and validates it before saving. AtualizaDados(DataSet) reads
 * the first row of the first table into the properties. It then loads the associated department,
 * supplier, tare and disabled-scale lists through helper business objects linked to this one. If
 * that table is empty, it calls LimpaCampos instead. AtualizaDados(ItemTO) copies the same state
 * from a transfer object. ObtemParametros recomputes each Utiliza flag that is paired with a code
 * from whether that code has a value, so the saved flags match the saved codes. ValidaSalvar
 * throws on invalid data and also overwrites CodEspecial and Data, which ObtemParametros reads, so
 * validating before building the parameters changes what gets sent.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Reflection;
using System.Text.RegularExpressions;

using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;

// ReSharper disable once CheckNamespace
namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Regras, validações e comportamento da entidade Item.
    /// </summary>
    public partial class ItemNegocio : AbstractNegocio, IItemNegocio, IExportaDadosBalancaFTP, IConsultaRelatorioNegocio
    {
        #region Metodos Implementados

        #region Protegidos

        /// <summary>
        /// Faz a leitura dos dados do objeto de negócios, vindo do DataSet e os atribui as propriedades do Negócio.
        /// </summary>
        /// <param name="dados">Conjunto de registros</param>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row is used; any further rows in the first table are ignored.
            DataRow objDr;

            // The DataSet must contain at least one table. An empty first table does not throw; it
            // goes to LimpaCampos below.
            if (dados.Tables[0].Rows.Count > 0)
            {
                objDr = dados.Tables[0].Rows[0];

                // Codigo stays a string here. It is converted with Convert.ToInt32 further down to
                // query the associated lists, so a non-numeric value throws there.
                Codigo = objDr["ITN_CODIGO"].ToString();

                // The integer is cast to the enum without a range check. ValidaSalvar later
                // rejects undefined values with Enum.IsDefined.
                TipoVenda = (TipoVendaEnum)Convert.ToInt32(objDr["ITN_TIPO"]);

                //#16379
                Preco = Convert.ToDecimal(objDr["ITN_PRECO"]);
                // Convert.ToDecimal throws on DBNull, so these price columns must hold values. The
                // nullable code columns below are read with DBNullAsIntNullable instead.
                PrecoPromocional = Convert.ToDecimal(objDr["ITN_PROMOCAO"]);
                Preco3 = Convert.ToDecimal(objDr["ITN_PRECO_3"]);

                // CodDepartamento and CodDepartamentoAntigo are read from the same column, so they
                // are equal right after loading. They only differ once CodDepartamento is changed.
                CodDepartamento = Convert.ToInt32(objDr["DPT_CODIGO"]);

                //Para saber se mudou o codigo do Depto para atualizar o saldo na Balanca e Backup
                CodDepartamentoAntigo = Convert.ToInt32(objDr["DPT_CODIGO"]);


                Descricao = Convert.ToString(objDr["ITN_DESCRITIVO"]);
                // DescricaoExtra goes through DBNullAsString, while Descricao above uses
                // Convert.ToString on the raw value.
                DescricaoExtra = objDr["ITN_DESCRITIVO_EXTRA"].DBNullAsString();


                // This flag can be cleared again further down, in the validity block, depending on
                // the security policy.
                AtivaValidadeBalanca = Convert.ToBoolean(objDr["ITN_VALIDADE_BALANCA"]);

                // A DBNull code becomes null here. When saving, ObtemParametros turns null back
                // into DBNull and sets the matching Utiliza flag to false.
                CodInfoExtra = objDr["IET_CODIGO"].DBNullAsIntNullable();
                CodImagem = objDr["IMG_CODIGO"].DBNullAsIntNullable();

                AtivaImprDataEmbalagem = Convert.ToBoolean(objDr["ITN_IMP_EMBALAGEM"]);
                AtivaImprDataValidade = Convert.ToBoolean(objDr["ITN_IMP_VALIDADE"]);

                CodTara = objDr["TAR_CODIGO"].DBNullAsIntNullable();

                // Lote, CodEAN, IndicadorUso and CodEspecial are all read through
                // Formatacao.TransformaEmString with string.Empty as the second argument.
                Lote = Formatacao.TransformaEmString(objDr["ITN_LOTE"], string.Empty);

                CodFornecedor = objDr["FRN_CODIGO"].DBNullAsIntNullable();
                CodEAN = Formatacao.TransformaEmString(objDr["ITN_EAN"], string.Empty);

                IndicadorUso = Formatacao.TransformaEmString(objDr["ITN_VS_PRECO_IU"], string.Empty);
                CodSom = objDr["SOM_CODIGO"].DBNullAsIntNullable();
                CodFracionador = objDr["FRC_CODIGO"].DBNullAsIntNullable();
                CodConservacao = objDr["CNS_CODIGO"].DBNullAsIntNullable();
                CodCampoExtra1 = objDr["CE1_CODIGO"].DBNullAsIntNullable();
                CodCampoExtra2 = objDr["CE2_CODIGO"].DBNullAsIntNullable();
                CodCampoExtra3 = objDr["CE3_CODIGO"].DBNullAsIntNullable();
                CodCampoExtra4 = objDr["CE4_CODIGO"].DBNullAsIntNullable();
                CodInfoNutricional = objDr["IN_CODIGO"].DBNullAsIntNullable();
                CodEspecial = Formatacao.TransformaEmString(objDr["ITN_CODIGO_ESPECIAL"], string.Empty);

                // These Utiliza flags are loaded exactly as stored. For every flag paired with a
                // code, ObtemParametros recomputes it from the code before saving, so these loaded
                // values are not what gets written back.
                UtilizaInfoExtra = Convert.ToBoolean(objDr["ITN_UTILIZA_IET_CODIGO"]);
                UtilizaImagem = Convert.ToBoolean(objDr["ITN_UTILIZA_IMG_CODIGO"]);
                UtilizaTara = Convert.ToBoolean(objDr["ITN_UTILIZA_TAR_CODIGO"]);
                UtilizaFornecedor = Convert.ToBoolean(objDr["ITN_UTILIZA_FRN_CODIGO"]);
                UtilizaSom = Convert.ToBoolean(objDr["ITN_UTILIZA_SOM_CODIGO"]);
                UtilizaFracionador = Convert.ToBoolean(objDr["ITN_UTILIZA_FRC_CODIGO"]);
                UtilizaConservacao = Convert.ToBoolean(objDr["ITN_UTILIZA_CNS_CODIGO"]);
                UtilizaGlaciamento = Convert.ToBoolean(objDr["ITN_UTILIZA_PGL_CODIGO"]);
                UtilizaCampoExtra1 = Convert.ToBoolean(objDr["ITN_UTILIZA_CE1_CODIGO"]);
                UtilizaCampoExtra2 = Convert.ToBoolean(objDr["ITN_UTILIZA_CE2_CODIGO"]);
                UtilizaCampoExtra3 = Convert.ToBoolean(objDr["ITN_UTILIZA_CE3_CODIGO"]);
                UtilizaCampoExtra4 = Convert.ToBoolean(objDr["ITN_UTILIZA_CE4_CODIGO"]);
                UtilizaInfoNutricional = Convert.ToBoolean(objDr["ITN_UTILIZA_IN_CODIGO"]);

                // The glazing and media codes follow the same nullable pattern as the codes above.
                CodGlaciamento = objDr["PGL_CODIGO"].DBNullAsIntNullable();

                CodMidia = objDr["MID_CODIGO"].DBNullAsIntNullable();
                UtilizaMidia = Convert.ToBoolean(objDr["ITN_UTILIZA_MID_CODIGO"]);

                Ativo = Convert.ToBoolean(objDr["ITN_ATIVO"]);
                SolicitaFornecedorNaBalanca = Convert.ToBoolean(objDr["ITN_SOLICITA_FORN_BAL"]);

                // This loaded date does not survive a save: ValidaSalvar overwrites Data with
                // DateTime.Now.
                Data = Convert.ToDateTime(objDr["ITN_DATA"]);


                // Unlike the three helpers below, the departments helper comes from the
                // TransactionFacade factory and is not disposed here. Each helper is linked to
                // this object before it queries by the numeric item code.
                var vDeptosItemNegocio = TransactionFacade.ObtemInstancia(this).Fabrica<DeptosItemNegocio>(NumeroUnidadeNegocio);
                vDeptosItemNegocio.Link(this);
                FListaDeptosAssociados = vDeptosItemNegocio.SelecionaPorItem(Convert.ToInt32(Codigo));

                // The supplier, tare and disabled-scale helpers are built directly and disposed by
                // using as soon as their list has been read.
                using (var vFornecedorItemNegocio = new FornecedorItemNegocio(NumeroUnidadeNegocio))
                {
                    vFornecedorItemNegocio.Link(this);
                    FListaFornecedoresAssociados = vFornecedorItemNegocio.SelecionaPorItem(Convert.ToInt32(Codigo));
                }

                using (var vTaraItemNegocio = new TaraItemNegocio(NumeroUnidadeNegocio))
                {
                    vTaraItemNegocio.Link(this);
                    FListaTarasAssociadas = vTaraItemNegocio.SelecionaPorItem(Convert.ToInt32(Codigo));
                }

                using (var vBalancaItemDesativadoNegocio = new BalancaItemDesativadoNegocio(NumeroUnidadeNegocio))
                {
                    vBalancaItemDesativadoNegocio.Link(this);
                    FlistaBalancasDesativadas = vBalancaItemDesativadoNegocio.SelecionaPorItem(Convert.ToInt32(Codigo));
                }

                // DBNullAsBoolean lets a null column load without throwing, unlike the
                // Convert.ToBoolean reads above.
                FSolicitaTaraOpereracao = objDr["ITN_SOLICITA_TARA_OPERACAO"].DBNullAsBoolean();

                // #4912, #6789, #10824, #10823, #10580
                if (!PoliticaSegurancaTOCached.SolicitacaoValidadeP4FlexP5)
                {
                    // With the policy flag off, a stored 999 and an enabled scale validity both
                    // collapse to "no validity": the flag is cleared and DiasValidade becomes 0.
                    // For example, 999 with the flag off gives 0; 30 with the flag on gives 0 and
                    // turns the flag off; 30 with the flag off keeps 30.
                    if (Convert.ToInt32(objDr["ITN_VALIDADE"]) == 999 
                    ||  AtivaValidadeBalanca)
                    {
                        AtivaValidadeBalanca = false;
                        DiasValidade = 0;
                    }
                    else
                    {
                        DiasValidade = Convert.ToInt32(objDr["ITN_VALIDADE"]);
                    }
                }
                else
                {
                    // With the policy flag on, the stored value is kept as is, including 999, and
                    // AtivaValidadeBalanca is left as read.
                    DiasValidade = Convert.ToInt32(objDr["ITN_VALIDADE"]);
                }

                // A null InfoPlu comes back here as a string, and ObtemParametros sends a null
                // value back as DBNull.
                InfoPlu1 = objDr["ITN_INFO_PLU"].DBNullAsString();
                InfoPlu2 = objDr["ITN_INFO_PLU2"].DBNullAsString();

                ItemIndustrializado = objDr["ITN_INDUSTRIALIZADO"].DBNullAsBoolean();


            }
            else
            {
                // No row was found, so every field is reset to its defaults and the empty-record
                // event is raised from there.
                LimpaCampos();
            }

            // The data-updated event is raised on both paths, including right after LimpaCampos.
            ChamaEventoDadoAtualizado();
        }


        /// <summary>
        /// Atualiza propriedades com valores do ItemTO.
        /// </summary>
        /// <param name="itemTO">Item TO</param>
        public void AtualizaDados(ItemTO itemTO)
        {
            // A null transfer object leaves the current state untouched and raises no event,
            // unlike the DataSet overload.
            if (itemTO == null) { return; }

            // This is a straight copy with no validity adjustment and no list queries. It also
            // does not reset PrecoFuturoAlterado, which only LimpaCampos clears.
            Codigo = itemTO.Codigo;
            TipoVenda = itemTO.TipoVenda;
            Preco = itemTO.Preco;
            PrecoPromocional = itemTO.PrecoPromocional;
            Preco3 = itemTO.Preco3;
            CodDepartamento = itemTO.CodDepartamento;
            CodDepartamentoAntigo = itemTO.CodDepartamentoAntigo;
            Descricao = itemTO.Descricao;
            AtivaValidadeBalanca=itemTO.AtivaValidadeBalanca;
            DiasValidade = itemTO.DiasValidade;
            CodInfoExtra = itemTO.CodInfoExtra;
            CodImagem = itemTO.CodImagem;
            AtivaImprDataEmbalagem = itemTO.AtivaImprDataEmbalagem;
            AtivaImprDataValidade = itemTO.AtivaImprDataValidade;
            CodTara = itemTO.CodTara;
            Lote = itemTO.Lote;
            CodFornecedor = itemTO.CodFornecedor;
            CodEAN = itemTO.CodEAN;
            IndicadorUso = itemTO.IndicadorUso;
            CodSom = itemTO.CodSom;
            CodFracionador = itemTO.CodFracionador;
            CodConservacao = itemTO.CodConservacao;
            CodCampoExtra1 = itemTO.CodCampoExtra1;
            CodCampoExtra2 = itemTO.CodCampoExtra2;
            CodInfoNutricional = itemTO.CodInfoNutricional;
            CodEspecial = itemTO.CodEspecial;
            CodGlaciamento = itemTO.CodGlaciamento;
            DescricaoExtra = itemTO.DescricaoExtra;
            CodMidia = itemTO.CodMidia;
            CodCampoExtra3 = itemTO.CodCampoExtra3;
            CodCampoExtra4 = itemTO.CodCampoExtra4;
            Ativo = itemTO.Ativo;
            SolicitaFornecedorNaBalanca = itemTO.SolicitaFornecedorNaBalanca;
            UtilizaInfoExtra = itemTO.UtilizaInfoExtra;
            UtilizaImagem = itemTO.UtilizaImagem;
            UtilizaTara = itemTO.UtilizaTara;
            UtilizaFornecedor = itemTO.UtilizaFornecedor;
            UtilizaSom = itemTO.UtilizaSom;
            UtilizaFracionador = itemTO.UtilizaFracionador;
            UtilizaConservacao = itemTO.UtilizaConservacao;
            UtilizaCampoExtra1 = itemTO.UtilizaCampoExtra1;
            UtilizaCampoExtra2 = itemTO.UtilizaCampoExtra2;
            UtilizaInfoNutricional = itemTO.UtilizaInfoNutricional;
            UtilizaGlaciamento = itemTO.UtilizaGlaciamento;
            UtilizaCampoExtra3 = itemTO.UtilizaCampoExtra3;
            UtilizaCampoExtra4 = itemTO.UtilizaCampoExtra4;
            UtilizaMidia = itemTO.UtilizaMidia;
            Data = itemTO.Data;
            // The associated lists are taken from the transfer object, not queried from the
            // database.
            FListaDeptosAssociados = itemTO.ListaDeptosAssociados;
            FListaFornecedoresAssociados = itemTO.ListaFornecedoressAssociados;
            FListaTarasAssociadas = itemTO.ListaTarassAssociadas;
            FlistaBalancasDesativadas = itemTO.ListaBalancaItemDesativado;
            FSolicitaTaraOpereracao = itemTO.SolicitaTaraOpereracao;
            InfoPlu1 = itemTO.InfoPlu1;
            InfoPlu2 = itemTO.InfoPlu2;
            ItemIndustrializado = itemTO.ItemIndustrializado;
        }

        public bool ExcluiTodos()
        {
            // The facade is obtained for this object. The connection is opened before the
            // transaction begins, and the commit happens only after the delete command returns.
            var vTransactionFacade = TransactionFacade.ObtemInstancia(this);

            try
            {
                base.AbreConexao();
                vTransactionFacade.BeginTransaction();

                // The command runs with no parameters.
                Executa("excluirTodos", null, false);

                vTransactionFacade.CommitTransaction();
                return true;
            }
            catch (Exception ex)
            {
                // Any exception rolls back the whole delete, so either every row goes or none
                // does.
                vTransactionFacade.RollBackTransaction();

                LoggerApp.GeraLog(CategoriaLogAplicacao.Erros, ex, this.GetType().ToString(),
                                                                   MethodInfo.GetCurrentMethod().Name,
                                                                   InformacoesMGV.CodigoUsuarioCorrente);
                // SQL Server errors are translated through TransformaErroSGBD. Any other exception
                // keeps its own message.
                if (ex is SqlException)
                {
                    MensagemErroCadastro = TransformaErroSGBD.GetErrorCode((SqlException)ex);
                }
                else
                {
                    MensagemErroCadastro = ex.Message;
                }

                // Failure is reported through the error event and a false return, not by
                // rethrowing.
                ChamaErroEvento();
            }
            finally
            {
                // The finally block runs on both paths, including after the return true above.
                FinalizaConexao();
            }

            // This line is reached only after the catch block has handled an exception.
            return false;
        }

        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            // Numeric and text fields go back to zero or empty. The nullable codes go back to
            // null.
            TipoVenda = 0;
            //#16379
            Preco = (decimal)0.0;
            PrecoPromocional = (decimal)0.0;
            Preco3 = (decimal)0.0;
            CodDepartamento = 0;
            Descricao = string.Empty;
            AtivaValidadeBalanca = false;
            DiasValidade = 0;
            CodInfoExtra = (int?)null;
            CodImagem = (int?)null;

            // Not every default is false: both print-date flags and Ativo start out true.
            AtivaImprDataEmbalagem = true;
            AtivaImprDataValidade = true;
            CodTara = (int?)null;
            Lote = string.Empty;
            CodFornecedor = (int?)null;
            CodEAN = string.Empty;
            IndicadorUso = string.Empty;
            CodSom = (int?)null;
            CodFracionador = (int?)null;
            CodConservacao = (int?)null;
            CodCampoExtra1 = (int?)null;
            CodCampoExtra2 = (int?)null;

            CodInfoNutricional = (int?)null;
            CodEspecial = String.Empty;

            CodGlaciamento = (int?)null;

            UtilizaInfoExtra = false;
            UtilizaImagem = false;
            UtilizaTara = false;
            UtilizaFornecedor = false;
            UtilizaSom = false;
            UtilizaFracionador = false;
            UtilizaConservacao = false;
            UtilizaCampoExtra1 = false;
            UtilizaCampoExtra2 = false;
            UtilizaInfoNutricional = false;
            UtilizaGlaciamento = false;
            // A cleared record takes the current time as its date.
            Data = DateTime.Now;

            // The associated lists become null, not empty, so code reading them must handle null.
            FListaDeptosAssociados = null;
            FListaFornecedoresAssociados = null;
            FListaTarasAssociadas = null;

            DescricaoExtra = String.Empty;
            CodCampoExtra3 = (int?)null;
            CodCampoExtra4 = (int?)null;
            CodMidia = (int?)null;
            UtilizaCampoExtra3 = false;
            UtilizaCampoExtra4 = false;
            UtilizaMidia = false;

            Ativo = true;

            SolicitaFornecedorNaBalanca = false;

            FlistaBalancasDesativadas = null;

            FSolicitaTaraOpereracao = false;

            // InfoPlu values are reset to null rather than empty. ObtemParametros sends null as
            // DBNull.
            InfoPlu1 = null;
            InfoPlu2 = null;

            // PrecoFuturoAlterado is cleared here and in neither AtualizaDados overload.
            PrecoFuturoAlterado = false;
            ItemIndustrializado = false;
            // Raises the empty-record event. AtualizaDados(DataSet) relies on this when no row
            // exists.
            ChamaEventoCadastroVazio();
        }


        /// <summary>
        /// Obtem o array de parametros para execução dos métodos.
        /// </summary>
        /// <returns>Array de SQLParameter</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // The array holds exactly 51 slots, and indexes 0 through 50 are each filled once
            // below. Adding a parameter means growing this size and choosing a free index.
            var objListaParametros = new SqlParameter[51];

            objListaParametros[0] = new SqlParameter("@ITN_CODIGO", Codigo);

            objListaParametros[1] = new SqlParameter("@ITN_TIPO", TipoVenda);

            //#16379
            objListaParametros[2] = new SqlParameter("@ITN_PRECO", Preco);
            objListaParametros[3] = new SqlParameter("@ITN_PROMOCAO", PrecoPromocional);


            objListaParametros[4] = new SqlParameter("@DPT_CODIGO", CodDepartamento);
            objListaParametros[5] = new SqlParameter("@ITN_DESCRITIVO", Descricao);
            objListaParametros[6] = new SqlParameter("@ITN_VALIDADE_BALANCA", AtivaValidadeBalanca);
            objListaParametros[7] = new SqlParameter("@ITN_VALIDADE", DiasValidade);

            // Each optional code follows the same pattern: a value is sent and its Utiliza flag is
            // set to true; null sends DBNull and sets the flag to false. The property itself is
            // changed, not just the parameter.
            if (CodInfoExtra.HasValue)
            {
                objListaParametros[8] = new SqlParameter("@IET_CODIGO", CodInfoExtra);
                UtilizaInfoExtra = true;
            }
            else
            {
                objListaParametros[8] = new SqlParameter("@IET_CODIGO", DBNull.Value);
                UtilizaInfoExtra = false;
            }

            if (CodImagem.HasValue)
            {
                objListaParametros[9] = new SqlParameter("@IMG_CODIGO", CodImagem);
                UtilizaImagem = true;
            }
            else
            {
                objListaParametros[9] = new SqlParameter("@IMG_CODIGO", DBNull.Value);
                UtilizaImagem = false;
            }

            objListaParametros[10] = new SqlParameter("@ITN_IMP_EMBALAGEM", AtivaImprDataEmbalagem);
            objListaParametros[11] = new SqlParameter("@ITN_IMP_VALIDADE", AtivaImprDataValidade);

            if (CodTara.HasValue)
            {
                objListaParametros[12] = new SqlParameter("@TAR_CODIGO", CodTara);
                UtilizaTara = true;
            }
            else
            {
                objListaParametros[12] = new SqlParameter("@TAR_CODIGO", DBNull.Value);
                UtilizaTara = false;
            }
            
            // Only a non-empty Lote is passed through ItemTO.FormataLote. Null or empty is stored
            // as DBNull.
            if (!string.IsNullOrEmpty(Lote))
            {
                objListaParametros[13] = new SqlParameter("@ITN_LOTE", ItemTO.FormataLote(Lote));
            }
            else
            {
                objListaParametros[13] = new SqlParameter("@ITN_LOTE", DBNull.Value);
            }

            if (CodFornecedor.HasValue)
            {
                objListaParametros[14] = new SqlParameter("@FRN_CODIGO", CodFornecedor);
                UtilizaFornecedor = true;
            }
            else
            {
                objListaParametros[14] = new SqlParameter("@FRN_CODIGO", DBNull.Value);
                UtilizaFornecedor = false;
            }

            // CodEAN is sent as is, with no DBNull substitution.
            objListaParametros[15] = new SqlParameter("@ITN_EAN", CodEAN);

            // Only null becomes DBNull; an empty string is stored as an empty string.
            if (IndicadorUso != null)
            {
                objListaParametros[16] = new SqlParameter("@ITN_VS_PRECO_IU", IndicadorUso);
            }
            else
            {
                objListaParametros[16] = new SqlParameter("@ITN_VS_PRECO_IU", DBNull.Value);
            }

            if (CodSom.HasValue)
            {
                objListaParametros[17] = new SqlParameter("@SOM_CODIGO", CodSom);
                UtilizaSom = true;
            }
            else
            {
                objListaParametros[17] = new SqlParameter("@SOM_CODIGO", DBNull.Value);
                UtilizaSom = false;
            }

            if (CodFracionador.HasValue)
            {
                objListaParametros[18] = new SqlParameter("@FRC_CODIGO", CodFracionador);
                UtilizaFracionador = true;
            }
            else
            {
                objListaParametros[18] = new SqlParameter("@FRC_CODIGO", DBNull.Value);
                UtilizaFracionador = false;
            }

            if (CodConservacao.HasValue)
            {
                objListaParametros[19] = new SqlParameter("@CNS_CODIGO", CodConservacao);
                UtilizaConservacao = true;
            }
            else
            {
                objListaParametros[19] = new SqlParameter("@CNS_CODIGO", DBNull.Value);
                UtilizaConservacao = false;
            }

            if (CodCampoExtra1.HasValue)
            {
                objListaParametros[20] = new SqlParameter("@CE1_CODIGO", CodCampoExtra1);
                UtilizaCampoExtra1 = true;
            }
            else
            {
                objListaParametros[20] = new SqlParameter("@CE1_CODIGO", DBNull.Value);
                UtilizaCampoExtra1 = false;
            }

            if (CodCampoExtra2.HasValue)
            {
                objListaParametros[21] = new SqlParameter("@CE2_CODIGO", CodCampoExtra2);
                UtilizaCampoExtra2 = true;
            }
            else
            {
                objListaParametros[21] = new SqlParameter("@CE2_CODIGO", DBNull.Value);
                UtilizaCampoExtra2 = false;
            }


            if (CodInfoNutricional.HasValue)
            {
                objListaParametros[22] = new SqlParameter("@IN_CODIGO", CodInfoNutricional);
                UtilizaInfoNutricional = true;
            }
            else
            {
                objListaParametros[22] = new SqlParameter("@IN_CODIGO", DBNull.Value);
                UtilizaInfoNutricional = false;
            }

            // CodEspecial carries whatever ValidaSalvar last set: the scale special code or empty.
            objListaParametros[23] = new SqlParameter("@ITN_CODIGO_ESPECIAL", CodEspecial);

            if (CodGlaciamento.HasValue)
            {
                objListaParametros[24] = new SqlParameter("@PGL_CODIGO", CodGlaciamento);
                UtilizaGlaciamento = true;
            }
            else
            {
                objListaParametros[24] = new SqlParameter("@PGL_CODIGO", DBNull.Value);
                UtilizaGlaciamento = false;
            }


            // The Utiliza parameters must stay after the code blocks above, because those blocks
            // rewrite the flags. Built any earlier, they would send the values loaded from the
            // database.
            objListaParametros[25] = new SqlParameter("@ITN_UTILIZA_IET_CODIGO", UtilizaInfoExtra);
            objListaParametros[26] = new SqlParameter("@ITN_UTILIZA_IMG_CODIGO", UtilizaImagem);
            objListaParametros[27] = new SqlParameter("@ITN_UTILIZA_TAR_CODIGO", UtilizaTara);
            objListaParametros[28] = new SqlParameter("@ITN_UTILIZA_FRN_CODIGO", UtilizaFornecedor);
            objListaParametros[29] = new SqlParameter("@ITN_UTILIZA_SOM_CODIGO", UtilizaSom);
            objListaParametros[30] = new SqlParameter("@ITN_UTILIZA_FRC_CODIGO", UtilizaFracionador);
            objListaParametros[31] = new SqlParameter("@ITN_UTILIZA_CNS_CODIGO", UtilizaConservacao);
            objListaParametros[32] = new SqlParameter("@ITN_UTILIZA_CE1_CODIGO", UtilizaCampoExtra1);
            objListaParametros[33] = new SqlParameter("@ITN_UTILIZA_CE2_CODIGO", UtilizaCampoExtra2);
            objListaParametros[34] = new SqlParameter("@ITN_UTILIZA_IN_CODIGO", UtilizaInfoNutricional);
            // Data is normally the DateTime.Now that ValidaSalvar assigned.
            objListaParametros[35] = new SqlParameter("@ITN_DATA", Data);
            objListaParametros[36] = new SqlParameter("@ITN_UTILIZA_PGL_CODIGO", UtilizaGlaciamento);
            objListaParametros[37] = new SqlParameter("@ITN_DESCRITIVO_EXTRA", this.DescricaoExtra);

            // Media, extra field 3 and extra field 4 use the same value-or-DBNull pattern. Their
            // flags are sent at indexes 41 to 43, after these blocks.
            if (CodMidia.HasValue)
            {
                objListaParametros[38] = new SqlParameter("@MID_CODIGO", CodMidia);
                UtilizaMidia = true;
            }
            else
            {
                objListaParametros[38] = new SqlParameter("@MID_CODIGO", DBNull.Value);
                UtilizaMidia = false;
            }

            if (CodCampoExtra3.HasValue)
            {
                objListaParametros[39] = new SqlParameter("@CE3_CODIGO", CodCampoExtra3);
                UtilizaCampoExtra3 = true;
            }
            else
            {
                objListaParametros[39] = new SqlParameter("@CE3_CODIGO", DBNull.Value);
                UtilizaCampoExtra3 = false;
            }

            if (CodCampoExtra4.HasValue)
            {
                objListaParametros[40] = new SqlParameter("@CE4_CODIGO", CodCampoExtra4);
                UtilizaCampoExtra4 = true;
            }
            else
            {
                objListaParametros[40] = new SqlParameter("@CE4_CODIGO", DBNull.Value);
                UtilizaCampoExtra4 = false;
            }


            objListaParametros[41] = new SqlParameter("@ITN_UTILIZA_CE3_CODIGO", UtilizaCampoExtra3);
            objListaParametros[42] = new SqlParameter("@ITN_UTILIZA_CE4_CODIGO", UtilizaCampoExtra4);
            objListaParametros[43] = new SqlParameter("@ITN_UTILIZA_MID_CODIGO", UtilizaMidia);
            objListaParametros[44] = new SqlParameter("@ITN_ATIVO", Ativo);

            objListaParametros[45] = new SqlParameter("@ITN_SOLICITA_FORN_BAL", SolicitaFornecedorNaBalanca);
            // The field behind the tare-prompt flag is sent directly.
            objListaParametros[46] = new SqlParameter("@ITN_SOLICITA_TARA_OPERACAO", FSolicitaTaraOpereracao);
            // NullAsDBNull maps a null InfoPlu to DBNull for the database.
            objListaParametros[47] = new SqlParameter("@ITN_INFO_PLU", InfoPlu1.NullAsDBNull());
            objListaParametros[48] = new SqlParameter("@ITN_INFO_PLU2", InfoPlu2.NullAsDBNull());
            // The third price and the industrialized flag take the last two slots, 49 and 50.
            objListaParametros[49] = new SqlParameter("@ITN_PRECO_3", Preco3);
            objListaParametros[50] = new SqlParameter("@ITN_INDUSTRIALIZADO", ItemIndustrializado);

            return objListaParametros;
        }


        /// <summary>
        /// Atualiza o departamento de um Item
        /// </summary>
        /// <param name="codDepartamento">Codigo do departamento</param>
        /// <param name="codDepartamentoAnterior">Depto. Anterior</param>
        public void AtualizaDepartamento(int codDepartamento, int codDepartamentoAnterior)
        {
            // Only the new and previous department codes are sent. This method opens no connection
            // or transaction of its own, unlike ExcluiTodos.
            var param = new SqlParameter[2];

            param[0] = new SqlParameter("@DPT_CODIGO", codDepartamento);
            param[1] = new SqlParameter("@DPT_CODIGO_ANTERIOR", codDepartamentoAnterior);

            Executa("atualizaDepartamentoItem", param, false);
        }

        /// <summary>
        /// Valida os campos para save.
        /// </summary>
        public override void ValidaSalvar()
        {
            try
            {
                // The pattern accepts strings made only of ASCII digits, at least one long. It is
                // used for Lote below.
                var regex = new Regex(@"^[0-9]+$");

                #region Descrição

                // "$#$" markers are removed before the blank check. A description such as "$#$ "
                // becomes empty and is rejected, but only during a remote load.
                if (Descricao.Replace("$#$", string.Empty).Trim().Length <= 0
                    && Funcoes.VerificaSeCargaRemota())
                {
                    throw new DadosInvalidosException("55511", new object[] { Codigo });
                }

                #region Campos Obrigatórios

                // Missing required fields raise a coded DadosInvalidosException that carries the
                // item code during a remote load. Otherwise they raise CampoObrigatorioException.
                if (!CamposObrigatoriosPreenchidos())
                {
                    if (Funcoes.VerificaSeCargaRemota())
                        throw new DadosInvalidosException("116743", new object[] { Codigo });

                    throw new CampoObrigatorioException("998");
                }

                #endregion

                #endregion

                #region Preço

                // The rule that the promotional price must not exceed the regular price applies
                // only when three-price mode is off. For example, 10.00 against 12.00 is rejected,
                // while equal prices pass.
                if (!VerificaTresPrecosAtivoCached)
                {
                    if (Preco < PrecoPromocional)
                    {
                        throw new DadosInvalidosException("8517");
                    }
                }

                #endregion

                #region Lote

                // A non-empty Lote must be all digits: "0123" passes, while "12A" or "1 2" is
                // rejected.
                if (!string.IsNullOrEmpty(Lote))
                {
                    if (!(regex.IsMatch(Lote))) //#15661
                        throw new DadosInvalidosException("116766");
                }

                #endregion

                if (ValidaEntidades)
                {
                    // Checking the linked entity codes is skipped when ValidaEntidades is false.
                    ValidaCodigosEntidades();
                }

                #region Validação de Dias de Validade

                // The accepted range is 0 to 990 inclusive. Values outside it, such as 999, are
                // tolerated only when AtivaValidadeBalanca is true.
                if (DiasValidade < 0 || DiasValidade > 990)
                {
                    if (!AtivaValidadeBalanca)
                        throw new DadosInvalidosException("8501");
                }

                #endregion

                #region Validação do código

                // The code is checked against the bounds 1 and 999999.
                if (!ValidaCodigo(1, 999999))
                    throw new DadosInvalidosException("8500");

                #endregion

                #region Tamanho máximo pré definido #20241

                // All three prices are checked the same way, including Preco3 when three-price
                // mode is off.
                ValidaCampoTipoPreco(Preco);
                ValidaCampoTipoPreco(PrecoPromocional);
                ValidaCampoTipoPreco(Preco3);

                #endregion

                #region Tipo Venda

                // TipoVenda é um Enum e pode estar vindo fora na faixa de opções.
                // Exemplos : #28070, #24325, #23768, #22736, #20549
                if (!Enum.IsDefined(TipoVenda.GetType(), TipoVenda))
                    throw new ImportarException("55504", Codigo);

                #endregion

                #region Caso cadastro do Tipo de Venda, EAN e Lote esteja correto

                // obtem o Código especial da Balanca para o código do Item a ser cadastrado, e
                // atribui ao Negocio para posterior registro em Banco de Dados
                // recupera o codigo para produtos em que a configuração da aplicação é ean 13
                if (TipoVenda == TipoVendaEnum.Quilo && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ConfiguracaoEan13 == TipoCodigoBarrasEnum.Balanca)
                {
                    // Only Quilo items under the scale EAN-13 setting get a special code. Every
                    // other case clears CodEspecial, so validation changes saved state and not
                    // just checks it.
                    CodEspecial = ObtemCodigoEspecial(Codigo);
                } else
                {
                    CodEspecial = String.Empty;
                }

                #endregion

                #region Validações Precificação

                if (TipoVenda == TipoVendaEnum.Balanca || TipoVenda == TipoVendaEnum.Pacote)
                {
                    // EAN bounds of 1 to 12 are enforced only for Balanca and Pacote sale types.
                    if (!CodEAN.TamanhoMaximoPermitido(1, 12))
                        throw new DadosInvalidosException("122093");
                }

                // The same bounds apply to Lote for every sale type. This check runs after the
                // digits-only check above.
                if (!Lote.TamanhoMaximoPermitido(1, 12))
                    throw new DadosInvalidosException("122092");

                #endregion

                #region Cadastro com Código de Balança (#17834)

                // ENEmbarque items cannot be saved without a glazing code.
                if (TipoVenda == TipoVendaEnum.ENEmbarque)
                {
                    if (!CodGlaciamento.HasValue)
                        throw new DadosInvalidosException("8079");
                }
                #endregion

                #region Mostrar Data do Cadastro

                // Each validation stamps the current time, so the saved ITN_DATA reflects the last
                // validation, not the value that was loaded.
                Data = DateTime.Now;

                #endregion

                #region Chamada ao Base date Validation

                // The base validation runs last, after CodEspecial and Data have been set.
                base.ValidaSalvar();

                #endregion
            }
            catch (Exception ex)
            {
                // Every exception from the checks above propagates to the caller; nothing is
                // swallowed here.
                throw ex;
            }
        }

        #endregion
        #endregion
    }
}
