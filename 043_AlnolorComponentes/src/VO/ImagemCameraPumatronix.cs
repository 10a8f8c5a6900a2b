using System;

namespace Alnolor.Componentes.VO
{
    /// <summary>
    /// Classe para controle das imagens capturadas pela Camera Pumatronix
    /// </summary>
    public class ImagemCameraPumatronix
    {
        #region Atributos

        /// <summary>
        /// Setters are private, so values can only be set through the constructors.
        /// </summary>
        private int m_NumeroNoDisparo;
        private int m_Sequencial;
        private string m_NomeDoArquivo;
        private DateTime m_DataDoArquivo;

        #endregion
        #region Construtores

        /// <summary>
        /// Construtor padrão
        /// </summary>
        /// <param name="nomeDoArquivo">String com o nome do arquivo da imagem (OBRIGATÓRIO)</param>
        /// <param name="dataDoArquivo">DateTime com a data do arquivo (OBRIGATÓRIO)</param>
        public ImagemCameraPumatronix(string nomeDoArquivo, DateTime dataDoArquivo)
        {
            // Neither parameter is checked; a null file name is kept as is.
            NomeDoArquivo = nomeDoArquivo;
            DataDoArquivo = dataDoArquivo;
        }

        /// <summary>
        /// Construtor opcional
        /// </summary>
        /// <param name="nomeDoArquivo">String com o nome do arquivo da imagem (OBRIGATÓRIO)</param>
        /// <param name="dataDoArquivo">DateTime com a data do arquivo (OBRIGATÓRIO)</param>
        /// <param name="sequencial">Sequencial da imagem no disparo</param>
        /// <param name="numeroNoDisparo">Número do disparo</param>
        public ImagemCameraPumatronix(string nomeDoArquivo, DateTime dataDoArquivo, int sequencial, int numeroNoDisparo)
        {
            NomeDoArquivo = nomeDoArquivo;
            DataDoArquivo = dataDoArquivo;
            Sequencial = sequencial;
            NumeroNoDisparo = numeroNoDisparo;
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Número do disparo. Ex. Caminhão na Balança 1, o número do disparo do caminhão é 1.
        /// </summary>
        public int NumeroNoDisparo
        {
            get { return m_NumeroNoDisparo; }
            private set { m_NumeroNoDisparo = value; }
        }

        /// <summary>
        /// Número incremental da imagem capturada no momento do disparo.
        /// </summary>
        public int Sequencial
        {
            get { return m_Sequencial; }
            private set { m_Sequencial = value; }
        }

        /// <summary>
        /// Nome do arquivo
        /// </summary>
        public string NomeDoArquivo
        {
            get { return m_NomeDoArquivo; }
            private set { m_NomeDoArquivo = value; }
        }

        /// <summary>
        /// Data do arquivo
        /// </summary>
        public DateTime DataDoArquivo
        {
            get { return m_DataDoArquivo; }
            private set { m_DataDoArquivo = value; }
        }

        #endregion
    }
}
