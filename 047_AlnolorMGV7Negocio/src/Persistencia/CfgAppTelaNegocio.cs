/*
 * Keeps a single configuration record in the XML file CFGTELA.CFG through the CadastroBaseXML
 * base, which loads the file into Tabela and writes it back with Salva. ObtemCFG reads row zero
 * into a DadosCFGVO. SalvaCFG first rebuilds the table from the current DadosCFGVO schema, so
 * properties added to the class get columns, then writes the record back. The overloads taking
 * Comuns.TOs.DadosCFGVO copy the same two fields to and from the local type. Errors inside the two
 * main methods are logged, not rethrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes.Logger;
using Alnolor.Componentes;
using Alnolor.Componentes.XML;
using System.Collections.Concurrent;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class CfgAppTelaNegocio : CadastroBaseXML, ICfgAppTelaNegocio, ICadastroBaseXML
    {
        /// <summary>
        /// Returns a new object on every call, so callers never share a loaded Tabela.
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
            return "CFGTELA.CFG";
        }

        public DadosCFGVO ObtemCFG()
        {
            DadosCFGVO cfgVO = new DadosCFGVO();
            try
            {
                CarregaDados(false, true);

                // Only a table with exactly one row is converted. With zero rows or several rows,
                // the defaults of a new DadosCFGVO come back, such as a refresh time of 1.
                if (Tabela.Rows.Count == 1)
                {
                    cfgVO = ConverDatarowParaVO<DadosCFGVO>(Tabela.Rows[0]);
                }
            }
            catch (Exception ex)
            {
              
                LoggerApp.GeraLog("Erro ao carregar configuração: " + ex.Message, CategoriaLogAplicacao.Erro, InformacoesMGV.ModoCentral, true);
            }

            return cfgVO;
        }

        public void SalvaCFG(DadosCFGVO dadosCfg)
        {
            try
            {
                CarregaDados(false, true);

                DataRow linha;

                // An empty table gets one blank row, which is filled from dadosCfg further down.
                if (Tabela.Rows.Count == 0)
                {
                    linha = Tabela.NewRow();
                    Tabela.Rows.Add(linha);
                }
                else
                {
                    // 🔥 ESTRATÉGIA CRÍTICA:
                    // RECRIAR A TABELA PELO ESQUEMA ATUAL
                    // para preservar colunas novas

                    DataTable tabelaAntiga = Tabela;

                    // Rebuilding the table gives a column to every current DadosCFGVO property.
                    // For example, if the file held two of three columns, the new row takes those
                    // two values, and the third stays DBNull until AtribuiParaDataTable fills it.
                    // Only row zero is copied, so any further rows are dropped on save.
                    Tabela = CriaEstruturaTabela(); // 🔥 cria colunas novas

                    DataRow novaLinha = Tabela.NewRow();

                    // 🔥 COPIA SOMENTE O QUE EXISTIA ANTES
                    foreach (DataColumn col in Tabela.Columns)
                    {
                        if (tabelaAntiga.Columns.Contains(col.ColumnName))
                        {
                            novaLinha[col.ColumnName] = tabelaAntiga.Rows[0][col.ColumnName];
                        }
                    }

                    Tabela.Rows.Add(novaLinha);

                    linha = Tabela.Rows[0];
                }

                // With a null dadosCfg, the row is saved as it was loaded or rebuilt, with no new
                // values.
                if (dadosCfg != null)
                {
                    AtribuiParaDataTable(dadosCfg, linha);
                }

                Salva(false);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog("Erro ao salvar configuração: " + ex.Message,
                    CategoriaLogAplicacao.Erro, InformacoesMGV.ModoCentral, true);
            }
        }
        protected override DataTable CriaEstruturaTabela()
        {
            return GeraListaCampos(typeof(DadosCFGVO));
        }



        /// <summary>
        /// Only the two GestaoTransacao fields cross over. If loading fails, both carry the
        /// defaults of the local type.
        /// </summary>
        Comuns.TOs.DadosCFGVO ICfgAppTelaNegocio.ObtemCFG()
        {
            Comuns.TOs.DadosCFGVO cfg = new Comuns.TOs.DadosCFGVO();
            DadosCFGVO vo = ObtemCFG();

            cfg.GestaoTransacaoAtualizaTelaAutomaticamente = vo.GestaoTransacaoAtualizaTelaAutomaticamente;
            cfg.GestaoTransacaoTempoParaAtualizarTela = vo.GestaoTransacaoTempoParaAtualizarTela;

            return cfg;
        }

        /// <summary>
        /// dadosCfg must not be null, because its fields are read before the inner SalvaCFG and its
        /// try block run.
        /// </summary>
        public void SalvaCFG(Comuns.TOs.DadosCFGVO dadosCfg)
        {
            DadosCFGVO cfg = new DadosCFGVO();

            cfg.GestaoTransacaoAtualizaTelaAutomaticamente = dadosCfg.GestaoTransacaoAtualizaTelaAutomaticamente;
            cfg.GestaoTransacaoTempoParaAtualizarTela = dadosCfg.GestaoTransacaoTempoParaAtualizarTela;

            this.SalvaCFG(cfg);
        }

        /// <summary>
        /// Both overrides throw, so no record is added or started through these base calls;
        /// SalvaCFG is the way to write.
        /// </summary>
        public override bool AdicionaEntidadeAtual()
        {
            throw new NotSupportedException();
        }

        public override void Novo()
        {
            throw new NotSupportedException();
        }

        #region "ICadastroBaseXML"

        string ICadastroBaseXML.ArquivoXML
        {
            get { return this.ArquivoXML; }
            set { this.ArquivoXML = value; }
        }

        string ICadastroBaseXML.CampoChave
        {
            get { return this.CampoChave; }
            set { this.CampoChave = value; }
        }

        DataTable ICadastroBaseXML.Tabela
        {
            get { return this.Tabela; }
            set { this.Tabela = value; }
        }

        void ICadastroBaseXML.AtribuiParaDataTable(EBase entidade, DataRow registro)
        {
            this.AtribuiParaDataTable(entidade, registro);
        }

        bool ICadastroBaseXML.CarregaDados(bool montaLista, bool criaSeNaoExistir)
        {
            return this.CarregaDados(montaLista, criaSeNaoExistir);
        }

        DataTable ICadastroBaseXML.CriaTabelaVaziaComEsquema()
        {
            return this.CriaTabelaVaziaComEsquema();
        }

        #endregion
    }
}
