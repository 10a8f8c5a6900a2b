/*
 * Writes a sequence of equal-size 24-bit bitmaps into an AVI video file through the Windows
 * AVIFile API. CriaArquivo opens the file, creates a video stream and a compressed stream over it,
 * sets the frame format and allocates one unmanaged frame buffer. AdicionaQuadro then copies each
 * bitmap into that buffer and writes it at the next frame index. FinalizaArquivo releases the
 * buffer and handles, and Dispose or the finalizer calls it before AVIFileExit, which balances the
 * AVIFileInit made in the constructor.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Drawing;
using System.Drawing.Imaging;

namespace Alnolor.Componentes.Utils
{
    /// <summary>
    /// Classe para criação de arquivos AVI (nesse formato não tem áudio embutido!)
    /// http://www.codeproject.com/csharp/avi_writer.asp?print=true
    /// </summary>
    public class AVIWriter : IDisposable
    {
        /// <summary>
        /// Native handles for the file, raw stream and compressed stream, plus the unmanaged frame
        /// buffer; IntPtr.Zero marks each as not held, which FinalizaArquivo and the size getters
        /// test.
        /// </summary>
        private IntPtr m_Avi = IntPtr.Zero;
        private IntPtr m_Stream = IntPtr.Zero;
        private IntPtr m_StreamCompress = IntPtr.Zero;
        private IntPtr m_FrameBuffer = IntPtr.Zero;
        

        /// <summary>
        /// Bytes per row in the frame buffer, width times 3 rounded up to a multiple of 4; set by
        /// CriaArquivo.
        /// </summary>
        private int m_Stride;
        /// <summary>
        /// Index the next frame is written at; reset to 0 by CriaArquivo and incremented after each
        /// successful write.
        /// </summary>
        private int m_CurrentFrame;
        private int m_Width;
        private int m_Height;
        /// <summary>
        /// Codec and frame rate are read only inside CriaArquivo, so changes apply to the next file
        /// created.
        /// </summary>
        private string m_Codec = "DIB ";
        private int m_FramesPerSecond = 25;

        /// <summary>
        /// Starts the AVIFile library for this instance; Dispose ends it with AVIFileExit.
        /// </summary>
        public AVIWriter() { Avi.AVIFileInit(); }

        /// <summary>
        /// Retorna o número do quadro atual
        /// </summary>
        public int PosicaoAtual { get { return m_CurrentFrame; } }

        /// <summary>
        /// Retorna a largura do vídeo
        /// </summary>
        public int Largura
        {
            get
            {
                // Width is reported only while the frame buffer is allocated, that is while a file
                // is open; otherwise 0.
                if (m_FrameBuffer != IntPtr.Zero) return m_Width;
                return 0;
            }
        }

        /// <summary>
        /// Retorna a altura do vídeo
        /// </summary>
        public int Altura
        {
            get
            {
                if (m_FrameBuffer != IntPtr.Zero) return m_Height;
                return 0;
            }
        }

        /// <summary>
        /// Codec em que o dispositivo de vídeo compacta e descompacta seus quadros (existem diversos)
        /// </summary>
        public string Codec
        {
            get { return m_Codec; }
            set { m_Codec = value; }
        }

        /// <summary>
        /// Qtde quadros em exibidos em 1 segundo
        /// </summary>
        public int QuadrosPorSegundo
        {
            get { return m_FramesPerSecond; }
            set { m_FramesPerSecond = value; }
        }

        /// <summary>
        /// Finalizer path: releases native resources without suppressing finalization.
        /// </summary>
        ~AVIWriter() { Dispose(false); }

        //Implements IDisposable
        public void Dispose() { Dispose(true); }


        /// <summary>
        /// Both Dispose and the finalizer come here; the flag only decides whether finalization is
        /// suppressed.
        /// </summary>
        protected virtual void Dispose(bool chamaGarbageCollector)
        {
            FinalizaArquivo();
            Avi.AVIFileExit();

            if (chamaGarbageCollector) { GC.SuppressFinalize(this); }


        }

        /// <summary>
        /// Cria o arquivo de vídeo
        /// </summary>
        /// <param name="caminho">Local e nome do arquivo a ser criado</param>
        /// <param name="largura">Largura do vídeo</param>
        /// <param name="altura">Altura do vídeo</param>
        public void CriaArquivo(string caminho, int largura, int altura)
        {
            // Releases any file already open, so one instance can create several files in turn.
            FinalizaArquivo();

            // Example: largura 101 gives 303 bytes, 303 % 4 = 3, so 1 byte is added for a 304-byte
            // row; largura 100 gives 300 with no padding.
            m_Stride = largura * 3;
            int pad = m_Stride % 4;
            if (pad != 0) { m_Stride += (4 - pad); }

            // Each native call returns nonzero on failure and throws here; handles already
            // obtained stay in the fields until the next FinalizaArquivo or Dispose.
            if (Avi.AVIFileOpen(out m_Avi, caminho, Avi.OpenFileMode.OF_WRITE | Avi.OpenFileMode.OF_CREATE, IntPtr.Zero) != 0) { throw new ApplicationException("Unable to open AVI file. It may be locked or in use."); }
            m_Width = largura;
            m_Height = altura;

            //Altera uma chave no registro diminuindo o tempo de decompressao do vídeo.
            RegistryKey parent = Registry.CurrentUser;
            // Opened writable under the current user; if the Level value exists and is not empty
            // it is overwritten with 0, and the key is closed whether or not it was changed.
            parent = parent.OpenSubKey(@"Software\Microsoft\Multimedia\Video Compression Manager\MSVC\Levels", true);
            if ((parent != null) && (parent.GetValue("Level") != null))
                {
                    if(parent.GetValue("Level").ToString() != string.Empty)
                    {
                        parent.SetValue("Level", 0);
                    }
                }
            if (parent != null) { parent.Close(); }

            //http://msdn.microsoft.com/en-us/library/dd317115(VS.85).aspx
            Avi.AVISTREAMINFOW avs = new Avi.AVISTREAMINFOW();
            avs.fccType = Avi.mmioFOURCC("vids");
            avs.fccHandler = Avi.mmioFOURCC(m_Codec);
            avs.dwScale = 1;
            // With dwScale 1 the default of 25 gives 25 frames per second.
            avs.dwRate = m_FramesPerSecond; //Taxa de quadros do arquivo em dwRate/dwScale
            // One buffer holds a whole padded frame: m_Stride bytes times altura rows.
            avs.dwSuggestedBufferSize = m_Stride * altura;
            if (Avi.AVIFileCreateStream(m_Avi, out m_Stream, ref avs) != 0) { throw new ApplicationException("Failed to create video stream! Is the codec installed?"); }

            //http://msdn.microsoft.com/en-us/library/dd743926(VS.85).aspx
            Avi.AVICOMPRESSOPTIONS avcs = new Avi.AVICOMPRESSOPTIONS();
            avcs.fccHandler = Avi.mmioFOURCC(m_Codec);
            if (Avi.AVIMakeCompressedStream(out m_StreamCompress, m_Stream, ref avcs, IntPtr.Zero) != 0) { throw new ApplicationException("Failed to create compressed stream! Is the codec installed?"); }

            //http://msdn.microsoft.com/en-us/library/dd183376(v=VS.85).aspx
            Avi.BITMAPINFOHEADER bi = new Avi.BITMAPINFOHEADER();
            bi.biSize = Marshal.SizeOf(bi.GetType());
            bi.biWidth = largura;
            // A positive height declares a bottom-up bitmap, which is why AdicionaQuadro copies
            // rows starting from the last one.
            bi.biHeight = altura;
            bi.biPlanes = 1;
            // 24 bits per pixel with no compression matches the Format24bppRgb lock and the
            // 3-bytes-per-pixel stride.
            bi.biBitCount = 24;
            bi.biCompression = 0;
            bi.biSizeImage = 0;
            if (Avi.AVIStreamSetFormat(m_StreamCompress, 0, ref bi, Marshal.SizeOf(bi.GetType())) != 0) { throw new ApplicationException("Failed to open stream! Is the codec installed?"); }

            // Allocated last, so a non-zero buffer means every earlier step succeeded; the width
            // and height getters rely on this.
            m_FrameBuffer = Marshal.AllocHGlobal(m_Stride * altura);

            m_CurrentFrame = 0;
        }

        /// <summary>
        /// Finaliza o arquivo de vídeo
        /// </summary>
        public void FinalizaArquivo()
        {
            // Released in reverse order of creation, each handle zeroed so a second call does
            // nothing.
            if (m_FrameBuffer != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(m_FrameBuffer);
                m_FrameBuffer = IntPtr.Zero;
            }
            if (m_StreamCompress != IntPtr.Zero)
            {
                Avi.AVIStreamRelease(m_StreamCompress);
                m_StreamCompress = IntPtr.Zero;
            }
            if (m_Stream != IntPtr.Zero)
            {
                Avi.AVIStreamRelease(m_Stream);
                m_Stream = IntPtr.Zero;
            }
            if (m_Avi != IntPtr.Zero)
            {
                Avi.AVIFileRelease(m_Avi);
                m_Avi = IntPtr.Zero;
            }
 
        }

        /// <summary>
        /// Adiciona um BitMap ao arquivo de vídeo em criação
        /// </summary>
        /// <param name="novoQuadro"></param>
        public void AdicionaQuadro(Bitmap novoQuadro)
        {
            // Frames must match the size given to CriaArquivo, since the buffer and stride were
            // computed from it.
            if (novoQuadro.Width != m_Width || novoQuadro.Height != m_Height) { throw new ApplicationException("New frame size does not match the size used to create stream"); }

            var bmpd = novoQuadro.LockBits(new Rectangle(0, 0, m_Width, m_Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

            Int32 wpStride = bmpd.Stride;
            Int32 abStride = m_Stride;
            // Starts at the bitmap's last row and walks upward while the buffer pointer walks
            // forward, turning the top-down bitmap into bottom-up order.
            IntPtr npStride = new IntPtr(bmpd.Scan0.ToInt64() + (long)wpStride * (m_Height - 1));
            IntPtr abUseage = m_FrameBuffer;
            byte[] linha = new byte[abStride];
            for (int ii = 0; ii < m_Height; ii++)
            {
                // Each row passes through the managed array, m_Stride bytes at a time.
                Marshal.Copy(npStride, linha, 0, abStride);
                Marshal.Copy(linha, 0, abUseage, abStride);
                abUseage = new IntPtr(abUseage.ToInt64() + abStride);
                npStride = new IntPtr(npStride.ToInt64() - wpStride);
            }

            // Unlocked before the write, since the pixel data now lives in the frame buffer.
            novoQuadro.UnlockBits(bmpd);

            // Writes one frame of m_Stride * m_Height bytes at index m_CurrentFrame; on failure
            // the counter is not advanced.
            if (Avi.AVIStreamWrite(m_StreamCompress, m_CurrentFrame, 1, m_FrameBuffer, m_Stride * m_Height, 0, IntPtr.Zero, IntPtr.Zero) != 0) { throw new ApplicationException("Failed to write altered frame! Is the codec installed?"); }

            m_CurrentFrame++;
        }
    }
}
