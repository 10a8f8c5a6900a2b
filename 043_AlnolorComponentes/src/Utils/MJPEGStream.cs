/*
 * Records an MJPEG HTTP stream to an AVI file for a fixed length of time. IniciaCaptura runs
 * CapturaVideo synchronously. CapturaVideo reads the multipart response into a buffer, cuts out
 * each JPEG between its start marker and the next boundary, decodes it and raises OnNovoQuadro.
 * The constructor subscribes MJPEGStream_OnNovoQuadro, which creates the AVIWriter from the first
 * frame's size and appends every frame. Errors go through InvocaErroCapturaVideo, which also sets
 * the cancel flag that ends the read loop; afterwards IniciaCaptura disposes the writer and either
 * deletes the file or raises OnCapturaPronta.
 */
namespace Alnolor.Componentes.Utils
{
    using Alnolor.Componentes.Delegates;
    using Alnolor.Componentes.Eventos;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Text;

    internal class MJPEGStream
    {

        private int _BytesRecebidos;
        public int BytesRecebidos
        {
            get { return _BytesRecebidos; }
            set { _BytesRecebidos = value; }
        }

        private int FQuadrosRecebidos;
        /// <summary>
        /// Reading returns the frames counted since the last read and resets the count to zero, so
        /// two reads in a row give the count and then 0.
        /// </summary>
        public int QuadrosRecebidos
        {
            get
            {
                int ret = FQuadrosRecebidos;
                FQuadrosRecebidos = 0;
                return ret;
            }
        }

        private string FUsuario;
        public string Usuario
        {
            get { return FUsuario; }
            set { FUsuario = value; }
        }

        private string FSenha;
        public string Senha
        {
            get { return FSenha; }
            set { FSenha = value; }
        }

        private int FTimeoutRequisicao;
        public int TimeoutRequisicao
        {
            get { return FTimeoutRequisicao; }
            set { FTimeoutRequisicao = value; }
        }

        private string FUrl;
        public string URL
        {
            get { return FUrl; }
            set { FUrl = value; }
        }

        private bool FUsaConeccaoDistinta;
        public bool ConeccaoDistinta
        {
            get { return FUsaConeccaoDistinta; }
            set { FUsaConeccaoDistinta = value; }
        }

        AVIWriter FAviWriter = null;
        string FArquivoDestino = null;
        // Flag que indica que houve erro na captura do vídeo
        private bool FSemSucesso = false;

        public MJPEGStream(String url, String arquivoDestino)
        {
            // Defaults are a separate connection group per instance and a 10000 ms request
            // timeout.
            this.FUsaConeccaoDistinta = true;
            this.FTimeoutRequisicao = 10000;
            this.FUrl = url;
            this.FArquivoDestino = arquivoDestino;
            this.OnNovoQuadro += new EventHandler(MJPEGStream_OnNovoQuadro);
        }

        void MJPEGStream_OnNovoQuadro(object sender, EventArgs eventArgs)
        {
            //Captura quadro
            try
            {
                // The clone is needed because CapturaVideo disposes the decoded bitmap as soon as
                // the event handlers return.
                Bitmap Quadro = (Bitmap)((NovoQuadroEvento)eventArgs).Quadro.Clone();

                if (FAviWriter == null)
                {
                    CriaAviWriter(Quadro);
                }

                FAviWriter.AdicionaQuadro(Quadro);
            }
            catch (System.ApplicationException exc)
            {
                InvocaErroCapturaVideo(new CapturaVideoErroEvento("Erro na captura, erro ao gravar novo frame."));
            }
        }

        /// <summary>
        /// Runs once, with the first frame, so that frame fixes the AVI dimensions. The frame rate
        /// is whatever QuadrosPorSegundo holds at that moment.
        /// </summary>
        private void CriaAviWriter(Bitmap image)
        {

            try
            {
                FAviWriter = new AVIWriter();       //Cria novo objeto para gravar os resultados do capturados
                FAviWriter.Codec = "DIB ";
                FAviWriter.QuadrosPorSegundo = this.FQuadrosPorSegundo;
                FAviWriter.CriaArquivo(FArquivoDestino, image.Width, image.Height);
            }
            catch (System.Exception exc)
            {
                this.InvocaErroCapturaVideo(new CriacaoVideoErroEvento("Erro na captura, erro ao gravar arquivo."));
            }
        }
        
