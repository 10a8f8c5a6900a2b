using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using Alnolor.Componentes.VO;
using Alnolor.Componentes.Exceptions;

namespace Alnolor.Componentes.Protocolos.CameraAnaliseJanela
{
    public class RepositorioImagensJanela
    {
        private string _diretorioParaMonitorar;
        /// <summary>
        /// Diretório da câmera a ser monitorado
        /// </summary>
        public string DiretorioParaMonitorar { get { return _diretorioParaMonitorar; } }
        private void SetDiretorioParaMonitorar(string d)
        { _diretorioParaMonitorar = d; }

        private string _diretorioParaMover;
        /// <summary>
        /// Diretório local a ser movida a imagem da janela analisada
        /// </summary>
        public string DiretorioParaMover { get { return _diretorioParaMover; } }
        private void SetDiretorioParaMover(string d)
        { _diretorioParaMover = d; }

        public RepositorioImagensJanela (string diretorioParaMonitorar, string diretorioParaMover)
        {
            SetDiretorioParaMonitorar(diretorioParaMonitorar);
            SetDiretorioParaMover(diretorioParaMover);
            ValidarArgumentosConstrutor();
        }

        #region Metodos Publicos
        /// <summary>
        /// Busca todas as imagens entre o período informado
        /// </summary>
        /// <param name="inicio">Data/Hora inicial</param>
        /// <param name="fim">Data/Hora final</param>
        /// <returns>Lista de imagens</returns>
        public IEnumerable<ImagemCameraPumatronix> RetornarImagensPorPeriodo(DateTime inicio, DateTime fim)
        {
            List<VO.ImagemCameraPumatronix> imagens = new List<VO.ImagemCameraPumatronix>();

            // Busca as imagens no diretório da câmera configurado
            foreach (string filename in Directory.GetFiles(DiretorioParaMonitorar))
            {
                FileInfo fileInfo = new FileInfo(filename);
                string[] nomeSeparado = Path.GetFileNameWithoutExtension(fileInfo.Name).Split('_');
                // Expects names like "X20190327185900_62_3": the first character before the
                // timestamp is skipped, then speed and sequence follow underscores.
                DateTime? dataTime = this.ConverterStringParaDatetime(nomeSeparado[0].Substring(1));
                
                // Caso a data/hora na imagem não for válida, não devolve na lista
                if (dataTime == null)
                {
                    // Files whose name has no valid timestamp are skipped, but a valid timestamp
                    // followed by a non-numeric or missing speed or sequence part makes int.Parse
                    // or the index throw for the whole search.
                    continue;
                }

                int velocidade = int.Parse(nomeSeparado[1]);
                int numeroSeq = int.Parse(nomeSeparado[2]);

                // Both bounds are inclusive and the timestamp has whole-second precision.
                if (dataTime >= inicio && dataTime <= fim)
                {
                    VO.ImagemCameraPumatronix imgPuma = new VO.ImagemCameraPumatronix(fileInfo.Name, dataTime.Value, numeroSeq, velocidade);
                    imagens.Add(imgPuma);
                }
            }

            if (imagens.Count == 0)
            {
                throw new AlnolorException("Nenhuma imagem no período informado.", 170003);
            }

            return imagens;
        }

        /// <summary>
        /// Tenta converter uma string para Datetime conforme o formato: YYYYmmDDhhMMss
        /// Ex. 20190327185900
        /// </summary>
        /// <param name="dataComoString">Data na string conforme formato pré-determinado</param>
        /// <returns>Data ajustada conforme a string informada</returns>
        private DateTime? ConverterStringParaDatetime(string dataComoString)
        {
            try
            {
                
                int ano = int.Parse(dataComoString.Substring(0, 4));
                int mes = int.Parse(dataComoString.Substring(4, 2));
                int dia = int.Parse(dataComoString.Substring(6, 2));

                int hora = int.Parse(dataComoString.Substring(8, 2));
                int min = int.Parse(dataComoString.Substring(10, 2));
                int seg = int.Parse(dataComoString.Substring(12, 2));

                return new DateTime(ano, mes, dia, hora, min, seg);
            }
            catch (Exception ex)
            {
                // Any parse failure, short string or out-of-range date or time yields null so the
                // caller can skip the file.
                return null;
            }
        }

