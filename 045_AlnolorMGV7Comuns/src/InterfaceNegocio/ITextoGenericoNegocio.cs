/*
 * Keeps generic text records with observation, text and date, updated from a TO, looked up by code
 * or as a string-keyed dictionary, and also exposes entity information and report queries.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ITextoGenericoNegocio : IAbstractNegocio, IInformacoesEntidade, IConsultaRelatorioNegocio
    {
        String Observacao { get; set; }
        String TextoGenerico { get; set; }
        DateTime Data { get; set; }

        void AtualizaDados(TextoGenericoTO textoGenericoTO);

        IDictionary<string, AbstractTO> SelecionaDicionarioTOs();

        TextoGenericoTO SelecionaPorCodigo(int codTextoGenerico);
    }
}
