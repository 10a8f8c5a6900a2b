using cloud.zalvivik.MGV.Shared.TO;
using System.Collections.Generic;

namespace Controle.Controller
{
    /// <summary>
    /// Feedback a store sends after a firmware update request, with the order number, the store and
    /// one status entry per scale.
    /// </summary>
    public class RetornoUpdateFirmwareTO: ConteudoFeedbackMGV
    {

        /// <summary>
        /// Set by the sender; nothing in this class gives it a meaning or range.
        /// </summary>
        public int Codigo { get; set; }

        /// <summary>
        /// Número do pedido recebido no Update através do parâmetro Feedback.
        /// </summary>
        public int NumeroPedido { get; set; }

        /// <summary>
        /// Itens:
        /// -1 : Ocorreu algum erro ao executar o comando 
        ///  0 : Erro de comunicação.
        ///  1 : Não Atualizado.
        ///  2 : Processo iniciado.
        /// </summary>
        public int Situacao { get; set; }

        /// <summary>
        /// Identificador da Loja.
        /// </summary>
        public int NumeroLoja { get; set; }

        /// <summary>
        /// Lista de Balanças.
        /// </summary>
        public List<RetornoBalancasTO> Balancas { get; set; }
    }

    /// <summary>
    /// Endereço e STatus de cada Balança presente na solução.
    /// </summary>
    public class RetornoBalancasTO 
    {
        /// <summary>
        /// Identificador da balança.
        /// </summary>
        public int EnderecoBalanca { get; set; }

        /// <summary>
        /// Itens:
        /// -1 : Ocorreu algum erro ao executar o comando 
        ///  0 : Erro de comunicação.
        ///  1 : Não Atualizado.
        ///  2 : Processo iniciado.
        ///  3 : Atualização realizada com sucesso.
        /// </summary>
        public int Situacao { get; set; }
    }
}
