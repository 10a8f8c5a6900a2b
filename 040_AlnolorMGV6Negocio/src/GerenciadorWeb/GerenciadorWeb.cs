/*
 * Two plain data holders with no behaviour. DadosLojaEBalanca groups a scale's code, IP address,
 * program load number, store, vigencia date, offline-audit flag and type code.
 * DadosOperadorBalanca pairs a store code and a scale code with an operator name.
 */
using System;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Utils;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Alnolor.MGV6.Negocio.GerenciadorWeb
{
    public class DadosLojaEBalanca
    {
        public int codigoBalanca;
        public string balancaIP;
        public int numeroCargaPrograma;
        public LojaTO loja;
        public DateTime vigencia;
        public Boolean trabalhaComAuditoriaOffLine;
        public int CodigoTipoBalanca;
    }

    public class DadosOperadorBalanca
    {
        public int CodLoja { get; set; }
        public int CodBalaca { get; set; }
        public string Operador { get; set; }
    }
}
