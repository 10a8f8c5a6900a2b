/*
 * Defines the business contract for smart promotions: a current PromocaoInteligenteTO held in a
 * property, queries by item, department and configuration, description updates, and deletions that
 * range from every promotion to a caller-supplied list of codes. Some queries return generic
 * AbstractTO lists, so callers cast each entry. Others return PromocaoInteligenteTO values
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IPromocoesInteligentesNegocio : IAbstractNegocio
    {
        PromocaoInteligenteTO FPromocaoInteligenteTO { get; set; }

        List<AbstractTO> SelecionaTOComDescConfiguracao();
        List<AbstractTO> SelecionaTOsPorCodigoItemEDepartamento(int codItem, int codDepartamento);
        List<AbstractTO> SelecionaPorCodigoItem(int codigoItem);
        int QuantidadeDePromocoesPorDepartamento(int codDepartamento);
        List<AbstractTO> SelecionaTOsPorDepartamento(int idDepartamento);
        List<AbstractTO> SelecionaTOsPorConfiguracao(int idConfiguracao);

        bool AlterarDescricaoItem(int codItem, string novaDescricao);
        bool AlterarDescricaoDepto(int codDepto, string novaDescricao);

        /// <summary>
        /// quantidadeMaxima defaults to 10 when omitted, and the whole list of department codes
        /// goes in one call.
        /// </summary>
        List<AbstractTO> SelecionaPromocoesMaiorDescontoPorDeptos(List<int> codDeptos, int quantidadeMaxima = 10);

        bool ExcluirTodasPromocoes();
        bool ExcluirPromocoesCfgDepartamento(int codConfiguracao, int codDepartamento);
        bool ExcluirPromocoesAntigas(DateTime dataLimite);
        bool ExcluirNPromocoesMenorDesconto(int idConfiguracao, int quantidadeExclusao);
        /// <summary>
        /// Unlike the other deletions and selections, these three take a conexaoEstavaAberta flag
        /// from the caller along with their other inputs.
        /// </summary>
        bool ExcluirPromocaoProcurandoCandidatoSubstitutoTodas(bool conexaoEstavaAberta);
        bool ExcluirPromocaoProcurandoCandidatoSubstituto(bool conexaoEstavaAberta, List<int> codigoPromocoesParaApagar);
        List<PromocaoInteligenteTO> SelecionarPromocoesComBaseEmCodigos(bool conexaoEstavaAberta, List<int> codigoPromocoesParaSelecionar);
        bool ExcluirPromocoesComBaseEmCodigos(bool conexaoEstavaAberta, List<int> codigoPromocoesParaApagar);
        PromocaoInteligenteTO SelecionarPromocaoMenorDescontoPorDepartamento(int codigoDepartamento);
        PromocaoInteligenteTO ValorPadrao();
        bool VerificaESalvaPromocaoInteligente(HistPrecoTO histPrecoTO, ItemTO itemTO);
    }
}
