/*
 * Runs the log search of frmLogsCargaRemotaTCP over a window from 30 days before to 30 days after
 * now, capped at 100 rows, and checks that a table comes back within the cap.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Formularios.Comuns.Monitor;
using Alnolor.MGV6.WCF;
using Alnolor.MGV6.Negocio.Persistencia;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Formularios.Comuns;
using System.Data;

namespace Alnolor.MGV6.WCF.Teste
{
    /// <summary>
    /// Descrição resumida de FormLogCargaRemotaTestecs
    /// </summary>
    [TestClass]
    public class FormLogCargaRemotaTestecs
    {
        [TestMethod]
        public void Deve_Testar_a_Pesquisa_de_Logs()
        {
            frmLogsCargaRemotaTCP frmmlogCargaRemota = new frmLogsCargaRemotaTCP();

            DateTime de = DateTime.Now.AddDays(-30);
            DateTime ate = DateTime.Now.AddDays(30);
            int limitaRegistro = 100;

            DataTable dt = frmmlogCargaRemota.Pesquisa(1, limitaRegistro, de, ate);

            // An empty table also passes; only a null result or more than 100 rows fails.
            Assert.IsTrue(dt != null && dt.Rows.Count <= limitaRegistro);
        }
    }
}
