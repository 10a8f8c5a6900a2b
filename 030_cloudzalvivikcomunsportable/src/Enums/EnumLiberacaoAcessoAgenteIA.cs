using System;

namespace cloud.zalvivik.comuns.portable.Enums
{
    /// <summary>
    /// Enum de de controle de liberação de acesso a funcionalidades dos Agentes de IA
    /// </summary>
    public enum EnumLiberacaoAcessoAgenteIA
    {
        /// <summary>
        /// Agente liberado Para Todos os Usuários/Assinaturas.
        /// </summary>
        AgenteLiberadoTodosOsUsuarios = 0,
        /// <summary>
        /// Liberado Para uma assinatura especifica
        /// </summary>
        AgenteLiberadoAssinaturaEspecifica = 1,
        /// <summary>
        /// Liberado Somente Agentes Que Tenham o Produto e Funcionalidade Liberado na Assinatura do Usuário.
        /// </summary>
        AgenteLiberadorPorFuncionalidadeProduto = 2,
        /// <summary>
        /// Liberado Apenas Para aquele Usuario/Assinatura que possui determinado perfil de acesso somente
        /// </summary>
        AgenteLiberadoPorPermissaoAcessoPerfil = 3,
        /// <summary>
        /// Agente liberado Apenas quando acessado por outro Agente de IA
        /// </summary>
        AgenteUtilizadoPorOutroAgente = 4
    }
}
