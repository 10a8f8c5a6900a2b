/*
 * Reads up to a given number of lines from a text stream, turns each into a state inspection body
 * record through the layout, and saves the records for one business unit. Importar collects what
 * LeLinha returns, then ProcessaImportacao runs ValidarRegistros and Salva in that order.
 * ValidarRegistros replaces each department or image reference that is null or has no stored match
 * with null, so only codes that exist are saved. Salva inserts a record when none is stored, and
 * otherwise writes it over the first stored row by taking that row's Codigo.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    internal class ImportacaoOrgaoInspecaoEstadual
    {

        private ILayoutArquivo LayoutArquivo { get; set; }

        /// <summary>
        /// Unit number passed to every business object built here, so lookups and saves stay within
        /// that unit.
        /// </summary>
        private int NumeroUnidadeNegocio { get; set; }

        public ImportacaoOrgaoInspecaoEstadual(ILayoutArquivo layoutArquivo, int unidadeNegocio)
        {
            LayoutArquivo = layoutArquivo;
            NumeroUnidadeNegocio = unidadeNegocio;
        }

        public void Importar(StreamReader stream, int qtdLinhas)
        {
            string linha;
            List<AbstractTO> lista = new List<AbstractTO>();
            // Without a layout nothing is read and nothing is saved, not even an empty list.
            if (LayoutArquivo != null)
            {
                // The count is checked first, so no line is consumed once qtdLinhas is zero.
                while (qtdLinhas > 0 && (linha = stream.ReadLine()) != null)
                {

                    // A null result drops the line but still counts toward qtdLinhas; e.g. with
                    // qtdLinhas 3 and one rejected line, two records are kept and no fourth line
                    // is read.
                    var retorno = LayoutArquivo.LeLinha(linha, NumeroUnidadeNegocio);
                    if (retorno != null)
                    {
                        lista.Add(retorno); ;
                    }
                    qtdLinhas--;

                }

                // Called even when no record was read; an empty list saves nothing but still ends
                // the progress bar in ValidarRegistros.
                ProcessaImportacao(lista);
            }
        }

        protected void ProcessaImportacao(List<AbstractTO> lista)
        {
            List<AbstractTO> listaComLayout = ValidarRegistros(lista);
            Salva(listaComLayout);
        }
        private List<AbstractTO> ValidarRegistros(List<AbstractTO> lista)
        {
            List<AbstractTO> listaRegistrosComLayout = new List<AbstractTO>();
            try
            {
                // Every element must be an OrgaoInspecaoEstadualTO or the foreach cast throws; the
                // finally block ends the progress bar either way.
                foreach (OrgaoInspecaoEstadualTO orgaoInspecaoEstadual in lista)
                {
                    //atualiza as referencias para departamento, se não utiliza ou departamento não existir atualiza com vazio
                    orgaoInspecaoEstadual.CodDepartamentoAcougue = VerificaCodigoDepartamento(orgaoInspecaoEstadual.CodDepartamentoAcougue) ? orgaoInspecaoEstadual.CodDepartamentoAcougue : null;
                    orgaoInspecaoEstadual.CodDepartamentoDeli = VerificaCodigoDepartamento(orgaoInspecaoEstadual.CodDepartamentoDeli) ? orgaoInspecaoEstadual.CodDepartamentoDeli : null;
                    orgaoInspecaoEstadual.CodDepartamentoPeixaria = VerificaCodigoDepartamento(orgaoInspecaoEstadual.CodDepartamentoPeixaria) ? orgaoInspecaoEstadual.CodDepartamentoPeixaria : null;

                    //atualiza as referencias para cod_imagens, se não utiliza ou cod_imagem não existir atualiza com vazio
                    orgaoInspecaoEstadual.CodImgGenericaAcougue = VerificaCodigoImagem(orgaoInspecaoEstadual.CodImgGenericaAcougue) ? orgaoInspecaoEstadual.CodImgGenericaAcougue : null;
                    orgaoInspecaoEstadual.CodImgGenericaDeli = VerificaCodigoImagem(orgaoInspecaoEstadual.CodImgGenericaDeli) ? orgaoInspecaoEstadual.CodImgGenericaDeli : null;
                    orgaoInspecaoEstadual.CodImgGenericaPeixaria = VerificaCodigoImagem(orgaoInspecaoEstadual.CodImgGenericaPeixaria) ? orgaoInspecaoEstadual.CodImgGenericaPeixaria : null;
                    orgaoInspecaoEstadual.CodImgInspecionadoAcougue = VerificaCodigoImagem(orgaoInspecaoEstadual.CodImgInspecionadoAcougue) ? orgaoInspecaoEstadual.CodImgInspecionadoAcougue : null;
                    orgaoInspecaoEstadual.CodImgInspecionadoDeli = VerificaCodigoImagem(orgaoInspecaoEstadual.CodImgInspecionadoDeli) ? orgaoInspecaoEstadual.CodImgInspecionadoDeli : null;
                    orgaoInspecaoEstadual.CodImgInspecionadoPeixaria = VerificaCodigoImagem(orgaoInspecaoEstadual.CodImgInspecionadoPeixaria) ? orgaoInspecaoEstadual.CodImgInspecionadoPeixaria : null;
                    orgaoInspecaoEstadual.CodImgReinspecionadoPeixaria = VerificaCodigoImagem(orgaoInspecaoEstadual.CodImgReinspecionadoPeixaria) ? orgaoInspecaoEstadual.CodImgReinspecionadoPeixaria : null;
                    orgaoInspecaoEstadual.CodImgReinspecionadoAcougue = VerificaCodigoImagem(orgaoInspecaoEstadual.CodImgReinspecionadoAcougue) ? orgaoInspecaoEstadual.CodImgReinspecionadoAcougue : null;
                    orgaoInspecaoEstadual.CodImgReinspecionadoDeli = VerificaCodigoImagem(orgaoInspecaoEstadual.CodImgReinspecionadoDeli) ? orgaoInspecaoEstadual.CodImgReinspecionadoDeli : null;

                    // Records are changed in place and the same objects are returned in input
                    // order.
                    listaRegistrosComLayout.Add(orgaoInspecaoEstadual);
                }
            }
            finally
            {
                BarraProgresso.FinalizaProgresso(null);
            }
            return listaRegistrosComLayout;
        }

        /// <summary>
        /// Returns true only for a non-null code that DepartamentoNegocio finds; a new business
        /// object is built on each call, so one record costs up to three department lookups.
        /// </summary>
        private bool VerificaCodigoDepartamento(int? intCodigo)
        {
            bool bolRetorno = false;
            if (intCodigo != null)
            {
                DepartamentoNegocio departamentoNegocio = new DepartamentoNegocio(NumeroUnidadeNegocio);
                bolRetorno = departamentoNegocio.SelecionaPorCodigo(Convert.ToInt32(intCodigo)) != null;
            }
            return bolRetorno;
        }

        private bool VerificaCodigoImagem(int? intCodigo)
        {
            bool bolRetorno = false;
            if (intCodigo != null)
            {
                ImagemNegocio imagemNegocio = new ImagemNegocio(NumeroUnidadeNegocio);
                // Same rule as VerificaCodigoDepartamento, applied to the nine image references;
                // the false argument is passed as is to SelecionaPorCodigo.
                bolRetorno = imagemNegocio.SelecionaPorCodigo(Convert.ToInt32(intCodigo), false) != null;
            }
            return bolRetorno;
        }

        protected void Salva(List<AbstractTO> lista)
        {
            try
            {
                // One business object serves every item and is disposed after the last save.
                using (OrgaoInspecaoEstadualNegocio orgaoInspecaoEstadualNegocio = new OrgaoInspecaoEstadualNegocio(NumeroUnidadeNegocio))
                {
                    foreach (OrgaoInspecaoEstadualTO orgaoInspecaoEstadualTO in lista)
                    {
                        var orgaoInspecaoEstadualSalvarBD = new OrgaoInspecaoEstadualTO();
                        // The stored list is fetched again for each item; if it holds any record,
                        // the one at index 0 supplies the Codigo, e.g. a stored Codigo 5 makes the
                        // incoming record update row 5 whatever code it carried.
                        var listaOrgaoInspecaoEstadualBD = orgaoInspecaoEstadualNegocio.SelecionaTOs();
                        // The Codigo and DataAtualizacao assignments below target the object
                        // returned by Clone, which is the one handed to the business object and
                        // saved.
                        orgaoInspecaoEstadualSalvarBD = (OrgaoInspecaoEstadualTO)orgaoInspecaoEstadualTO.Clone();
                        if (listaOrgaoInspecaoEstadualBD.Count > 0)
                        {
                            orgaoInspecaoEstadualSalvarBD.Codigo = ((OrgaoInspecaoEstadualTO)listaOrgaoInspecaoEstadualBD[0]).Codigo;
                            // NovoRegistro selects update here and insert in the else branch; it
                            // is set for every item because the same business object serves the
                            // whole loop.
                            orgaoInspecaoEstadualNegocio.NovoRegistro = false;
                        }
                        else
                        {
                            orgaoInspecaoEstadualNegocio.NovoRegistro = true;
                        }
                        orgaoInspecaoEstadualSalvarBD.DataAtualizacao = DateTime.Now;
                        orgaoInspecaoEstadualNegocio.Entidade = orgaoInspecaoEstadualSalvarBD;
                        orgaoInspecaoEstadualNegocio.Salva();
                    }
                }
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }
    }
}
