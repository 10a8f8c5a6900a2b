/*
 * Imports media records in three stages: ProcessaImportacao first validates the parsed MidiaTO
 * list, then reconciles it against the media already stored for the business unit, then saves what
 * is left. Validation drops repeated codes, files that can't be found or that resolve outside the
 * origin directory, and extensions absent from the translated filter for the media's category,
 * logging each rejection. Reconciliation can delete stored media missing from the validated
 * entries, and unlinks media whose type changed from scales, items or keyboard layers. Saving
 * writes or copies each file into the common MIDIAS area, then inserts the record, or updates it
 * only when a compared field differs. The stored-media cache, the database connection and the
 * progress bar are shared by all three stages.
 */
namespace Alnolor.MGV7.Negocio.Importacao
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.IO;
    using Alnolor.Componentes;
    using Alnolor.MGV7.Comuns;
    using Alnolor.MGV7.Comuns.Atributos;
    using Alnolor.MGV7.Comuns.Enums;
    using Alnolor.MGV7.Comuns.Exceptions;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Negocio.Persistencia;
    /// <summary>
    /// Responsável pela importação de Midias.
    /// </summary>
    public class ImportacaoMidia : ImportacaoTemplateAbstract
    {
        /// <summary>
        /// Constantes da classe ImportacaoMidia.
        /// </summary>
        public struct CONSTANTES
        {
            /// <summary>
            /// Constante equivale a TAG filtro de arquivos de imagem.
            /// </summary>
            public const int TAG_FILTRO_IMAGEM = 14616;

            /// <summary>
            /// Constante equivale a TAG filtro de arquivos de som.
            /// </summary>
            public const int TAG_FILTRO_SOM = 14617;

            /// <summary>
            /// Constante equivale a TAG filtro de arquivos de vídeo.
            /// </summary>
            public const int TAG_FILTRO_VIDEO = 14618;

            /// <summary>
            /// Constante equivale a TAG Título dos dialogs.
            /// </summary>
            public const int TAG_TITULO_PESQUISA = 14619;

            /// <summary>
            /// Constante equivale a TAG Campo obrigatório não preenchido.
            /// </summary>
            public const int TAG_CAMPO_OBRIGATORIO = 7505;
        }

        /// <summary>
        /// Backing field for ListaMidiasCadastradas; it stays null until the first read and is then
        /// kept for the life of the instance.
        /// </summary>
        private IDictionary<string, AbstractTO> FListaMidiasCadastradas;
        
        /// <summary>
        /// Loaded once from the database and never refreshed, so a media deleted in
        /// RetiraMidiasInexistentesNoArquivo stays listed here; SalvaMidia then fails Localiza for
        /// that code and inserts a new record instead.
        /// </summary>
        private IDictionary<string, AbstractTO> ListaMidiasCadastradas
        {
            get
            {
                if (FListaMidiasCadastradas == null)
                {
                    FListaMidiasCadastradas = new Dictionary<string, AbstractTO>();
                    using (MidiaNegocio objNegocio = new MidiaNegocio(NumeroUnidadeNegocio))
                    {
                        objNegocio.Conexao = ConexaoBD;
                        foreach (MidiaTO element in objNegocio.SelecionaDicionarioTOs().Values)
                        {
                            // Only codes below 1 or above 500 are cached. A stored code such as
                            // 250 is left out, so reconciliation never deletes or unlinks it, and
                            // SalvaMidia always takes the Novo path for it.
                            if (Convert.ToInt32(element.Codigo) < 1 || Convert.ToInt32(element.Codigo) > 500)
                            {
                                FListaMidiasCadastradas.Add(element.Codigo, element);
                            }
                        }
                    }
                }

                return FListaMidiasCadastradas;
            }
        }

        /// <summary>
        /// Propriedade que informa o diretório home da mídia de origem do arquivo.
        /// </summary>
        public string DiretorioMidiasOrigem { get; set; }

        /// <summary>
        /// Indica se a importação está sendo feita via web service.
        /// </summary>
        public bool ViaWebService { get; set; }

        /// <summary>
        /// Sends this importer's failures to its own log file, tagged with the business unit.
        /// </summary>
        public ImportacaoMidia(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoMidia.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        /// <summary>
        /// Processa a importação das mídias.
        /// </summary>
        /// <param name="lstAbstractTO"> lista para importação </param>
        protected override void ProcessaImportacao(List<AbstractTO> lstAbstractTO)
        {
            // Validation runs first, so an entry rejected there counts as absent from the file in
            // the next step.
            Dictionary<string, AbstractTO> listaRegistroSemDuplicidade = ValidaImportacaoMidia(lstAbstractTO);

            // Reconciliation must run before saving because it compares the stored types with the
            // imported ones, and Salva overwrites the stored type.
            RetiraMidiasInexistentesNoArquivo(listaRegistroSemDuplicidade);

            Salva(new List<AbstractTO>(listaRegistroSemDuplicidade.Values));
        }

        /// <summary>
        /// Método que remove todas as mídias que não existem no arquivo de importação.
        /// </summary>
        /// <param name="listaRegistroSemDuplicidade">Arquivo de importação filtrado.</param>
        private void RetiraMidiasInexistentesNoArquivo(Dictionary<string, AbstractTO> listaRegistroSemDuplicidade)
        {
            // This stage's progress is sized by the number of stored media, not by the number of
            // entries in the file.
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), ListaMidiasCadastradas.Count, string.Empty);

            BarraProgresso.ExibeProgresso(string.Empty, null, false);
            BarraProgresso.CalculaIncremento(ListaMidiasCadastradas.Count);

            try
            {
                using (MidiaNegocio objNegocio = new MidiaNegocio(NumeroUnidadeNegocio))
                {
                    objNegocio.Conexao = ConexaoBD;
                    foreach (MidiaTO midiaTO in ListaMidiasCadastradas.Values)
                    {
                        if (!ViaWebService && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Midias] == ManutencaoArquivoEnum.TODOS
                            && !listaRegistroSemDuplicidade.ContainsKey(midiaTO.Codigo))
                        {
                            Desassocia(midiaTO.Tipo, midiaTO.Codigo);

                            objNegocio.Entidade = midiaTO;
                            objNegocio.Exclui();
                        }

                        // Same code with a different type: links made for the old type are
                        // removed, but the record is kept so Salva can update it.
                        if (listaRegistroSemDuplicidade.ContainsKey(midiaTO.Codigo) && ((MidiaTO)listaRegistroSemDuplicidade[midiaTO.Codigo]).Tipo != midiaTO.Tipo)
                        {
                            Desassocia(midiaTO.Tipo, midiaTO.Codigo);
                        }

                        // Counted for every stored media, whether it was deleted or not.
                        EstadoImportNegocio.IncrementaProcesso();
                        BarraProgresso.IncrementaProgresso();
                    }
                }
            }
            finally
            {
                // Closes the progress bar even when a delete or unlink throws.
                BarraProgresso.FinalizaProgresso();
            }
        }

        /// <summary>
        /// Faz a verificação se há alguma informação duplicada ou inválida no arquivo de importação. Validações: Campos e arquivos.
        /// </summary>
        /// <param name="lstAbstractTO">Lista de Abstracts importadas.</param>
        /// <returns>Lista de Midias sem informações duplicadas e inválidas.</returns>
        private Dictionary<string, AbstractTO> ValidaImportacaoMidia(List<AbstractTO> lstAbstractTO)
        {
            Dictionary<string, AbstractTO> lstRetorno = new Dictionary<string, AbstractTO>();

            // A code listed here is rejected on every occurrence, not only on its repeats.
            Dictionary<string, int> dictCodigosDuplicados = ListaCodigosDuplicados(lstAbstractTO);
            Dictionary<string, int> dictCodigosComErros = new Dictionary<string, int>();

            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lstAbstractTO.Count, "116601");

            BarraProgresso.ExibeProgresso("116601", null, false);
            BarraProgresso.CalculaIncremento(lstAbstractTO.Count);

            try
            {
                foreach (MidiaTO midiaTO in lstAbstractTO)
                {
                    if (dictCodigosDuplicados.ContainsKey(midiaTO.Codigo))
                    {
                        // Logs each duplicated code once: for codes A, B, A, A is reported a
                        // single time and only B goes on.
                        if (!dictCodigosComErros.ContainsKey(midiaTO.Codigo))
                        {
                            dictCodigosComErros.Add(midiaTO.Codigo, 0);
                            LogErro.GravaLogErro("117213", new string[] { midiaTO.Codigo });
                        }
                    }
                    else
                    {
                        // Content sent inline as Base64 skips the on-disk checks; only its
                        // extension is validated.
                        if (midiaTO.FileBase64 != null && midiaTO.FileBase64.Length > 0)
                        {
                            // The destination is the MIDIAS folder of the common data area, the
                            // same folder CopiaArquivoMidia writes to.
                            string novoDiretorioMidiaFiles = string.Format(@"{0}\{1}", InfoProduto.AreaSalvacaoDadosComumInterop(), @"MIDIAS\");
                            midiaTO.MidiaDiretorio = novoDiretorioMidiaFiles;

                            if (this.ValidaArquivo(midiaTO.Tipo, midiaTO.MidiaArquivo))
                            {
                                lstRetorno.Add(midiaTO.Codigo, midiaTO);
                            }
                            else
                            {
                                InformacoesLog informacao = new InformacoesLog();
                                informacao.Codigo = midiaTO.Codigo;
                                informacao.TagOuMensagem = "117217";
                                informacao.InfoAuxiliar = new string[] { midiaTO.Codigo };
                                LogErro.RegistraLog(informacao);
                            }
                        }
                        else
                        {
                            FileInfo fileInfo = null;

                            // Hierarchical exports carry the full path in MidiaPath; other imports
                            // resolve the name against DiretorioMidiasOrigem.
                            if (this.TipoDeImportacao == TipoDeImportacaoEnum.ExportacaoHierarquica)
                            {
                                fileInfo = new FileInfo(midiaTO.MidiaPath);
                            }
                            else
                            {
                                fileInfo = new FileInfo(Metodos.CompositeFullPath(DiretorioMidiasOrigem, midiaTO.MidiaArquivo));
                            }

                            // The file must exist, and its name joined to DiretorioMidiasOrigem
                            // must not resolve outside that directory. The second check uses
                            // MidiaArquivo even for hierarchical exports.
                            if (fileInfo.Exists && ArquivoDentroDiretorioOrigem(midiaTO.MidiaArquivo))
                            {
                                if (this.ValidaArquivo(midiaTO.Tipo, midiaTO.MidiaArquivo))
                                {
                                    lstRetorno.Add(midiaTO.Codigo, midiaTO);
                                }
                                else
                                {
                                    LogErro.GravaLogErro("117217", new string[] { midiaTO.Codigo });
                                }
                            }
                            else
                            {
                                // Reached when the file is missing or resolves outside the origin
                                // directory.
                                LogErro.GravaLogErro("117214", new string[] { midiaTO.Codigo });
                            }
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

            return lstRetorno;
        }

        /// <summary>
        /// Desassocia a mídia dos registros que a quiverem associadas. Relacionado com os ramos.
        /// </summary>
        /// <param name="tipo">Tipo de mídia.</param>
        /// <param name="midiaCodigo">Código da mídia.</param>
        private void Desassocia(TipoMidiaEnum tipo, string midiaCodigo)
        {
            // BMP media are unlinked from scales and items; JPG and both AnTouch types from scales
            // only; keyboard media from keyboard layers. Any other type has no links removed.
            switch (tipo)
            {
                case TipoMidiaEnum.MidiaBMP:
                    DesassociaMidiaBalanca(midiaCodigo);
                    DesassociaMidiaItem(midiaCodigo);
                    break;
                case TipoMidiaEnum.MidiaJPG:
                    DesassociaMidiaBalanca(midiaCodigo);
                    break;
                case TipoMidiaEnum.MidiaTeclado:
                    DesassociaMidiaTeclado(midiaCodigo);
                    break;
                case TipoMidiaEnum.MidiaAnTouchBalanca:
                    DesassociaMidiaBalanca(midiaCodigo);
                    break;
                case TipoMidiaEnum.MidiaAnTouchBalancaLaterais:
                    DesassociaMidiaBalanca(midiaCodigo);
                    break;
            }
        }

        /// <summary>
        /// Desassocia mídia de todos os itens que estiverem associados.
        /// </summary>
        /// <param name="midiaCodigo">Código da mídia.</param>
        private void DesassociaMidiaItem(string midiaCodigo)
        {
            using (ItemNegocio itemNegocio = new ItemNegocio(this.NumeroUnidadeNegocio))
            {
                itemNegocio.Conexao = ConexaoBD;

                // Every item of the unit is loaded and handed over, so DesassociaMidia must find
                // the items that use the code.
                List<AbstractTO> lstItemTO = itemNegocio.SelecionaTOs();

                itemNegocio.DesassociaMidia(lstItemTO, midiaCodigo);
            }
        }

        /// <summary>
        /// Desassocia a midia das msgs que as tiverem associadas e também dos leitores que as tiverem associadas.
        /// </summary>
        /// <param name="midiaCodigo">Código da mídia.</param>
        private void DesassociaMidiaBalanca(string midiaCodigo)
        {
            using (BalancaMidiaNegocio balancaMidiaNegocio = new BalancaMidiaNegocio(this.NumeroUnidadeNegocio))
            {
                balancaMidiaNegocio.Conexao = ConexaoBD;
                balancaMidiaNegocio.ExcluiTodasAssociacoes(midiaCodigo);
            }
        }

        /// <summary>
        /// Desassocia mídia de todos os leitores que estiverem associados.
        /// </summary>
        /// <param name="midiaCodigo">Código da mídia.</param>
        private void DesassociaMidiaTeclado(string midiaCodigo)
        {
            using (InfLayerTecladoNegocio infLayerTeclado = new InfLayerTecladoNegocio(this.NumeroUnidadeNegocio))
            {
                infLayerTeclado.Conexao = ConexaoBD;
                infLayerTeclado.DesassociaTodasMidias(midiaCodigo);
            }
        }

        /// <summary>
        /// Faz a validação se o arquivo é válido de acordo com os filtros da tela.
        /// </summary>
        /// <param name="tipo">Tipo de mídia.</param>
        /// <param name="nomeArquivo">Nome do arquivo com a extensão.</param>
        /// <returns>Retorna true caso o arquivo seja válido.</returns>
        public bool ValidaArquivo(TipoMidiaEnum tipo, string nomeArquivo)
        {
            string filtro = string.Empty;

            // The media type's attribute picks the category. A category not handled here leaves
            // the filter empty, and then any file with an extension is rejected, because IndexOf
            // on an empty filter returns -1.
            switch (LeitorAtributoMGV.RecuperaCategoriaMidiaAttribute(tipo))
            {
                case TipoMidiaAttribute.CategoriaMidiaEnum.Imagem:
                    filtro = TraducaoAlnolor.TraduzTagCache(ImportacaoMidia.CONSTANTES.TAG_FILTRO_IMAGEM);
                    break;
                case TipoMidiaAttribute.CategoriaMidiaEnum.Som:
                    filtro = TraducaoAlnolor.TraduzTagCache(ImportacaoMidia.CONSTANTES.TAG_FILTRO_SOM);
                    break;
                case TipoMidiaAttribute.CategoriaMidiaEnum.Video:
                    filtro = TraducaoAlnolor.TraduzTagCache(ImportacaoMidia.CONSTANTES.TAG_FILTRO_VIDEO);
                    break;
            }

            // Only the extension of the name is read; FileInfo doesn't need the file to exist
            // here.
            FileInfo fileInfo = new FileInfo(nomeArquivo);

            // The extension must appear whole in the filter text, case-insensitive. A file with no
            // extension passes, as the exported media files carry none.
            string extensao = fileInfo.Extension.ToUpper();
            if (extensao.Length == 0)
                return true;
            filtro = filtro.ToUpper();
            // A match passes only if it is followed by the end of the filter or by a
            // non-alphanumeric character. With the filter *.JPG;*.BMP, .BMP matches at the end and
            // passes; .JP matches inside .JPG, is followed by G and is skipped, so the method
            // returns false.
            for (int i = filtro.IndexOf(extensao, StringComparison.Ordinal); i != -1; i = filtro.IndexOf(extensao, i + 1, StringComparison.Ordinal))
                if (i + extensao.Length == filtro.Length || !char.IsLetterOrDigit(filtro[i + extensao.Length]))
                    return true;
            return false;
        }

        /// <summary>
        /// Método que efetua a gravação dos dados.
        /// </summary>
        /// <param name="lstAbstractTO">Lista de TO's que serão gravados no banco de dados</param>
        private void Salva(List<AbstractTO> lstAbstractTO)
        {
            // An empty list skips starting the progress bar, but FinalizaProgresso below is still
            // called.
            if (lstAbstractTO.Count > 0)
            {
                // Starts the save stage, tagged 117201 and sized by the validated entries.
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lstAbstractTO.Count, "117201");

                BarraProgresso.ExibeProgresso("117201", null, false);
                BarraProgresso.CalculaIncremento(lstAbstractTO.Count);
            }

            using (MidiaNegocio midiaNegocio = new MidiaNegocio(NumeroUnidadeNegocio))
            {
                midiaNegocio.Conexao = ConexaoBD;

                foreach (AbstractTO midiaTO in lstAbstractTO)
                {
                    // Progress advances before the save, so a media that fails still counts as
                    // processed.
                    EstadoImportNegocio.IncrementaProcesso();
                    BarraProgresso.IncrementaProgresso();

                    // SalvaMidia catches its own errors, so one bad media doesn't stop the loop.
                    SalvaMidia(midiaTO, midiaNegocio);
                }
            }

            BarraProgresso.FinalizaProgresso();
        }

        private void SalvaMidia(AbstractTO midia, MidiaNegocio midiaNegocio)
        {
            try
            {
                MidiaTO midiaTO = (MidiaTO)midia;

                // The file is written or copied before the comparison, so it is refreshed on disk
                // even when the record turns out unchanged.
                CopiaArquivoMidia(midiaTO);

                bool deveSalvar = true;

                // An update needs the code both in the cache and found by Localiza, which loads
                // the record into Entidade; otherwise Novo starts a new record.
                if (ListaMidiasCadastradas.ContainsKey(midiaTO.Codigo) && midiaNegocio.Localiza("MID_CODIGO", midiaTO.Codigo, null))
                {
                    // An existing record is rewritten only when MidiaAlterada finds a difference.
                    deveSalvar = MidiaAlterada(midiaNegocio.Entidade, midiaTO);
                }
                else
                {
                    midiaNegocio.Novo();
                }

                if (deveSalvar)
                {
                    midiaNegocio.Codigo = midiaTO.Codigo;
                    midiaNegocio.Entidade.Codigo = midiaTO.Codigo;
                    midiaNegocio.Entidade.Tipo = midiaTO.Tipo;
                    midiaNegocio.Entidade.Descricao = midiaTO.Descricao;
                    midiaNegocio.Entidade.Ordem = midiaTO.Ordem;
                    // The origin path is stored only for text-file imports.
                    if (midiaTO.ImportacaoArquivoTexto)
                    {
                        midiaNegocio.Entidade.ImportacaoArquivoTexto = midiaTO.ImportacaoArquivoTexto;
                        midiaNegocio.Entidade.ArquivoDeOrigem = Path.Combine(DiretorioMidiasOrigem, midiaTO.MidiaArquivo);
                    }

                    // Uses the same name CopiaArquivoMidia gave the written or copied file, so the
                    // record points at that file.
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
            catch (DadosInvalidosException ex)
            {
                InformacoesLog informacao = new InformacoesLog();
                // Logs the translated message when there is one, otherwise the raw exception
                // message.
                informacao.TagOuMensagem = ex.MensagemTraduzida ?? ex.Message;
                LogErro.RegistraLog(informacao);
            }
            catch (Exception ex)
            {
                // Any other error logs the text of tag 117203 formatted with the media code,
                // followed by the exception message.
                LogErro.GravaLogErro(string.Format(TraducaoAlnolor.TraduzTagCache("117203"), midia.Codigo) + " " + ex.Message);
            }
        }

        private bool ArquivoDentroDiretorioOrigem(string nomeArquivo)
        {
            // An empty origin falls back to the current directory. The trailing separator added
            // below keeps a path such as C:\Midias2\a.bmp from passing as inside C:\Midias.
            string diretorioBase = Path.GetFullPath(string.IsNullOrEmpty(DiretorioMidiasOrigem) ? "." : DiretorioMidiasOrigem);
            if (!diretorioBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                diretorioBase += Path.DirectorySeparatorChar;
            }

            // Joins the two strings as they are, then resolves dot segments. With origin
            // C:\Midias\ and name ..\x.bmp the result is C:\x.bmp, which doesn't start with
            // C:\Midias\, so the check returns false.
            string caminhoCompleto = Path.GetFullPath(string.Format(@"{0}{1}", DiretorioMidiasOrigem, nomeArquivo));
            return caminhoCompleto.StartsWith(diretorioBase, StringComparison.OrdinalIgnoreCase);
        }

        private void CopiaArquivoMidia(MidiaTO midia)
        {
            string nomeArquivoOrigem = midia.MidiaArquivo;
            // Same destination folder that ValidaImportacaoMidia assigned to inline media.
            string nomeDiretorioDestino = string.Format(@"{0}\{1}", InfoProduto.AreaSalvacaoDadosComumInterop(), @"MIDIAS\");
            string nomeArquivoDestino = string.Format(@"{0}{1}", nomeDiretorioDestino, midia.ObtemNomeAtualDoArquivo(NumeroUnidadeNegocio));

            // Inline content is written out, and FileMode.Create replaces any earlier file with
            // the same name.
            if (midia.FileBase64 != null && midia.FileBase64.Length > 0)
            {
                if (!Directory.Exists(nomeDiretorioDestino))
                {
                    Directory.CreateDirectory(nomeDiretorioDestino);
                }

                using (FileStream fs = new FileStream(nomeArquivoDestino, FileMode.Create, FileAccess.Write))
                {
                    // GetFile passes the content to the callback as a stream, which is written
                    // into the destination file.
                    midia.GetFile(p =>
                    {
                        p.WriteTo(fs);
                    });
                }
            }
            else
            {
                // Copies from the same path the validation checked.
                string nomeArquivoCompleto = this.TipoDeImportacao == TipoDeImportacaoEnum.ExportacaoHierarquica
                    ? midia.MidiaPath
                    : Metodos.CompositeFullPath(DiretorioMidiasOrigem, nomeArquivoOrigem);

                if (!Directory.Exists(nomeDiretorioDestino))
                {
                    Directory.CreateDirectory(nomeDiretorioDestino);
                }

                // Overwrites an existing destination file.
                File.Copy(nomeArquivoCompleto, nomeArquivoDestino, true);
            }
        }

        /// <summary>
        /// Faz a verificação se a midia alterada possui algum campo diferente da midia cadastrada.
        /// </summary>
        /// <param name="midiaCadastrada">Midia que estava cadastrada.</param>
        /// <param name="midiaTO">Midia que está sendo importada.</param>
        /// <returns>Informa se houve alteração na midia.</returns>
        private bool MidiaAlterada(MidiaTO midiaCadastrada, MidiaTO midiaTO)
        {
            // Seven fields are compared. FileBase64 and Reproduzir are not among them, so an
            // import that differs only in those leaves deveSalvar false.
            return midiaCadastrada.Descricao != midiaTO.Descricao
                || midiaCadastrada.MidiaArquivo != midiaTO.MidiaArquivo
                || midiaCadastrada.Tipo != midiaTO.Tipo
                || midiaCadastrada.Ordem != midiaTO.Ordem
                || midiaCadastrada.DataInicial != midiaTO.DataInicial
                || midiaCadastrada.DataFinal != midiaTO.DataFinal
                || midiaCadastrada.DiasString != midiaTO.DiasString;
        }

        /// <summary>
        /// The translated entity name that every stage passes to the import state.
        /// </summary>
        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache("117062");
        }
    }
}
