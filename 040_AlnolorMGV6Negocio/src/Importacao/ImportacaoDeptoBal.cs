/*
 * Imports department-to-scale records from a text stream and stores them through the
 * department-scale business object. Importa reads the stream line by line, parses each line into
 * one or more transfer objects and passes that line's batch to ProcessaImportacao.
 * ProcessaImportacao drops duplicate codes, can delete stored records that are missing from the
 * batch, skips records already stored and hands the rest to Salva. Errors are collected in LogErro
 * along the way and reported only after the whole stream has been handled.
 */
namespace Alnolor.MGV6.Negocio.Importacao
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Linq;
    using Persistencia;
    using Alnolor.MGV6.Comuns.Enums;
    using Alnolor.MGV6.Comuns.Exceptions;
    using Alnolor.MGV6.Comuns.TOs;
    using Alnolor.MGV6.Comuns.Utils;
    using IOException = System.IO.IOException;
    using StreamReader = System.IO.StreamReader;

    internal class ImportacaoDeptoBal : ImportacaoTemplateAbstract
    {
        /// <summary>
        /// Caches the translated entity description. An empty string means it has not been loaded
        /// yet.
        /// </summary>
        private string _descricaoEnticade = string.Empty;

        private DeptosBalancaNegocio FNegocio;

        private BalancaNegocio FBalancaNegocio;

        /// <summary>
        /// Created lazily with the unit number and connection from the base class, so ConexaoBD
        /// must already be set on first access.
        /// </summary>
        private DeptosBalancaNegocio Negocio
        {
            get
            {
                if (this.FNegocio == null)
                {
                    this.FNegocio = new DeptosBalancaNegocio(this.NumeroUnidadeNegocio);
                    this.FNegocio.Conexao = ConexaoBD;
                }

                return this.FNegocio;
            }
        }

        public BalancaNegocio BalancaNegocio
        {
            get
            {
                if (this.FBalancaNegocio == null)
                {
                    this.FBalancaNegocio = new BalancaNegocio(this.NumeroUnidadeNegocio);
                    this.FBalancaNegocio.Conexao = ConexaoBD;
                }

                return this.FBalancaNegocio;
            }
        }

        public ImportacaoDeptoBal(ILayoutArquivo layoutArquivo, int unidadeNegocio) : base(layoutArquivo, unidadeNegocio)
        {
            this.LogErro.NomeArquivoLogImportacao = "ErroImportacaoDeptosBalanca.log";
            this.LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        /// <summary>
        /// Each physical line is processed as its own batch, so duplicate checks and the
        /// stored-record comparison apply within a single line only.
        /// </summary>
        internal override void Importa(StreamReader stream, int qtdeLinhas)
        {
            string linha;

            List<AbstractTO> lista = new List<AbstractTO>();

            try
            {
                // An empty stream is logged but not aborted: the read loop simply finds no lines,
                // and the finally block then reports the logged error.
                if (stream.BaseStream.Length == 0)
                {
                    this.LogErro.GravaLogErro("110030");
                }

                if (BarraProgresso.incrementoProgresso > 0)
                {
                    // adiciona a descrição do texto da tag
                    BarraProgresso.AtualizaTextoProgreso("0054", DescricaoEntidade(), false);
                }

                string strProcessandoEntidade = TraducaoAlnolor.ObtemInstancia().TraduzTag("0054");

                strProcessandoEntidade = string.Format(strProcessandoEntidade, DescricaoEntidade());

                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), qtdeLinhas, strProcessandoEntidade);

                while ((linha = stream.ReadLine()) != null)
                {
                    BarraProgresso.IncrementaProgresso();
                    EstadoImportNegocio.IncrementaProcesso();
                    // LeLinha consumes text from linha by reference, so one line can yield several
                    // objects. The loop ends once the line is used up. A null result adds nothing
                    // to the batch.
                    while (linha.Length > 0)
                    {
                        AbstractTO obj = (this.Layout as LayoutArquivoDeptoBal).LeLinha(ref linha, NumeroUnidadeNegocio);
                        if (obj != null)
                        {
                            lista.Add(obj);
                        }
                    }

                    if (lista.Count != 0)
                    {
                        ProcessaImportacao(lista);
                    }

                    lista.Clear();
                }

                BarraProgresso.FinalizaProgresso();
            }
            catch (SqlException sqlException)
            {
                LogErro.GravaLogErroMensagem(sqlException.Message);
            }
            catch (ImportarException importarException)
            {
                // SQL and import errors end the read loop early. Lines already processed stay
                // saved.
                LogErro.GravaLogErro(importarException.Message, new string[] { importarException.InfoAuxiliar });
            }
            finally
            {
                BarraProgresso.FinalizaProgresso();

                // Also catches per-object save failures logged by SalvaObjeto, so a file with any
                // bad record still ends in an error after the other records are stored.
                if (LogErro.ExisteErro)
                {
                    LogErro.LancaErro();
                }
            }
        }

        // caso seja manutenção início torna todos os registros anteriores a essa importação como não validos depois realiza o processo de criação do registro
        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            // dicionario auxiliar para verificar se existe algum arquivo duplicado
            Dictionary<string, AbstractTO> listaRegistroSemDuplicidade = new Dictionary<string, AbstractTO>();
            // Every item whose code is in this map is skipped, not just the extra copies, and each
            // such code is logged once. For example, with codes A, B, A only B is kept and 110025
            // is logged once for A.
            Dictionary<string, int> listaCodigosDuplicados = ListaCodigosDuplicados(lista);
            Dictionary<string, int> listaCodigosDuplicadosAdicionados = new Dictionary<string, int>();

            foreach (AbstractTO item in lista)
            {
                // caso o produto já exista no mapa de duplicados
                if (listaCodigosDuplicados.ContainsKey(item.Codigo))
                {
                    // caso ainda n exista na lista o item é inserido 
                    if (!listaCodigosDuplicadosAdicionados.ContainsKey(item.Codigo))
                    {
                        listaCodigosDuplicadosAdicionados.Add(item.Codigo, 0);
                        this.LogErro.GravaLogErro("110025", new string[] { item.Codigo });
                    }

                    continue;
                }

                listaRegistroSemDuplicidade.Add(item.Codigo, item);
            }

            // Stops before any lookup when every item was a duplicate.
            if (listaRegistroSemDuplicidade.Count == 0)
            {
                return;
            }

            // exclui os ja relacionados ao departamento (edita os existentes) os restantes não echam com os depts da importação       
            DeptosBalancaTO objFirst = listaRegistroSemDuplicidade.ElementAt(0).Value as DeptosBalancaTO;
            List<DeptosBalancaTO> listaGravados = Negocio.SelecionaPorBalanca(objFirst.CodigoBalanca, null);

            // se for manutenção no inicio do arquivo inutiliza os registros ja incluídos
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.cfgFTPST] == ManutencaoArquivoEnum.mainon)
            {
                var balanca = this.BalancaNegocio.SelecionaPorCodigo(objFirst.CodigoBalanca, true);
                List<DeptosBalancaTO> RegistroInvalido = new List<DeptosBalancaTO>();

                foreach (DeptosBalancaTO item in listaGravados)
                {
                    // The scale's own department is never deleted, even when the batch omits it.
                    if (item.CodigoDepto == balanca.CodDepartamento)
                    {
                        continue;
                    }

                    bool existeNaImportacao = false;
                    // A linear scan by department code. ElementAt walks the dictionary each time,
                    // so the cost grows with both list sizes.
                    for (int idxImportado = 0; idxImportado < listaRegistroSemDuplicidade.Count; idxImportado++)
                    {
                        if (item.CodigoDepto == (listaRegistroSemDuplicidade.ElementAt(idxImportado).Value as DeptosBalancaTO).CodigoDepto)
                        {
                            existeNaImportacao = true;
                            break;
                        }
                    }

                    if (!existeNaImportacao)
                    {
                        RegistroInvalido.Add(item);
                    }
                }

                // Deletions run after the scan so that listaGravados is not changed while it is
                // being iterated.
                foreach (var item in RegistroInvalido)
                {
                    Negocio.FDeptosBalancaTO = item;
                    Negocio.Exclui();
                }
            }

            // Imported records whose department already exists for the scale are dropped rather
            // than updated. The keys are gathered first and removed afterwards, because removing
            // while indexing with ElementAt would shift the positions and skip entries.
            List<string> registroDuplicadoExistenteRemovido = new List<string>();

            // listaGravados still holds records deleted above. This does not matter here, because
            // those were exactly the ones with no match in the batch.
            for (int idxImportado = 0; idxImportado < listaRegistroSemDuplicidade.Count; idxImportado++)
            {
                for (int idxGravado = 0; idxGravado < listaGravados.Count; idxGravado++)
                {
                    if (listaGravados[idxGravado].CodigoDepto == (listaRegistroSemDuplicidade.ElementAt(idxImportado).Value as DeptosBalancaTO).CodigoDepto)
                    {
                        registroDuplicadoExistenteRemovido.Add(listaRegistroSemDuplicidade.ElementAt(idxImportado).Key);
                        break;
                    }
                }
            }

            for (int idxRemovidos = 0; idxRemovidos < registroDuplicadoExistenteRemovido.Count; idxRemovidos++)
            {
                listaRegistroSemDuplicidade.Remove(registroDuplicadoExistenteRemovido[idxRemovidos]);
            }

            Salva(listaRegistroSemDuplicidade);
        }

        /// <summary>
        /// Each remaining record is saved on its own, so one failure does not stop the rest.
        /// </summary>
        private void Salva(Dictionary<string, AbstractTO> listaRegistroSemDuplicidade)
        {
            foreach (DeptosBalancaTO objeto in listaRegistroSemDuplicidade.Values)
            {
                SalvaObjeto(objeto);
            }
        }

        private void SalvaObjeto(DeptosBalancaTO objeto)
        {
            try
            {
                // Always saved as a new record, because records that already exist were filtered
                // out in ProcessaImportacao.
                this.Negocio.NovoRegistro = true;
                this.Negocio.FDeptosBalancaTO = objeto;
                this.Negocio.Salva();
            }
            catch (ImportarException importarException)
            {
                this.LogErro.GravaLogErro(importarException.Message, new string[] { importarException.InfoAuxiliar });
            }
            catch (Exception)
            {
                this.LogErro.GravaLogErro("110028", new string[] { Convert.ToString(objeto.CodigoDepto), Convert.ToString(objeto.CodigoBalanca) });
            }
        }

        /// <summary>
        /// Translates tag 110022 once per instance and reuses it for the progress text and the
        /// import state.
        /// </summary>
        protected override string DescricaoEntidade()
        {
            if (_descricaoEnticade.Length == 0)
            {
                _descricaoEnticade = TraducaoAlnolor.TraduzTagCache("110022");
            }

            return _descricaoEnticade;
        }
    }
}
