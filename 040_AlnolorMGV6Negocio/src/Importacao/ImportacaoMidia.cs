using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Atributos;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.Componentes;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// Classe de negócio responsável pela importação de mídias (imagens, sons e vídeos).
    /// Herda de <see cref="ImportacaoTemplateAbstract"/>.
    /// </summary>
    public class ImportacaoMidia : ImportacaoTemplateAbstract
    {
        /// <summary>
        /// Mídias cadastradas.
        /// </summary>
        /// <value>Lista de Mídias.</value>
        private IDictionary<string, AbstractTO> FListaMidiasCadastradas;

        /// <summary>
        /// Obtém Mídias do banco de dados.
        /// </summary>
        /// <remarks>
        /// O retorno do método é sempre a mesma instância de IDictionary&lt;string, AbstractTO&gt;.
        /// Para se obter uma nova instância de FListaMidiasCadastradas, instancie ImportacaoMidia.
        /// </remarks>
        private IDictionary<string, AbstractTO> ListaMidiasCadastradas
        {
            // Loaded once per instance and cached; later imports on the same instance see the set
            // as first read, including media deleted or saved since.
            get
            {
                if (FListaMidiasCadastradas == null)
                {
                    //Obtém da classe de negócio
                    FListaMidiasCadastradas = new Dictionary<string, AbstractTO>();

                    using (MidiaNegocio negocio = new MidiaNegocio(NumeroUnidadeNegocio))
                    {
                        negocio.Conexao = ConexaoBD;

                        // Codes 1 to 500 are skipped here, so keyboard media are never removed by
                        // the "not in file" pass nor treated as existing when saving.
                        // Convert.ToInt32 throws on a non-numeric code.
                        foreach (MidiaTO tOEncontrado in negocio.SelecionaDicionarioTOs().Values)
                        {
                            //desconsidera as mídias de teclado
                            if ((Convert.ToInt32(tOEncontrado.Codigo) < 1
                                 || Convert.ToInt32(tOEncontrado.Codigo) > 500))
                            {
                                // Add throws on a duplicate code, which would mean the dictionary
                                // returned by SelecionaDicionarioTOs held the same key twice.
                                FListaMidiasCadastradas.Add(tOEncontrado.Codigo, tOEncontrado);
                            }
                        }
                    }
                }

                //Retorna lista obtida
                return (FListaMidiasCadastradas);
            }
        }

        public string DiretorioMidiasOrigem
        {
            get;
            set;
        }

        public struct CONSTANTES
        {
            public const int TAG_FILTRO_IMAGEM = 14616;
            public const int TAG_FILTRO_SOM = 14617;
            public const int TAG_FILTRO_VIDEO = 14618;
            public const int TAG_TITULO_PESQUISA = 14619;
            public const int TAG_CAMPO_OBRIGATORIO = 7505;
        }
        /// <summary>
        /// Inicializa uma instância de <see cref="ImportacaoMidia"/>.
        /// </summary>
        /// <param name="layoutArquivo">
        /// <see cref="ILayoutArquivo"/> que implementa o layout de importação para Mídia.
        /// </param>
        public ImportacaoMidia(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoMidia.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        /// <summary>
        /// Armazena dados do arquivo na base de dados.
        /// </summary>
        /// <param name="lstAbstractTO">
        /// Lista de <see cref="AbstractTO"/> que contém um número específico de registros
        /// importados.
        /// </param>
        protected override void ProcessaImportacao(List<AbstractTO> lstAbstractTO)
        {
            // Order matters: validation builds the accepted set first, removal compares the
            // database against that set, and only then are the accepted records copied and saved.
            var listaRegistroSemDuplicidade = ValidaImportacaoMidia(lstAbstractTO);

            RetiraMidiasInexistentesNoArquivo(listaRegistroSemDuplicidade);

            Salva(new List<AbstractTO>(listaRegistroSemDuplicidade.Values));
        }

        /// <summary>
        /// Retira as Mídias no banco de dados e que não exista no arquivo TXT
        /// </summary>
        /// <param name="listaRegistroSemDuplicidade">
        /// Lista de Midias do arquivo TXT
        /// </param>
        private void RetiraMidiasInexistentesNoArquivo(Dictionary<string, AbstractTO> listaRegistroSemDuplicidade)
        {
            // Progress is sized by the cached database list, not by the file, because this pass
            // walks the registered media.
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), ListaMidiasCadastradas.Count, string.Empty);
            BarraProgresso.ExibeProgresso(string.Empty);
            BarraProgresso.CalculaIncremento(ListaMidiasCadastradas.Count);
            try
            {
                using (MidiaNegocio midiaNegocio = new MidiaNegocio(NumeroUnidadeNegocio))
                {
                    midiaNegocio.Conexao = ConexaoBD;

                    /* Exclui mídias que existem no banco, porém não existem no arquivo TXT */
                    foreach (MidiaTO midia in ListaMidiasCadastradas.Values)
                    {
                        // Deletion happens only outside web-service imports and only when the
                        // media maintenance mode is ArquivoEtipo; otherwise media missing from the
                        // file are kept.
                        if (!ViaWebService)
                        {
                            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Midia] == ManutencaoArquivoEnum.ArquivoEtipo)
                            {
                                if (!listaRegistroSemDuplicidade.ContainsKey(midia.Codigo))
                                {
                                    // Links are removed before the record is deleted so no scale,
                                    // item or keyboard keeps pointing at the deleted code.
                                    Desassocia(midia.Tipo, midia.Codigo);
                                    midiaNegocio.Entidade = midia;
                                    midiaNegocio.Exclui();
                                }
                            }
                        }

                        // A code kept in the file but with a new type loses its old-type links,
                        // since those links may not fit the new type.
                        if (listaRegistroSemDuplicidade.ContainsKey(midia.Codigo))
                        {
                            MidiaTO midiaImportarSalvar = (MidiaTO)(listaRegistroSemDuplicidade[midia.Codigo]);

                            if (midiaImportarSalvar.Tipo != midia.Tipo)
                            {
                                Desassocia(midia.Tipo, midia.Codigo);
                            }
                        }
                        EstadoImportNegocio.IncrementaProcesso();
                        BarraProgresso.IncrementaProgresso();
                    }
                }
            }
            finally
            {
                BarraProgresso.FinalizaProgresso();
            }
        }

        /// <summary>
        /// Valida os TOs de Midia.
        /// </summary>
        /// <param name="lstAbstractTO">
        /// Lista de <see cref="AbstractTO"/> que contém um número específico de registros
        /// importados.
        /// </param>
        /// <remarks>
        /// Verifica se existem ou não códigos duplicados no arquivo de importação, em caso de códigos duplicados
        /// registra no log.
        /// Verifica se os arquivos de mídia existem, em caso de arquivos não existentes registra no log.
        /// </remarks>
        /// <returns>Lista de mídias válidas</returns>
        private Dictionary<string, AbstractTO> ValidaImportacaoMidia(List<AbstractTO> lstAbstractTO)
        {
            Dictionary<string, AbstractTO> listaRegistroSemDuplicidade = new Dictionary<string, AbstractTO>();

            // Every occurrence of a duplicated code is rejected, not just the later ones; the file
            // gives no way to choose which copy wins.
            Dictionary<string, int> registrosDuplicados = ListaCodigosDuplicados(lstAbstractTO);

            Dictionary<string, int> listaJaRegistrados = new Dictionary<string, int>();

            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lstAbstractTO.Count, "116601");
            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lstAbstractTO.Count);
            try
            {
                foreach (MidiaTO tODespejado in lstAbstractTO)
                {
                    //Mídias duplicadas a serem desconsideradas
                    if (registrosDuplicados.ContainsKey(tODespejado.Codigo))
                    {
                        // Logs a duplicated code once, however many times it repeats.
                        if (!listaJaRegistrados.ContainsKey(tODespejado.Codigo))
                        {
                            listaJaRegistrados.Add(tODespejado.Codigo, 0);
                            //Grava a ocorrência no Log de erro
                            LogErro.GravaLogErro("117213",new String[]{tODespejado.Codigo });

                        }

                    }
                    else
                    {
                        // Content sent inline as Base64 needs no source file check, only the
                        // extension check; the destination folder is set here because no source
                        // folder applies.
                        if (tODespejado.FileBase64 != null && tODespejado.FileBase64.Length > 0)
                        {
                            string pathMidiasRetaguarda = string.Format("{0}\\{1}", InfoProduto.AreaSalvacaoDadosComum(), @"MIDIAS\");

                            tODespejado.MidiaDiretorio = pathMidiasRetaguarda;

                            if (ValidaArquivo(tODespejado.Tipo, tODespejado.MidiaArquivo))
                                listaRegistroSemDuplicidade.Add(tODespejado.Codigo, tODespejado);
                            else
                            {
                                InformacoesLog infoLog = new InformacoesLog();
                                infoLog.Codigo = tODespejado.Codigo;
                                infoLog.TagOuMensagem = "117217";
                                infoLog.InfoAuxiliar = new string[] { tODespejado.Codigo };
                                LogErro.RegistraLog(infoLog);
                            }
                        }
                        else
                        {
                            FileInfo infoArquivoMidia;

                            // A URL import uses the full path given on the record; otherwise the
                            // file name is resolved under DiretorioMidiasOrigem.
                            if (TipoDeImportacao == TipoDeImportacaoEnum.URL)
                                infoArquivoMidia = new FileInfo(tODespejado.MidiaPath);
                            else
                                infoArquivoMidia = new FileInfo(Metodos.CompositeFullPath(this.DiretorioMidiasOrigem, tODespejado.MidiaArquivo));

                            // For non-URL imports the resolved path must stay inside the source
                            // folder, so names such as "..\x.jpg" are rejected and logged as
                            // missing.
                            if (infoArquivoMidia.Exists
                                && (TipoDeImportacao == TipoDeImportacaoEnum.URL
                                    || EstaDentroDoDiretorio(this.DiretorioMidiasOrigem, infoArquivoMidia.FullName)))
                            {
                                if (ValidaArquivo(tODespejado.Tipo, tODespejado.MidiaArquivo))
                                    listaRegistroSemDuplicidade.Add(tODespejado.Codigo, tODespejado);
                                else
                                    LogErro.GravaLogErro("117217", new String[] { tODespejado.Codigo });
                            }
                            else
                                LogErro.GravaLogErro("117214", new String[] { tODespejado.Codigo });
                        }
                    }

                    EstadoImportNegocio.IncrementaProcesso();
                    BarraProgresso.IncrementaProgresso();
                }
            }
            finally
            {
                BarraProgresso.FinalizaProgresso();
            }
            return listaRegistroSemDuplicidade;
        }

        /// <summary>
        /// Faz a desassociação da Mídia com outros elementos
        /// </summary>
        /// <param name="tipo">Tipo da Mídia</param>
        /// <param name="midiaCodigo">Código da Mídia</param>
        private void Desassocia(TipoMidiaEnum tipo, string midiaCodigo)
        {
            // Sound, video and Atrac types have no links to remove here; unlisted values fall
            // through doing nothing.
            switch (tipo)
            {
                // Desassociar mídias vinculadas a balança e item
                case TipoMidiaEnum.Imagem:
                    DesassociaMidiaBalanca(midiaCodigo);
                    DesassociaMidiaItem(midiaCodigo);
                    break;
                case TipoMidiaEnum.ImagemPromocional:
                    DesassociaMidiaBalanca(midiaCodigo);
                    break;
                case TipoMidiaEnum.ImagemTeclado:
                    DesassociaMidiaTeclado(midiaCodigo);
                    break;
                case TipoMidiaEnum.Som:
                    break;
                case TipoMidiaEnum.Video:
                    break;
                case TipoMidiaEnum.AtracMarqueeAjuda:
                    break;
                case TipoMidiaEnum.AtracLCD:
                    break;
                case TipoMidiaEnum.AtracAnuncio:
                    break;
                case TipoMidiaEnum.ImagemMarqueeFundo:
                    DesassociaMidiaBalanca(midiaCodigo);
                    break;
                case TipoMidiaEnum.ImagemIconeTeclado:
                    DesassociaMidiaBalanca(midiaCodigo);
                    break;
            }

        }

        /// <summary>
        /// Desassocia a mídia do item
        /// </summary>
        /// <param name="midiaCodigo">Código da mídia</param>
        private void DesassociaMidiaItem(string midiaCodigo)
        {
            using (ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio))
            {
                itemNegocio.Conexao = ConexaoBD;

                // All items are loaded so DesassociaMidia can clear the code from each one.
                List<AbstractTO> lstItens = itemNegocio.SelecionaTOs();

                itemNegocio.DesassociaMidia(lstItens, midiaCodigo);
            }
        }

        /// <summary>
        /// Desassocia mídia de todas balanças.
        /// </summary>
        /// <param name="midiaCodigo">Código da mídia</param>
        private void DesassociaMidiaBalanca(string midiaCodigo)
        {
            using (BalancaMidiaNegocio balancaMidiaNegocio = new BalancaMidiaNegocio(NumeroUnidadeNegocio))
            {
                balancaMidiaNegocio.Conexao = ConexaoBD;
                balancaMidiaNegocio.ExcluiTodasAssociacoes(midiaCodigo);
            }
        }


        /// <summary>
        /// Desassocia mídia de todas layouts de teclado
        /// </summary>
        /// <param name="midiaCodigo">Código da mídia</param>
        private void DesassociaMidiaTeclado(string midiaCodigo)
        {
            using (InfLayerTecladoNegocio infLayerTecladoNegocio = new InfLayerTecladoNegocio(NumeroUnidadeNegocio))
            {
                infLayerTecladoNegocio.Conexao = ConexaoBD;
                infLayerTecladoNegocio.DesassociaTodasMidias(midiaCodigo);
            }
        }

        /// <summary>
        /// Valida o tipo de arquivo de acordo com o tipo da mídia ou imagem
        /// </summary>
        /// <param name="tipo">Tipo da mídia</param>
        /// <param name="nomeArquivo">Nome do arquivo para a mídia</param>
        /// <returns>
        /// bool true se a validação ocorreu ok.
        /// </returns>
        public bool ValidaArquivo(TipoMidiaEnum tipo, string nomeArquivo)
        {
            string validaTipoArquivo = string.Empty;

            // The allowed extensions come from a translated filter string per media category. A
            // category not listed leaves the string empty, so every file is rejected.
            switch (LeitorAtributoMGV.RecuperaCategoriaMidiaAttribute(tipo))
            {
                case TipoMidiaAttribute.CategoriaMidiaEnum.Imagem:
                    validaTipoArquivo = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_FILTRO_IMAGEM, "");
                    break;
                case TipoMidiaAttribute.CategoriaMidiaEnum.Som:
                    validaTipoArquivo = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_FILTRO_SOM, "");
                    break;
                case TipoMidiaAttribute.CategoriaMidiaEnum.Video:
                    validaTipoArquivo = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_FILTRO_VIDEO, "");
                    break;
            }

            FileInfo arquivo = new FileInfo(nomeArquivo);
            
            // The extension must appear whole in the filter text, case-insensitive. A file with no
            // extension passes, as the exported media files carry none.
            string extensao = arquivo.Extension.ToUpper();
            if (extensao.Length == 0)
                return true;
            string filtro = validaTipoArquivo.ToUpper();
            for (int i = filtro.IndexOf(extensao, StringComparison.Ordinal); i != -1; i = filtro.IndexOf(extensao, i + 1, StringComparison.Ordinal))
                if (i + extensao.Length == filtro.Length || !char.IsLetterOrDigit(filtro[i + extensao.Length]))
                    return true;
            return false;
        }

        /// <summary>
        /// Grava a Mídia no banco de dados e cópia para pasta na estrutura de diretórios.
        /// </summary>
        /// <param name="lstAbstractTO">Lista de <see cref="AbstractTO"/> que contém um número específico de registros
        /// importados.</param>
        private void Salva(List<AbstractTO> lstAbstractTO)
        {
            // Progress is started only when there is something to save, but FinalizaProgresso
            // still runs after the loop.
            if (lstAbstractTO.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lstAbstractTO.Count, "117201");
                BarraProgresso.ExibeProgresso("117201");
                BarraProgresso.CalculaIncremento(lstAbstractTO.Count);
            }
            
            using (MidiaNegocio midiaNegocio = new MidiaNegocio(NumeroUnidadeNegocio))
            {
                midiaNegocio.Conexao = ConexaoBD;
                // Percorre os TOs válidos contidos em
                // lstAbstractTO

                foreach (AbstractTO midia in lstAbstractTO)
                {
                    EstadoImportNegocio.IncrementaProcesso();
                    BarraProgresso.IncrementaProgresso();

                    SalvaMidia(midia, midiaNegocio);
                }
            }
            BarraProgresso.FinalizaProgresso();
        }

        private void SalvaMidia(AbstractTO midia, MidiaNegocio midiaNegocio)
        {
            try
            {
                MidiaTO midiaTO = (MidiaTO)midia;

                // The file is copied before the record is saved. A failed copy is logged below
                // and the media is not saved.
                CopiaArquivoMidia(midiaTO);

                bool midiaAlterada = true;
                
                // Updates only when the code is both in the cached list and still found in the
                // database; otherwise a new record is created.
                if (ListaMidiasCadastradas.ContainsKey(midiaTO.Codigo)
                    && midiaNegocio.Localiza("MID_CODIGO", midiaTO.Codigo, (SqlTransaction)null))
                    midiaAlterada = MidiaAlterada(midiaNegocio.Entidade, midiaTO);
                else
                    midiaNegocio.Novo();

                if (midiaAlterada)
                {

                    midiaNegocio.Codigo = midiaTO.Codigo;
                    midiaNegocio.Entidade.Codigo = midiaTO.Codigo;

                    midiaNegocio.Entidade.Tipo = midiaTO.Tipo;

                    midiaNegocio.Entidade.Descricao = midiaTO.Descricao;
                    midiaNegocio.Entidade.Ordem = midiaTO.Ordem;
                    if (midiaTO.ImportacaoArquivoTexto)
                    {
                        midiaNegocio.Entidade.ImportacaoArquivoTexto = midiaTO.ImportacaoArquivoTexto;
                        // Keeps the source path so a text-file import can be traced back to where
                        // it was read.
                        midiaNegocio.Entidade.ArquivoDeOrigem = Path.Combine(DiretorioMidiasOrigem, midiaTO.MidiaArquivo);
                    }
                    midiaNegocio.Entidade.MidiaArquivo = midiaTO.ObtemNomeAtualDoArquivo(NumeroUnidadeNegocio);  
                    midiaNegocio.Entidade.MidiaDiretorio = midiaTO.MidiaDiretorio;
                    midiaNegocio.Entidade.DataInicial = midiaTO.DataInicial;
                    midiaNegocio.Entidade.DataFinal = midiaTO.DataFinal;
                    midiaNegocio.Entidade.DiasString = midiaTO.DiasString;
                    midiaNegocio.Entidade.FileBase64 = midiaTO.FileBase64;
                    midiaNegocio.Entidade.Reproduzir = midiaTO.Reproduzir;

                    midiaNegocio.Salva();
                }
            }
            catch (DadosInvalidosException die)
            {
                InformacoesLog infoLog = new InformacoesLog();
                infoLog.TagOuMensagem = die.MensagemTraduzida ?? die.Message;
                LogErro.RegistraLog(infoLog);
            }
            catch (Exception)
            {
                InformacoesLog infoLog = new InformacoesLog();
                infoLog.Codigo = midia.Codigo;
                infoLog.TagOuMensagem = "117203";
                infoLog.InfoAuxiliar = new string[] { midia.Codigo };
                LogErro.RegistraLog(infoLog);
            }

        }

        /// <summary>
        /// Copia mídia para pasta de destino.
        /// </summary>
        /// <param name="midia">Sobre a mídia</param>
        private void CopiaArquivoMidia(MidiaTO midia)
        {

            //Obtém nome do arquivo de mídia e formata o caminho de destino
            string nomeArquivo = midia.MidiaArquivo;
            string pathMidias = String.Format("{0}\\{1}", InfoProduto.AreaSalvacaoDadosComum(), @"MIDIAS\");

            // The destination name comes from ObtemNomeAtualDoArquivo, the same call used for the
            // MidiaArquivo saved in SalvaMidia, so the saved record and the copied file share one
            // name.
            string dirDestino = String.Format("{0}{1}", pathMidias, midia.ObtemNomeAtualDoArquivo(NumeroUnidadeNegocio));

            // Refuses a destination that resolves outside the MIDIAS folder.
            if (!EstaDentroDoDiretorio(pathMidias, dirDestino))
                throw new UnauthorizedAccessException(dirDestino);
            
            if (midia.FileBase64 != null && midia.FileBase64.Length > 0)
            {
                if (!Directory.Exists(pathMidias))
                    Directory.CreateDirectory(pathMidias);

                // FileMode.Create overwrites an existing file of the same name.
                using (FileStream fs = new FileStream(dirDestino, FileMode.Create, FileAccess.Write))
                {
                    midia.GetFile(p => p.WriteTo(fs));
                }
            }
            else
            {
                // A URL import copies from the full path given on the record; otherwise the name
                // is resolved under DiretorioMidiasOrigem, as in the validation.
                string strDiretorioMidiaOrigem = TipoDeImportacao == TipoDeImportacaoEnum.URL
                    ? midia.MidiaPath
                    : Metodos.CompositeFullPath(this.DiretorioMidiasOrigem, nomeArquivo);

                if (TipoDeImportacao != TipoDeImportacaoEnum.URL
                    && !EstaDentroDoDiretorio(this.DiretorioMidiasOrigem, strDiretorioMidiaOrigem))
                    throw new UnauthorizedAccessException(strDiretorioMidiaOrigem);

                //Se não existir a pasta, cria
                if (!Directory.Exists(pathMidias))
                    Directory.CreateDirectory(pathMidias);

                //Copia
                File.Copy(strDiretorioMidiaOrigem, dirDestino, true);
            }

        }

        /// <summary>
        /// Both paths are normalised with GetFullPath and the base is given a trailing separator,
        /// so "C:\m" does not match "C:\mx\f". An empty base means the current directory.
        /// </summary>
        private static bool EstaDentroDoDiretorio(string diretorioBase, string caminho)
        {
            string baseCompleta = Path.GetFullPath(string.IsNullOrEmpty(diretorioBase) ? "." : diretorioBase);
            if (!baseCompleta.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseCompleta += Path.DirectorySeparatorChar;
            string caminhoCompleto = Path.GetFullPath(caminho);
            return caminhoCompleto.StartsWith(baseCompleta, StringComparison.OrdinalIgnoreCase);
        }

        private bool MidiaAlterada(MidiaTO midiaCadastrada, MidiaTO midiaTO)
        {
            return ((midiaCadastrada.Descricao != midiaTO.Descricao)
                    || (midiaCadastrada.MidiaArquivo != midiaTO.MidiaArquivo)
                    || (midiaCadastrada.Tipo != midiaTO.Tipo)
                    || (midiaCadastrada.Ordem != midiaTO.Ordem)
                    || (midiaCadastrada.DataInicial != midiaTO.DataInicial)
                    || (midiaCadastrada.DataFinal != midiaTO.DataFinal)
                    || (midiaCadastrada.DiasString != midiaTO.DiasString));
        }

        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache("117062");
        }

        public bool ViaWebService { get; set; }
    }

}
