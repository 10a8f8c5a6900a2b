/*
 * Plain data holders for one pedido. EInfoPedidoStart carries the inputs: type, encryption
 * settings, key, files, assinatura and loja. EInfoPedidoFinish collects the files, log and success
 * flag, which start empty and false.
 */
using System;
using System.Collections.Generic;

namespace TALNEVAN.MGV.Integracao.Arquivos.EntidadesImportacao
{
	public class EInfoPedidoFinish
    {
        public int PedidoKey { get; set; }
        public List<string> Arquivos { get; set; } = new List<string>();
        public string Log { get; set; } = string.Empty;
        public bool Sucesso { get; set; } = false;
    }

    public class EInfoPedidoStart
    {
        public Int32 PedidoKey { get; set; }
        public EnumTipoPedido TipoPedido { get; set; }
        public cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia TipoCriptografia { get; set; }
        public String LocalChaveCriptografia { get; set; }
        public String ChaveCriptografia { get; set; }
        /// <summary>
        /// A public field rather than a property, already initialised to an empty list.
        /// </summary>
        public List<String> Arquivos = new List<string>();
        public Int32 Assinatura { get; set; }
        public Int32 Loja { get; set; }
    }
}
