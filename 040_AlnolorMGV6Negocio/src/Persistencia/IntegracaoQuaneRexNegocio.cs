/*
 * Reads three import files from a folder set by the security policy, turns them into item and
 * price objects, and hands those to the import engine along with a shared import-state record. A
 * caller first runs ExisteArquivosParaImportar, which fills ArquivosImportacao; every later step
 * reads that dictionary. Each file is renamed to .BAK as soon as it is read. Store-specific and
 * general prices are merged per store before the engine saves them. The state record is created
 * lazily on first use, and afterwards the run can be archived to a zip and imported data linked
 * through MetodosBD.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.Componentes.Enum;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Importacao;
using Alnolor.MGV6.Negocio.Persistencia;
using System.IO;
using Alnolor.MGV6.Comuns;
using System.Linq;
using System;
using Alnolor.Componentes.Logger;
using META = Alnolor.Componentes.Metodos;
namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class IntegracaoQuaneRexNegocio : AbstractNegocio
    {
        #region Atributos

        /// <summary>
        /// Backing field for EstadoImportNegocio; while it is null, reading the property calls
        /// InicializaImportacao, so the state record is created on first use.
        /// </summary>
        private EstadoImportacaoNegocio _FEstadoImportNegocio;
        private ImportacaoGarveDex ImportacaoDia { get; set; }
        private EstadoImportacaoNegocio EstadoImportNegocio { get { if (_FEstadoImportNegocio == null) InicializaImportacao(); return _FEstadoImportNegocio; } set { _FEstadoImportNegocio = value; } }
        /// <summary>
        /// Maps each import entity to the full path of its file. It holds only files that exist,
        /// and is filled by ExisteArquivosParaImportar.
        /// </summary>
        private Dictionary<EntidadeImportacaoEnum, string> ArquivosImportacao = new Dictionary<EntidadeImportacaoEnum, string>();

        #endregion

        #region Construtor

        public IntegracaoQuaneRexNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
        }

        #endregion

        #region Métodos Abstratos

        public override void AtualizaDados(DataSet dados)
        {
        }

        public override void LimpaCampos()
        {
        }

        protected override SqlParameter[] ObtemParametros()
        {
            return new SqlParameter[0];
        }

        #endregion

        #region Metodos Diversos

        /// <summary>
        /// Returns true only when all three files are present. A second call on the same instance
        /// throws ArgumentException, because Dictionary.Add rejects a key that is already stored.
        /// </summary>
        public bool ExisteArquivosParaImportar()
        {
            string ChaveCriptografia = string.Empty;

            using (PoliticaSegurancaNegocio polSegNegocio = new PoliticaSegurancaNegocio())
            {
                PoliticaSegurancaTO politicaSegurancaTO = polSegNegocio.CarregaPoliticaSegurancaAtual();
                // The policy's LocalChaveCriptografia value serves here only as the folder that
                // VerificaArquivo searches.
                ChaveCriptografia = politicaSegurancaTO.LocalChaveCriptografia;
            }

            VerificaArquivo(ArquivosImportacao, EntidadeImportacaoEnum.Item_DS, ChaveCriptografia);
            VerificaArquivo(ArquivosImportacao, EntidadeImportacaoEnum.Tarifa_DS, ChaveCriptografia);
            VerificaArquivo(ArquivosImportacao, EntidadeImportacaoEnum.Tarifa_Geral_DS, ChaveCriptografia);

            if (ArquivosImportacao.ContainsKey(EntidadeImportacaoEnum.Item_DS) && ArquivosImportacao.ContainsKey(EntidadeImportacaoEnum.Tarifa_DS) && ArquivosImportacao.ContainsKey(EntidadeImportacaoEnum.Tarifa_Geral_DS))
                return true;
            else
                return false;
        }

        /// <summary>
        /// The file name is the entity's description joined to the folder. A missing file adds no
        /// entry, and the caller then returns false.
        /// </summary>
        private void VerificaArquivo(Dictionary<EntidadeImportacaoEnum, string> nomeArquivos, EntidadeImportacaoEnum entidadeImportacaoEnum, string pasta)
        {
            string arquivo = Path.Combine(pasta, entidadeImportacaoEnum.RecuperaDescricao());
            FileInfo fi = new FileInfo(arquivo);
            if (fi.Exists)
            {
                nomeArquivos.Add(entidadeImportacaoEnum, arquivo);
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException if the entity had no file. The finally block renames the
        /// file to .BAK whether or not reading succeeds, so each file can be read only once.
        /// </summary>
        public List<AbstractTO> ObtemDadosImportacao(EntidadeImportacaoEnum entidadeImportacao)
        {
            string strArquivo = ArquivosImportacao[entidadeImportacao];
            try
            {
                ImportacaoGarveDex evlaNia = new ImportacaoGarveDex(NumeroUnidadeNegocio);
                evlaNia.EntidadeImportacao = EntidadeImportacaoEnum.Tarifa_DS;
                evlaNia.EstadoImportNegocio = this.EstadoImportNegocio;
                return evlaNia.LeArquivo(strArquivo, entidadeImportacao);
            }
            finally
            {
                GeraArquivoBAK(strArquivo);
            }
        }

        /// <summary>
        /// Call this after ExisteArquivosParaImportar, because the count passed comes from
        /// ArquivosImportacao; with all three files found, MarcaInicioImportacao receives 4.
        /// </summary>
        public void InicializaImportacao()
        {
            //Cria o registro EstadoImportacao          
            EstadoImportNegocio = new EstadoImportacaoNegocio(NumeroUnidadeNegocio);
            EstadoImportNegocio.MarcaInicioImportacao(ArquivosImportacao.Count + 1); //+1 pq é relacionado às lojas, que não estão mapeadas em arquivo
        }

        /// <summary>
        /// Every element must be an ItemTO, or ConvertAll throws InvalidCastException before
        /// anything is imported.
        /// </summary>
        public void ImportaItens(List<AbstractTO> lista)
        {
            List<ItemTO> listaItensDS = lista.ConvertAll(obj => (ItemTO)obj);
            ImportacaoGarveDex evlaNia = new ImportacaoGarveDex(NumeroUnidadeNegocio);
            evlaNia.EntidadeImportacao = EntidadeImportacaoEnum.Tarifa_DS;
            evlaNia.EstadoImportNegocio = this.EstadoImportNegocio;
            evlaNia.ProcessImportacaoItens(listaItensDS);
        }

        public void ImportaTarifas(List<AbstractTO> lstTarifasGerais, List<AbstractTO> lstTarifaVigencia)
        {
            //Converte para List<PrecoFuturoTO>
            List<PrecoFuturoTO> lstTar = lstTarifasGerais.ConvertAll(obj => (PrecoFuturoTO)obj);
            List<PrecoFuturoTO> lstTarVig = lstTarifaVigencia.ConvertAll(obj => (PrecoFuturoTO)obj);

            //Obtem um list com as tarifas corrigidas
            List<PrecoFuturoTO> listaTarifa = ObtemTarifasPorLoja(lstTar, lstTarVig, this.NumeroUnidadeNegocio);

            ImportacaoGarveDex evlaNia = new ImportacaoGarveDex(NumeroUnidadeNegocio);
            evlaNia.EntidadeImportacao = EntidadeImportacaoEnum.Tarifa_DS;
            evlaNia.EstadoImportNegocio = this.EstadoImportNegocio;
            evlaNia.ProcessImportacaoTarifas(listaTarifa);
        }

        /// <summary>
        /// Worked case for store 5: an entry with CodigoTarifa 0 and CodigoLoja 5 is kept and dated
        /// today. A validity row for store 5, group 7, dated yesterday then pulls in every general
        /// price (CodigoLoja 0) of group 7, except items that already have a store price. Those are
        /// skipped, and the rest are cloned with yesterday's date. A future-dated group adds even
        /// items that have store prices.
        /// </summary>
        private List<PrecoFuturoTO> ObtemTarifasPorLoja(List<PrecoFuturoTO> lstTarifas, List<PrecoFuturoTO> lstTarifasVigencia, int CodigoLoja)
        {
            List<PrecoFuturoTO> listaPreco = new List<PrecoFuturoTO>();
            List<PrecoFuturoTO> listaVigencia = lstTarifas.Where<PrecoFuturoTO>(o => o.CodigoTarifa == 0 && o.CodigoLoja == CodigoLoja).ToList();
            foreach (PrecoFuturoTO vigencia in listaVigencia)
            {
                // This sets the date on the caller's own objects, not on copies.
                vigencia.DataVigencia = DateTime.Today;
                listaPreco.Add(vigencia);
            }

            List<PrecoFuturoTO> todasTarifasVigencia = lstTarifasVigencia.Where<PrecoFuturoTO>(o => o.CodigoLoja == CodigoLoja).ToList();
            foreach (PrecoFuturoTO vigencia in todasTarifasVigencia)
            {
                List<PrecoFuturoTO> listaVigenciaByGrupo = new List<PrecoFuturoTO>();
                listaVigenciaByGrupo = lstTarifas.Where<PrecoFuturoTO>(o => o.CodigoTarifa == vigencia.CodigoTarifa && o.CodigoLoja == 0).ToList();

                foreach (PrecoFuturoTO preco in listaVigenciaByGrupo)
                {
                    bool validaImportacao = true;
                    // The store's own price wins only when the group's date has already arrived; a
                    // future group price is still queued.
                    if (vigencia.DataVigencia.Date <= DateTime.Today)
                    {
                        if (listaVigencia.Any(o => o.CodigoItem == preco.CodigoItem))
                            validaImportacao = false;
                    }

                    if (validaImportacao)
                    {
                        // A copy, so an item in two groups keeps each group's date.
                        PrecoFuturoTO to = (PrecoFuturoTO)preco.Clone();
                        to.DataVigencia = vigencia.DataVigencia;
                        listaPreco.Add(to);
                    }

                }
            }

            return listaPreco;
        }

        public void GeraHistoricoImportacao()
        {
            //Salva os arquivos em ARQHIST/ PASTA_TEMPORARIA/
            if (ArquivosImportacao.Count > 0)
            {
                // Copies the dictionary's paths into an array for SalvaArqHist.
                string[] arquivos = new string[ArquivosImportacao.Values.Count];
                ArquivosImportacao.Values.CopyTo(arquivos, 0);

                // The zip name adds the current day, month, year, hour and minute, so two runs in
                // the same minute share one name.
                string strArqZip = "IMP_EVLANIA_" + DateTime.Now.ToString("ddMMyyyy_HHmm");
                SalvaArqHist(arquivos, strArqZip);
            }
        }

        /// <summary>
        /// Files are copied into ARQHIST\&lt;pasta&gt; under the application path, the folder is
        /// zipped to a sibling .zip, and then the folder is deleted.
        /// </summary>
        private void SalvaArqHist(string[] arquivos, string pasta)
        {
            string pastaArqHist = Funcoes.GetAppPath() + @"ARQHIST\" + pasta;
            if (!Directory.Exists(pastaArqHist))
                Directory.CreateDirectory(pastaArqHist);

            foreach (string arq in arquivos)
            {
                // Files that ObtemDadosImportacao has already renamed to .BAK no longer exist at
                // these paths and are skipped.
                if (File.Exists(arq))
                    File.Copy(arq, Path.Combine(pastaArqHist, Path.GetFileName(arq)), true);
            }

            string originalFile = pastaArqHist;

            // A trailing backslash is removed so the zip sits beside the folder, for example
            // ARQHIST\X.zip and not ARQHIST\X\.zip.
            if (originalFile.EndsWith(@"\"))
                originalFile = originalFile.Remove(originalFile.Length - 1, 1);

            originalFile = originalFile + ".zip";

            ZipUtil.ZipFiles(pastaArqHist, originalFile, string.Empty, true, CompactacaoEnum.Normal, false);
            Directory.Delete(pastaArqHist, true);
        }

        public void GeraArquivoBAK()
        {
            if (ArquivosImportacao.Count > 0)
            {
                string[] arquivos = new string[ArquivosImportacao.Values.Count];
                ArquivosImportacao.Values.CopyTo(arquivos, 0);

                string strArqZip = "IMP_EVLANIA_" + DateTime.Now.ToString("ddMMyyyy_HHmm");
            }
        }

        /// <summary>
        /// The extension is replaced with .BAK, so a.txt becomes a.BAK.
        /// </summary>
        private void GeraArquivoBAK(string strArquivo)
        {
            FileInfo arqInfo = new FileInfo(strArquivo);
            string strArquivoBAK = arqInfo.FullName.Substring(0, arqInfo.FullName.LastIndexOf(arqInfo.Extension)) + ".BAK";

            try
            {
                // Any old .BAK is deleted first, because FileInfo.MoveTo throws when the target
                // already exists.
                if (File.Exists(strArquivoBAK))
                    File.Delete(strArquivoBAK);

                arqInfo.MoveTo(strArquivoBAK);
            }
            catch (Exception ex)
            {
                string strErro = "Erro ao mover arquivo para .BAK: " + arqInfo.FullName +
                    Environment.NewLine + "Erro: " + ex.Message +
                    Environment.NewLine + "Detalhes: " +
                    Environment.NewLine + META.NullAsString(ex.InnerException) +
                    Environment.NewLine + META.NullAsString(ex.StackTrace) +
                    Environment.NewLine + META.NullAsString(ex.StackTrace);

                // A failed move is logged and not rethrown, so ObtemDadosImportacao still returns
                // its data.
                LoggerApp.GeraLog(strErro, CategoriaLogAplicacao.Erro,false,true);
            }
        }

        /// <summary>
        /// Runs only when files were found. Reading EstadoImportNegocio here may create the state
        /// record if no earlier step did.
        /// </summary>
        public void AssociaDadosImportados()
        {
            if (ArquivosImportacao.Count > 0)
            {
                MetodosBD.AssociaDadosImportados(EstadoImportNegocio, this.NumeroUnidadeNegocio);
            }
        }

        #endregion
    }
}
