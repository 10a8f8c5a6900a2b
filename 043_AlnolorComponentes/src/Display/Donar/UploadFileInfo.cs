/*
 * Tracks the state of one file upload: path, hash, progress text, open stream, file type and send
 * flags. It closes the stream once, whether disposed directly or by the finalizer.
 */
namespace Alnolor.Componentes.Display.Donar {
    using System.IO;
    using Alnolor.Componentes.Enum;

    public class UploadFileInfo: System.IDisposable {

        public string path;
        public string md5;
        public string progress;
        public FileStream fs;
        public EnumDonarHFileType type;
        public bool isSending;
        public bool hasFinished;

        private bool disposed;

        public UploadFileInfo() {
            this.isSending = false;
            this.hasFinished = false;
            this.path = this.md5 = string.Empty;
            // Progress is kept as display text, so it starts as "0%" rather than a number.
            this.progress = "0%";
            this.fs = null;
            this.type = EnumDonarHFileType.kauto;
        }

        ~UploadFileInfo() {
            this.Dispose();
        }

        public void Dispose() {

            // The flag stops a second Dispose call, such as the finalizer's after a direct call,
            // from closing the stream again.
            if(this.disposed) return;
            this.disposed = true;
            System.GC.SuppressFinalize(this);
            if(this.fs != null) {
                this.fs.Close();
            }
        }

    }

}
