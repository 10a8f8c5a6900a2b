/*
 * Imports images that the base template has already parsed. First, every code that appears more
 * than once is dropped and logged once. Each remaining image is then inserted, or updated if it is
 * already registered and one of its fields differs. A single lazily created ImagemNegocio does all
 * the saves and shares the base connection and error log. A snapshot of registered images, keyed
 * by Codigo, is loaded once for the lookups. An error while saving one image is logged, and the
 * loop moves on to the next image.
 */
using System;
using System.Collections.Generic;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    public class ImportacaoImagem : ImportacaoTemplateAbstract
    {
        private ImagemNegocio FNegocio;

        private string _descricao { get; set; }

        /// <summary>
        /// Created on first use and reused for every image. The NovoRegistro flag and field values
        /// set for one save stay in place until the next image sets them.
        /// </summary>
        private ImagemNegocio Negocio
        {
            get
            {
                if (FNegocio == null)
                {
                    FNegocio = new ImagemNegocio(NumeroUnidadeNegocio);
                    FNegocio.Conexao = this.ConexaoBD;
                    FNegocio.LogErro = this.LogErro;
                }
                return FNegocio;
            }
        }

        private IDictionary<String, AbstractTO> FListaImagensCadastradas;
        /// <summary>
        /// Loaded from the database on first access and never refreshed. Duplicated codes are
        /// removed beforehand, so no code reaches the insert path twice in one run even though new
        /// rows are not added to this dictionary.
        /// </summary>
        private IDictionary<String, AbstractTO> ListaImagensCadastradas
        {
            get
            {
                if (FListaImagensCadastradas == null)
                {
                    ImagemNegocio imagemNegocio = new ImagemNegocio(NumeroUnidadeNegocio);
                    imagemNegocio.Conexao = this.ConexaoBD;
                    FListaImagensCadastradas = imagemNegocio.SelecionaDicionarioTOs();
                }
                return FListaImagensCadastradas;
            }
        }

        public ImportacaoImagem(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
            _descricao = String.Empty;
        }

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601"
            );
            BarraProgresso.ExibeProgresso("116601"
            );
            BarraProgresso.CalculaIncremento(lista.Count);
            ImagemNegocio imagemNegocio = Negocio;

            Dictionary<String, AbstractTO> dicListasSemDuplicidades = new Dictionary<string, AbstractTO>();
            Dictionary<String, Int32> dicCodigoJaAdicionado = new Dictionary<string, int>();

            // Every record whose code is in the returned dictionary is skipped. For example, with
            // codes A, B, A and A returned, both A records are dropped, A is logged once, and only
            // B reaches Salva.
            Dictionary<String, Int32> dicListaDuplicidades = ListaCodigosDuplicados(lista);

            foreach (AbstractTO imagemTO in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                if (dicListaDuplicidades.ContainsKey(imagemTO.Codigo))
                {
                    // dicCodigoJaAdicionado only guards the log entry, so each duplicated code is
                    // logged once no matter how often it repeats.
                    if (!dicCodigoJaAdicionado.ContainsKey(imagemTO.Codigo))
                    {
                        dicCodigoJaAdicionado.Add(imagemTO.Codigo, 0);

                        InformacoesLog infoLog = new InformacoesLog()
                        {
                            Codigo = imagemTO.Codigo,
                            TagOuMensagem = "80001",
                            InfoAuxiliar = new string[] { imagemTO.Codigo },
                            TagInfoMensagem = Convert.ToInt32("80001")
                        };

                        LogErro.RegistraLog(infoLog);
                    }
                }
                else
                {
                    dicListasSemDuplicidades.Add(imagemTO.Codigo, imagemTO);
                }
                    
            }

            // Progress for this first pass covers the full list. Salva starts a second progress
            // phase sized to the filtered list.
            lista = new List<AbstractTO>(dicListasSemDuplicidades.Values);
            
            Salva(lista);
            BarraProgresso.FinalizaProgresso();
        }

        private void Salva(List<AbstractTO> lista) 
        {
            // No new progress phase starts for an empty list, and the loop below then does
            // nothing.
            if (lista.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "80003");
                BarraProgresso.ExibeProgresso("80003");
                BarraProgresso.CalculaIncremento(lista.Count);
            }

            foreach (AbstractTO imagemTO in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                SalvaImagem(imagemTO);

            }
        }

        private void SalvaImagem(AbstractTO imagem)
        {
            try
            {
                ImagemTO imagemTO = (ImagemTO)imagem;
                ImagemTO imagemTOCadastrada = new ImagemTO();

                Boolean imagemAlterada = true;
                Boolean registrarTabelaPersonalizada = true;

                // An image that already exists is loaded into Negocio with AtualizaDados. It is
                // saved only when ImagemAlterada reports a change; an unchanged image is left as
                // is.
                if (!ListaImagensCadastradas.ContainsKey(imagemTO.Codigo))
                {
                    Negocio.NovoRegistro = true;                 
                }
                else
                {
                    imagemTOCadastrada = (ImagemTO)ListaImagensCadastradas[imagemTO.Codigo];
                    Negocio.NovoRegistro = false;
                    imagemAlterada = ImagemAlterada(imagemTOCadastrada, imagemTO);
                    Negocio.AtualizaDados(imagemTOCadastrada);
                }

                if (imagemAlterada && registrarTabelaPersonalizada)
                {
                    Negocio.Codigo = imagemTO.Codigo;
                    Negocio.Imagem = imagemTO.Imagem;
                    Negocio.Nome = imagemTO.Nome;
                    Negocio.Posicionamento = imagemTO.Posicionamento;
                    Negocio.Observacao = imagemTO.Observacao;
                    Negocio.Data = DateTime.Now;
                    Negocio.Salva();
                }
            }
            catch (DadosInvalidosException dEx)
            {
                InformacoesLog infoLog = new InformacoesLog();
                infoLog.TagOuMensagem = dEx.MensagemTraduzida;
                LogErro.RegistraLog(infoLog);
            }
            catch (Exception)
            {
                // Any other failure is logged with the image code, so the rest of the import
                // continues.
                InformacoesLog infoLog = new InformacoesLog()
                {
                    Codigo = imagem.Codigo,
                    TagOuMensagem = "80004",
                    InfoAuxiliar = new string[] { imagem.Codigo },
                };
                LogErro.RegistraLog(infoLog);
            }
        }

        private Boolean ImagemAlterada(ImagemTO imagemBanco, ImagemTO imagemImport)
        {
            if ((imagemBanco.Nome != imagemImport.Nome) ||
                (imagemBanco.Observacao != imagemImport.Observacao) ||
                (imagemBanco.Posicionamento != imagemImport.Posicionamento) ||
                (imagemBanco.Imagem != imagemImport.Imagem))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected override String DescricaoEntidade()
        {
            // The translated description is fetched on the first call and cached in _descricao for
            // later calls.
            if (String.IsNullOrEmpty(_descricao))
            {
                _descricao = TraducaoAlnolor.TraduzTagCache("80002"
                ); 
            }
            return _descricao;
        }

    }
}
