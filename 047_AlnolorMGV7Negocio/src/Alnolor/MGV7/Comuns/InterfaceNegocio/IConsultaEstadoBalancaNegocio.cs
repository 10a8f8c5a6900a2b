using Alnolor.MGV7.Comuns.TOs;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using System.Data.SqlClient;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Contract for querying scale state and details. The request methods return the communication
    /// code through an out parameter, for use with the result-reading methods.
    /// </summary>
    public interface IConsultaEstadoBalancaNegocio : IAbstractNegocio
    {
        /// <summary>
        /// Método que solicita a consulta do estado da balança
        /// </summary>
        ConfiguracaoComunicacaoTO ConsultaEstadoBalanca(out int codigoConfiguracaoComunicacao, bool simultaneo, List<int> listaBalancas = null);

        /// <summary>
        /// Método que solicita a recuperação de detalhes das balanças.
        /// </summary>
        /// <param name="balancaTO"></param>
        /// <param name="codigoConfiguracaoComunicacao"></param>
        ConfiguracaoComunicacaoTO ConsultaDetalhesBalanca(BalancaTO balancaTO, out int codigoConfiguracaoComunicacao);

        /// <summary>
        /// Queues one simultaneous request for all the given scales, with numeroTentativas
        /// attempts, 5 by default.
        /// </summary>
        ConfiguracaoComunicacaoTO ConsultaDetalhesBalanca(List<BalancaTO> balancas, out int codigoConfiguracaoComunicacao, int numeroTentativas = 5);

        /// <summary>
        /// Método que solicita a recuperação de detalhes do gerenciador de rede
        /// </summary>
        /// <param name="portaSerialGerencRede"></param>
        /// <param name="codigoConfiguracaoComunicacao"></param>
        ConfiguracaoComunicacaoTO ConsultaDetalhesGerenciadorDeRede(int portaSerialGerencRede, out int codigoConfiguracaoComunicacao);

        /// <summary>
        /// Método que solicita a recuperação de detalhes do provisionamento das balanças
        /// </summary>
        void ConsultaDetalhesBalanca(List<int> balancas, string programa = "MGV7");


        /// <summary>
        /// Método que solicita a recepção do backup da balança na montagem do backup do caso balança.    
        /// </summary>
        /// <param name="codigoBalanca"></param>
        ConfiguracaoComunicacaoTO SolicitaRecepcaoBackupBalanca(int codigoBalanca, out int codigoConfiguracaoComunicacao);
        /// <summary>
        /// Returns one entry per scale in the given request, with the state status translated.
        /// </summary>
        List<EstadoBalancaComunicacaoTO> RecuperaEstadoBalanca(int codigoConfiguracaoComunicacao);

        /// <summary>
        /// Método que retorna o estado da comunicação da Balança com a  Configuração de comunicação passada.
        /// </summary>
        /// <param name="codigoConfiguracaoComunicacao"></param>
        /// <param name="codigoBalanca"></param>
        EstadoComunicacaoBalancaEnum RetornaEstadoDaComunicacaoComABalanca(int codigoConfiguracaoComunicacao, int codigoBalanca);

        /// <summary>
        /// Método usado para retornar o estado da comunicação que está na fila, com base em seu código de identificação (cco_codigo) 
        /// </summary>
        /// <param name="codigoConfiguracaoComunicacao"></param>
        EstadoComunicacaoEnum RetornaEstadoDaComunicacaoComABalanca(int codigoConfiguracaoComunicacao);
    }
}
