using System;
using System.Collections.Generic;
using System.Data;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Contrato para negócio de opções de comunicação
    /// </summary>
    public interface IOpcoesComunicacaoNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        #region Propriedades

        /// <summary>
        /// Tipo de dado da opção de comunicação
        /// </summary>
        TipoDadoEnum TipoDado { get; set; }

        /// <summary>
        /// Valor da opção de comunicação
        /// </summary>
        OpcoesComunicacaoEnum Valor { get; set; }

        /// <summary>
        /// Código da configração de comunicação
        /// </summary>
        int CodConfComunicacao { get; set; }
        #endregion

        #region Metodos

        #region Salvar

        /// <summary>
        /// Salva a lista de opções de comunicação
        /// </summary>
        /// <param name="listaOpcoesComunicacao">Lista de opções de comunicação</param>
        /// <param name="codConfComunicacao">Código da configuração de comunicação</param>
        bool SalvaOpcoes(Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> listaOpcoesComunicacao, int codConfComunicacao);
        #endregion

        #region Carregar

        /// <summary>
        /// Carrega valores do data row para entidade atual
        /// </summary>
        /// <param name="drAtual">Data row atual</param>
        void CarregaValoresDataRow(DataRow drAtual);

        /// <summary>
        /// Carrega opções atuais
        /// </summary>
        /// <param name="codigoConfComunicacao">Código da configuração de comunicação</param>
        /// <param name="tabela">Tabela, caso nulo vai carregar regras de comunicação</param>
        /// <returns>Lista de opções</returns>
        Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> CarregaOpcoesComunicacaoAtual(int codigoConfComunicacao, DataTable tabela = null);

        /// <summary>
        /// Carrega opções de comunicação apartir da tabela reference (Configuração de Comunicação)
        /// </summary>
        Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> CarregaOpcoesComunicacaoConfiguracao();
        /// <summary>
        /// Carrega opções de comunicação para carga automática
        /// </summary>
        /// <param name="forcarCargaCompleta">Verificar se é para forçar carga completa</param>
        /// <param name="cargaAnteriorMesmoNCarga">Verificar se é para enviar a carga anterior porém não tenha carga</param>
        /// <returns>Lista de opções de comunciação</returns>
        Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> CarregaOpcoesComunicacaoCargaAutomatica(bool forcarCargaCompleta, bool cargaAnteriorMesmoNCarga);
        /// <summary>
        /// Obtem a lista de tipo de dados para transmissão
        /// </summary>
        List<TipoDadoEnum> ObtemTipodeDadosParaTransmissao();
        #endregion

        #region Excluir
        /// <summary>
        /// Exclui todas as opções de comunicação pelo código da configuração
        /// </summary>
        /// <param name="codigoConfiguracao"> Código da configuração. </param>
        void ExcluirPorCodigoConfComunicacao(int codigoConfiguracao);
        #endregion

        #region Exportar

        /// <summary>
        /// Exporta dados da configuração de comunicação
        /// </summary>
        /// <param name="ds">DataSet</param>
        void ExportaCfgAgendamento(DataSet ds);
        #endregion

        #endregion
    }
}
