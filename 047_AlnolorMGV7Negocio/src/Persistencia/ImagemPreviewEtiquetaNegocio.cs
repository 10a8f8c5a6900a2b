/*
 * Keeps label preview images in the database, one record per label number, each with a CRC hash so
 * unchanged images are not written again. Rows from the queries are mapped into
 * ImagemPreviewEtiquetaTO, and saving goes through the inherited Salva, which takes its values
 * from that same object through ObtemParametros. A static migration path looks for image files in
 * a shared data folder, parses the label number from each file name, saves images not yet stored
 * and deletes the files. Before any Salva, callers set ImagemPreviewEtiquetaTO and NovoRegistro.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using cloud.zalvivik.comuns.portable.Static;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class ImagemPreviewEtiquetaNegocio : AbstractNegocio, IImagemPreviewEtiquetaNegocio
    {
        /// <summary>
        /// Subfolder of the shared data area where the loose image files are kept; both static
        /// methods build the same path from it.
        /// </summary>
        private const string NOME_PASTA_IMAGENS_PREVIEW_ETIQUETA = "Etiquetas";

        public ImagemPreviewEtiquetaTO ImagemPreviewEtiquetaTO { get; set; }

        public ImagemPreviewEtiquetaNegocio()
        {
            NumeroUnidadeNegocio = -1;
            // The base class uses Tabela and Chave for its queries, and AtualizaDados reads the
            // key column named by Chave.
            Tabela = "tbImagemPreviewEtiqueta";
            Chave = "IET_ID";
            ImagemPreviewEtiquetaTO = new ImagemPreviewEtiquetaTO();
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row is used; an empty result resets the object through LimpaCampos.
            if (dados.Tables[0].Rows.Count > 0)
            {
                var dataRow = dados.Tables[0].Rows[0];
                ImagemPreviewEtiquetaTO = MontaTO(dataRow);
                Codigo = dataRow[Chave].ToString();
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        public override void LimpaCampos()
        {
            ImagemPreviewEtiquetaTO = new ImagemPreviewEtiquetaTO();
            ChamaEventoDadoAtualizado();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            var parametros = new SqlParameter[5];
            int i = 0;
            // Every value comes from the current ImagemPreviewEtiquetaTO, so it must be filled
            // before Salva is called.
            parametros[i++] = new SqlParameter("@IET_ID", ImagemPreviewEtiquetaTO.Codigo);
            parametros[i++] = new SqlParameter("@ETQ_NUMERO", ImagemPreviewEtiquetaTO.NumeroEtiqueta);
            parametros[i++] = new SqlParameter("@IET_HASH", ImagemPreviewEtiquetaTO.Hash);
            parametros[i++] = new SqlParameter("@IET_IMAGEM", ImagemPreviewEtiquetaTO.Imagem);
            parametros[i++] = new SqlParameter("@IET_DATA", ImagemPreviewEtiquetaTO.Data);
            return parametros;
        }

        private SqlParameter[] ObtemParametroNumeroEtiqueta(int numeroEtiqueta)
        {
            return new SqlParameter[] { new SqlParameter("@ETQ_NUMERO", numeroEtiqueta) };
        }

        private ImagemPreviewEtiquetaTO MontaTO(DataRow dataRow)
        {
            var imagemPreviewEtiquetaTO = new ImagemPreviewEtiquetaTO();
            imagemPreviewEtiquetaTO.Codigo = Convert.ToInt32(dataRow["IET_ID"]);
            imagemPreviewEtiquetaTO.NumeroEtiqueta = Convert.ToInt32(dataRow["ETQ_NUMERO"]);
            imagemPreviewEtiquetaTO.Hash = dataRow["IET_HASH"].ToString();
            imagemPreviewEtiquetaTO.Data = Convert.ToDateTime(dataRow["IET_DATA"]);
            // The image column is optional so that rows from selecionarDadosSemImagem can still be
            // mapped; Imagem is then left unset.
            if (dataRow.Table.Columns.Contains("IET_IMAGEM"))
            {
                imagemPreviewEtiquetaTO.Imagem = (byte[])dataRow["IET_IMAGEM"];
            }
            return imagemPreviewEtiquetaTO;
        }

        public string RecuperaHashImagemEtiqueta(int numeroEtiqueta)
        {
            var dataSet = Seleciona("selecionarHashPorEtiqueta", ObtemParametroNumeroEtiqueta(numeroEtiqueta));
            // Returns null when no row matches or when the result has no hash column.
            if (dataSet.Tables[0].Rows.Count > 0 && dataSet.Tables[0].Columns.Contains("IET_HASH"))
            {
                return dataSet.Tables[0].Rows[0]["IET_HASH"].ToString();
            }
            return null;
        }

        public ImagemPreviewEtiquetaTO RecuperaImagemPreviewEtiqueta(int numeroEtiqueta)
        {
            var dataSet = Seleciona("selecionarPorEtiqueta", ObtemParametroNumeroEtiqueta(numeroEtiqueta));
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                return MontaTO(dataSet.Tables[0].Rows[0]);
            }
            return null;
        }

        public List<ImagemPreviewEtiquetaTO> RecuperaHashDeTodasAsEtiquetas()
        {
            // The migration uses this list only to learn which label numbers already have a
            // record, so the image bytes are not loaded.
            var dataSet = Seleciona("selecionarDadosSemImagem");
            var imagensPreviewEtiqueta = new List<ImagemPreviewEtiquetaTO>();
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    imagensPreviewEtiqueta.Add(MontaTO(dataRow));
                }
            }
            return imagensPreviewEtiqueta;
        }

        public bool VerificaExistenciaTabela()
        {
            var dataSet = Seleciona("selecionaExisteRegistrosNaTabela");
            // True when the query returns at least one row.
            return dataSet.Tables[0].Rows.Count > 0;
        }

        public static bool VerificaNecessidadeAtualizacaoImagensPreviewEtiquetas()
        {
            try
            {
                string caminhoPasta = Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), NOME_PASTA_IMAGENS_PREVIEW_ETIQUETA);
                // A missing folder means there is nothing to migrate; any exception is logged and
                // also reported as false.
                if (!Directory.Exists(caminhoPasta))
                {
                    return false;
                }

                // GetFiles returns full paths, so "ET-" is matched against the whole path, not
                // only the file name.
                return Directory.GetFiles(caminhoPasta).Any(arquivo => arquivo.Contains("ET-"));
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, typeof(ImagemPreviewEtiquetaNegocio).Name, MethodBase.GetCurrentMethod().Name, true, true);
                return false;
            }
        }

        public static void MoveImagensPreviewEtiquetaParaBancoDeDados()
        {
            using (ImagemPreviewEtiquetaNegocio imagemPreviewEtiquetaNegocio = new ImagemPreviewEtiquetaNegocio())
            {
                string caminhoPasta = Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), NOME_PASTA_IMAGENS_PREVIEW_ETIQUETA);
                // Every file in the folder is processed, whether or not its name contains "ET-";
                // the stored label numbers are loaded once and reused for all files.
                var arquivos = Directory.GetFiles(caminhoPasta);
                var hashDasImagensEmBanco = imagemPreviewEtiquetaNegocio.RecuperaHashDeTodasAsEtiquetas();
                // Directory.Delete without recursion needs an empty folder, so the folder is
                // deleted only when every file was saved or discarded; one failure keeps the
                // folder and its remaining files.
                bool remover = true;
                foreach (string arquivo in arquivos)
                {
                    if (!imagemPreviewEtiquetaNegocio.MoveImagemParaBanco(arquivo, hashDasImagensEmBanco))
                    {
                        remover = false;
                    }
                }
                if (remover)
                {
                    Directory.Delete(caminhoPasta);
                }
            }
        }

        private bool MoveImagemParaBanco(string arquivo, List<ImagemPreviewEtiquetaTO> hashDasImagensEmBanco)
        {
            try
            {
                string nomeArquivo = Path.GetFileName(arquivo);
                // Characters 3 to 7 of the name hold the label number: for "ET-00042.bmp",
                // Substring(3, 5) gives "00042", which parses to 42. A name that is too short or
                // not numeric there throws and ends in false.
                int numeroEtiqueta = int.Parse(nomeArquivo.Substring(3, 5));
                // When the label already has a record, the file is deleted without comparing its
                // contents with the stored image.
                if (hashDasImagensEmBanco.Any(e => e.NumeroEtiqueta == numeroEtiqueta))
                {
                    File.Delete(arquivo);
                    return true;
                }

                byte[] imagem = File.ReadAllBytes(arquivo);
                // The CRC is stored as the hash that SalvaImagemPreviewEtiqueta later compares.
                string hash = MetodosShared.CalculaCRCByteArray(imagem);

                var imagemPreviewEtiqueta = new ImagemPreviewEtiquetaTO
                {
                    NumeroEtiqueta = numeroEtiqueta,
                    Hash = hash,
                    Imagem = imagem,
                    Data = DateTime.Now,
                };

                // The same instance is reused for every file, so each call replaces the object
                // that Salva reads.
                ImagemPreviewEtiquetaTO = imagemPreviewEtiqueta;
                NovoRegistro = true;
                Salva();
                // The file is deleted only after Salva returns; if Salva throws, the file stays
                // and the method returns false.
                File.Delete(arquivo);
                return true;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, typeof(ImagemPreviewEtiquetaNegocio).Name.ToString(), MethodBase.GetCurrentMethod().Name, true, true);
                return false;
            }
        }

        public bool SalvaImagemPreviewEtiqueta(int numeroEtiqueta, byte[] imagem)
        {
            // This lookup brings back the full row, image included, but only its hash and Codigo
            // are used.
            var imagemPreviewEtiquetaExistente = RecuperaImagemPreviewEtiqueta(numeroEtiqueta);
            string hash = MetodosShared.CalculaCRCByteArray(imagem);

            // An identical hash returns false with no write, so true means a record was inserted
            // or updated.
            if (imagemPreviewEtiquetaExistente != null && imagemPreviewEtiquetaExistente.Hash == hash)
            {
                return false;
            }

            var imagemPreviewEtiqueta = new ImagemPreviewEtiquetaTO
            {
                NumeroEtiqueta = numeroEtiqueta,
                Hash = hash,
                Imagem = imagem,
                Data = DateTime.Now,
            };

            this.ImagemPreviewEtiquetaTO = imagemPreviewEtiqueta;
            this.NovoRegistro = true;

            // For an existing label, keeping its Codigo and clearing NovoRegistro turns the save
            // into an update of that record, with a new image, hash and date.
            if (imagemPreviewEtiquetaExistente != null)
            {
                this.NovoRegistro = false;
                imagemPreviewEtiqueta.Codigo = imagemPreviewEtiquetaExistente.Codigo;
            }

            this.Salva();
            return true;
        }
    }
}
