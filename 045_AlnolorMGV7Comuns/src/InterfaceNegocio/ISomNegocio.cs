/*
 * Defines the sound contract: metadata, type, slots, date and raw bytes, a slot calculation,
 * binary loading, removal of scale links, queries for sounds linked or not linked to a scale,
 * lookup by code, and string-keyed dictionaries, one of which carries the sound bytes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ISomNegocio : IAbstractNegocio, IInformacoesEntidade
    {
        String Observacao { get; set; }
        List<OrigemSomTO> ListaOrigemSom { get; set; }
        TipoSomEnum Tipo { get; set; }
        Int32 Slots { get; set; }
        Byte[] Dados { get; set; }
        DateTime Data { get; set; }
        string Exibe(string codigo);

        int CalculaSlots();

        void ExcluiRelacionamentoBalanca();

        void CarregaSomBinario();

        List<AbstractTO> SelecionaTOsTipoA();

        /// <summary>
        /// Takes the association strings as a list and returns typed SomTO records rather than
        /// AbstractTO.
        /// </summary>
        List<SomTO> ConsultaSonsNaoAssociadosBalanca(List<String> listaAssociacaoEntidade);
        
        List<BalancaSomTO> ConsultaSonsAssociadosBalanca(Int32 codigoBalanca);

        List<BalancaSomTO> ConsultaSonsAssociadosBalancaTipoPromocional(Int32 codigoBalanca);

        /// <summary>
        /// This overload takes a query string and a SqlParameter array instead of a scale code, so
        /// the caller supplies the SQL and its parameters.
        /// </summary>
        List<BalancaSomTO> ConsultaSonsAssociadosBalanca(string query, SqlParameter[] parametros);

        List<AbstractTO> SelecionaTOs(string queryAlias, SqlParameter[] parametros);

        SomTO ConsultaPorCodigo(Int32 codigoSom);

        IDictionary<string, AbstractTO> SelecionaDicionarioTOs();

        IDictionary<string, AbstractTO> SelecionaDicionarioComBytesDoSomTOs();
    }
}
