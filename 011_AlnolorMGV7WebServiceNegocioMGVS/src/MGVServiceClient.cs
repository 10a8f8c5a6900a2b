/*
 * A client proxy for the IMGVService contract. Each import operation sends an import number and an
 * array of records and gets back an ERetornoImp array; Help takes no arguments and returns a
 * string. Every operation can be called three ways: synchronously through base.Channel, through a
 * Begin/End pair that forwards to the channel's asynchronous pattern, or through an event-based
 * XAsync method. On the event-based path, XAsync caches three delegates and passes them, with its
 * arguments packed into an object array, to ClientBase.InvokeAsync. The begin adapter then unpacks
 * the arguments and calls BeginX, the end adapter wraps EndX's result, and the completion handler
 * raises the XCompleted event.
 */
namespace Alnolor.MGV7.WebService.Negocio.MGVService {
    using Alnolor.MGV7.Comuns.EntidadesImportacao;
    using Alnolor.MGV7.Comuns.TOs;
    
    
    public partial class MGVServiceClient : System.ServiceModel.ClientBase<IMGVService>, IMGVService {
        /// <summary>
        /// Convenience overload that passes a null userState, so completions from this overload
        /// cannot be told apart by user state.
        /// </summary>
        public void ImportaInformacaoExtraAsync(int numeroDaImportacao, InformacaoExtraTO[] informacaoExtra) {
            this.ImportaInformacaoExtraAsync(numeroDaImportacao, informacaoExtra, null);
        }
        