        #region Eventos

        private int FQuadrosPorSegundo = 3;
        public int QuadrosPorSegundo
        {
            get { return FQuadrosPorSegundo; }
            set { FQuadrosPorSegundo = value; }
        }

        private int FTempoVideo = 5;
        public int TempoVideo
        {
            get { return FTempoVideo; }
            set { FTempoVideo = value; }
        }

        private bool _CapturaCancelada = false;

        /// <summary>
        /// Only sets the flag. The read loop checks it before each read, so a read already under
        /// way finishes first.
        /// </summary>
        private void CancelaCaptura()
        {
            _CapturaCancelada = true;
        }

        // Evento invocado quando um novo frame é recebido do streaming da câmera
        protected event EventHandler OnNovoQuadro;

        #endregion
        #region Implementação do Stream

        // Evento invocado quando ocorre algum erro durante a captura do vídeo
        internal event CameraErroDelegate OnErroCapturaVideo;

        // Evento invocado quando a captura é concluída e o vídeo está pronto para uso
        internal event EventHandler OnCapturaPronta;

        public void IniciaCaptura()
        {
            if (string.IsNullOrEmpty(FUrl))
                InvocaErroCapturaVideo(new CapturaVideoErroEvento("Erro na captura, url não foi fornecida."));

            CapturaVideo();

            if (FAviWriter != null)
                FAviWriter.Dispose();

            // The file is deleted only when the capture ended by cancellation and the file exists.
            // Cancellation covers any error sent through InvocaErroCapturaVideo, and also a stream
            // that ends before the time limit, because a zero-byte read sets the same flag.
            if (_CapturaCancelada && File.Exists(FArquivoDestino))
                File.Delete(FArquivoDestino);
            else
            {
                if (OnCapturaPronta != null)
                    OnCapturaPronta(this, new EventArgs());
            }
        }

