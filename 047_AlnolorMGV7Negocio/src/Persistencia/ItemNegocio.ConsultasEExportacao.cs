/*
 * Part of the item business class that looks up items, detects what changed before a save, imports
 * files, clears promotional prices and exports items in several formats. Lookups run named query
 * aliases through Seleciona or ExecutaEscalar and turn each row into an ItemTO with MontaTO. Some
 * lookups open their own connection and switch off disconnected mode for the duration, then
 * restore it in a finally block. ChecaAlteracoesDepartamento compares the pending field values
 * with the stored row and sets change flags on the instance. Imports and exports hand the work to
 * importer and exporter classes, each built with a file layout and the business unit number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Importacao;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Classe de negócio para mnipular o ItemTO.
    /// </summary>
    public partial class ItemNegocio : AbstractNegocio, IItemNegocio, IExportaDadosBalancaFTP, IConsultaRelatorioNegocio
    {
        /// <summary>
        /// Seleciona um item de acordo com o código e configura com ou sem complementos.
        /// </summary>
        /// <param name="codItem"></param>
        /// <param name="carregaComplementos"></param>
        /// <returns>ItemTO</returns>
        public ItemTO SelecionaPorCodigo(int codItem, bool carregaComplementos = true, bool carregaAssociacaoBal = false)
        {
            // Starts from an empty ItemTO, so a code with no matching row yields a blank object
            // rather than null. Callers must check its fields, not test for null.
            ItemTO itemTO = new ItemTO();
            SqlParameter[] parameters =
            {
                new SqlParameter("@ITN_CODIGO", codItem)
            };

            DataSet dsItem = Seleciona("selecionarPorCodigo", parameters);
            if (dsItem.Tables.Count > 0)
            {
                // Every row is mapped and each one overwrites the previous, so if the alias
                // returned several rows the last one wins.
                foreach (DataRow dr in dsItem.Tables[0].Rows)
                {
                    itemTO = (ItemTO) MontaTO(dr, carregaComplementos, carregaAssociacaoBal);
                }
            }

            return itemTO;
        }

        /// <summary>
        /// Seleciona um item pelo código vindo do cache e aplica as configurações de monetária
        /// </summary>
        /// <param name="codItem"></param>
        /// <returns></returns>
        public ItemTO SelecionaDetalhadoPorCodigo(int codItem)
        {
            // Complements are loaded for the detail view, but the balance association is not.
            ItemTO itemTO = SelecionaPorCodigo(codItem, carregaComplementos: true, carregaAssociacaoBal: false);

            return AjustaItem(itemTO);
        }

        /// <summary>
        /// Comenta faz o ajuste do item no from detalhe, os dados monetários estavam incorretos
        /// </summary>
        /// <param name="itemTO"></param>
        /// <returns></returns>
        private ItemTO AjustaItem(ItemTO itemTO)
        {
            // Tara is only filled when the item has a tare code; otherwise the existing Tara value
            // is left untouched.
            if (itemTO.CodTara.HasValue)
            {
                TaraTO taraTO = null;
                // FCacheTara is keyed by the tare code as text, so code 5 becomes "5". The first
                // request for a code calls Tara.SelecionaPorCodigo and stores the result, so later
                // items with the same tare reuse it without another query.
                if (FCacheTara.ContainsKey(itemTO.CodTara.ToString()))
                {
                    taraTO = FCacheTara[itemTO.CodTara.ToString()];
                }
                else
                {
                    taraTO = Tara.SelecionaPorCodigo(itemTO.CodTara.Value);
                    FCacheTara.Add(itemTO.CodTara.ToString(), taraTO);
                }

                itemTO.Tara = taraTO.Tara;
            }

            // The configuration flag decides the price text. With cents, 1234.5 becomes
            // "1,234.50"; without cents, "#,###" rounds it to "1,235". Separators follow the
            // current culture. Zero prices are skipped, so their Str properties keep whatever they
            // already held.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                if (itemTO.Preco != 0) itemTO.PrecoStr = itemTO.Preco.ToString("###,##0.00");

                if (itemTO.PrecoPromocional != 0) itemTO.PrecoPromocionalStr = itemTO.PrecoPromocional.ToString("###,##0.00");
            }
            else
            {
                if (itemTO.Preco != 0) itemTO.PrecoStr = itemTO.Preco.ToString("#,###");

                if (itemTO.PrecoPromocional != 0) itemTO.PrecoPromocionalStr = itemTO.PrecoPromocional.ToString("#,###");
            }

            return itemTO;
        }

        /// <summary>
        /// Com a mesma necessidade da AjustaItem, passei também para a montagem da lista, os grids estavam inconsistentes
        /// </summary>
        /// <param name="itens"></param>
        /// <returns></returns>
        private List<ItemTO> AjustaListaItens(List<ItemTO> itens)
        {
            // Each item is adjusted in place through AjustaItem, so the returned list is the same
            // instance that was passed in, and the tare cache is shared across the whole loop.
            foreach (ItemTO itemTO in itens)
            {
                AjustaItem(itemTO);
            }

            return itens;
        }

        /// <summary>
        /// Consulta os itens pelo codigo do departamento.
        /// </summary>
        /// <param name="CodDepartamento"></param>
        public List<AbstractTO> ConsultaPorCodigoDepartamento(int CodDepartamento)
        {
            // The department code is stored on the instance because SelecionaTOsPorDepartamento
            // reads it from there; the value stays set after the call.
            this.CodDepartamento = CodDepartamento;

            return SelecionaTOsPorDepartamento();
        }

        /// <summary>
        /// Verifica se existe o item com o código passado 
        /// </summary>
        /// <param name="CodItem">Código do Item</param>
        /// <returns>True caso exista, caso contrário false</returns>
        public bool ExisteItem(int CodItem)
        {
            SqlParameter parameter = new SqlParameter("@ITN_CODIGO", CodItem);
            // A null scalar counts as not found, and any positive count means the code exists. The
            // result is unboxed as int, so the alias must return an integer.
            object result = ExecutaEscalar("existeItem", new SqlParameter[] { parameter });
            return (result != null && (int)result > 0);
        }

        /// <summary>
        /// Importa o preço promocional para os produtos.
        /// </summary>
        /// <param name="stream">Arquivo a ser lido.</param>
        /// <param name="qtdeLinhas">Quantidade de linhas do arquivo a ser lido.</param>
        public void ImportaPrecoPromocional(StreamReader stream, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            // Abre a conexão desconectada
            try
            {
                // The connection is opened and disconnected mode switched off before the importer
                // is built, because the same open Conexao is handed to it through ConexaoBD. The
                // finally block restores disconnected mode and closes the connection even when
                // Importa throws.
                AbreConexao();
                TrabalharDesconectado = false;
                ImportacaoPrecoPromocional importacao = new ImportacaoPrecoPromocional(
                    new LayoutArquivoPrecoPromocional(NumeroUnidadeNegocio), NumeroUnidadeNegocio)
                {
                    EstadoImportNegocio = estadoImportacaoNegocio, ConexaoBD = Conexao
                };
                importacao.Importa(stream, qtdeLinhas);
            }
            //Fecha a conexão desconectada
            finally
            {
                TrabalharDesconectado = true;
                FinalizaConexao();
            }
        }

        public void ImportaItensMGVIII(StreamReader stream, DepartamentoTO departamento, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            // Unlike the other two imports, no connection is opened here. The importer only
            // receives the target department code, converted with Convert.ToInt32, plus the
            // business unit number.
            ImportacaoItemPadraoMGVIII importa = new ImportacaoItemPadraoMGVIII(
                new LayoutArquivoItemPadraoMGVIII(NumeroUnidadeNegocio), Convert.ToInt32(departamento.Codigo),
                NumeroUnidadeNegocio) { EstadoImportNegocio = estadoImportacaoNegocio };

            importa.Importa(stream, qtdeLinhas);
        }

        public void ImportaExclusaoItens(StreamReader stream, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            // Abre a conexão desconectada
            try
            {
                AbreConexao();
                // The connection opened here is handed to the importer through ConexaoBD. The
                // finally block restores disconnected mode and closes it.
                TrabalharDesconectado = false;
                ImportacaoExclusaoItens importacao = new ImportacaoExclusaoItens(new LayoutArquivoExclusaoItens(NumeroUnidadeNegocio),
                    NumeroUnidadeNegocio)
                {
                    EstadoImportNegocio = estadoImportacaoNegocio,
                    ConexaoBD = Conexao
                };

                importacao.Importa(stream, qtdeLinhas);
            }
            finally
            {
                TrabalharDesconectado = true;
                FinalizaConexao();
            }
        }

        /// <summary>
        /// Consulta os itens de acordo com a balança, utilizaodo a query específica.
        /// </summary>
        /// <param name="codigoBalanca"></param>
        /// <param name="query"></param>
        /// <param name="carregaComplementos"></param>
        /// <returns></returns>
        public List<AbstractTO> ConsultaItensBalanca(int codigoBalanca, string query, bool carregaComplementos = true)
        {
            // The list is returned empty when the result set has no tables.
            List<AbstractTO> listaItensTO = new List<AbstractTO>();

            try
            {
                // The query alias comes from the caller and must accept @BAL_CODIGO. The
                // connection stays open across Seleciona and every MontaTO call, and the finally
                // block closes it whether or not mapping fails.
                AbreConexao();
                TrabalharDesconectado = false;

                SqlParameter[] parameters =
                {
                    new SqlParameter("@BAL_CODIGO", codigoBalanca)
                };

                DataSet dsItens = Seleciona(query, parameters);
                if (dsItens.Tables.Count > 0)
                {
                    foreach (DataRow dr in dsItens.Tables[0].Rows)
                    {
                        // Complements follow the caller's flag; balance associations are never
                        // loaded here.
                        listaItensTO.Add(MontaTO(dr, carregaComplementos, false));
                    }
                }
            }
            finally
            {
                TrabalharDesconectado = true;
                FinalizaConexao();
            }

            return listaItensTO;
        }

        /// <summary>
        /// Consulta a quantidade de itens na balança.
        /// </summary>
        /// <param name="codigoBalanca"></param>
        /// <param name="query"></param>
        /// <returns></returns>
        public int ConsultaQtdItensBalanca(int codigoBalanca, string query)
        {
            int qtd = 0;
            try
            {
                AbreConexao();
                TrabalharDesconectado = false;

                SqlParameter[] parameters =
                {
                    new SqlParameter("@BAL_CODIGO", codigoBalanca)
                };

                // The scalar is unboxed straight to int, so the alias must return an integer
                // count; otherwise the cast throws, and the finally block still closes the
                // connection.
                qtd = (int)ExecutaEscalar(query, parameters, false, true);
            }
            finally
            {
                TrabalharDesconectado = true;
                FinalizaConexao();
            }
            return qtd;
        }

        /// <summary>
        /// Consulta os itens com o código especial cadastrado.
        /// </summary>
        /// <param name="codigoBalanca"></param>
        /// <returns></returns>
        public List<AbstractTO> ConsultaItensCodigoEspecial(int codigoBalanca)
        {
           // Unlike ConsultaItensBalanca, this method neither opens a connection nor changes
           // disconnected mode, so it runs in whatever mode the instance is currently in.
           var lstItens = new List<AbstractTO>();

            SqlParameter[] parameters =
                {
                    new SqlParameter("@BAL_CODIGO", codigoBalanca)
                };

            DataSet dsItens = Seleciona("itensCodigoEspecial", parameters);
            if (dsItens.Tables.Count > 0)
            {
                foreach (DataRow dr in dsItens.Tables[0].Rows)
                {
                    lstItens.Add(MontaTO(dr, true, false));
                }
            }

            return lstItens;
        }

        public List<AbstractTO> ConsultaItensAssociadosBalancaMGVIII(TipoBalancaEnum tipoBalanca)
        {
            var itens = new List<AbstractTO>();

            // Only the five listed scale types have MGV III associations. Any other type returns
            // an empty list without touching the database.
            if (tipoBalanca == TipoBalancaEnum.BalancaV360 || tipoBalanca == TipoBalancaEnum.BalancaV330 || tipoBalanca == TipoBalancaEnum.BalancaV330C || tipoBalanca == TipoBalancaEnum.BalancaV360C || tipoBalanca == TipoBalancaEnum.BalancaI360C)
            {
                // The flag is true for V330C, V360C and I360C and false for V360 and V330, and it
                // selects which association rows the alias returns.
                bool entradaSaida = tipoBalanca != TipoBalancaEnum.BalancaV360 && tipoBalanca != TipoBalancaEnum.BalancaV330;
                var parametros = new[]
                {
                    new SqlParameter("ITM_BAL_ENTRADA_SAIDA", entradaSaida)
                };

                DataSet ds = Seleciona("itensAssociadosBalancaMGVIII", parametros);
                if (ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        itens.Add(MontaTO(dr, true, false));
                    }
                }
            }

            return itens;
        }

        /// <summary>
        /// Faz a verificação se um determinado item teve alteração de departamento. Se sim separa em ambientes de alterar departamento.
        /// </summary>
        /// <returns></returns>
        private bool ChecaAlteracoesDepartamento()
        {
            // Reloads the stored version of this item without complements, so the comparisons
            // below set the pending field values against what is in the database.
            ItemTO itemAntes = SelecionaPorCodigo(Convert.ToInt32(Codigo), false, false);
            // The comparison is split into department (mesmoDepto), main price (mesmoPreco) and
            // every other field (outrosValores). Nullable codes go through DBNullAsInt with 0 as
            // default and texts through NullAsString, so both sides are compared after the same
            // normalisation.
            bool mesmoDepto = FCodDepartamento.Equals(itemAntes.CodDepartamento);
            bool mesmoPreco = FPreco.Equals(itemAntes.Preco);
            bool outrosValores = (FTipoVenda.Equals(itemAntes.TipoVenda))
                                   && (Metodos.NullAsString(FDescricao).Equals(Metodos.NullAsString(itemAntes.Descricao)))
                                   && (Metodos.NullAsString(FDescricaoExtra).Equals(Metodos.NullAsString(itemAntes.DescricaoExtra)))
                                   && (Metodos.DBNullAsInt(FDiasValidade, 0).Equals(Metodos.DBNullAsInt(itemAntes.DiasValidade, 0)))
                                   && (Metodos.DBNullAsInt(FCodInfoExtra, 0).Equals(Metodos.DBNullAsInt(itemAntes.CodInfoExtra, 0)))
                                   && (Metodos.DBNullAsInt(FCodImagem, 0).Equals(Metodos.DBNullAsInt(itemAntes.CodImagem, 0)))
                                   && (Metodos.DBNullAsInt(FCodTara, 0).Equals(Metodos.DBNullAsInt(itemAntes.CodTara, 0)))
                                   && (Metodos.NullAsString(FLote).Equals(Metodos.NullAsString(itemAntes.Lote)))
                                   && (Metodos.DBNullAsInt(FCodFornecedor, 0).Equals(Metodos.DBNullAsInt(itemAntes.CodFornecedor, 0)))
                                   && (Metodos.NullAsString(FCodEAN).Equals(Metodos.NullAsString(itemAntes.CodEAN)))
                                   && (Metodos.NullAsString(FIndicadorUso).Trim().Equals(Metodos.NullAsString(itemAntes.IndicadorUso).Trim()))
                                   && (Metodos.DBNullAsInt(FCodSom, 0).Equals(Metodos.DBNullAsInt(itemAntes.CodSom, 0)))
                                   && (Metodos.DBNullAsInt(FCodFracionador, 0).Equals(Metodos.DBNullAsInt(itemAntes.CodFracionador, 0)))
                                   && (Metodos.DBNullAsInt(FCodConservacao, 0).Equals(Metodos.DBNullAsInt(itemAntes.CodConservacao, 0)))
                                   && (Metodos.DBNullAsInt(FCodCampoExtra1, 0).Equals(Metodos.DBNullAsInt(itemAntes.CodCampoExtra1, 0)))
                                   && (Metodos.DBNullAsInt(FCodCampoExtra2, 0).Equals(Metodos.DBNullAsInt(itemAntes.CodCampoExtra2, 0)))
                                   && (Metodos.DBNullAsInt(FCodInfoNutricional, 0).Equals(Metodos.DBNullAsInt(itemAntes.CodInfoNutricional, 0)))
                                   && (Metodos.DBNullAsInt(FCodGlaciamento, 0).Equals(Metodos.DBNullAsInt(itemAntes.CodGlaciamento, 0)))
                                   && (FPrecoPromocional.Equals(itemAntes.PrecoPromocional))
                                   && (FPreco3.Equals(itemAntes.Preco3))
                                   && (Metodos.DBNullAsInt(FCodCampoExtra3, 0).Equals(Metodos.DBNullAsInt(itemAntes.CodCampoExtra3, 0)))
                                   && (Metodos.DBNullAsInt(FCodCampoExtra4, 0).Equals(Metodos.DBNullAsInt(itemAntes.CodCampoExtra4, 0)))
                                   && (Metodos.DBNullAsInt(FCodMidia, 0).Equals(Metodos.DBNullAsInt(itemAntes.CodMidia, 0)))
                                   && (FAtivo.Equals(itemAntes.Ativo))
                                   && (FSolicitaFornecedorNaBalanca.Equals(itemAntes.SolicitaFornecedorNaBalanca));


            // VERIFIQUE SE ACIMA FOI INCLUÍDO TODOS OS CAMPOS DA FICHA, O DE+PARA COMEÇE AQUI EM CIMA!!!!!
            bool igual = (FAtivaImprDataEmbalagem.Equals(itemAntes.AtivaImprDataEmbalagem))
                          && (FAtivaImprDataValidade.Equals(itemAntes.AtivaImprDataValidade))
                          && (FAtivaValidadeBalanca.Equals(itemAntes.AtivaValidadeBalanca))
                          && (FSolicitaTaraOpereracao.Equals(itemAntes.SolicitaTaraOpereracao));

            // outrasInformacoes is true only when every field other than department and main price
            // matches, including the four print and validity flags in igual. For example, moving
            // an item to another department without touching anything else gives mesmoDepto false,
            // mesmoPreco true and outrasInformacoes true, so only FAlterouSomenteDepartamento is
            // set below. FAlterouDeptOutrasInform reduces to a department change plus any other
            // field change, whatever happened to the price.
            bool outrasInformacoes = outrosValores && igual;

            // Se alterou somente o departamento
            FAlterouSomenteDepartamento = (!mesmoDepto && mesmoPreco && outrasInformacoes);

            // Se alterou somente o departamento e o preço
            FAlterouSomenteDeptEPreco = (!mesmoDepto && !mesmoPreco && outrasInformacoes);

            // Se alterou o departamento e outras informações (menos preço)
            FAlterouDeptOutrasInform = (((!mesmoDepto && !outrasInformacoes && !mesmoPreco) || (!mesmoDepto && !outrasInformacoes)));

            // Se alterou somente o preço
            FAlterouSomentePreco = ((mesmoDepto && !mesmoPreco && outrasInformacoes));
            FAlterouOutrasInform = !outrasInformacoes;

            // Se alterar a opção de indusrializado
            FAlterouItemIndustrializado = !(itemAntes.ItemIndustrializado == ItemIndustrializado);
            // The previous industrial flag is kept as text. This change is recorded in its own
            // flag and does not take part in the method's return value.
            ItemIndustrializadoAntigo = itemAntes.ItemIndustrializado.ToString();

            // Se alterou o preco
            FAlterouPreco = !mesmoPreco;

            // Se alterou o Preco Promocional
            FAlterouPrecoPromocional = !FPrecoPromocional.Equals(itemAntes.PrecoPromocional);

            // Se alterou
            FAlterouPreco3 = !FPreco3.Equals(itemAntes.Preco3);

            // Se alterou outras informações
            FAlterouOutrasInform = !outrasInformacoes;

            // Each old price is kept both as the raw decimal and as text rounded to two decimals.
            // decimal.Round rounds halves to even, so 12.345 becomes "12.34", with the decimal
            // separator taken from the current culture.
            FPrecoAntigo = decimal.Round(itemAntes.Preco, 2).ToString();
            FPrecoAntigoDecimal = itemAntes.Preco;

            FPrecoPromocionalAntigo = decimal.Round(itemAntes.PrecoPromocional, 2).ToString();
            FPrecoPromocionalAntigoDecimal = itemAntes.PrecoPromocional;

            FPreco3Antigo = decimal.Round(itemAntes.Preco3, 2).ToString();
            FPreco3AntigoDecimal = itemAntes.Preco3;

            // The description flag covers both the main and the extra description.
            FAlterouDescricao = !Metodos.NullAsString(FDescricao).Equals(Metodos.NullAsString(itemAntes.Descricao)) ||
                               !Metodos.NullAsString(FDescricaoExtra).Equals(Metodos.NullAsString(itemAntes.DescricaoExtra));

            // Validity days and the validity print flag keep their old values alongside their
            // change flags.
            alterouDiasValidade = !(DiasValidade == itemAntes.DiasValidade);
            diasValidadeAntigo = itemAntes.DiasValidade;

            alterouFlagUtilizaValidade = !(AtivaImprDataValidade == itemAntes.AtivaImprDataValidade);
            flagUtilizaValidadeAntigo = itemAntes.AtivaImprDataValidade;
            
            // Price history is evaluated only when it is non-empty and the item is not a new
            // record.
            List<HistPrecoTO> todasAltPreco = VerificaHistoricoAlteracaoPreco();
            if (todasAltPreco != null && todasAltPreco.Count > 0 && !NovoRegistro)
            {
                AvaliarHistoricoPreco(todasAltPreco, itemAntes);
            }

            // Returns true when any of department, main price, the other fields, promotional price
            // or Preco3 differ. A change made only to ItemIndustrializado does not make it true.
            return !(mesmoDepto && mesmoPreco && outrasInformacoes && igual && !FAlterouPrecoPromocional && !FAlterouPreco3);
        }


        /// <summary>
        /// Seleciona os itens por departamento retornando Lista do TO.
        /// </summary>
        /// <param name="CodDepartamento"></param>
        internal List<AbstractTO> SelecionaItensPorDepartamento(int CodDepartamento)
        {
            // Same as ConsultaPorCodigoDepartamento but internal, and it also leaves
            // CodDepartamento set on the instance.
            this.CodDepartamento = CodDepartamento;

            return SelecionaTOsPorDepartamento();
        }


        public void AtualizaPrecos(string queryAlias)
        {
            SqlParameter[] parameters =
            {
            };

            // The alias is run with an empty parameter array, so the query behind it must not
            // expect parameters.
            Executa(queryAlias, parameters, false);
        }

        public void ZeraPrecosPromocionais(List<string> codigosParaIgnorar, List<string> itensCadastrados)
        {
            string query = "";
            string codigosUpdate = "";

            // Codes to ignore are stripped of leading zeros so they match the registered codes;
            // for example, "0012" becomes "12". Except also drops duplicates from the result.
            List<string> codigosDigitadosAuxiliar = codigosParaIgnorar.Select(c => c.TrimStart('0')).ToList();
            List<string> codigosUpdated = itensCadastrados.Except(codigosDigitadosAuxiliar).ToList();

            // The smaller list goes into the SQL text. Example: with 10 registered items and the
            // ignore list ["0012", "7"], 8 codes are left; 8 > 2, so it uses NOT IN over the two
            // ignored codes. With 4 registered items and 2 ignored, 2 > 2 is false, so it uses IN
            // over the two remaining codes.
            if (codigosUpdated.Count > codigosParaIgnorar.Count)
            {
                query = "Update tbItens set ITN_PROMOCAO = 0 where itn_codigo not in ({0})";
                codigosUpdate = string.Join(",", codigosParaIgnorar.Where(CodigoNumerico));
            }
            else if (codigosUpdated.Any())
            {
                query = "Update tbItens set ITN_PROMOCAO = 0 where itn_codigo in ({0})";
                codigosUpdate = string.Join(",", codigosUpdated.Where(CodigoNumerico));
            }

            // Nothing runs when no items need resetting or when the filter left no numeric codes,
            // because SQL Server rejects an empty IN list.
            if (!string.IsNullOrEmpty(query) && !string.IsNullOrEmpty(codigosUpdate))
            {
                Executa(string.Format(query, codigosUpdate), null, true);
            }
        }

        private static bool CodigoNumerico(string codigo)
        {
            // Accepts only non-empty strings made entirely of the digits 0 to 9, so only numeric
            // codes are joined into the UPDATE text.
            return !string.IsNullOrEmpty(codigo) && codigo.All(c => c >= '0' && c <= '9');
        }

        public void ExportaItem(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            // The glaze business object is linked to this instance and disposed once the export
            // ends.
            using (PercentualGlaciamentoNegocio negocio = new PercentualGlaciamentoNegocio(NumeroUnidadeNegocio))
            {
                negocio.Link(this);
                IDictionary<string, AbstractTO> percenGlaciamentosCol = negocio.SelecionaDicionarioTOs();

                List<AbstractTO> itensExportacao = SelecionaTOs();
                // Only weighed items get a glaze percentage, and only when their glaze code is
                // positive and present in the dictionary, which is keyed by the code as text. All
                // other items keep whatever PercentualGlaciamento they already had.
                foreach (ItemTO itemDeBalanca in itensExportacao.Where(i => (i as ItemTO).TipoVenda == TipoVendaEnum.Pesavel).ToList())
                {
                    if ((itemDeBalanca as ItemTO).CodGlaciamento != null && (itemDeBalanca as ItemTO).CodGlaciamento > 0)
                    {
                        string codItemGlaciamento = (itemDeBalanca as ItemTO).CodGlaciamento.ToString();
                        if (percenGlaciamentosCol.ContainsKey(codItemGlaciamento)) {
                            (itemDeBalanca as ItemTO).PercentualGlaciamento = (percenGlaciamentosCol[codItemGlaciamento] as PercentualGlaciamentoTO).Percentual;
                        }
                    }
                }
                // The enriched list goes to the list overload, so both entry points share the same
                // layout choice.
                ExportaItem(itensExportacao, exportaArquivoTO, tipoExportacao);
            }
        }



        /// <summary>
        /// Exporta o(s) item(ns).
        /// </summary>
        /// <param name="exportaArquivoTO">Dados do Item.</param>
        /// <param name="tipoExportacao">Tipo de exportação do item.</param>
        public void ExportaItem(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            ExportacaoItem exportacao = CriaExportacaoItem(exportaArquivoTO);
            ExportaEntidade<ItemTO>(tipoExportacao, exportacao, itensParaExportar);
        }

        private ExportacaoItem CriaExportacaoItem(ExportaArquivoTO exportaArquivoTO)
        {
            ExportacaoItem exportacao = null;

            // Three entity types map to a layout. Any other EntidadeExportacao leaves exportacao
            // null, and that null is what ExportaEntidade receives.
            switch (exportaArquivoTO.EntidadeExportacao)
            {
                case EntidadeExportacaoEnum.ItemMGV:
                    exportacao = new ExportacaoItem(exportaArquivoTO, new LayoutArquivoItemITENSMGV(NumeroUnidadeNegocio),
                        NumeroUnidadeNegocio);
                    break;
                case EntidadeExportacaoEnum.ItemCadastro:
                    exportacao =
                        new ExportacaoItem(exportaArquivoTO, new LayoutArquivoItemCADASTRO(NumeroUnidadeNegocio),
                            NumeroUnidadeNegocio);
                    break;
                case EntidadeExportacaoEnum.ItemTX:
                    exportacao =
                        new ExportacaoItem(exportaArquivoTO, new LayoutArquivoItemTXITENS(NumeroUnidadeNegocio),
                            NumeroUnidadeNegocio);
                    break;
            }

            return exportacao;
        }

        public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {
            // The MGV layout is flagged for FTP export before it is used.
            LayoutArquivoItemITENSMGV layoutItem = new LayoutArquivoItemITENSMGV(NumeroUnidadeNegocio);
            layoutItem.ExportandoParaBalancaFTP = true;

            ExportacaoItem exportacaoItem = new ExportacaoItem(exportaArquivoTO,layoutItem,NumeroUnidadeNegocio);
            exportacaoItem.Exporta(lista);

            // A second file with glaze data is written next to the item file. It goes in the same
            // directory under a fixed file name, and it copies the encryption and Geral settings
            // from the request. Both exporters receive the same list.
            ExportaArquivoTO exportaArguivoGlaciado = new ExportaArquivoTO();
            exportaArguivoGlaciado.EntidadeExportacao = EntidadeExportacaoEnum.ExportaDadosGlaciamento;
            exportaArguivoGlaciado.IgnorarCriprografia = exportaArquivoTO.IgnorarCriprografia;
            exportaArguivoGlaciado.Geral = exportaArquivoTO.Geral;
            exportaArguivoGlaciado.CaminhoArquivo = Metodos.CompositeFullPath(Path.GetDirectoryName(exportaArquivoTO.CaminhoArquivo), ConstantesComuns.ArquivoImportacaoGlaciados);

            ExportacaoGlaciamento exportacaoGlaciados = new ExportacaoGlaciamento(exportaArguivoGlaciado, new LayoutArquivoGlaciamentoItem(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
            exportacaoGlaciados.Exporta(lista);
        }

        /// <summary>
        /// Exporta o(s) item(ns) com preço promocional.
        /// </summary>
        /// <param name="exportaArquivoTO">Dados do Item.</param>
        /// <param name="tipoExportacao">Tipo de exportação do item.</param>
        public void ExportaPrecoPromocional(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            // Only items with a promotional price are selected before the call is passed to the
            // list overload.
            List<AbstractTO> itensParaExportar = SelecionaTOsComPrecoPromocional();
            ExportaPrecoPromocional(itensParaExportar, exportaArquivoTO, tipoExportacao);
        }

        public void ExportaPrecoPromocional(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            ExportacaoPrecoPromocional exportacao = new ExportacaoPrecoPromocional(exportaArquivoTO, new LayoutArquivoPrecoPromocional(NumeroUnidadeNegocio), 
                NumeroUnidadeNegocio);
            ExportaEntidade<ItemTO>(tipoExportacao, exportacao, itensParaExportar);
        }

        public void ExportaItensMGVIII(ExportaArquivoTO exportaArquivoTO)
        {
            ExportacaoItemPadraoMGVIII exportacao = new ExportacaoItemPadraoMGVIII(exportaArquivoTO,
                new LayoutArquivoItemPadraoMGVIII(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
            // Items come from the department chosen in the request, and this call also leaves
            // CodDepartamento set on the instance.
            var itensDeBalanca = SelecionaItensPorDepartamento(Convert.ToInt32(exportaArquivoTO.DepartamentoItensMGV3.Codigo));

            exportacao.Exporta(itensDeBalanca);
        }

        public void ExportaGeral(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            var exportacaoGeral = new ExportacaoGeral(exportaArquivoTO, new LayoutArquivoGeral(NumeroUnidadeNegocio), NumeroUnidadeNegocio);

            ExportarGeralTO exportar = new ExportarGeralTO();
            List<AbstractTO> itensGeral = new List<AbstractTO>();

            // Either every item or the single item named in Geral.Item is exported. The single
            // item is loaded through SelecionaPorCodigo with complements, so an unknown code adds
            // a blank ItemTO.
            if (exportaArquivoTO.Geral.TodosItens)
            {
                itensGeral = SelecionaTOs();
            }
            else
            {
                itensGeral.Add(SelecionaPorCodigo(Convert.ToInt32(exportaArquivoTO.Geral.Item.Codigo)));
            }

            // TXT export writes the items directly and skips the column setup below.
            if (tipoExportacao == EnumTipoExportacao.TXT)
            {
                exportacaoGeral.Exporta(itensGeral);
                return;
            }

            // For Excel, columns come from the ItemTO properties that have neither ignore
            // attribute, merged with the AbstractTO properties that lack IgnoreDataMember.
            var listProperties = typeof(ItemTO).GetProperties().Where(pi => !Attribute.IsDefined(pi, typeof(System.Runtime.Serialization.IgnoreDataMemberAttribute)) && !Attribute.IsDefined(pi, typeof(Alnolor.MGV7.Comuns.Atributos.IgnoraAtributoExportacaoAttribute))).ToList();
            listProperties.RemoveAt(listProperties.Count - 1);

            var listaDinamica = typeof(AbstractTO).GetProperties().Where(pi => !Attribute.IsDefined(pi, typeof(System.Runtime.Serialization.IgnoreDataMemberAttribute))).ToList().Union(listProperties).ToArray();

            Dictionary<string, Type> dicionario = new Dictionary<string, Type>();

            foreach (var item in listaDinamica)
            {
                // String passes even though it implements IEnumerable, while other
                // collection-typed properties are left out, so each column holds a single value.
                // Dictionary.Add throws if two properties share a name.
                if (item.PropertyType == typeof(string) || !typeof(IEnumerable).IsAssignableFrom(item.PropertyType))
                {
                    dicionario.Add(item.Name, item.PropertyType);
                }
            }

            exportacaoGeral.ExportaExcel(itensGeral, dicionario);
        }
    }
}
