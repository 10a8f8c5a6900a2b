/*
 * Reads lines from a stream, turns each into a record through the layout, and writes the records
 * as family registrations inside one transaction. The caller calls Importar, which reads at most
 * qtdLinhas lines and drops any line the layout returns null for. It then hands the list to Salva,
 * which can first delete all existing rows. Salva then updates each record whose trimmed code
 * already exists and inserts the others. Importar stores the delete flag in a property, and Salva
 * reads it later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Negocio.Persistencia;
using System.IO;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Negocio.Importacao
{
    class ImportacaoFamiliaRegistro
    {
        /// <summary>
        /// Parses one line into a record. When it is null, Importar reads nothing and saves
        /// nothing.
        /// </summary>
        private ILayoutArquivo LayoutArquivo { get; set; }
        private int NumeroUnidadeNegocio { get; set; }
        private bool ExcluirRegistroAnteriores { get; set; }

        public ImportacaoFamiliaRegistro(ILayoutArquivo layoutArquivo, int unidadeNegocio)
        {
            LayoutArquivo = layoutArquivo;
            NumeroUnidadeNegocio = unidadeNegocio;
        }


        /// <summary>
        /// The loop stops at whichever comes first, the line limit or the end of the stream. For
        /// example, with qtdLinhas 3 and a five-line stream, only three lines are read. Lines the
        /// layout rejects still count toward the limit.
        /// </summary>
        public void Importar(StreamReader stream, int qtdLinhas, bool excluirRegistros)
        {
            string linha;
            List<AbstractTO> listaLinhas = new List<AbstractTO>();

            ExcluirRegistroAnteriores = excluirRegistros;

            if (LayoutArquivo != null)
            {
                while (qtdLinhas > 0 && (linha = stream.ReadLine()) != null)
                {
                    var to = LayoutArquivo.LeLinha(linha, NumeroUnidadeNegocio);
                    if(to != null)
                        listaLinhas.Add(to);
                    qtdLinhas--;
                }
                // Runs even when no line produced a record. Salva then only opens the transaction,
                // runs the optional delete and commits.
                ProcessaImportacao(listaLinhas);
            }
        }

        protected void ProcessaImportacao(List<AbstractTO> lista)
        {            
            Salva(lista);
        }

        /// <summary>
        /// Any exception rolls back the whole batch and is rethrown. So either every record in the
        /// list is saved or none is.
        /// </summary>
        protected void Salva(List<AbstractTO> lista)
        {
            using (FamiliaRegistroNegocio negocio = new FamiliaRegistroNegocio(NumeroUnidadeNegocio))
            {
                TransactionFacade TR = TransactionFacade.ObtemInstancia((IAbstractNegocio)negocio);
                try
                {
                    negocio.AbreConexao();
                    negocio.TrabalharDesconectado = false;
                    TR.BeginTransaction();

                    // The delete runs after BeginTransaction, so a rollback caused by a later
                    // failing record covers it as well.
                    if (ExcluirRegistroAnteriores)
                    {
                        string sql = "DELETE  tbFamiliaRegistro";
                        negocio.Executa(sql);
                    }

                    FamiliaRegistroTO familia = new FamiliaRegistroTO();
                    // Existing records are loaded once, before the loop, and every match below is
                    // done in memory against this list.
                    var to = negocio.SelecionaTodos();

                    // Each element is cast to FamiliaRegistroTO. Any other record type throws, and
                    // the batch rolls back.
                    foreach (FamiliaRegistroTO item in lista)
                    {

                        familia = new FamiliaRegistroTO();
                        // Matches on the trimmed code, as new records store it.
                        familia = to.Where(o => o.Codigo == item.Codigo.Trim()).FirstOrDefault<FamiliaRegistroTO>();
                        // For an existing code, only the product family, registration number,
                        // label flag and update time are overwritten. The stored code is kept.
                        if (familia != null)
                        {
                            familia.DataAtualizacao = DateTime.Now;
                            familia.FamiliaProduto = item.FamiliaProduto.Trim();
                            familia.NumeroRegistro = item.NumeroRegistro.Trim();
                            familia.ImprimeRotulo = item.ImprimeRotulo;
                            negocio.NovoRegistro = false;
                        }
                        else
                        {
                            familia = new FamiliaRegistroTO();
                            familia.DataAtualizacao = DateTime.Now;
                            familia.Codigo = item.Codigo.Trim();
                            familia.FamiliaProduto = item.FamiliaProduto.Trim();
                            familia.NumeroRegistro = item.NumeroRegistro.Trim();
                            familia.ImprimeRotulo = item.ImprimeRotulo;
                            negocio.NovoRegistro = true;
                            // The new record joins the in-memory list, so a later line with the
                            // same code updates it instead of inserting twice. For example, two
                            // lines with code "12": the first inserts, and the second finds it and
                            // sets NovoRegistro to false.
                            to.Add(familia);
                        }
                        // The same business object serves every iteration, so its code and entity
                        // must be set again before each Salva.
                        negocio.Codigo = familia.Codigo;
                        negocio.Entidade = familia;
                        negocio.Salva();
                    }
                    TR.CommitTransaction();
                    return;
                }
                catch (Exception exc)
                {
                    TR.RollBackTransaction();
                    negocio.FinalizaConexao();
                    throw exc;
                }
                finally
                {
                    negocio.FinalizaConexao();
                }
            }
        }

    }
}
