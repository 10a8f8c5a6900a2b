/*
 * Reads and writes the screen settings held in DadosCFGVO through the XML store of
 * CadastroBaseXML, backed by the file CFGTELA.CFG. ObtemCFG loads the table and maps its single
 * row into a DadosCFGVO; SalvaCFG reloads, rebuilds the table to the current DadosCFGVO columns,
 * fills it from the given object and saves. Both log failures instead of throwing.
 */
using System;
using System.Linq;
using System.Data;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.Componentes.XML;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.Componentes.Logger;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class CfgAppTelaNegocio : CadastroBaseXML    
    {
        /// <summary>
        /// Returns a new instance on each call; no instance is shared.
        /// </summary>
        public static CfgAppTelaNegocio ObtemInstancia()
        {
            return new CfgAppTelaNegocio();
        }

        public CfgAppTelaNegocio()
        {
            ArquivoXML = ObtemArqDados();
        }

        private static string ObtemArqDados()
        {
            var arquivo = "CFGTELA.CFG"; 

            return arquivo;
        }

        /// <summary>
        /// Obtem as configurações de tela
        /// </summary>
        public DadosCFGVO ObtemCFG() 
        {
            // Default values are returned whenever the table does not hold exactly one row or
            // loading fails.
            DadosCFGVO dadosCfg = new DadosCFGVO();

            try
            {
                CarregaDados(false, true);

                if (Tabela.Rows.Count == 1)
                    dadosCfg = ConverDatarowParaVO<DadosCFGVO>(Tabela.Rows[0]);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog("Erro ao carregar configuração: " + ex.Message, CategoriaLogAplicacao.GERAL, InformacoesMGV.ModoCentral, true);
            }

            return dadosCfg;
        }



        public void SalvaCFG(DadosCFGVO dadosCfg)
        {
            try
            {
                CarregaDados(false, true);

                DataRow rowCfg;

                // With no stored row, a blank row is added and filled below.
                if (Tabela.Rows.Count == 0)
                {
                    rowCfg = Tabela.NewRow();
                    Tabela.Rows.Add(rowCfg);
                }
                else
                {
                    // Otherwise the table is rebuilt from the current DadosCFGVO structure and
                    // only the columns present in both are copied from the first stored row;
                    // stored columns no longer in DadosCFGVO are dropped, new ones start empty,
                    // and rows after the first are discarded.
                    var tabelaOriginal = Tabela;
                    Tabela = CriaEstruturaTabela();


                    var dr = Tabela.NewRow();
                    //preenche os campos que conseguir
                    foreach (DataColumn estrutura in Tabela.Columns)
                    {
                        if (tabelaOriginal.Columns.Contains(estrutura.ColumnName))
                        {
                            dr[estrutura.ColumnName] = tabelaOriginal.Rows[0][estrutura.ColumnName];
                        }
                    }

                    Tabela.Rows.Add(dr);
                    rowCfg = Tabela.Rows[0];
                }

               
                // dadosCfg is written into the row only after the structure is settled, then the
                // table is saved.
                AtribuiParaDataTable(dadosCfg, rowCfg);

                Salva(false);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog("Erro ao salvar configuração: " + ex.Message, CategoriaLogAplicacao.GERAL, InformacoesMGV.ModoCentral, true);
            }
        }

        protected override DataTable CriaEstruturaTabela()
        {
            return GeraListaCampos(typeof(DadosCFGVO));
        }

        public override bool AdicionaEntidadeAtual()
        {
            throw new NotSupportedException();
        }

        public override void Novo()
        {
            throw new NotSupportedException();
        }

    }
}
