/*
 * Mutable data holder tying a scale's identity and network address to its store, validity date and
 * offline-audit flag, plus sender and device credentials set through properties.
 */
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using System;

namespace Alnolor.MGV7.Negocio.GerenciadorWeb
{
    public class DadosLojaEBalanca
    {
        public int codigoBalanca;
        public string balancaIP;
        public int numeroCargaPrograma;
        public LojaTO loja;
        public DateTime vigencia;
        public bool trabalhaComAuditoriaOffLine;
        public int CodigoTipoBalanca;

        public int HandleRemetente { get; set; }
        public string SharedKey { get; set; }
        public string DeviceId { get; set; }
    }
}
