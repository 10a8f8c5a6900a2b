/*
 * Chooses which registered software release a scale device should receive, based on the data its
 * DMP reports. VerificaVersaoMaisAtualizada dispatches on the product type, and only LoggerIOT is
 * handled. It calls VerificaVersaoBalanca, which runs VerificaDadosMinimos, then filters and sorts
 * the registered list and scans it from the newest entry down. GetDadosRelevantesDMP reduces a
 * DMP, given as an object or as JSON, to a small JSON summary for the same product type. The class
 * holds no state, so its methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using priralix.iot.cloud.prix.core.Enums;
using cloud.zalvivik.MGV.Shared.TO;
using Newtonsoft.Json;

namespace cloud.zalvivik.MGV.Shared.AtualizacaoFirmware
{
    public class AtualizadorFirmware
    {
        public AtualizadorFirmware()
        {
        }

        /// <summary>
        /// Returns null for any product type other than LoggerIOT. It also returns null when no
        /// LoggerIOT release fits the device.
        /// </summary>
        public VersaoSoftwareTO VerificaVersaoMaisAtualizada(DadosDMPTO dmp, List<VersaoSoftwareTO> softwaresCadastrados, EnumProdutoTALNEVAN tipoProduto)
        {
            VersaoSoftwareTO versaoMaisAtualizada = null;

            switch (tipoProduto)
            {
                case EnumProdutoTALNEVAN.LoggerIOT:
                    
                    
                    
                    versaoMaisAtualizada = VerificaVersaoBalanca(dmp, softwaresCadastrados);
                    
                    break;
                default:
                    versaoMaisAtualizada = null;
                    break;
            }

            return versaoMaisAtualizada;
        }

        
        /// <summary>
        /// Yields an empty string for product types other than LoggerIOT.
        /// </summary>
        public string GetDadosRelevantesDMP(EnumProdutoTALNEVAN tipoProduto, DadosDMPTO dmp)
        {
            var jsonDados = string.Empty;

            switch (tipoProduto)
            {
                case EnumProdutoTALNEVAN.LoggerIOT:

                    jsonDados = SerializaDadosBalancaDMP(dmp);

                    break;
                default:
                    jsonDados = string.Empty;
                    break;
            }

            return jsonDados;
        }

        /// <summary>
        /// Deserializes the JSON into DadosDMPTO with Json.NET and passes the result to the object
        /// overload.
        /// </summary>
        public string GetDadosRelevantesDMP(EnumProdutoTALNEVAN tipoProduto, string _dmp)
        {
            var dmp= JsonConvert.DeserializeObject<DadosDMPTO>(_dmp);
            return GetDadosRelevantesDMP(tipoProduto, dmp);
        }


        /// <summary>
        /// Builds an object with three keys, e.g.
        /// {"tipoBalanca":…,"versaoBalanca":"2.1","versaoPlacaBalanca":"B1"}, and leaves every
        /// other DMP field out.
        /// </summary>
        private string SerializaDadosBalancaDMP(DadosDMPTO dmp)
        {
            return JsonConvert.SerializeObject(new Dictionary<string, object>
            {
                {"tipoBalanca",dmp.TipoBalanca},
                {"versaoBalanca",dmp.VersaoBalanca},
                {"versaoPlacaBalanca",dmp.VersaoPlacaBalanca}
            });
        }



        /// <summary>
        /// Returns false for a null DMP, a null or empty release list, or a null or empty scale or
        /// board version. The caller then returns null before any filtering.
        /// </summary>
        private bool VerificaDadosMinimos(DadosDMPTO dmp, List<VersaoSoftwareTO> softwaresCadastrados)
        {
            var retorno = true;

            #region Verificações

            if(dmp == null)
            {
                return false;
            }

            if(softwaresCadastrados == null || softwaresCadastrados.Count <= 0)
            {
                return false;
            }

            if (string.IsNullOrEmpty(dmp.VersaoBalanca))
            {
                return false;
            }

            if (string.IsNullOrEmpty(dmp.VersaoPlacaBalanca))
            {
                return false;
            }

            #endregion

            return retorno;
        }

        private VersaoSoftwareTO VerificaVersaoBalanca(DadosDMPTO dmp, List<VersaoSoftwareTO> softwaresCadastrados)
        {
            var posicaoMaisAtualizada = 0;
            VersaoSoftwareTO versaoMaisAtualizada = null;



            #region Verificações

            if (VerificaDadosMinimos(dmp, softwaresCadastrados) == false)
            {
                return null;
            }

            #endregion

            // Keeps only LoggerIOT entries that have a version and whose VersaoZalvivik agrees with
            // their domain, so an entry from one domain is never offered to another.
            var listaOrdenadaELimpa = softwaresCadastrados.FindAll(software => ((software.Versao != null &&
                                                                                  software.IdProduto == EnumProdutoTALNEVAN.LoggerIOT) &&
                                                                                 (
                                                                                     (software.Dominio == EnumDominio.Zalvivik &&
                                                                                      software.VersaoZalvivik == (int)EnumProdutoTALNEVAN.BalancasIotDominioZalvivik)
                                                                                     ||
                                                                                     (software.Dominio == EnumDominio.Alnolor &&
                                                                                      software.VersaoZalvivik == (int)EnumProdutoTALNEVAN.BalancasIotDominioAlnolor)
                                                                                     ||
                                                                                     (software.Dominio == EnumDominio.CalneNor &&
                                                                                      software.VersaoZalvivik == (int)EnumProdutoTALNEVAN.BalancasIotDominioCalneNor)
                                                                                 )));

            // Versao is sorted by its numeric parts, so "9.0" comes before "10.0". DataInsercao breaks
            // ties, which puts the latest insert last.
            var listaJaOrdenada = listaOrdenadaELimpa.OrderBy(software => software.Versao, Comparer<string>.Create(cloud.zalvivik.comuns.portable.Static.MetodosShared.ComparaVersoesApp)).ThenBy(software => software.DataInsercao).ToArray();

            // Set once the release being examined has a board firmware dependent that matches the
            // device. It also ends the outer loop, so the first match from the end of the sorted
            // array is the newest suitable release.
            var achouSoftwareBalanca = false;

            // Example: releases sorted as 1.0, 1.1, 2.0, where 2.0 depends on board firmware "B2"
            // and 1.1 on "B1". A device reporting "B1" skips 2.0 and gets 1.1. Releases with null
            // dependents, or with no FirmwarePlacaBalanca dependent, are never chosen.
            for (var j = listaJaOrdenada.Length - 1; j >= 0 && achouSoftwareBalanca == false; j--)
            {
                if (listaJaOrdenada[j].Softwares_Dependentes != null)
                {
                    foreach (var softwaresDependenteAux in listaJaOrdenada[j].Softwares_Dependentes)
                    {
                        if (softwaresDependenteAux.IdProduto == EnumProdutoTALNEVAN.FirmwarePlacaBalanca)
                        {
                            // A mismatching board dependent stops the check of this release's
                            // remaining dependents. A flag already set by an earlier matching
                            // dependent stays set.
                            if (softwaresDependenteAux.Versao != dmp.VersaoPlacaBalanca)
                            {
                                break;
                            }

                            achouSoftwareBalanca = true;
                        }
                    }

                    if (achouSoftwareBalanca)
                    {
                        versaoMaisAtualizada = listaJaOrdenada[j];
                    }
                }
            }

            return versaoMaisAtualizada;
        }     
    }
}