        /// <summary>
        /// Starts the call without blocking and reports the outcome through the completion delegate
        /// cached below. The begin, end and completion delegates are each built on first use,
        /// stored in instance fields, and reused by every later call on this client.
        /// </summary>
        public void ImportaInformacaoExtraAsync(int numeroDaImportacao, InformacaoExtraTO[] informacaoExtra, object userState) {
            // A null field means this is the first asynchronous ImportaInformacaoExtra call on
            // this instance, so the adapter delegate is created here. Later calls skip this and
            // reuse the same instance.
            if ((this.onBeginImportaInformacaoExtraDelegate == null)) {
                this.onBeginImportaInformacaoExtraDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaInformacaoExtra);
            }
            if ((this.onEndImportaInformacaoExtraDelegate == null)) {
                this.onEndImportaInformacaoExtraDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaInformacaoExtra);
            }
            // SendOrPostCallback is the shape InvokeAsync needs for its completion step, which it
            // posts through the context captured when the call starts.
            if ((this.onImportaInformacaoExtraCompletedDelegate == null)) {
                this.onImportaInformacaoExtraCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaInformacaoExtraCompleted);
            }
            // The argument array is passed untyped, so its order is the contract with the begin
            // adapter: import number at index 0 and record array at index 1. userState travels
            // with the operation and comes back in the completed event args.
            base.InvokeAsync(this.onBeginImportaInformacaoExtraDelegate, new object[] {
                        numeroDaImportacao,
                        informacaoExtra}, this.onEndImportaInformacaoExtraDelegate, this.onImportaInformacaoExtraCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that waits for the service reply. The channel's exceptions (communication
        /// errors, faults, timeouts) propagate straight to the caller because nothing here catches
        /// them.
        /// </summary>
        public ERetornoImp[] ImportaConservacao(int numeroDaImportacao, ConservacaoTO[] conservacao) {
            return base.Channel.ImportaConservacao(numeroDaImportacao, conservacao);
        }
        
        /// <summary>
        /// EditorBrowsable Advanced hides this member from IntelliSense by default. It is still
        /// public for callers who want the IAsyncResult pattern directly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaConservacao(int numeroDaImportacao, ConservacaoTO[] conservacao, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaConservacao(numeroDaImportacao, conservacao, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ERetornoImp[] EndImportaConservacao(System.IAsyncResult result) {
            return base.Channel.EndImportaConservacao(result);
        }
        
        /// <summary>
        /// Adapts the untyped argument array from InvokeAsync to the typed Begin method. For
        /// example, ImportaConservacaoAsync(5, lista) packs {5, lista}, so here numeroDaImportacao
        /// is 5 and conservacao is lista.
        /// </summary>
        private System.IAsyncResult OnBeginImportaConservacao(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unboxing requires the element to be a boxed int exactly; a boxed long or short at
            // index 0 would throw InvalidCastException.
            int numeroDaImportacao = ((int)(inValues[0]));
            // A null element casts to a null array without error, so a null record list reaches
            // the channel unchanged.
            ConservacaoTO[] conservacao = ((ConservacaoTO[])(inValues[1]));
            return this.BeginImportaConservacao(numeroDaImportacao, conservacao, callback, asyncState);
        }
        
        /// <summary>
        /// EndOperationDelegate must return object[], so the single typed result is wrapped in a
        /// one-element array. InvokeAsync hands that array to the completion step as Results.
        /// </summary>
        private object[] OnEndImportaConservacao(System.IAsyncResult result) {
            ERetornoImp[] retorno = this.EndImportaConservacao(result);
            return new object[] {
                    retorno};
        }
        
        /// <summary>
        /// InvokeAsync posts this through the synchronization context captured at the start of the
        /// call, so handlers run on that context, for example a UI thread. When no handler is
        /// attached, nothing is raised and the result or error is not reported anywhere else.
        /// </summary>
        private void OnImportaConservacaoCompleted(object state) {
            if ((this.ImportaConservacaoCompleted != null)) {
                // The cast holds because InvokeAsync supplies its own
                // InvokeAsyncCompletedEventArgs as the callback state.
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied unchanged into the
                // operation-specific event args that subscribers receive.
                this.ImportaConservacaoCompleted(this, new ImportaConservacaoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the three-argument overload with a null userState.
        /// </summary>
        public void ImportaConservacaoAsync(int numeroDaImportacao, ConservacaoTO[] conservacao) {
            this.ImportaConservacaoAsync(numeroDaImportacao, conservacao, null);
        }
        
        /// <summary>
        /// Event-based entry point for ImportaConservacao. It returns immediately, and the outcome
        /// arrives later through the ImportaConservacaoCompleted event.
        /// </summary>
        public void ImportaConservacaoAsync(int numeroDaImportacao, ConservacaoTO[] conservacao, object userState) {
            // Delegates are created lazily, once per client instance, and kept for reuse by later
            // calls.
            if ((this.onBeginImportaConservacaoDelegate == null)) {
                this.onBeginImportaConservacaoDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaConservacao);
            }
            if ((this.onEndImportaConservacaoDelegate == null)) {
                this.onEndImportaConservacaoDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaConservacao);
            }
            if ((this.onImportaConservacaoCompletedDelegate == null)) {
                this.onImportaConservacaoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaConservacaoCompleted);
            }
            // Arguments are packed as {numeroDaImportacao, conservacao}, the index order that
            // OnBeginImportaConservacao reads back.
            base.InvokeAsync(this.onBeginImportaConservacaoDelegate, new object[] {
                        numeroDaImportacao,
                        conservacao}, this.onEndImportaConservacaoDelegate, this.onImportaConservacaoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous import of supplier records. It blocks until the service answers, and channel
        /// exceptions reach the caller.
        /// </summary>
        public ERetornoImp[] ImportaFornecedor(int numeroDaImportacao, FornecedorTO[] fornecedores) {
            return base.Channel.ImportaFornecedor(numeroDaImportacao, fornecedores);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaFornecedor(int numeroDaImportacao, FornecedorTO[] fornecedores, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaFornecedor(numeroDaImportacao, fornecedores, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ERetornoImp[] EndImportaFornecedor(System.IAsyncResult result) {
            return base.Channel.EndImportaFornecedor(result);
        }
        
        /// <summary>
        /// Reads index 0 as the import number and index 1 as the supplier array, matching the order
        /// packed in ImportaFornecedorAsync.
        /// </summary>
        private System.IAsyncResult OnBeginImportaFornecedor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            FornecedorTO[] fornecedores = ((FornecedorTO[])(inValues[1]));
            return this.BeginImportaFornecedor(numeroDaImportacao, fornecedores, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the typed result in a one-element array, as EndOperationDelegate requires.
        /// </summary>
        private object[] OnEndImportaFornecedor(System.IAsyncResult result) {
            ERetornoImp[] retorno = this.EndImportaFornecedor(result);
            return new object[] {
                    retorno};
        }
        
        /// <summary>
        /// Runs on the captured context once the call ends and raises ImportaFornecedorCompleted
        /// only if a handler is attached.
        /// </summary>
        private void OnImportaFornecedorCompleted(object state) {
            if ((this.ImportaFornecedorCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaFornecedorCompleted(this, new ImportaFornecedorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the supplier import with no user state.
        /// </summary>
        public void ImportaFornecedorAsync(int numeroDaImportacao, FornecedorTO[] fornecedores) {
            this.ImportaFornecedorAsync(numeroDaImportacao, fornecedores, null);
        }
        
        /// <summary>
        /// Builds the three supplier-import delegates on first use and then hands the call to
        /// InvokeAsync. The method returns before the service answers.
        /// </summary>
        public void ImportaFornecedorAsync(int numeroDaImportacao, FornecedorTO[] fornecedores, object userState) {
            if ((this.onBeginImportaFornecedorDelegate == null)) {
                this.onBeginImportaFornecedorDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaFornecedor);
            }
            if ((this.onEndImportaFornecedorDelegate == null)) {
                this.onEndImportaFornecedorDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaFornecedor);
            }
            if ((this.onImportaFornecedorCompletedDelegate == null)) {
                this.onImportaFornecedorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaFornecedorCompleted);
            }
            // The {number, array} order must stay in step with the indexes read in
            // OnBeginImportaFornecedor.
            base.InvokeAsync(this.onBeginImportaFornecedorDelegate, new object[] {
                        numeroDaImportacao,
                        fornecedores}, this.onEndImportaFornecedorDelegate, this.onImportaFornecedorCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous import of fracionador records. The call blocks, and exceptions propagate to
        /// the caller.
        /// </summary>
        public ERetornoImp[] ImportaFracionador(int numeroDaImportacao, FracionadorTO[] fracionadores) {
            return base.Channel.ImportaFracionador(numeroDaImportacao, fracionadores);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaFracionador(int numeroDaImportacao, FracionadorTO[] fracionadores, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaFracionador(numeroDaImportacao, fracionadores, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ERetornoImp[] EndImportaFracionador(System.IAsyncResult result) {
            return base.Channel.EndImportaFracionador(result);
        }
        
        /// <summary>
        /// Unpacks {numeroDaImportacao, fracionadores}. A null array at index 1 passes through as
        /// null.
        /// </summary>
        private System.IAsyncResult OnBeginImportaFracionador(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            FracionadorTO[] fracionadores = ((FracionadorTO[])(inValues[1]));
            return this.BeginImportaFracionador(numeroDaImportacao, fracionadores, callback, asyncState);
        }
        
        /// <summary>
        /// Single-element wrapping so the result reaches the completed event args as Results.
        /// </summary>
        private object[] OnEndImportaFracionador(System.IAsyncResult result) {
            ERetornoImp[] retorno = this.EndImportaFracionador(result);
            return new object[] {
                    retorno};
        }
        
        /// <summary>
        /// Converts the generic completion state into ImportaFracionadorCompletedEventArgs for
        /// subscribers, and does nothing when there are none.
        /// </summary>
        private void OnImportaFracionadorCompleted(object state) {
            if ((this.ImportaFracionadorCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaFracionadorCompleted(this, new ImportaFracionadorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void ImportaFracionadorAsync(int numeroDaImportacao, FracionadorTO[] fracionadores) {
            this.ImportaFracionadorAsync(numeroDaImportacao, fracionadores, null);
        }
        
        /// <summary>
        /// Event-based fracionador import that reuses cached delegates after the first call on this
        /// instance.
        /// </summary>
        public void ImportaFracionadorAsync(int numeroDaImportacao, FracionadorTO[] fracionadores, object userState) {
            if ((this.onBeginImportaFracionadorDelegate == null)) {
                this.onBeginImportaFracionadorDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaFracionador);
            }
            if ((this.onEndImportaFracionadorDelegate == null)) {
                this.onEndImportaFracionadorDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaFracionador);
            }
            if ((this.onImportaFracionadorCompletedDelegate == null)) {
                this.onImportaFracionadorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaFracionadorCompleted);
            }
            // The argument order here is the one the begin adapter reads by index.
            base.InvokeAsync(this.onBeginImportaFracionadorDelegate, new object[] {
                        numeroDaImportacao,
                        fracionadores}, this.onEndImportaFracionadorDelegate, this.onImportaFracionadorCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous import of TaraTO records that returns one ERetornoImp array per call.
        /// </summary>
        public ERetornoImp[] ImportaTaraPre(int numeroDaImportacao, TaraTO[] taras) {
            return base.Channel.ImportaTaraPre(numeroDaImportacao, taras);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaTaraPre(int numeroDaImportacao, TaraTO[] taras, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaTaraPre(numeroDaImportacao, taras, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ERetornoImp[] EndImportaTaraPre(System.IAsyncResult result) {
            return base.Channel.EndImportaTaraPre(result);
        }
        
        /// <summary>
        /// Index 0 must hold a boxed int and index 1 a TaraTO array, or the casts throw
        /// InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginImportaTaraPre(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            TaraTO[] taras = ((TaraTO[])(inValues[1]));
            return this.BeginImportaTaraPre(numeroDaImportacao, taras, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the TaraTO import result for InvokeAsync's completion step.
        /// </summary>
        private object[] OnEndImportaTaraPre(System.IAsyncResult result) {
            ERetornoImp[] retorno = this.EndImportaTaraPre(result);
            return new object[] {
                    retorno};
        }
        
        /// <summary>
        /// Raises ImportaTaraPreCompleted on the captured context when at least one handler is
        /// subscribed.
        /// </summary>
        private void OnImportaTaraPreCompleted(object state) {
            if ((this.ImportaTaraPreCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaTaraPreCompleted(this, new ImportaTaraPreCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the TaraTO import without user state.
        /// </summary>
        public void ImportaTaraPreAsync(int numeroDaImportacao, TaraTO[] taras) {
            this.ImportaTaraPreAsync(numeroDaImportacao, taras, null);
        }
        
        /// <summary>
        /// Each delegate field is filled only while it is null, so repeated calls do not allocate
        /// new delegates.
        /// </summary>
        public void ImportaTaraPreAsync(int numeroDaImportacao, TaraTO[] taras, object userState) {
            if ((this.onBeginImportaTaraPreDelegate == null)) {
                this.onBeginImportaTaraPreDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaTaraPre);
            }
            if ((this.onEndImportaTaraPreDelegate == null)) {
                this.onEndImportaTaraPreDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaTaraPre);
            }
            if ((this.onImportaTaraPreCompletedDelegate == null)) {
                this.onImportaTaraPreCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaTaraPreCompleted);
            }
            // Hands the begin/end adapters and the completion callback to InvokeAsync, which
            // drives the whole asynchronous cycle.
            base.InvokeAsync(this.onBeginImportaTaraPreDelegate, new object[] {
                        numeroDaImportacao,
                        taras}, this.onEndImportaTaraPreDelegate, this.onImportaTaraPreCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous import of nutritional information records.
        /// </summary>
        public ERetornoImp[] ImportaInformacaoNutricional(int numeroDaImportacao, InformacaoNutricionalTO[] informacoesNutricionais) {
            return base.Channel.ImportaInformacaoNutricional(numeroDaImportacao, informacoesNutricionais);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaInformacaoNutricional(int numeroDaImportacao, InformacaoNutricionalTO[] informacoesNutricionais, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaInformacaoNutricional(numeroDaImportacao, informacoesNutricionais, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ERetornoImp[] EndImportaInformacaoNutricional(System.IAsyncResult result) {
            return base.Channel.EndImportaInformacaoNutricional(result);
        }
        
        /// <summary>
        /// Restores the typed arguments from the object array built in
        /// ImportaInformacaoNutricionalAsync.
        /// </summary>
        private System.IAsyncResult OnBeginImportaInformacaoNutricional(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            InformacaoNutricionalTO[] informacoesNutricionais = ((InformacaoNutricionalTO[])(inValues[1]));
            return this.BeginImportaInformacaoNutricional(numeroDaImportacao, informacoesNutricionais, callback, asyncState);
        }
        
        /// <summary>
        /// A one-element array whose only entry is the service's return value.
        /// </summary>
        private object[] OnEndImportaInformacaoNutricional(System.IAsyncResult result) {
            ERetornoImp[] retorno = this.EndImportaInformacaoNutricional(result);
            return new object[] {
                    retorno};
        }
        
        /// <summary>
        /// Translates the completion state into ImportaInformacaoNutricionalCompletedEventArgs,
        /// carrying any error and the cancelled flag along.
        /// </summary>
        private void OnImportaInformacaoNutricionalCompleted(object state) {
            if ((this.ImportaInformacaoNutricionalCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaInformacaoNutricionalCompleted(this, new ImportaInformacaoNutricionalCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that supplies a null userState.
        /// </summary>
        public void ImportaInformacaoNutricionalAsync(int numeroDaImportacao, InformacaoNutricionalTO[] informacoesNutricionais) {
            this.ImportaInformacaoNutricionalAsync(numeroDaImportacao, informacoesNutricionais, null);
        }
        
        /// <summary>
        /// Event-based nutritional import. The completion event fires later on the context captured
        /// when this call was made.
        /// </summary>
        public void ImportaInformacaoNutricionalAsync(int numeroDaImportacao, InformacaoNutricionalTO[] informacoesNutricionais, object userState) {
            if ((this.onBeginImportaInformacaoNutricionalDelegate == null)) {
                this.onBeginImportaInformacaoNutricionalDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaInformacaoNutricional);
            }
            if ((this.onEndImportaInformacaoNutricionalDelegate == null)) {
                this.onEndImportaInformacaoNutricionalDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaInformacaoNutricional);
            }
            if ((this.onImportaInformacaoNutricionalCompletedDelegate == null)) {
                this.onImportaInformacaoNutricionalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaInformacaoNutricionalCompleted);
            }
            // Argument positions 0 and 1 are the ones the begin adapter unpacks.
            base.InvokeAsync(this.onBeginImportaInformacaoNutricionalDelegate, new object[] {
                        numeroDaImportacao,
                        informacoesNutricionais}, this.onEndImportaInformacaoNutricionalDelegate, this.onImportaInformacaoNutricionalCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous import of item records. Like every sync method here, it forwards directly to
        /// the channel with no extra handling.
        /// </summary>
        public ERetornoImp[] ImportaItem(int numeroDaImportacao, ItemTO[] itens) {
            return base.Channel.ImportaItem(numeroDaImportacao, itens);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaItem(int numeroDaImportacao, ItemTO[] itens, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaItem(numeroDaImportacao, itens, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ERetornoImp[] EndImportaItem(System.IAsyncResult result) {
            return base.Channel.EndImportaItem(result);
        }
        
        /// <summary>
        /// Unpacks the import number and the item array in the order ImportaItemAsync packed them.
        /// </summary>
        private System.IAsyncResult OnBeginImportaItem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            ItemTO[] itens = ((ItemTO[])(inValues[1]));
            return this.BeginImportaItem(numeroDaImportacao, itens, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the item import result so InvokeAsync can pass it on as Results.
        /// </summary>
        private object[] OnEndImportaItem(System.IAsyncResult result) {
            ERetornoImp[] retorno = this.EndImportaItem(result);
            return new object[] {
                    retorno};
        }
        
        /// <summary>
        /// Raises ImportaItemCompleted with the copied results, error, cancellation flag and user
        /// state when subscribed.
        /// </summary>
        private void OnImportaItemCompleted(object state) {
            if ((this.ImportaItemCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaItemCompleted(this, new ImportaItemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the item import with a null userState.
        /// </summary>
        public void ImportaItemAsync(int numeroDaImportacao, ItemTO[] itens) {
            this.ImportaItemAsync(numeroDaImportacao, itens, null);
        }
        
        /// <summary>
        /// Lazily creates the item-import delegates, then starts the call through InvokeAsync
        /// without blocking.
        /// </summary>
        public void ImportaItemAsync(int numeroDaImportacao, ItemTO[] itens, object userState) {
            if ((this.onBeginImportaItemDelegate == null)) {
                this.onBeginImportaItemDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaItem);
            }
            if ((this.onEndImportaItemDelegate == null)) {
                this.onEndImportaItemDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaItem);
            }
            if ((this.onImportaItemCompletedDelegate == null)) {
                this.onImportaItemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaItemCompleted);
            }
            // Index 0 carries the import number and index 1 the items.
            base.InvokeAsync(this.onBeginImportaItemDelegate, new object[] {
                        numeroDaImportacao,
                        itens}, this.onEndImportaItemDelegate, this.onImportaItemCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous import of department records.
        /// </summary>
        public ERetornoImp[] ImportaDepartamento(int numeroDaImportacao, DepartamentoTO[] departamentos) {
            return base.Channel.ImportaDepartamento(numeroDaImportacao, departamentos);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaDepartamento(int numeroDaImportacao, DepartamentoTO[] departamentos, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaDepartamento(numeroDaImportacao, departamentos, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ERetornoImp[] EndImportaDepartamento(System.IAsyncResult result) {
            return base.Channel.EndImportaDepartamento(result);
        }
        
        /// <summary>
        /// Typed unpacking of the department import arguments. The casts fail if the array order
        /// changes.
        /// </summary>
        private System.IAsyncResult OnBeginImportaDepartamento(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            DepartamentoTO[] departamentos = ((DepartamentoTO[])(inValues[1]));
            return this.BeginImportaDepartamento(numeroDaImportacao, departamentos, callback, asyncState);
        }
        
        /// <summary>
        /// Single-element result array for the department import.
        /// </summary>
        private object[] OnEndImportaDepartamento(System.IAsyncResult result) {
            ERetornoImp[] retorno = this.EndImportaDepartamento(result);
            return new object[] {
                    retorno};
        }
        
        /// <summary>
        /// Completion handler for the department import, which raises the event only when a handler
        /// exists.
        /// </summary>
        private void OnImportaDepartamentoCompleted(object state) {
            if ((this.ImportaDepartamentoCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaDepartamentoCompleted(this, new ImportaDepartamentoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with no user state.
        /// </summary>
        public void ImportaDepartamentoAsync(int numeroDaImportacao, DepartamentoTO[] departamentos) {
            this.ImportaDepartamentoAsync(numeroDaImportacao, departamentos, null);
        }
        
        /// <summary>
        /// Event-based department import, using the same lazy delegate caching as the other
        /// operations.
        /// </summary>
        public void ImportaDepartamentoAsync(int numeroDaImportacao, DepartamentoTO[] departamentos, object userState) {
            if ((this.onBeginImportaDepartamentoDelegate == null)) {
                this.onBeginImportaDepartamentoDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaDepartamento);
            }
            if ((this.onEndImportaDepartamentoDelegate == null)) {
                this.onEndImportaDepartamentoDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaDepartamento);
            }
            if ((this.onImportaDepartamentoCompletedDelegate == null)) {
                this.onImportaDepartamentoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaDepartamentoCompleted);
            }
            // Keep this order in line with OnBeginImportaDepartamento.
            base.InvokeAsync(this.onBeginImportaDepartamentoDelegate, new object[] {
                        numeroDaImportacao,
                        departamentos}, this.onEndImportaDepartamentoDelegate, this.onImportaDepartamentoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous import where each element of transacoes is its own byte array, passed to the
        /// service as is.
        /// </summary>
        public ERetornoImp[] ImportaTransacoesLoja(int numeroDaImportacao, byte[][] transacoes) {
            return base.Channel.ImportaTransacoesLoja(numeroDaImportacao, transacoes);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaTransacoesLoja(int numeroDaImportacao, byte[][] transacoes, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaTransacoesLoja(numeroDaImportacao, transacoes, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ERetornoImp[] EndImportaTransacoesLoja(System.IAsyncResult result) {
            return base.Channel.EndImportaTransacoesLoja(result);
        }
        
        /// <summary>
        /// Casts index 1 back to byte[][]. A different array shape there would throw
        /// InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginImportaTransacoesLoja(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            byte[][] transacoes = ((byte[][])(inValues[1]));
            return this.BeginImportaTransacoesLoja(numeroDaImportacao, transacoes, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the transaction import result for the completion step.
        /// </summary>
        private object[] OnEndImportaTransacoesLoja(System.IAsyncResult result) {
            ERetornoImp[] retorno = this.EndImportaTransacoesLoja(result);
            return new object[] {
                    retorno};
        }
        
        /// <summary>
        /// Raises ImportaTransacoesLojaCompleted on the captured context when subscribed.
        /// </summary>
        private void OnImportaTransacoesLojaCompleted(object state) {
            if ((this.ImportaTransacoesLojaCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaTransacoesLojaCompleted(this, new ImportaTransacoesLojaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the transaction import with a null userState.
        /// </summary>
        public void ImportaTransacoesLojaAsync(int numeroDaImportacao, byte[][] transacoes) {
            this.ImportaTransacoesLojaAsync(numeroDaImportacao, transacoes, null);
        }
        
        /// <summary>
        /// Event-based transaction import with delegates cached per instance after first use.
        /// </summary>
        public void ImportaTransacoesLojaAsync(int numeroDaImportacao, byte[][] transacoes, object userState) {
            if ((this.onBeginImportaTransacoesLojaDelegate == null)) {
                this.onBeginImportaTransacoesLojaDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaTransacoesLoja);
            }
            if ((this.onEndImportaTransacoesLojaDelegate == null)) {
                this.onEndImportaTransacoesLojaDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaTransacoesLoja);
            }
            if ((this.onImportaTransacoesLojaCompletedDelegate == null)) {
                this.onImportaTransacoesLojaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaTransacoesLojaCompleted);
            }
            // Packs {numeroDaImportacao, transacoes}, the order the begin adapter relies on.
            base.InvokeAsync(this.onBeginImportaTransacoesLojaDelegate, new object[] {
                        numeroDaImportacao,
                        transacoes}, this.onEndImportaTransacoesLojaDelegate, this.onImportaTransacoesLojaCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous call that takes no arguments and returns the service's string reply.
        /// </summary>
        public string Help() {
            return base.Channel.Help();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginHelp(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHelp(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndHelp(System.IAsyncResult result) {
            return base.Channel.EndHelp(result);
        }
        
        /// <summary>
        /// inValues is not read because HelpAsync passes null for the argument array.
        /// </summary>
        private System.IAsyncResult OnBeginHelp(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginHelp(callback, asyncState);
        }
        
        /// <summary>
        /// The string reply becomes the only element of the returned array.
        /// </summary>
        private object[] OnEndHelp(System.IAsyncResult result) {
            string retVal = this.EndHelp(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises HelpCompleted with the wrapped results when a handler is attached.
        /// </summary>
        private void OnHelpCompleted(object state) {
            if ((this.HelpCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.HelpCompleted(this, new HelpCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts Help asynchronously with no user state.
        /// </summary>
        public void HelpAsync() {
            this.HelpAsync(null);
        }
        
        /// <summary>
        /// Same lazy delegate setup as the import operations, but with no arguments to pack.
        /// </summary>
        public void HelpAsync(object userState) {
            if ((this.onBeginHelpDelegate == null)) {
                this.onBeginHelpDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginHelp);
            }
            if ((this.onEndHelpDelegate == null)) {
                this.onEndHelpDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndHelp);
            }
            if ((this.onHelpCompletedDelegate == null)) {
                this.onHelpCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnHelpCompleted);
            }
            // A null argument array is passed through unused, because OnBeginHelp ignores it.
            base.InvokeAsync(this.onBeginHelpDelegate, null, this.onEndHelpDelegate, this.onHelpCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous import of scale (BalancaTO) records through the channel.
        /// </summary>
        public ERetornoImp[] ImportaBalanca(int numeroDaImportacao, BalancaTO[] balancas) {
            return base.Channel.ImportaBalanca(numeroDaImportacao, balancas);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaBalanca(int numeroDaImportacao, BalancaTO[] balancas, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaBalanca(numeroDaImportacao, balancas, callback, asyncState);
        }
    }
}