        private void CapturaVideo()
        {
            HttpWebRequest httpWebRequest = null;
            WebResponse webResponse = null;
            Stream stream = null;
            byte[] boundary = null;
            int possivelEspacoDisponivelNoBufferParaBoundary = 0;
            int bytesDisponiveisNoBuffer = 0;
            int bytesUltimoBoundary = 0;
            int bytesInicioJPG = 0;

            try
            {
                // Cria a conexão HTTP GET
                httpWebRequest = (HttpWebRequest)WebRequest.Create(FUrl);
                httpWebRequest.Timeout = FTimeoutRequisicao;
                // Credentials are attached only when the user is non-empty and the password is
                // non-null.
                if (FUsuario != null && FSenha != null && FUsuario != String.Empty)
                {
                    httpWebRequest.Credentials = new NetworkCredential(FUsuario, FSenha);
                }

                if (FUsaConeccaoDistinta)
                {
                    // Each instance gets its own group name, so its long-running stream does not
                    // share pooled connections with other instances.
                    httpWebRequest.ConnectionGroupName = this.GetHashCode().ToString();
                }

                // Pega o response
                webResponse = httpWebRequest.GetResponse();
                // Verifica se stream está no formato mjpeg
                string contentType = webResponse.ContentType;

                // Only a multipart/x-mixed-replace response is read. For anything else the error
                // is raised and the request and response are released here; they are nulled so the
                // finally block skips them.
                if (contentType.IndexOf("multipart/x-mixed-replace") == -1)
                {
                    InvocaErroCapturaVideo(new CapturaVideoErroEvento("Erro na captura, ContentType do stream inválido."));

                    httpWebRequest.Abort();
                    httpWebRequest = null;
                    webResponse.Close();
                    webResponse = null;
                }
                else
                {
                    // Se estiver no formato mjpeg, configura o leitor da stream
                    string boundaryString = contentType.Substring(contentType.IndexOf("boundary=", 0) + "boundary=".Length);
                    // The boundary is everything after "boundary=" in the content type, searched
                    // for as ASCII bytes.
                    ASCIIEncoding encoding = new ASCIIEncoding();
                    boundary = encoding.GetBytes(boundaryString);
                    int tamanhoBoundary = boundary.Length;
                    stream = webResponse.GetResponseStream();
                    // Seta o tempo máximo para captura
                    TimeSpan tempoMaximoCaptura = new TimeSpan(0, 0, FTempoVideo);
                    // TempoVideo is in seconds. With the default of 5, the loop stops once 5 s
                    // have passed from this point, checked before each read.
                    DateTime tempoInicioCaptura = DateTime.Now;

                    // 512 KiB work buffer. jpeg holds the JPEG start-of-image marker FF D8
                    // followed by FF, which marks where a frame begins.
                    byte[] buffer = new byte[524288];
                    byte[] jpeg = { 0xff, 0xd8, 0xff };
                    bool buscaInicioDoJPG = true;

                    // Reseta os contadores
                    _CapturaCancelada = false;
                    FQuadrosRecebidos = 0;
                    BytesRecebidos = 0;
                    // Lê até o final a duração do vídeo ou até o limite de tempo de captura ser alcançado.
                    while (!_CapturaCancelada && (DateTime.Now.Subtract(tempoInicioCaptura) < tempoMaximoCaptura))
                    {

                        // Esvazia o buffer quando este estiver perto do final.
                        if (bytesDisponiveisNoBuffer > 523264)
                        {
                            // 523264 is 524288 − 1024, so after this reset the next read of up to
                            // 1024 bytes always fits. Any partial frame in the buffer is dropped,
                            // and the JPEG search starts again.
                            possivelEspacoDisponivelNoBufferParaBoundary = 0;
                            bytesUltimoBoundary = 0;
                            bytesDisponiveisNoBuffer = 0;
                            buscaInicioDoJPG = true;
                        }

                        // Lê os bytes do stream
                        int bytesLidosNaIteracao = stream.Read(buffer, bytesDisponiveisNoBuffer, 1024);

                        // Read returns 0 only at the end of the stream, which ends the loop
                        // through the cancel flag.
                        if (bytesLidosNaIteracao == 0)
                            _CapturaCancelada = true;
                        else
                        {
                            // possivelEspacoDisponivelNoBufferParaBoundary is where the next
                            // search starts, and bytesUltimoBoundary is the number of bytes from
                            // there to the end of the data. Both move forward together with each
                            // read.
                            bytesDisponiveisNoBuffer = bytesDisponiveisNoBuffer + bytesLidosNaIteracao; ;
                            bytesUltimoBoundary = bytesUltimoBoundary + bytesLidosNaIteracao;
                            BytesRecebidos = BytesRecebidos + bytesLidosNaIteracao;

                            // Enquato não encontra inicio do jpg, procura por ele.
                            if (buscaInicioDoJPG)
                            {
                                // The result is used as an absolute index in buffer, with -1
                                // meaning not found.
                                bytesInicioJPG = ArquivoUtils.Posicao(buffer, jpeg, possivelEspacoDisponivelNoBufferParaBoundary, bytesUltimoBoundary);

                                // When nothing is found the start stays where it was. The next
                                // pass rescans those bytes plus the new ones, so a marker split
                                // across two reads is still found.
                                if (bytesInicioJPG != -1)
                                {
                                    // Encontrou inicio do JPG, passa a buscar o final
                                    possivelEspacoDisponivelNoBufferParaBoundary = bytesInicioJPG;
                                    // From here the search window begins at the JPEG start and
                                    // covers all the data after it.
                                    bytesUltimoBoundary = bytesDisponiveisNoBuffer - possivelEspacoDisponivelNoBufferParaBoundary;
                                    buscaInicioDoJPG = false;
                                }
                                else
                                {
                                    // Nada encontrado, move o ponteiro possivelEspacoDisponivelNoBufferParaBoundary no buffer ate o ultimo ponto no bytes
                                    possivelEspacoDisponivelNoBufferParaBoundary = bytesDisponiveisNoBuffer - bytesUltimoBoundary;
                                }
                            }
                            else
                            {
                                // Se encontrou o inicio, procura o final
                                while (!buscaInicioDoJPG && !(bytesUltimoBoundary < tamanhoBoundary))
                                {

                                    // Procura
                                    int pos = ArquivoUtils.Posicao(buffer, boundary, possivelEspacoDisponivelNoBufferParaBoundary, bytesUltimoBoundary);
                                    // Searching continues only while at least one full boundary
                                    // length of unsearched data remains. A match at pos ends the
                                    // current frame.
                                    if (pos != -1)
                                    {
                                        // Se encontrou...
                                        possivelEspacoDisponivelNoBufferParaBoundary = pos;
                                        bytesUltimoBoundary = bytesDisponiveisNoBuffer - possivelEspacoDisponivelNoBufferParaBoundary;

                                        //Indica um novo quadro recebido
                                        FQuadrosRecebidos++;

                                        // Notifica listeners que um novo quadro foi recebido
                                        if (OnNovoQuadro != null)
                                        {
                                            // The frame is the bytes from the JPEG start up to
                                            // pos, decoded with Image.FromStream and disposed once
                                            // the handlers return.
                                            Bitmap novoQuadro = (Bitmap)Image.FromStream(new MemoryStream(buffer, bytesInicioJPG, pos - bytesInicioJPG));
                                            OnNovoQuadro(this, new NovoQuadroEvento(novoQuadro));
                                            novoQuadro.Dispose();
                                            novoQuadro = null;
                                        }

                                        // Move o ponteiro
                                        possivelEspacoDisponivelNoBufferParaBoundary = pos + tamanhoBoundary;
                                        // The data after the boundary is moved to the front of the
                                        // buffer, and the next JPEG search starts at index 0. For
                                        // example, with 9000 bytes held and a 20-byte boundary
                                        // found at 6000, 2980 bytes move to index 0.
                                        bytesUltimoBoundary = bytesDisponiveisNoBuffer - possivelEspacoDisponivelNoBufferParaBoundary;

                                        // Limpa o buffer, pois já foi processado
                                        Array.Copy(buffer, possivelEspacoDisponivelNoBufferParaBoundary, buffer, 0, bytesUltimoBoundary);
                                        bytesDisponiveisNoBuffer = bytesUltimoBoundary;
                                        possivelEspacoDisponivelNoBufferParaBoundary = 0;
                                        //Indica uma nova busca pelos jpegs
                                        buscaInicioDoJPG = true;
                                    }
                                    else
                                    {
                                        // Nada encontrado, move o ponteiro para o final do buffer com o total de bytes no boundary.
                                        bytesUltimoBoundary = tamanhoBoundary - 1;
                                        // Keeps the last tamanhoBoundary − 1 bytes for the next
                                        // search, so a boundary split across reads is found. With
                                        // a 10-byte boundary and 5000 bytes held, the search
                                        // resumes at 4991 over 9 bytes, which also ends this loop
                                        // until more data arrives.
                                        possivelEspacoDisponivelNoBufferParaBoundary = bytesDisponiveisNoBuffer - bytesUltimoBoundary;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                // Any failure, such as a timeout in GetResponse or undecodable frame data, is
                // reported as one generic capture error.
                InvocaErroCapturaVideo(new CapturaVideoErroEvento("Erro na captura."));
            }
            finally
            {
                // Runs on every exit. Whatever was not already released and nulled is aborted or
                // closed here.
                if (httpWebRequest != null)
                {
                    httpWebRequest.Abort();
                    httpWebRequest = null;
                }
                if (stream != null)
                {
                    stream.Close();
                    stream = null;
                }
                if (webResponse != null)
                {
                    webResponse.Close();
                    webResponse = null;
                }
            }
        }

        /// <summary>
        /// OnErroCapturaVideo is raised at most once per instance, because FSemSucesso is never
        /// reset, and only when a handler is attached. The capture is cancelled in every case.
        /// </summary>
        private void InvocaErroCapturaVideo(CameraErroEvento eventArgs)
        {
            if (!FSemSucesso && OnErroCapturaVideo != null)
            {
                FSemSucesso = true;
                OnErroCapturaVideo(this, eventArgs);
            }
            CancelaCaptura();
        }

        #endregion
    }
}
