/*
 * Imports labels and their field settings, then aligns the store's label associations with the
 * imported labels. Each label row gets a new code, kept in an added col_novo_codigo column. Its
 * field rows in tbConfCampo are matched by the old code, rewritten to the new one, and imported
 * after the label's stored fields are erased. Labels listed in tbEtiquetasDaLoja are looked up by
 * number and added to the list. AtualizaEtiquetas then unlinks store labels missing from the list
 * and links listed labels not yet linked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio
{
    public class WizardEtiquetaController : ImportacaoWizardController
    {
        public override void Importa(DataSet dados, TransactionFacade transactionFacade)
        {
            List<EtiquetaTO> listaEtiquetas = new List<EtiquetaTO>();
            EtiquetaNegocio etiquetaNegocio = transactionFacade.Fabrica<EtiquetaNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
            // The column is created here but is added only when tbEtiqueta exists.
            DataColumn dataColunaNovoCodigo = new DataColumn("col_novo_codigo", typeof(string));

            if (dados.Tables.Contains("tbEtiqueta"))
            {
                dados.Tables["tbEtiqueta"].Columns.Add(dataColunaNovoCodigo);
                ConfCampoEtiquetaNegocio confCampoNegocio = transactionFacade.Fabrica<ConfCampoEtiquetaNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                DataTable tabelaCampoEtiqueta = dados.Tables["tbConfCampo"];
                // Prevents a field row from being imported twice. For example, if label 3 becomes
                // 5, its field rows now read 5; a later label whose old code is 5 would select
                // them again, and this set skips them.
                HashSet<DataRow> camposImportados = new HashSet<DataRow>();

                foreach (DataRow dr in dados.Tables["tbEtiqueta"].Rows)
                {
                    // Read before the import, because the field rows are still keyed by the code
                    // the data set carries.
                    string codigoAntigo = dr["ETQ_CODIGO"].ToString();

                    etiquetaNegocio.ImportaDataRow(dr);
                    listaEtiquetas.Add(etiquetaNegocio.etiquetaTO);
                    dr["col_novo_codigo"] = etiquetaNegocio.Codigo;

                    // Erases the fields stored under the new code first, so the imported fields
                    // replace them instead of adding to them.
                    confCampoNegocio.ApagaCamposDaEtiqueta(Convert.ToInt32(etiquetaNegocio.Codigo));

                    // tbConfCampo must be present whenever tbEtiqueta is, because it is used here
                    // without a null check.
                    foreach (DataRow campoEtiqueta in tabelaCampoEtiqueta.Select("ETQ_CODIGO = " + codigoAntigo))
                    {
                        if (!camposImportados.Add(campoEtiqueta))
                            continue;

                        campoEtiqueta["ETQ_CODIGO"] = dr["col_novo_codigo"].ToString();
                        confCampoNegocio.ImportaDataRow(campoEtiqueta, true);
                    }
                }
            }

            if (dados.Tables["tbEtiquetasDaLoja"] != null)
            {
                foreach (DataRow dr in dados.Tables["tbEtiquetasDaLoja"].Rows)
                {
                    EtiquetaLojaNegocio etiquetaLojaNegocio = transactionFacade.Fabrica<EtiquetaLojaNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                    EtiquetaTO etiqueta = etiquetaNegocio.SelecionaEtqPorNumero(Convert.ToInt32(dr["ETQ_NUMERO"]), false);
                    listaEtiquetas.Add(etiqueta);
                }
            }

            if (listaEtiquetas != null && listaEtiquetas.Count > 0)
            {
                AtualizaEtiquetas(listaEtiquetas, transactionFacade, true);
            }
        }

        /// <summary>
        /// Compares the store's current label associations with the given labels and returns the
        /// associations that could not be removed.
        /// </summary>
        private List<EtiquetaLojaTO> AtualizaEtiquetas(List<EtiquetaTO> ListaSelecionadas, TransactionFacade transactionFacade, bool desassociaEtiquetas)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            EtiquetaLojaNegocio etiquetaLojaNegocio = transactionFacade.Fabrica<EtiquetaLojaNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
            transactionFacade.Adiciona(etiquetaLojaNegocio);

            List<AbstractTO> listaEtiquetasLoja = etiquetaLojaNegocio.SelecionaTOs();
            List<EtiquetaLojaTO> etiquetaLojaDesassociar = new List<EtiquetaLojaTO>();
            List<EtiquetaTO> etiquetaLojaIncluir = new List<EtiquetaTO>();
            List<EtiquetaLojaTO> naoDesassociadas;

            int i = 0;
            // Every association whose label code is not among the given labels is marked for
            // removal; codes are compared as strings.
            if (desassociaEtiquetas)
            {
                for (i = 0; i < listaEtiquetasLoja.Count; i++)
                {
                    int cod = (listaEtiquetasLoja[i] as EtiquetaLojaTO).CodigoEtiqueta;
                    if (ListaSelecionadas.Find(etiqueta => etiqueta.Codigo.Equals(cod.ToString())) == null)
                    {
                        etiquetaLojaDesassociar.Add(listaEtiquetasLoja[i] as EtiquetaLojaTO);
                    }
                }
            }

            i = 0;
            // Every given label with no association yet is marked for linking. For example, if the
            // store links 1, 2 and 3 and the list holds 2 and 4, then 1 and 3 are unlinked and 4
            // is linked.
            for (i = 0; i < ListaSelecionadas.Count; i++)
            {
                int cod = Convert.ToInt32(ListaSelecionadas[i].Codigo);
                AbstractTO encontrado = null;
                foreach (var etiquetaLoja in listaEtiquetasLoja)
                {
                    if ((etiquetaLoja as EtiquetaLojaTO).CodigoEtiqueta == cod)
                    {
                        encontrado = etiquetaLoja;
                        break;
                    }
                }

                if (encontrado == null)
                {
                    etiquetaLojaIncluir.Add(ListaSelecionadas[i]);
                }
            }

            naoDesassociadas = etiquetaLojaNegocio.ManipulaEtiquetaLoja(etiquetaLojaIncluir, etiquetaLojaDesassociar, null);

            // Labels that could not be unlinked are reported under a translated heading, one line
            // each, with the number padded to five digits: number 42 prints as "* 00042 - "
            // followed by its description.
            if (naoDesassociadas.Count > 0)
            {
                EtiquetaNegocio etiquetaNegocio = transactionFacade.Fabrica<EtiquetaNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
                AdicionaMensagem(Environment.NewLine + traducao.TraduzTag(Convert.ToInt32("18074")) + Environment.NewLine);
                foreach (EtiquetaLojaTO naoDesassociada in naoDesassociadas)
                {
                    EtiquetaTO etiqueta = etiquetaNegocio.SelecionaPorCodigo(naoDesassociada.CodigoEtiqueta, true);
                    AdicionaMensagem(Environment.NewLine + string.Format("* {0:00000}", etiqueta.Numero) + " - " + etiqueta.Descricao);
                }
            }
            return naoDesassociadas;
        }
    }
}
