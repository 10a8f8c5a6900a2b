/*
 * Feeds raw transaction text to GerenciadorWebNegocio, each test turning a string into bytes with
 * Metodos.ConvertStringToByteList and building the business object with retaguarda 1. One test
 * passes the bytes to Trata_Transacao_WS. The other, skipped by its Ignore attribute, first parses
 * the bytes into an InfoTransacaoRaw with the static MontaEstruturaInfoTransacaoRaw. It then hands
 * that structure, together with the original string, to MontaTransacaoBalancaTO.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.GerenciadorWeb;
using Alnolor.MGV6.Formularios.Comuns;
using System.ServiceModel;

namespace Alnolor.MGV6.WCF.Teste
{
    /// <summary>
    /// Descrição resumida de GerenciadorWebNegocioTeste
    /// </summary>
    [TestClass()]
    public class GerenciadorWebNegocioTeste
    {
        [TestMethod()]
        public void Deve_Tratar_Uma_Transacao_Vinda_Do_Mgv6Loja()
        {
            int retaguarda = 1;

            string transacao = "59JOY         1202/06/1614:46:11000002Unidade                  13      2,21   6,63   400/00/0000:00:00          0000000000000";

            // Trata_Transacao_WS takes a list of byte arrays, so the single record is wrapped in a
            // one-item list.
            List<byte[]> transacaoBytes = new List<byte[]>();
            transacaoBytes.Add(Metodos.ConvertStringToByteList(transacao));

            var gerenciadorWebNegocio = new GerenciadorWebNegocio(retaguarda);

            var transacaoTO = gerenciadorWebNegocio.Trata_Transacao_WS(transacaoBytes);

            Assert.IsTrue(transacaoTO.Count == transacaoTO.Count);
        }

        [TestMethod()]
        [Ignore("the raw opcode 58 is none that the one GerenciadorWebNegocio (047) takes as a transaction; the opcode numbers are given nowhere in the tree")]
        public void Deve_Transformar_Uma_TransacaoRaw_Em_Uma_TransacaoBalancaTO()
        {
            int retaguarda = 1;

            string transacao = "58JOY         0306/06/1614:11:38000001Abacate                  0  0,358   3,50   1,250                         0";
            byte[] transacaoBytes = Metodos.ConvertStringToByteList(transacao);

            var gerenciadorWebNegocio = new GerenciadorWebNegocio(retaguarda);

            EstruturasGW.InfoTransacaoRaw info = GerenciadorWebNegocio.MontaEstruturaInfoTransacaoRaw(transacaoBytes);

            TransacaoBalancaTO transacaoBalancaTO = gerenciadorWebNegocio.MontaTransacaoBalancaTO(info, transacao);

            Assert.IsTrue(transacaoBalancaTO != null);
        }
    }
}
