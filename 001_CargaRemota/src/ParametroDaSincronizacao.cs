using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.WebService.Negocio.MGVService;

namespace CargaRemota
{
    /// <summary>
    /// What one synchronization of a store carries to every SincronizacaoDados: origin store,
    /// data types to send, the services that import them (the store's own web service when set,
    /// else the local MGVService), keywords and the import number opened on the destination.
    /// </summary>
    public class ParametroDaSincronizacao
    {
        public int CodigoDaLojaDeOrigem { get; set; }

        public List<AbstractTO> TipoDeDados { get; set; }

        public MGVServiceClient MGVServiceLoja { get; set; }

        public Alnolor.MGV7.WCF.MGVService MGVServiceGlobal { get; set; }

        public string PalavraChaveOrigem { get; set; }

        public string PalavraChaveDestino { get; set; }

        public int NumeroDaImportacao { get; set; }

        /// <summary>
        /// Whether the data type is among the ones to send (the same test as
        /// ConfiguracaoLojaPrincipalTO.VerificaTipo).
        /// </summary>
        public bool VerificaTipo(TipoDadoEnum tipo)
        {
            return TipoDeDados != null && TipoDeDados.Any(p => Convert.ToInt32(p.Codigo) == (int)tipo);
        }
    }
}
