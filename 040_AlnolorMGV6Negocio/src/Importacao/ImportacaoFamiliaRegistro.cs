/*
 * Reads up to a given number of lines from a text stream and turns each into a transfer object
 * through the layout. It then inserts or updates those objects in the family-registration table by
 * Codigo. Importar collects the parsed records and passes them to ProcessaImportacao, which calls
 * Salva. Salva runs the optional delete of all earlier rows and every insert or update inside one
 * transaction on a single FamiliaRegistroNegocio. Importar stores the delete flag on the instance
 * and Salva reads it later, so Importar has to run first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns;

namespace Alnolor.MGV6.Negocio.Importacao
{
    class ImportacaoFamiliaRegistro
    {
        private ILayoutArquivo LayoutArquivo { get; set; }
        private int NumeroUnidadeNegocio { get; set; }
        /// <summary>
        /// Set on every Importar call. When true, Salva deletes every row of the table before
        /// saving, inside the same transaction.
        /// </summary>
        private bool ExcluirRegistroAnteriores { get; set; }
        public ImportacaoFamiliaRegistro(ILayoutArquivo layoutArquivo, int unidadeNegocio)
        {
            LayoutArquivo = layoutArquivo;
            NumeroUnidadeNegocio = unidadeNegocio;
        }
        public void Importar(StreamReader stream, int qtdLinhas, bool excluirRegistros)
        {
            string linha;
            List<AbstractTO> Lista = new List<AbstractTO>();
            ExcluirRegistroAnteriores = excluirRegistros;
            if (LayoutArquivo != null)
            {
                // Stops after qtdLinhas lines or at the end of the stream, whichever comes first.
                // Lines that the layout turns into null still count toward qtdLinhas. With
                // qtdLinhas of zero the list stays empty, but Salva still runs and can still
                // delete the old rows.
                while (qtdLinhas > 0 && (linha = stream.ReadLine()) != null)
                {
                    AbstractTO registro = LayoutArquivo.LeLinha(linha, NumeroUnidadeNegocio);

                    if (registro != null)
                        Lista.Add(registro);

                    qtdLinhas--;
                }
                ProcessaImportacao(Lista);
            }
        }
        protected void ProcessaImportacao(List<AbstractTO> lista)
        {
            Salva(lista);
        }
        protected void Salva(List<AbstractTO> lista)
        {
            using (FamiliaRegistroNegocio negocio = new FamiliaRegistroNegocio(NumeroUnidadeNegocio))
            {
                TransactionFacade transactionNegocio = TransactionFacade.ObtemInstancia(negocio);
                try
                {
                    negocio.AbreConexao();
                    negocio.TrabalharDesconectado = false;
                    //inicia Transação
                    transactionNegocio.BeginTransaction();

                    FamiliaRegistroTO registroTO;
                    if (ExcluirRegistroAnteriores)
                    {
                        string sql = "DELETE  tbFamiliaRegistro";
                        negocio.Executa(sql);
                    }

                    registroTO = new FamiliaRegistroTO();
                    // Loaded after the optional delete. When the old rows were removed this list
                    // is empty, so every item in the file is inserted as new.
                    List<FamiliaRegistroTO> ListaBanco = negocio.SelecionaTodos();

                    foreach (FamiliaRegistroTO item in lista)
                    {
                        registroTO = new FamiliaRegistroTO();
                        // The lookup compares the trimmed Codigo, matching how new records
                        // store it.
                        registroTO = (from o in ListaBanco where o.Codigo == item.Codigo.Trim() select o).FirstOrDefault();

                        if (registroTO != null)
                        {
                            registroTO.DataAtualizacao = DateTime.Now;
                            registroTO.FamiliaProduto = item.FamiliaProduto.Trim();
                            registroTO.NumeroRegistro = item.NumeroRegistro.Trim();
                            registroTO.ImprimeRotulo = item.ImprimeRotulo;
                            negocio.NovoRegistro = false;
                        }
                        else
                        {
                            registroTO = new FamiliaRegistroTO();
                            registroTO.DataAtualizacao = DateTime.Now;
                            registroTO.Codigo = item.Codigo.Trim();
                            registroTO.FamiliaProduto = item.FamiliaProduto.Trim();
                            registroTO.NumeroRegistro = item.NumeroRegistro.Trim();
                            registroTO.ImprimeRotulo = item.ImprimeRotulo;
                            negocio.NovoRegistro = true;
                            // Adding the new record to the in-memory list means a Codigo repeated
                            // later in the same file updates this row instead of inserting a
                            // second one.
                            ListaBanco.Add(registroTO);
                        }

                        negocio.Codigo = registroTO.Codigo;
                        negocio.Entidade = registroTO;

                        negocio.Salva();                      
                    }
                    transactionNegocio.CommitTransaction();
                }
                catch (Exception ex)
                {
                    // Any failure rolls back the delete and every save made so far, then rethrows
                    // to the caller.
                    transactionNegocio.RollBackTransaction();
                    negocio.FinalizaConexao();
                    throw ex;
                }
                finally
                {
                    negocio.FinalizaConexao();
                }
            }
        }
    }
}
