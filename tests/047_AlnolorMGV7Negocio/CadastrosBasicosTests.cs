using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The basic registers of a store (the data that items point at), each through its own *Negocio on
    /// the store database the creation script made: saved, found with Localiza, listed, deleted.
    /// </summary>
    [Collection("047")]
    public class CadastrosBasicosTests : IClassFixture<SchemaTests.Bancos>
    {
        public CadastrosBasicosTests(SchemaTests.Bancos bancos)
        {
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = bancos.Loja };
        }

        /// <summary>Saves a record with the given code and a description, finds it, lists it, deletes it; the failures, one line each.</summary>
        internal static IEnumerable<string> IdaEVolta(Type tipoNegocio, Type tipoTO, int codigo, Action<AbstractTO> preenche = null)
        {
            try
            {
                var to = (AbstractTO)Activator.CreateInstance(tipoTO);
                to.Codigo = codigo.ToString();
                // every text of the record set, as a user fills the register's form
                foreach (var p in tipoTO.GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanWrite && p.Name != "Codigo"))
                    p.SetValue(to, "REGISTRO " + codigo);
                foreach (var p in tipoTO.GetProperties().Where(p => p.PropertyType == typeof(DateTime) && p.CanWrite))
                    p.SetValue(to, DateTime.Now);
                preenche?.Invoke(to);

                dynamic negocio = Activator.CreateInstance(tipoNegocio, 1);
                // the form hands the record over through AtualizaDados, or through the register's TO property
                try { negocio.AtualizaDados((dynamic)to); }
                catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException)
                {
                    tipoNegocio.GetProperties().First(p => p.PropertyType == tipoTO && p.CanWrite).SetValue(negocio, to);
                }
                negocio.NovoRegistro = true;
                if (!negocio.Salva())
                    return new[] { tipoNegocio.Name + ".Salva: " + (string)negocio.MensagemErroCadastro };

                // a register keyed by an identity takes the code the database gave it
                codigo = Convert.ToInt32((string)negocio.Codigo);
                dynamic outro = Activator.CreateInstance(tipoNegocio, 1);
                if (!outro.Localiza(codigo))
                    return new[] { tipoNegocio.Name + ".Localiza: não achou " + codigo };
                List<AbstractTO> lista = outro.SelecionaTOs();
                if (!lista.Any(t => t.Codigo == codigo.ToString()))
                    return new[] { tipoNegocio.Name + ".SelecionaTOs: sem " + codigo };
                if (!outro.Exclui())
                    return new[] { tipoNegocio.Name + ".Exclui: " + (string)outro.MensagemErroCadastro };
                if (((dynamic)Activator.CreateInstance(tipoNegocio, 1)).Localiza(codigo))
                    return new[] { tipoNegocio.Name + ".Exclui: " + codigo + " ficou" };
                return new string[0];
            }
            catch (Exception e)
            {
                return new[] { tipoNegocio.Name + ": " + e.GetType().Name + " " + e.Message };
            }
        }

        [Fact]
        public void CadastrosBasicos_SalvaLocalizaListaEExclui()
        {
            var falhas = new List<string>();
            int codigo = 801;
            foreach (var par in new[]
            {
                (typeof(FornecedorNegocio), typeof(FornecedorTO)),
                (typeof(ConservacaoNegocio), typeof(ConservacaoTO)),
                (typeof(FracionadorNegocio), typeof(FracionadorTO)),
                (typeof(CampoExtra1Negocio), typeof(CampoExtra1TO)),
                (typeof(CampoExtra2Negocio), typeof(CampoExtra2TO)),
                (typeof(CampoExtra3Negocio), typeof(CampoExtra3TO)),
                (typeof(CampoExtra4Negocio), typeof(CampoExtra4TO)),
                (typeof(InformacaoExtraNegocio), typeof(InformacaoExtraTO)),
                (typeof(InformacaoNutricionalNegocio), typeof(InformacaoNutricionalTO)),
                (typeof(OrgaoInspecaoEstadualNegocio), typeof(OrgaoInspecaoEstadualTO)),
            })
                falhas.AddRange(IdaEVolta(par.Item1, par.Item2, codigo++));
            Assert.True(falhas.Count == 0, string.Join(Environment.NewLine, falhas));
        }
    }
}
