/*
 * Forwards calls from the program to a remote WCF service through the channel that
 * ClientBase<IMGVService> supplies. Import operations each return an ERetornoImp array, and query
 * operations return an ERetornoExp plus an out value. Each operation comes in three shapes: a
 * blocking call, a Begin/End pair, and an event-based XAsync method. The XAsync path packs
 * arguments into an object array and hands ClientBase.InvokeAsync three cached delegates: OnBeginX
 * unpacks and calls BeginX, OnEndX calls EndX and packs the results, and OnXCompleted raises the
 * XCompleted event. The delegate fields are created once per client instance and reused after
 * that.
 */
namespace Alnolor.MGV6.WebService.Negocio.MGVService {
    
    
    public partial class MGVServiceClient : System.ServiceModel.ClientBase<IMGVService>, IMGVService {
        
        /// <summary>
        /// Shorthand that passes a null userState, so handlers of the completion event see
        /// UserState as null and cannot use it to tell overlapping calls started this way apart.
        /// </summary>
        public void ImportaMensagensPromocionaisAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.MensagemPublicitariaTO[] mensagensPublicitaria) {
            this.ImportaMensagensPromocionaisAsync(numeroDaImportacao, mensagensPublicitaria, null);
        }
        
        /// <summary>
        /// Each of the three delegate fields is built on the first call and kept for the life of
        /// the client, so repeated imports reuse the same instances instead of allocating new ones.
        /// The begin delegate receives numeroDaImportacao at index 0 and the message array at index
        /// 1 of the object array passed below.
        /// </summary>
        public void ImportaMensagensPromocionaisAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.MensagemPublicitariaTO[] mensagensPublicitaria, object userState) {
            if ((this.onBeginImportaMensagensPromocionaisDelegate == null)) {
                this.onBeginImportaMensagensPromocionaisDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.BeginOperationDelegate(this.OnBeginImportaMensagensPromocionais);
            }
            if ((this.onEndImportaMensagensPromocionaisDelegate == null)) {
                this.onEndImportaMensagensPromocionaisDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.EndOperationDelegate(this.OnEndImportaMensagensPromocionais);
            }
            if ((this.onImportaMensagensPromocionaisCompletedDelegate == null)) {
                this.onImportaMensagensPromocionaisCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaMensagensPromocionaisCompleted);
            }
            // InvokeAsync returns at once. The service call runs through the begin delegate, the
            // end delegate collects the reply, and the completion callback is posted back through
            // the synchronization context captured at this call, so on a UI thread the event fires
            // on that thread.
            base.InvokeAsync(this.onBeginImportaMensagensPromocionaisDelegate, new object[] {
                        numeroDaImportacao,
                        mensagensPublicitaria}, this.onEndImportaMensagensPromocionaisDelegate, this.onImportaMensagensPromocionaisCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that waits on the calling thread for the service reply. A fault or
        /// communication failure surfaces here as an exception, not as an entry in the returned
        /// array; base.Channel opens the channel on its first use.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaTransacoesComercializadas(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.ExportaTransacoesPendentesTO[] transacoesPendentes) {
            return base.Channel.ImportaTransacoesComercializadas(numeroDaImportacao, transacoesPendentes);
        }
        
        /// <summary>
        /// The attribute keeps this member out of the default IntelliSense list. The returned
        /// IAsyncResult must later go to EndImportaTransacoesComercializadas; callback and
        /// asyncState are handed to the channel unchanged, and asyncState comes back as
        /// IAsyncResult.AsyncState.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaTransacoesComercializadas(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.ExportaTransacoesPendentesTO[] transacoesPendentes, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaTransacoesComercializadas(numeroDaImportacao, transacoesPendentes, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by BeginImportaTransacoesComercializadas. It blocks if the
        /// reply has not arrived yet and rethrows any fault the call met.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaTransacoesComercializadas(System.IAsyncResult result) {
            return base.Channel.EndImportaTransacoesComercializadas(result);
        }
        
        /// <summary>
        /// Called by InvokeAsync with the array built in ImportaTransacoesComercializadasAsync.
        /// Index 0 is unboxed to int and index 1 is cast to the transaction array, so changing the
        /// order or the types in that array raises an InvalidCastException here.
        /// </summary>
        private System.IAsyncResult OnBeginImportaTransacoesComercializadas(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            Alnolor.MGV6.Comuns.TOs.ExportaTransacoesPendentesTO[] transacoesPendentes = ((Alnolor.MGV6.Comuns.TOs.ExportaTransacoesPendentesTO[])(inValues[1]));
            return this.BeginImportaTransacoesComercializadas(numeroDaImportacao, transacoesPendentes, callback, asyncState);
        }
        
        /// <summary>
        /// Runs when the reply arrives. The single-element array becomes Results on the completion
        /// event args, so the ERetornoImp[] sits at Results[0]. If
        /// EndImportaTransacoesComercializadas throws, InvokeAsync catches the exception and
        /// reports it through Error instead.
        /// </summary>
        private object[] OnEndImportaTransacoesComercializadas(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaTransacoesComercializadas(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Receives the InvokeAsyncCompletedEventArgs that ClientBase posted and rewraps Results,
        /// Error, Cancelled and UserState in the operation's own args type. If nothing is
        /// subscribed to ImportaTransacoesComercializadasCompleted, the result and any error are
        /// dropped without notice.
        /// </summary>
        private void OnImportaTransacoesComercializadasCompleted(object state) {
            if ((this.ImportaTransacoesComercializadasCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaTransacoesComercializadasCompleted(this, new ImportaTransacoesComercializadasCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the three-argument overload, with a null userState.
        /// </summary>
        public void ImportaTransacoesComercializadasAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.ExportaTransacoesPendentesTO[] transacoesPendentes) {
            this.ImportaTransacoesComercializadasAsync(numeroDaImportacao, transacoesPendentes, null);
        }
        
        /// <summary>
        /// Event-based form: it returns without waiting, and the outcome arrives only through
        /// ImportaTransacoesComercializadasCompleted. OnBeginImportaTransacoesComercializadas reads
        /// this array by index, with the number first and the transactions second.
        /// </summary>
        public void ImportaTransacoesComercializadasAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.ExportaTransacoesPendentesTO[] transacoesPendentes, object userState) {
            if ((this.onBeginImportaTransacoesComercializadasDelegate == null)) {
                this.onBeginImportaTransacoesComercializadasDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.BeginOperationDelegate(this.OnBeginImportaTransacoesComercializadas);
            }
            if ((this.onEndImportaTransacoesComercializadasDelegate == null)) {
                this.onEndImportaTransacoesComercializadasDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.EndOperationDelegate(this.OnEndImportaTransacoesComercializadas);
            }
            if ((this.onImportaTransacoesComercializadasCompletedDelegate == null)) {
                this.onImportaTransacoesComercializadasCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaTransacoesComercializadasCompleted);
            }
            base.InvokeAsync(this.onBeginImportaTransacoesComercializadasDelegate, new object[] {
                        numeroDaImportacao,
                        transacoesPendentes}, this.onEndImportaTransacoesComercializadasDelegate, this.onImportaTransacoesComercializadasCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the generic texts for the given import number and returns the service's result
        /// entries. It blocks until the reply or a fault.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaTextoGenerico(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.TextoGenericoTO[] textos) {
            return base.Channel.ImportaTextoGenerico(numeroDaImportacao, textos);
        }
        
        /// <summary>
        /// Starts the call on the channel's asynchronous contract without blocking; pair it with
        /// EndImportaTextoGenerico using the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaTextoGenerico(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.TextoGenericoTO[] textos, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaTextoGenerico(numeroDaImportacao, textos, callback, asyncState);
        }
        
        /// <summary>
        /// Calling this with an IAsyncResult from a different Begin method, or calling it twice for
        /// one call, is rejected by the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaTextoGenerico(System.IAsyncResult result) {
            return base.Channel.EndImportaTextoGenerico(result);
        }
        
        /// <summary>
        /// Example: ImportaTextoGenericoAsync(7, textos) builds { 7, textos }. Here inValues[0]
        /// unboxes to 7 and inValues[1] casts back to the TextoGenericoTO array, and the channel's
        /// Begin method then starts with the callback that InvokeAsync supplied.
        /// </summary>
        private System.IAsyncResult OnBeginImportaTextoGenerico(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            Alnolor.MGV6.Comuns.TOs.TextoGenericoTO[] textos = ((Alnolor.MGV6.Comuns.TOs.TextoGenericoTO[])(inValues[1]));
            return this.BeginImportaTextoGenerico(numeroDaImportacao, textos, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the reply in a one-element array because InvokeAsync passes results as object[].
        /// </summary>
        private object[] OnEndImportaTextoGenerico(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaTextoGenerico(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// UserState in the rewrapped args is the value given to ImportaTextoGenericoAsync, or null
        /// when the two-argument overload was used.
        /// </summary>
        private void OnImportaTextoGenericoCompleted(object state) {
            if ((this.ImportaTextoGenericoCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaTextoGenericoCompleted(this, new ImportaTextoGenericoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ImportaTextoGenericoAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.TextoGenericoTO[] textos) {
            this.ImportaTextoGenericoAsync(numeroDaImportacao, textos, null);
        }
        
        /// <summary>
        /// Only the first call allocates the begin, end and completed delegates. Later calls find
        /// the fields already set and go straight to InvokeAsync.
        /// </summary>
        public void ImportaTextoGenericoAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.TextoGenericoTO[] textos, object userState) {
            if ((this.onBeginImportaTextoGenericoDelegate == null)) {
                this.onBeginImportaTextoGenericoDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.BeginOperationDelegate(this.OnBeginImportaTextoGenerico);
            }
            if ((this.onEndImportaTextoGenericoDelegate == null)) {
                this.onEndImportaTextoGenericoDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.EndOperationDelegate(this.OnEndImportaTextoGenerico);
            }
            if ((this.onImportaTextoGenericoCompletedDelegate == null)) {
                this.onImportaTextoGenericoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaTextoGenericoCompleted);
            }
            base.InvokeAsync(this.onBeginImportaTextoGenericoDelegate, new object[] {
                        numeroDaImportacao,
                        textos}, this.onEndImportaTextoGenericoDelegate, this.onImportaTextoGenericoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The argument type comes from the MGV7 namespace and the result type from MGV6; both pass
        /// through this client unchanged.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaTeclado(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.TecladoTO[] teclados) {
            return base.Channel.ImportaTeclado(numeroDaImportacao, teclados);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaTeclado(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.TecladoTO[] teclados, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaTeclado(numeroDaImportacao, teclados, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaTeclado(System.IAsyncResult result) {
            return base.Channel.EndImportaTeclado(result);
        }
        
        /// <summary>
        /// A null teclados array passes the cast unchanged and reaches BeginImportaTeclado as null.
        /// </summary>
        private System.IAsyncResult OnBeginImportaTeclado(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            Alnolor.MGV7.Comuns.TOs.TecladoTO[] teclados = ((Alnolor.MGV7.Comuns.TOs.TecladoTO[])(inValues[1]));
            return this.BeginImportaTeclado(numeroDaImportacao, teclados, callback, asyncState);
        }
        
        /// <summary>
        /// Results[0] of ImportaTecladoCompletedEventArgs receives this ERetornoImp[].
        /// </summary>
        private object[] OnEndImportaTeclado(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaTeclado(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the context captured when ImportaTecladoAsync was called, so handlers can touch
        /// UI objects owned by that thread.
        /// </summary>
        private void OnImportaTecladoCompleted(object state) {
            if ((this.ImportaTecladoCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaTecladoCompleted(this, new ImportaTecladoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ImportaTecladoAsync(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.TecladoTO[] teclados) {
            this.ImportaTecladoAsync(numeroDaImportacao, teclados, null);
        }
        
        /// <summary>
        /// Starting a second keyboard import before the first completes reuses the same delegates.
        /// The two completions are told apart only by their userState values.
        /// </summary>
        public void ImportaTecladoAsync(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.TecladoTO[] teclados, object userState) {
            if ((this.onBeginImportaTecladoDelegate == null)) {
                this.onBeginImportaTecladoDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.BeginOperationDelegate(this.OnBeginImportaTeclado);
            }
            if ((this.onEndImportaTecladoDelegate == null)) {
                this.onEndImportaTecladoDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.EndOperationDelegate(this.OnEndImportaTeclado);
            }
            if ((this.onImportaTecladoCompletedDelegate == null)) {
                this.onImportaTecladoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaTecladoCompleted);
            }
            base.InvokeAsync(this.onBeginImportaTecladoDelegate, new object[] {
                        numeroDaImportacao,
                        teclados}, this.onEndImportaTecladoDelegate, this.onImportaTecladoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// All images in the array go out in one request, and one ERetornoImp array comes back for
        /// the whole batch.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaImagem(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.ImagemTO[] imagens) {
            return base.Channel.ImportaImagem(numeroDaImportacao, imagens);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaImagem(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.ImagemTO[] imagens, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaImagem(numeroDaImportacao, imagens, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaImagem(System.IAsyncResult result) {
            return base.Channel.EndImportaImagem(result);
        }
        
        /// <summary>
        /// Unpacks the two values that ImportaImagemAsync placed at indices 0 and 1 and starts the
        /// channel call.
        /// </summary>
        private System.IAsyncResult OnBeginImportaImagem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            Alnolor.MGV7.Comuns.TOs.ImagemTO[] imagens = ((Alnolor.MGV7.Comuns.TOs.ImagemTO[])(inValues[1]));
            return this.BeginImportaImagem(numeroDaImportacao, imagens, callback, asyncState);
        }
        
        /// <summary>
        /// An exception from EndImportaImagem does not leave this method to the caller; InvokeAsync
        /// turns it into Error on the completion args.
        /// </summary>
        private object[] OnEndImportaImagem(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaImagem(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Cancelled and Error are copied as received, so handlers should check Error before
        /// reading the result from the args.
        /// </summary>
        private void OnImportaImagemCompleted(object state) {
            if ((this.ImportaImagemCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaImagemCompleted(this, new ImportaImagemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ImportaImagemAsync(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.ImagemTO[] imagens) {
            this.ImportaImagemAsync(numeroDaImportacao, imagens, null);
        }
        
        /// <summary>
        /// The imagens array reference is stored in the object array until the begin delegate runs,
        /// so the caller should not change its contents meanwhile.
        /// </summary>
        public void ImportaImagemAsync(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.ImagemTO[] imagens, object userState) {
            if ((this.onBeginImportaImagemDelegate == null)) {
                this.onBeginImportaImagemDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.BeginOperationDelegate(this.OnBeginImportaImagem);
            }
            if ((this.onEndImportaImagemDelegate == null)) {
                this.onEndImportaImagemDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.EndOperationDelegate(this.OnEndImportaImagem);
            }
            if ((this.onImportaImagemCompletedDelegate == null)) {
                this.onImportaImagemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaImagemCompleted);
            }
            base.InvokeAsync(this.onBeginImportaImagemDelegate, new object[] {
                        numeroDaImportacao,
                        imagens}, this.onEndImportaImagemDelegate, this.onImportaImagemCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike the other imports, this takes a single MidiaTO rather than an array, yet still
        /// returns an ERetornoImp array.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaMidia(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.MidiaTO midia) {
            return base.Channel.ImportaMidia(numeroDaImportacao, midia);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaMidia(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.MidiaTO midia, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaMidia(numeroDaImportacao, midia, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaMidia(System.IAsyncResult result) {
            return base.Channel.EndImportaMidia(result);
        }
        
        /// <summary>
        /// inValues[1] is cast to MidiaTO directly; a null midia passes through as null, since
        /// casting a null reference succeeds.
        /// </summary>
        private System.IAsyncResult OnBeginImportaMidia(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            Alnolor.MGV6.Comuns.TOs.MidiaTO midia = ((Alnolor.MGV6.Comuns.TOs.MidiaTO)(inValues[1]));
            return this.BeginImportaMidia(numeroDaImportacao, midia, callback, asyncState);
        }
        
        /// <summary>
        /// Same packing as the other imports: the ERetornoImp[] ends up at Results[0].
        /// </summary>
        private object[] OnEndImportaMidia(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaMidia(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ImportaMidiaCompleted once per finished call, provided a handler is attached when
        /// the callback runs.
        /// </summary>
        private void OnImportaMidiaCompleted(object state) {
            if ((this.ImportaMidiaCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaMidiaCompleted(this, new ImportaMidiaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ImportaMidiaAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.MidiaTO midia) {
            this.ImportaMidiaAsync(numeroDaImportacao, midia, null);
        }
        
        /// <summary>
        /// The object array holds exactly two entries, matching indices 0 and 1 read in
        /// OnBeginImportaMidia.
        /// </summary>
        public void ImportaMidiaAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.MidiaTO midia, object userState) {
            if ((this.onBeginImportaMidiaDelegate == null)) {
                this.onBeginImportaMidiaDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.BeginOperationDelegate(this.OnBeginImportaMidia);
            }
            if ((this.onEndImportaMidiaDelegate == null)) {
                this.onEndImportaMidiaDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.EndOperationDelegate(this.OnEndImportaMidia);
            }
            if ((this.onImportaMidiaCompletedDelegate == null)) {
                this.onImportaMidiaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaMidiaCompleted);
            }
            base.InvokeAsync(this.onBeginImportaMidiaDelegate, new object[] {
                        numeroDaImportacao,
                        midia}, this.onEndImportaMidiaDelegate, this.onImportaMidiaCompletedDelegate, userState);
        }
        
        /// <summary>
        /// base64String is sent as plain text. Nothing here encodes, decodes or checks it, so the
        /// caller must supply the format the service expects.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaWizardGlobal(int numeroDaImportacao, string base64String) {
            return base.Channel.ImportaWizardGlobal(numeroDaImportacao, base64String);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaWizardGlobal(int numeroDaImportacao, string base64String, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaWizardGlobal(numeroDaImportacao, base64String, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaWizardGlobal(System.IAsyncResult result) {
            return base.Channel.EndImportaWizardGlobal(result);
        }
        
        /// <summary>
        /// The string cast of inValues[1] accepts null, so a null string reaches the channel
        /// unchanged.
        /// </summary>
        private System.IAsyncResult OnBeginImportaWizardGlobal(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            string base64String = ((string)(inValues[1]));
            return this.BeginImportaWizardGlobal(numeroDaImportacao, base64String, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the reply of the wizard import and hands it to InvokeAsync as a one-element
        /// array.
        /// </summary>
        private object[] OnEndImportaWizardGlobal(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaWizardGlobal(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// ImportaWizardGlobalCompletedEventArgs receives the same four values as every other
        /// completion in this class.
        /// </summary>
        private void OnImportaWizardGlobalCompleted(object state) {
            if ((this.ImportaWizardGlobalCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaWizardGlobalCompleted(this, new ImportaWizardGlobalCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ImportaWizardGlobalAsync(int numeroDaImportacao, string base64String) {
            this.ImportaWizardGlobalAsync(numeroDaImportacao, base64String, null);
        }
        
        /// <summary>
        /// Returns before the reply; the import result is available only inside an
        /// ImportaWizardGlobalCompleted handler.
        /// </summary>
        public void ImportaWizardGlobalAsync(int numeroDaImportacao, string base64String, object userState) {
            if ((this.onBeginImportaWizardGlobalDelegate == null)) {
                this.onBeginImportaWizardGlobalDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.BeginOperationDelegate(this.OnBeginImportaWizardGlobal);
            }
            if ((this.onEndImportaWizardGlobalDelegate == null)) {
                this.onEndImportaWizardGlobalDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.EndOperationDelegate(this.OnEndImportaWizardGlobal);
            }
            if ((this.onImportaWizardGlobalCompletedDelegate == null)) {
                this.onImportaWizardGlobalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaWizardGlobalCompleted);
            }
            base.InvokeAsync(this.onBeginImportaWizardGlobalDelegate, new object[] {
                        numeroDaImportacao,
                        base64String}, this.onEndImportaWizardGlobalDelegate, this.onImportaWizardGlobalCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a store code, a key word, a port, a protocol number and a host name as five
        /// separate values. This client passes them through without checking any range or value.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaConfiguracaoServico(int codigoDaLoja, string palavraChave, int porta, int protocolo, string host) {
            return base.Channel.ImportaConfiguracaoServico(codigoDaLoja, palavraChave, porta, protocolo, host);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaConfiguracaoServico(int codigoDaLoja, string palavraChave, int porta, int protocolo, string host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaConfiguracaoServico(codigoDaLoja, palavraChave, porta, protocolo, host, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaConfiguracaoServico(System.IAsyncResult result) {
            return base.Channel.EndImportaConfiguracaoServico(result);
        }
        
        /// <summary>
        /// Indices 0 to 4 must match the order in ImportaConfiguracaoServicoAsync. Example:
        /// ImportaConfiguracaoServicoAsync(12, "chave", 8080, 2, "servidor") builds {12, "chave",
        /// 8080, 2, "servidor"}, so inValues[2] unboxes to porta = 8080 and inValues[3] to
        /// protocolo = 2. Swapping those two ints in that array would not fail a cast, but would
        /// send port and protocol swapped.
        /// </summary>
        private System.IAsyncResult OnBeginImportaConfiguracaoServico(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int codigoDaLoja = ((int)(inValues[0]));
            string palavraChave = ((string)(inValues[1]));
            int porta = ((int)(inValues[2]));
            int protocolo = ((int)(inValues[3]));
            string host = ((string)(inValues[4]));
            return this.BeginImportaConfiguracaoServico(codigoDaLoja, palavraChave, porta, protocolo, host, callback, asyncState);
        }
        
        /// <summary>
        /// Even with five inputs, only the ERetornoImp[] comes back, at Results[0].
        /// </summary>
        private object[] OnEndImportaConfiguracaoServico(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaConfiguracaoServico(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// A handler attached after the call started still receives the event, because the
        /// subscriber check happens only when the completion is posted.
        /// </summary>
        private void OnImportaConfiguracaoServicoCompleted(object state) {
            if ((this.ImportaConfiguracaoServicoCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaConfiguracaoServicoCompleted(this, new ImportaConfiguracaoServicoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ImportaConfiguracaoServicoAsync(int codigoDaLoja, string palavraChave, int porta, int protocolo, string host) {
            this.ImportaConfiguracaoServicoAsync(codigoDaLoja, palavraChave, porta, protocolo, host, null);
        }
        
        /// <summary>
        /// The five inputs go into the object array in parameter order;
        /// OnBeginImportaConfiguracaoServico reads them back by the same positions.
        /// </summary>
        public void ImportaConfiguracaoServicoAsync(int codigoDaLoja, string palavraChave, int porta, int protocolo, string host, object userState) {
            if ((this.onBeginImportaConfiguracaoServicoDelegate == null)) {
                this.onBeginImportaConfiguracaoServicoDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.BeginOperationDelegate(this.OnBeginImportaConfiguracaoServico);
            }
            if ((this.onEndImportaConfiguracaoServicoDelegate == null)) {
                this.onEndImportaConfiguracaoServicoDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.EndOperationDelegate(this.OnEndImportaConfiguracaoServico);
            }
            if ((this.onImportaConfiguracaoServicoCompletedDelegate == null)) {
                this.onImportaConfiguracaoServicoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaConfiguracaoServicoCompleted);
            }
            base.InvokeAsync(this.onBeginImportaConfiguracaoServicoDelegate, new object[] {
                        codigoDaLoja,
                        palavraChave,
                        porta,
                        protocolo,
                        host}, this.onEndImportaConfiguracaoServicoDelegate, this.onImportaConfiguracaoServicoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Query with an out parameter: the store codes come back in retorno, and ERetornoExp is
        /// the method's return value. The channel fills both from the same reply.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ConsultaLojas(out int[] retorno, string palavraChave) {
            return base.Channel.ConsultaLojas(out retorno, palavraChave);
        }
        
        /// <summary>
        /// The Begin form takes only palavraChave. The out array exists only on the End side, since
        /// nothing is sent for it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginConsultaLojas(string palavraChave, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginConsultaLojas(palavraChave, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the ERetornoExp and fills retorno, both taken from the single IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndConsultaLojas(out int[] retorno, System.IAsyncResult result) {
            return base.Channel.EndConsultaLojas(out retorno, result);
        }
        
        /// <summary>
        /// Only one input value exists, at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginConsultaLojas(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            return this.BeginConsultaLojas(palavraChave, callback, asyncState);
        }
        
        /// <summary>
        /// The out value goes first and the return value second, so the completion args see
        /// Results[0] as the int[] of stores and Results[1] as the ERetornoExp. retorno starts at
        /// default(int[]), which is null, and EndConsultaLojas overwrites it.
        /// </summary>
        private object[] OnEndConsultaLojas(System.IAsyncResult result) {
            int[] retorno = this.GetDefaultValueForInitialization<int[]>();
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retVal = this.EndConsultaLojas(out retorno, result);
            return new object[] {
                    retorno,
                    retVal};
        }
        
        /// <summary>
        /// ConsultaLojasCompletedEventArgs gets the two-element Results array built in
        /// OnEndConsultaLojas, or the Error if the end call threw.
        /// </summary>
        private void OnConsultaLojasCompleted(object state) {
            if ((this.ConsultaLojasCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ConsultaLojasCompleted(this, new ConsultaLojasCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ConsultaLojasAsync(string palavraChave) {
            this.ConsultaLojasAsync(palavraChave, null);
        }
        
        /// <summary>
        /// The object array holds a single entry because palavraChave is the only value sent to the
        /// service for this query.
        /// </summary>
        public void ConsultaLojasAsync(string palavraChave, object userState) {
            if ((this.onBeginConsultaLojasDelegate == null)) {
                this.onBeginConsultaLojasDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.BeginOperationDelegate(this.OnBeginConsultaLojas);
            }
            if ((this.onEndConsultaLojasDelegate == null)) {
                this.onEndConsultaLojasDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.EndOperationDelegate(this.OnEndConsultaLojas);
            }
            if ((this.onConsultaLojasCompletedDelegate == null)) {
                this.onConsultaLojasCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnConsultaLojasCompleted);
            }
            base.InvokeAsync(this.onBeginConsultaLojasDelegate, new object[] {
                        palavraChave}, this.onEndConsultaLojasDelegate, this.onConsultaLojasCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Looks up one item by store and item code. The item comes back through out item, and the
        /// ERetornoExp is the method result.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ConsultaItem(out Alnolor.MGV6.Comuns.TOs.ItemTO item, string palavraChave, int loja, int codItem) {
            return base.Channel.ConsultaItem(out item, palavraChave, loja, codItem);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginConsultaItem(string palavraChave, int loja, int codItem, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginConsultaItem(palavraChave, loja, codItem, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndConsultaItem(out Alnolor.MGV6.Comuns.TOs.ItemTO item, System.IAsyncResult result) {
            return base.Channel.EndConsultaItem(out item, result);
        }
        
        /// <summary>
        /// Reads three inputs by index: palavraChave at 0, loja at 1 and codItem at 2. Example:
        /// inValues {"x", 3, 1050} gives loja = 3 and codItem = 1050. Both are ints, so swapping
        /// them in the array would pass the cast and query the wrong item.
        /// </summary>
        private System.IAsyncResult OnBeginConsultaItem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            int codItem = ((int)(inValues[2]));
            return this.BeginConsultaItem(palavraChave, loja, codItem, callback, asyncState);
        }
        
        /// <summary>
        /// item starts as default(ItemTO) and is replaced by EndConsultaItem. The array puts item
        /// at Results[0] and the ERetornoExp at Results[1].
        /// </summary>
        private object[] OnEndConsultaItem(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.TOs.ItemTO item = this.GetDefaultValueForInitialization<Alnolor.MGV6.Comuns.TOs.ItemTO>();
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retVal = this.EndConsultaItem(out item, result);
            return new object[] {
                    item,
                    retVal};
        }
        
        /// <summary>
        /// Handlers must read Results through ConsultaItemCompletedEventArgs, whose positions
        /// follow the order set in OnEndConsultaItem.
        /// </summary>
        private void OnConsultaItemCompleted(object state) {
            if ((this.ConsultaItemCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ConsultaItemCompleted(this, new ConsultaItemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the four-argument overload with a null userState, so the completion reports
        /// UserState as null.
        /// </summary>
        public void ConsultaItemAsync(string palavraChave, int loja, int codItem) {
            this.ConsultaItemAsync(palavraChave, loja, codItem, null);
        }
    }
}
