using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.WCF;
using Xunit;

namespace Tests
{
    /// <summary>The WCF import of 048 (MGVService) on a store made by the creation script, on the SQL Server stand-in.</summary>
    [Collection("047")]
    public class ImportacaoWcfTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public ImportacaoWcfTests(SchemaTests.Bancos bancos)
        {
            this.bancos = bancos;
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
        }

        /// <summary>
        /// The remote-load service of a central (its imports are kept in the central database).
        /// Starting an import asks for a licensed store, which there is none of here. Behind that
        /// check, an import started as IniciaImportacao saves it takes two items through ImportaItem;
        /// FinalizaImportacao closes it and queues a load of the store.
        /// </summary>
        [Fact]
        public void ImportacaoDeDoisItens_GravaOsItensEPedeACarga()
        {
            try
            {
                InformacoesMGV.DefineInformacoesMGV(new[] { "CENTRAL" });
                LojaNegocio.Salva(new List<LojaTO> { new LojaTO { Codigo = "-1", Nome = "Central", StringConexaoSenhaDesmascarada = bancos.Central },
                    new LojaTO { Codigo = "1", Nome = "Loja 1", StringConexaoSenhaDesmascarada = bancos.Loja } }, DateTime.Now, true);
                var servico = new MGVService();
                Assert.Equal("-5", servico.IniciaImportacao(1, "", 1).Codigo);

                var importacao = new ImportaWsNegocio(-1);
                importacao.Novo();
                var estado = new EstadoImportacaoNegocio(1);
                estado.MarcaInicioImportacao(2);
                importacao.Entidade = new ImportacaoWsTO { DataInicial = DateTime.Now, StatusDaImportacao = EnumStatusImportacao.IMPORTACAO_INICIADA, LojaId = 1,
                    CodigoDoEstadoDaImportacao = estado.Codigo, Chamados = "IniciaImportacao", TipoDeImportacao = TipoDeImportacaoEnum.MGV7 };
                Assert.True(importacao.Salva());
                int numero = Convert.ToInt32(importacao.Codigo);

                Assert.All(servico.ImportaDepartamento(numero, new[] { new DepartamentoTO { Codigo = "1", Descricao = "FRIOS", Data = DateTime.Now } }), r => Assert.True(r.Importado, r.Msg));
                var itens = new[] { new ItemTO { Codigo = "901", Descritivo1aLinha = "PEITO DE PERU", CodDepartamento = 1, Preco = 39.9m, TipoVenda = TipoVendaEnum.Peso },
                                    new ItemTO { Codigo = "902", Descritivo1aLinha = "MORTADELA", CodDepartamento = 1, Preco = 19.9m, TipoVenda = TipoVendaEnum.Peso } };
                Assert.All(servico.ImportaItem(numero, itens), r => Assert.True(r.Importado, r.Msg));
                Assert.True(servico.FinalizaImportacao(numero).Importado);
                // a closed import takes nothing more, and the caller is told so
                Assert.False(Assert.Single(servico.ConfirmaUsoTransacao(numero, new[] { 1 })).Importado);

                Assert.Equal("FRIOS", new DepartamentoNegocio(1).SelecionaPorCodigo(1).Descricao.Trim());
                Assert.StartsWith("PEITO DE PERU", new ItemNegocio(1).SelecionaPorCodigo(901).Descricao);
                Assert.StartsWith("MORTADELA", new ItemNegocio(1).SelecionaPorCodigo(902).Descricao);
                Assert.Single(new FilaComunicacaoNegocio(1).SelecionaPendencias());
            }
            finally
            {
                InformacoesMGV.ModoCentral = false;
                File.Delete(Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST"));
            }
        }
    }
}