        /// <summary>
        /// Move ou cria uma imagem no diretorio para mover
        /// </summary>
        /// <param name="imagem">Imagem para ser copiada para o diretório informado no constructor</param>
        /// <param name="nomeImagemGuardian">Novo nome da imagem que será movida para o diretório do Guardian</param>
        public void MoverImagem(ImagemCameraPumatronix imagem, string nomeImagemGuardian)
        {
            if (imagem == null)
            {
                throw new ArgumentException("Erro ao mover imagem. Imagem nula.");
            }

            // The file deleted is the destination under the original camera name, while the copy
            // is written under nomeImagemGuardian; overwrite=true replaces an existing file of
            // that new name.
            if (File.Exists(this.DiretorioParaMover + "\\" + imagem.NomeDoArquivo))
            {
                File.Delete(this.DiretorioParaMover + "\\" + imagem.NomeDoArquivo);
            }

            // Copies rather than moves, so the source stays behind to be filed by
            // MoverImagensParaPastaDoDia.
            File.Copy(this.DiretorioParaMonitorar + "\\" + imagem.NomeDoArquivo, this.DiretorioParaMover + "\\" + nomeImagemGuardian, true);

            Trace.TraceInformation("CG-83 Movida a imagem {0} para o diretorio destino", nomeImagemGuardian);
        }

        /// <summary>
        /// Valida os argumentos dos diretórios informados.
        /// </summary>
        private void ValidarArgumentosConstrutor ()
        {
            //  Verifica se o diretório é inválido
            if (DiretorioParaMonitorar.IndexOfAny(Path.GetInvalidPathChars()) != -1)
            {
                throw new ArgumentException("Caminho do diretório de imagens da câmera é inválido.");
            }
             
            // The watched folder must already exist, while the destination folder is created on
            // demand.
            if (!Directory.Exists(DiretorioParaMonitorar))
            {
                throw new ArgumentException("Diretório configurado para busca de imagens da câmera não existe.");
            }

            if (!Directory.Exists(DiretorioParaMover))
            {
                Directory.CreateDirectory(DiretorioParaMover);
            }
        }

        /// <summary>
        /// Move todas as imagens do diretório onde é tirado as fotos da câmera para uma pasta com Dia/Mes/Ano
        /// </summary>
        /// <param name="dataFimDaJanela">Data/Hora final da janela</param>
        public void MoverImagensParaPastaDoDia(DateTime dataFimDaJanela)
        {
            // Month and day are appended with zero padding, so 5 Nov 2019 gives
            // "Imagens_20191105"; the date is taken from dataFimDaJanela.
            string nomePasta = this.DiretorioParaMonitorar + "\\" + "Imagens_" + dataFimDaJanela.Year + dataFimDaJanela.Month.ToString("00") + dataFimDaJanela.Day.ToString("00");
            
            if (!Directory.Exists(nomePasta))
            {
                Directory.CreateDirectory(nomePasta);
            }

            // Busca as imagens no diretório da câmera configurado
            foreach (string filename in Directory.GetFiles(DiretorioParaMonitorar))
            {
                FileInfo fileInfo = new FileInfo(filename);
                // Selection uses the file's last access time rather than the timestamp in its
                // name; files accessed at or after the window end stay for later windows.
                if (fileInfo.LastAccessTime < dataFimDaJanela)
                {
                    // File.Move throws if a file of the same name is already in the day folder.
                    File.Move(fileInfo.FullName, nomePasta + "\\" + fileInfo.Name);
                }
            }
        }
        #endregion Metodos Publicos
    }
}
