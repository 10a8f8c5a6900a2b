using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.Componentes.Exceptions;
using Alnolor.Componentes.Enum;

namespace Alnolor.Componentes.Protocolos.CameraAnaliseJanela
{
    /// <summary>
    /// Holds one time window and the image chosen from it; the window bounds are set relative to
    /// the current clock before ObterImagem is called.
    /// </summary>
    public class AnaliseJanela
    {
        #region Propriedades
        private DateTime _dataInicio;
        /// <summary>
        /// Data/Hora inicial da janela
        /// </summary>
        public DateTime DataInicio { get { return _dataInicio; } }
        private void SetDataInicio(DateTime d)
        { _dataInicio = d; }
        
        private DateTime _dataFim;
        /// <summary>
        /// Data/Hora final da janela
        /// </summary>
        public DateTime DataFim { get { return _dataFim; } }
        private void SetDataFim(DateTime d)
        { _dataFim = d; }

        private VO.ImagemCameraPumatronix _imagem;
        /// <summary>
        /// Imagem analisada
        /// </summary>
        public VO.ImagemCameraPumatronix Imagem { get { return _imagem; } }
        private void SetImagem(VO.ImagemCameraPumatronix d)
        { _imagem = d; }
        
        private RepositorioImagensJanela _repositorio;
        #endregion Propriedades

        #region Construtor
        public AnaliseJanela(RepositorioImagensJanela repositorio)
        {
            _repositorio = repositorio;
        }
        #endregion Construtor

        #region Métodos de Informações da Câmera
        internal IEnumerable<VO.ImagemCameraPumatronix> ObterImagensNaJanela ()
        {
            return _repositorio.RetornarImagensPorPeriodo(this.DataInicio, this.DataFim);
        }

        /// <summary>
        /// Obtém a imagem com menor velocidade ou de maior velocidade dentro da janela de tempo e move para o diretório do Guardian.
        /// </summary>
        /// <param name="tipoDisparo">Tipo de disparo a ser analisado</param>
        /// <param name="velocidade">Velocidade que sera aplicada a analise</param>
        /// <param name="nomeArquivo">O nome do arquivo que será salvo no local monitorado pelo Guardian</param>
        internal void ObterImagem(CameraTipoDeDisparo tipoDisparo, int velocidade, string nomeArquivo)
        {
            List<VO.ImagemCameraPumatronix> tempList = new List<VO.ImagemCameraPumatronix>();
            tempList.AddRange(this.ObterImagensNaJanela());

            switch (tipoDisparo)
            {
                case CameraTipoDeDisparo.Frontal:
                    // Min and Max throw on an empty list, but RetornarImagensPorPeriodo already
                    // throws 170003 when nothing falls in the window, so tempList is never empty
                    // here.
                    int imagemMaisBaixa = tempList.Min(x => x.Velocidade);
                    // The speed threshold is checked only against the lowest speed, so if that
                    // image is below it, no image is chosen even when faster ones qualify; two
                    // images tied at the minimum yield the first of them.
                    SetImagem(tempList.Where(x => x.Velocidade == imagemMaisBaixa && x.Velocidade >= velocidade).FirstOrDefault());
                    break;
                case CameraTipoDeDisparo.Traseiro:
                    int imagemMaisAlta = tempList.Max(x => x.Velocidade);
                    // Same rule for the rear trigger: only the highest speed is tested, and a tie
                    // at the maximum picks the first one.
                    SetImagem(tempList.Where(x => x.Velocidade == imagemMaisAlta && x.Velocidade >= velocidade).FirstOrDefault());
                    break;
            }

            // Also reached when tipoDisparo matches neither case, since Imagem then keeps its
            // previous value, which is null on a new instance.
            if (Imagem == null)
            {
                throw new AlnolorException("Câmera. Nenhuma imagem encontrada dentro do período informado.", 170004);
            }

            _repositorio.MoverImagem(this.Imagem, nomeArquivo);
            // Filing runs only after the copy, so the chosen image is still in the watched folder
            // when File.Copy reads it.
            _repositorio.MoverImagensParaPastaDoDia(this.DataFim);
        }

        internal void SetDataInicio (double milisegundos)
        {
            // Offsets are from DateTime.Now, so a negative value puts the bound in the past; e.g.
            // -3000 gives now minus 3 s.
            SetDataInicio(System.DateTime.Now.AddMilliseconds(milisegundos));
        }

        internal void SetDataFim(double milisegundos)
        {
            SetDataFim(System.DateTime.Now.AddMilliseconds(milisegundos));
        }
        #endregion Métodos de Informações da Câmera
    }
}
