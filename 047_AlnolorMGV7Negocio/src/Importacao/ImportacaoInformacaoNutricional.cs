using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// Imports nutrition records: a code repeated in the file is logged and skipped; every other
    /// record is saved as new or over the stored one with the same code.
    /// </summary>
    internal class ImportacaoInformacaoNutricional : ImportacaoTemplateAbstract
    {
        public ImportacaoInformacaoNutricional(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoInformacaoNutricional.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, Constantes.TAG_MENSAGEM_IMPORTACAO);
            Dictionary<string, int> duplicados = ListaCodigosDuplicados(lista);

            using (InformacaoNutricionalNegocio negocio = new InformacaoNutricionalNegocio(NumeroUnidadeNegocio))
            {
                negocio.Conexao = ConexaoBD;
                IDictionary<string, AbstractTO> cadastradas = negocio.SelecionaDicionarioTOs();

                foreach (InformacaoNutricionalTO informacao in lista)
                {
                    EstadoImportNegocio.IncrementaProcesso();
                    if (duplicados.ContainsKey(informacao.Codigo))
                    {
                        LogErro.GravaLogErro(Constantes.TAG_CODIGO_REPETIDO, informacao.Codigo);
                        continue;
                    }

                    try
                    {
                        negocio.NovoRegistro = !cadastradas.ContainsKey(informacao.Codigo);
                        negocio.AtualizaDados(informacao);
                        negocio.Salva();
                    }
                    catch (Exception ex)
                    {
                        LogErro.GravaLogErroMensagem(informacao.Codigo + " " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Entity name tag: the one tag of the importers' 110002-110011 run that no other importer uses.
        /// </summary>
        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache("110008");
        }
    }
}
