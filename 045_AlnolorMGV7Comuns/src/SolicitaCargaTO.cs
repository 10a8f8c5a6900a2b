/*
 * Defines the data-contract objects for a load request, which carries communication options and
 * scale numbers. Each option keeps its data type and communication option as raw integers plus a
 * simultaneity flag. Valida checks those integers against their enums and adds a translated error
 * entry to the caller's list for each one that is not defined.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Alnolor.MGV7.Comuns.Atributos;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Comuns
{
    [Serializable]
    [DataContract]
    public class OpcaoSolicitacaoCargaTO
    {
        [DataMember]
        public int TipoDeDadoInt { get; set; }

        [DataMember]
        public int OpcoesComunicacaoInt { get; set; }

        [DataMember]
        public bool Simultaneidade { get; set; }

        /// <summary>
        /// Both checks always run, so one call can add two entries to mensagens; index goes into
        /// each entry's Codigo and into its formatted message.
        /// </summary>
        public bool Valida(string index, List<ERetornoImp> mensagens)
        {
            var retorno = true;
            if (!System.Enum.IsDefined(typeof(TipoDadoEnum), TipoDeDadoInt))
            {
                mensagens.Add(new ERetornoImp
                {
                    Codigo = index,
                    Importado = false,
                    Msg = string.Format(TraducaoAlnolor.TraduzTagCache("116890"), index),

                });
                retorno = false;
            }
            else
            {
                // For a defined data type the result is whatever the transmission-option attribute
                // lookup returns, so it can already be false with no message added.
                retorno = LeitorAtributoMGV.RecuperaOpcaoTransmissaoAttribute((TipoDadoEnum)TipoDeDadoInt);
            }

            if (System.Enum.IsDefined(typeof(OpcoesComunicacaoEnum), OpcoesComunicacaoInt)) return retorno;
            mensagens.Add(new ERetornoImp
            {
                Codigo = index,
                Importado = false,
                Msg = string.Format(TraducaoAlnolor.TraduzTagCache("116891"), index),

            });
            retorno = false;
            return retorno;
        }
    }

    [Serializable]
    [DataContract]
    public class SolicitaCargaTO
    {
        public SolicitaCargaTO()
        {
        }

        [DataMember]
        public IEnumerable<OpcaoSolicitacaoCargaTO> OpcoesDeComunicacao { get; set; }

        [DataMember]
        public IEnumerable<int> Balancas { get; set; }
    }
}
