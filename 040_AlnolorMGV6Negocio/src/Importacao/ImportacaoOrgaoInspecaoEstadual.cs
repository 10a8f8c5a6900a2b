/*
 * Reads a limited number of lines into OrgaoInspecaoEstadualTO records and writes them through
 * OrgaoInspecaoEstadualNegocio. Before saving, each department or image code that is not found in
 * the database is replaced with null. Importar parses the lines; ProcessaImportacao validates them
 * through ValidarRegistros and then calls Salva. Validation never rejects a record: it only clears
 * codes that cannot be found. Saving reuses the Codigo of the first row already stored, or inserts
 * when the table is empty, so with several records the last one processed ends up in that row.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns;

namespace Alnolor.MGV6.Negocio.Importacao
{
    class ImportacaoOrgaoInspecaoEstadual
    {
        private ILayoutArquivo LayoutArquivo { get; set; }
        private int NumeroUnidadeNegocio { get; set; }

        public ImportacaoOrgaoInspecaoEstadual(ILayoutArquivo layoutArquivo, int unidadeNegocio)
        {
            LayoutArquivo = layoutArquivo;
            NumeroUnidadeNegocio = unidadeNegocio;
        }
        public void Importar(StreamReader stream, int qtdLinhas)
        {
            String linha;
            List<AbstractTO> Lista = new List<AbstractTO>();

            if (LayoutArquivo != null)
            {
                // Reads at most qtdLinhas lines and ends early at the end of the stream. A null
                // from LeLinha is skipped but still counts toward qtdLinhas.
                while (qtdLinhas > 0 && (linha = stream.ReadLine()) != null)
                {
                    AbstractTO registro = LayoutArquivo.LeLinha(linha, NumeroUnidadeNegocio);

                    if (registro != null)
                        Lista.Add(registro);

                    qtdLinhas--;
                }
                this.ProcessaImportacao(Lista);
            }
        }

        protected void ProcessaImportacao(List<AbstractTO> lista)
        {
            List<AbstractTO> listaValida = ValidarRegistros(lista);
            this.Salva(listaValida);
        }

        private List<AbstractTO> ValidarRegistros(List<AbstractTO> lista)
        {
            List<AbstractTO> listaValida = new List<AbstractTO>();
            try
            {
                // Each element is cast to OrgaoInspecaoEstadualTO, so the layout must produce that
                // type. Each non-null code is checked with its own database query, up to twelve
                // per record. For example, a CodDepartamentoDeli of 7 with no department 7 becomes
                // null, while the other fields keep their values.
                foreach (OrgaoInspecaoEstadualTO registro in lista)
                {
                    registro.CodDepartamentoAcougue = VerificaCodigoDepartamento(registro.CodDepartamentoAcougue) ? registro.CodDepartamentoAcougue : (int?)null;
                    registro.CodDepartamentoDeli = VerificaCodigoDepartamento(registro.CodDepartamentoDeli) ? registro.CodDepartamentoDeli : (int?)null;
                    registro.CodDepartamentoPeixaria = VerificaCodigoDepartamento(registro.CodDepartamentoPeixaria) ? registro.CodDepartamentoPeixaria : (int?)null;
                    registro.CodImgGenericaAcougue = VerificaCodigoImagem(registro.CodImgGenericaAcougue) ? registro.CodImgGenericaAcougue : (int?)null;
                    registro.CodImgGenericaDeli = VerificaCodigoImagem(registro.CodImgGenericaDeli) ? registro.CodImgGenericaDeli : (int?)null;
                    registro.CodImgGenericaPeixaria = VerificaCodigoImagem(registro.CodImgGenericaPeixaria) ? registro.CodImgGenericaPeixaria : (int?)null;
                    registro.CodImgInspecionadoAcougue = VerificaCodigoImagem(registro.CodImgInspecionadoAcougue) ? registro.CodImgInspecionadoAcougue : (int?)null;
                    registro.CodImgInspecionadoDeli = VerificaCodigoImagem(registro.CodImgInspecionadoDeli) ? registro.CodImgInspecionadoDeli : (int?)null;
                    registro.CodImgInspecionadoPeixaria = VerificaCodigoImagem(registro.CodImgInspecionadoPeixaria) ? registro.CodImgInspecionadoPeixaria : (int?)null;
                    registro.CodImgReinspecionadoPeixaria = VerificaCodigoImagem(registro.CodImgReinspecionadoPeixaria) ? registro.CodImgReinspecionadoPeixaria : (int?)null;
                    registro.CodImgReinspecionadoAcougue = VerificaCodigoImagem(registro.CodImgReinspecionadoAcougue) ? registro.CodImgReinspecionadoAcougue : (int?)null;
                    registro.CodImgReinspecionadoDeli = VerificaCodigoImagem(registro.CodImgReinspecionadoDeli) ? registro.CodImgReinspecionadoDeli : (int?)null;

                    listaValida.Add(registro);
                }
            }
            finally
            {
                BarraProgresso.FinalizaProgresso();
            }

            return listaValida;
        }

        /// <summary>
        /// A null code returns false, so a missing code stays null. Otherwise the code counts as
        /// valid only if SelecionaPorCodigo returns a department.
        /// </summary>
        private Boolean VerificaCodigoDepartamento(int? intCodigo)
        {
            Boolean retorno = false;

            if (intCodigo != null)
            {
                DepartamentoNegocio departamento = new DepartamentoNegocio(NumeroUnidadeNegocio);
                DepartamentoTO departamentoTO = departamento.SelecionaPorCodigo(Convert.ToInt32(intCodigo));
                retorno = (departamentoTO != null);
            }

            return retorno;
        }

        /// <summary>
        /// Applies the same rule as for departments, but to images, through ImagemNegocio.
        /// </summary>
        private Boolean VerificaCodigoImagem(int? intCodigo)
        {
            Boolean retorno = false;

            if (intCodigo != null)
            {
                ImagemNegocio imagem = new ImagemNegocio(NumeroUnidadeNegocio);
                ImagemTO imagemTO = imagem.SelecionaPorCodigo(Convert.ToInt32(intCodigo), false);
                retorno = (imagemTO != null);
            }

            return retorno;
        }

        protected void Salva(List<AbstractTO> lista)
        {
            try
            {
                using (OrgaoInspecaoEstadualNegocio negocio = new OrgaoInspecaoEstadualNegocio(NumeroUnidadeNegocio))
                {
                    //Verifica se existe algum registro
                    foreach (OrgaoInspecaoEstadualTO registroTO in lista)
                    {
                        OrgaoInspecaoEstadualTO eTiquetaEANTO = new OrgaoInspecaoEstadualTO();
                        // The stored rows are read again for every record, so a row inserted on
                        // the previous pass is seen here. For example, with an empty table and two
                        // records, the first record is inserted and the second overwrites it under
                        // the same Codigo.
                        List<AbstractTO> registros = negocio.SelecionaTOs();
                        // Works on a clone, so the input record keeps its own Codigo while the
                        // copy takes the stored one.
                        eTiquetaEANTO = (OrgaoInspecaoEstadualTO)registroTO.Clone();

                        if (registros.Count > 0)
                        {
                            eTiquetaEANTO.Codigo = ((OrgaoInspecaoEstadualTO)registros[0]).Codigo;
                            negocio.NovoRegistro = false;
                        }
                        else
                        {
                            negocio.NovoRegistro = true;
                        }

                        eTiquetaEANTO.DataAtualizacao = DateTime.Now;

                        negocio.Entidade = eTiquetaEANTO;
                        negocio.Salva();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
