/*
 * Exposes the export operations of the IMGVService contract on the client proxy. Each operation
 * takes a palavraChave string and a loja integer, and answers with an ERetornoExp code plus an
 * array of transfer objects through an out parameter. Most operations come in three shapes: a
 * blocking call forwarded to base.Channel, a Begin/End pair over IAsyncResult, and an event-based
 * ...Async method. On the event-based path, the arguments are packed into an object array and
 * passed to ClientBase.InvokeAsync along with three delegates. Those delegates unpack the
 * arguments for Begin, repack the End results as {array, retorno}, and raise the matching
 * ...Completed event. The delegate fields are created on first use and reused by every later call
 * on the same client instance.
 */
namespace Alnolor.MGV6.WebService.Negocio.MGVService {
    using System;
    using System.ComponentModel;
    
    
    public partial class MGVServiceClient : System.ServiceModel.ClientBase<IMGVService>, IMGVService {

        /// <summary>
        /// Hidden from default IntelliSense by EditorBrowsable Advanced, so callers are steered to
        /// ExportaDepartamentoAsync; it stays public because the client must implement the
        /// IMGVService contract.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaDepartamento(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            // Starts the call on the underlying channel and returns at once; the IAsyncResult it
            // returns is the token that must later be passed to EndExportaDepartamento.
            return base.Channel.BeginExportaDepartamento(palavraChave, loja, callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult produced by BeginExportaDepartamento; if the call has not
        /// finished yet, the channel blocks here until the reply or a fault arrives.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaDepartamento(out Alnolor.MGV7.Comuns.TOs.DepartamentoTO[] departamentos, System.IAsyncResult result) {
            // The departamentos array comes back through the out parameter and the ERetornoExp
            // code as the return value, mirroring the contract method one to one.
            return base.Channel.EndExportaDepartamento(out departamentos, result);
        }
        
        /// <summary>
        /// Called by ClientBase.InvokeAsync with the object array built in
        /// ExportaDepartamentoAsync, so the slot positions here must match the order used there.
        /// </summary>
        private System.IAsyncResult OnBeginExportaDepartamento(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Slot 0 holds palavraChave; a null string passes through unchanged because casting
            // null to string does not throw.
            string palavraChave = ((string)(inValues[0]));
            // Slot 1 holds loja as a boxed int; unboxing anything other than an int, for example
            // if the two slots were swapped, throws InvalidCastException.
            int loja = ((int)(inValues[1]));
            // The callback and asyncState come from InvokeAsync itself, so completion is routed
            // back into the event pipeline rather than to user code.
            return this.BeginExportaDepartamento(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Runs when the channel operation completes and turns the out parameter and return value
        /// into the Results array that subscribers of ExportaDepartamentoCompleted receive.
        /// </summary>
        private object[] OnEndExportaDepartamento(System.IAsyncResult result) {
            // Starts as the default of an array type, which is null, and is overwritten by the out
            // parameter of the End call.
            Alnolor.MGV7.Comuns.TOs.DepartamentoTO[] departamentos = this.GetDefaultValueForInitialization<Alnolor.MGV7.Comuns.TOs.DepartamentoTO[]>();
            // A fault thrown here is caught by ClientBase.InvokeAsync and reported to subscribers
            // as e.Error, not thrown to whoever called ExportaDepartamentoAsync.
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaDepartamento(out departamentos, result);
            // Order matters: the array goes at index 0 and the return code at index 1, and this is
            // the Results layout handed to ExportaDepartamentoCompletedEventArgs.
            return new object[] {
                    departamentos,
                    retorno};
        }
        
        /// <summary>
        /// Posted back by InvokeAsync through the synchronization context captured when the call
        /// was started, so a UI caller sees the event on its own thread.
        /// </summary>
        private void OnExportaDepartamentoCompleted(object state) {
            // With no subscriber the result is simply dropped; the call itself has already
            // completed either way.
            if ((this.ExportaDepartamentoCompleted != null)) {
                // The state object is always the InvokeAsyncCompletedEventArgs built by
                // ClientBase, carrying Results, Error, Cancelled and UserState together.
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                // Wraps the generic completion data in the operation-specific args type; when
                // Error is set, Results may be null, so subscribers should check Error first.
                this.ExportaDepartamentoCompleted(this, new ExportaDepartamentoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, which suits callers that never have
        /// more than one export in flight.
        /// </summary>
        public void ExportaDepartamentoAsync(string palavraChave, int loja) {
            this.ExportaDepartamentoAsync(palavraChave, loja, null);
        }
        
        /// <summary>
        /// The userState comes back unchanged as e.UserState, which lets one handler tell apart
        /// several concurrent ExportaDepartamento calls.
        /// </summary>
        public void ExportaDepartamentoAsync(string palavraChave, int loja, object userState) {
            // Each of the three delegates is created on the first call and kept in a field, so
            // later calls reuse the same instances instead of allocating new ones.
            if ((this.onBeginExportaDepartamentoDelegate == null)) {
                this.onBeginExportaDepartamentoDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginExportaDepartamento);
            }
            // The End delegate is the step that converts the IAsyncResult into the object array
            // read by the completed handler.
            if ((this.onEndExportaDepartamentoDelegate == null)) {
                this.onEndExportaDepartamentoDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndExportaDepartamento);
            }
            // A SendOrPostCallback is used because InvokeAsync posts completion through the
            // synchronization context rather than calling the handler directly.
            if ((this.onExportaDepartamentoCompletedDelegate == null)) {
                this.onExportaDepartamentoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaDepartamentoCompleted);
            }
            // The argument array order, palavraChave then loja, is the contract
            // OnBeginExportaDepartamento relies on when it reads inValues[0] and inValues[1].
            base.InvokeAsync(this.onBeginExportaDepartamentoDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaDepartamentoDelegate, this.onExportaDepartamentoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form: the calling thread waits for the service reply; mensagensPromocionais is
        /// filled with MensagemPublicitariaTO items through the out parameter.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaMensagensPromocionais(out Alnolor.MGV6.Comuns.TOs.MensagemPublicitariaTO[] mensagensPromocionais, string palavraChave, int loja) {
            return base.Channel.ExportaMensagensPromocionais(out mensagensPromocionais, palavraChave, loja);
        }
        
        /// <summary>
        /// Advanced-only visibility, like the other Begin methods; the returned IAsyncResult must
        /// be kept and passed to EndExportaMensagensPromocionais.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaMensagensPromocionais(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaMensagensPromocionais(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the reply if it is called before the operation completes, then yields the
        /// array through the out parameter and the ERetornoExp code as the return value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaMensagensPromocionais(out Alnolor.MGV6.Comuns.TOs.MensagemPublicitariaTO[] mensagensPromocionais, System.IAsyncResult result) {
            return base.Channel.EndExportaMensagensPromocionais(out mensagensPromocionais, result);
        }
        
        /// <summary>
        /// Reads the two slots in the same order that ExportaMensagensPromocionaisAsync writes
        /// them; loja must still be a boxed int or the unboxing cast fails.
        /// </summary>
        private System.IAsyncResult OnBeginExportaMensagensPromocionais(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaMensagensPromocionais(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Produces {mensagensPromocionais, retorno}; an exception from the End call becomes
        /// e.Error in the completed event.
        /// </summary>
        private object[] OnEndExportaMensagensPromocionais(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.TOs.MensagemPublicitariaTO[] mensagensPromocionais = this.GetDefaultValueForInitialization<Alnolor.MGV6.Comuns.TOs.MensagemPublicitariaTO[]>();
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaMensagensPromocionais(out mensagensPromocionais, result);
            return new object[] {
                    mensagensPromocionais,
                    retorno};
        }
        
        /// <summary>
        /// Raised on the captured synchronization context; if nothing is subscribed to
        /// ExportaMensagensPromocionaisCompleted, the outcome is discarded.
        /// </summary>
        private void OnExportaMensagensPromocionaisCompleted(object state) {
            if ((this.ExportaMensagensPromocionaisCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportaMensagensPromocionaisCompleted(this, new ExportaMensagensPromocionaisCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState to the three-argument overload, which does all the work.
        /// </summary>
        public void ExportaMensagensPromocionaisAsync(string palavraChave, int loja) {
            this.ExportaMensagensPromocionaisAsync(palavraChave, loja, null);
        }
        
        /// <summary>
        /// Builds the begin, end and completed delegates lazily and keeps them in fields shared by
        /// all calls on this client instance.
        /// </summary>
        public void ExportaMensagensPromocionaisAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaMensagensPromocionaisDelegate == null)) {
                this.onBeginExportaMensagensPromocionaisDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginExportaMensagensPromocionais);
            }
            if ((this.onEndExportaMensagensPromocionaisDelegate == null)) {
                this.onEndExportaMensagensPromocionaisDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndExportaMensagensPromocionais);
            }
            if ((this.onExportaMensagensPromocionaisCompletedDelegate == null)) {
                this.onExportaMensagensPromocionaisCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaMensagensPromocionaisCompleted);
            }
            // Queues the operation through ClientBase and returns without waiting; the outcome
            // arrives only through ExportaMensagensPromocionaisCompleted.
            base.InvokeAsync(this.onBeginExportaMensagensPromocionaisDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaMensagensPromocionaisDelegate, this.onExportaMensagensPromocionaisCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call whose supplier data arrives as FornecedorTO items in the out array, next
        /// to the ERetornoExp return code.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaFornecedor(out Alnolor.MGV7.Comuns.TOs.FornecedorTO[] fornecedores, string palavraChave, int loja) {
            return base.Channel.ExportaFornecedor(out fornecedores, palavraChave, loja);
        }
        
        /// <summary>
        /// Starts the supplier export without blocking; each IAsyncResult it returns must be ended
        /// exactly once through EndExportaFornecedor.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaFornecedor(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaFornecedor(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call started by BeginExportaFornecedor and hands back the array and return
        /// code exactly as the channel supplies them.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaFornecedor(out Alnolor.MGV7.Comuns.TOs.FornecedorTO[] fornecedores, System.IAsyncResult result) {
            return base.Channel.EndExportaFornecedor(out fornecedores, result);
        }
        
        /// <summary>
        /// Unpacks inValues in the fixed order palavraChave, loja before delegating to the public
        /// Begin method.
        /// </summary>
        private System.IAsyncResult OnBeginExportaFornecedor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaFornecedor(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// The fornecedores variable starts as null from GetDefaultValueForInitialization, and the
        /// End call replaces it; the returned pair keeps the array first and the code second.
        /// </summary>
        private object[] OnEndExportaFornecedor(System.IAsyncResult result) {
            Alnolor.MGV7.Comuns.TOs.FornecedorTO[] fornecedores = this.GetDefaultValueForInitialization<Alnolor.MGV7.Comuns.TOs.FornecedorTO[]>();
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaFornecedor(out fornecedores, result);
            return new object[] {
                    fornecedores,
                    retorno};
        }
        
        /// <summary>
        /// Converts ClientBase completion data into ExportaFornecedorCompletedEventArgs;
        /// subscribers should check Error and Cancelled before reading the results.
        /// </summary>
        private void OnExportaFornecedorCompleted(object state) {
            if ((this.ExportaFornecedorCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportaFornecedorCompleted(this, new ExportaFornecedorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand for ExportaFornecedorAsync with a null userState.
        /// </summary>
        public void ExportaFornecedorAsync(string palavraChave, int loja) {
            this.ExportaFornecedorAsync(palavraChave, loja, null);
        }
        
        /// <summary>
        /// Each delegate is created only while its field is still null, so the first call on an
        /// instance pays the allocation and later ones reuse it.
        /// </summary>
        public void ExportaFornecedorAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaFornecedorDelegate == null)) {
                this.onBeginExportaFornecedorDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginExportaFornecedor);
            }
            if ((this.onEndExportaFornecedorDelegate == null)) {
                this.onEndExportaFornecedorDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndExportaFornecedor);
            }
            if ((this.onExportaFornecedorCompletedDelegate == null)) {
                this.onExportaFornecedorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaFornecedorCompleted);
            }
            // The object array built here is the only way the arguments reach
            // OnBeginExportaFornecedor, so any new parameter must be added on both sides in the
            // same position.
            base.InvokeAsync(this.onBeginExportaFornecedorDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaFornecedorDelegate, this.onExportaFornecedorCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking export of ItemTO records; the thread waits for the whole array to be
        /// transferred before it returns.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaItem(out Alnolor.MGV6.Comuns.TOs.ItemTO[] itens, string palavraChave, int loja) {
            return base.Channel.ExportaItem(out itens, palavraChave, loja);
        }
        
        /// <summary>
        /// Asynchronous start of the item export; the callback fires when the reply is ready, and
        /// the caller then invokes EndExportaItem.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaItem(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaItem(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the itens array through the out parameter; calling it with an IAsyncResult from
        /// a different Begin method is not valid for the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaItem(out Alnolor.MGV6.Comuns.TOs.ItemTO[] itens, System.IAsyncResult result) {
            return base.Channel.EndExportaItem(out itens, result);
        }
        
        /// <summary>
        /// Slot 0 is cast to string and slot 1 is unboxed to int, matching the array built in
        /// ExportaItemAsync.
        /// </summary>
        private System.IAsyncResult OnBeginExportaItem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaItem(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Packs {itens, retorno} so that ExportaItemCompletedEventArgs can read them back by
        /// position.
        /// </summary>
        private object[] OnEndExportaItem(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.TOs.ItemTO[] itens = this.GetDefaultValueForInitialization<Alnolor.MGV6.Comuns.TOs.ItemTO[]>();
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaItem(out itens, result);
            return new object[] {
                    itens,
                    retorno};
        }
        
        /// <summary>
        /// Runs only when a handler is attached to ExportaItemCompleted; Results, Error, Cancelled
        /// and UserState are passed through without change.
        /// </summary>
        private void OnExportaItemCompleted(object state) {
            if ((this.ExportaItemCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportaItemCompleted(this, new ExportaItemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the item export with no userState, so e.UserState will be null in the completed
        /// event.
        /// </summary>
        public void ExportaItemAsync(string palavraChave, int loja) {
            this.ExportaItemAsync(palavraChave, loja, null);
        }
        
        /// <summary>
        /// Sets up the three cached delegates on first use and then hands the work to
        /// ClientBase.InvokeAsync.
        /// </summary>
        public void ExportaItemAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaItemDelegate == null)) {
                this.onBeginExportaItemDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginExportaItem);
            }
            if ((this.onEndExportaItemDelegate == null)) {
                this.onEndExportaItemDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndExportaItem);
            }
            if ((this.onExportaItemCompletedDelegate == null)) {
                this.onExportaItemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaItemCompleted);
            }
            // Returns immediately; completion, including any fault, is reported only through
            // ExportaItemCompleted.
            base.InvokeAsync(this.onBeginExportaItemDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaItemDelegate, this.onExportaItemCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form that returns ConservacaoTO records through conservacoes together with the
        /// ERetornoExp code.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaConservacao(out Alnolor.MGV7.Comuns.TOs.ConservacaoTO[] conservacoes, string palavraChave, int loja) {
            return base.Channel.ExportaConservacao(out conservacoes, palavraChave, loja);
        }
        
        /// <summary>
        /// Non-blocking start on the channel; pair it with EndExportaConservacao using the same
        /// IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaConservacao(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaConservacao(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the conservation export and passes the out array straight through from the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaConservacao(out Alnolor.MGV7.Comuns.TOs.ConservacaoTO[] conservacoes, System.IAsyncResult result) {
            return base.Channel.EndExportaConservacao(out conservacoes, result);
        }
        
        /// <summary>
        /// Expects exactly two slots in the order palavraChave then loja, as written by
        /// ExportaConservacaoAsync.
        /// </summary>
        private System.IAsyncResult OnBeginExportaConservacao(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaConservacao(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Initialises conservacoes to null, lets the End call fill it, and returns the array
        /// before the return code.
        /// </summary>
        private object[] OnEndExportaConservacao(System.IAsyncResult result) {
            Alnolor.MGV7.Comuns.TOs.ConservacaoTO[] conservacoes = this.GetDefaultValueForInitialization<Alnolor.MGV7.Comuns.TOs.ConservacaoTO[]>();
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaConservacao(out conservacoes, result);
            return new object[] {
                    conservacoes,
                    retorno};
        }
        
        /// <summary>
        /// Wraps the completion state in ExportaConservacaoCompletedEventArgs and raises the event
        /// only if someone is listening.
        /// </summary>
        private void OnExportaConservacaoCompleted(object state) {
            if ((this.ExportaConservacaoCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportaConservacaoCompleted(this, new ExportaConservacaoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates to the overload that takes userState, passing null.
        /// </summary>
        public void ExportaConservacaoAsync(string palavraChave, int loja) {
            this.ExportaConservacaoAsync(palavraChave, loja, null);
        }
        
        /// <summary>
        /// Lazily builds the begin, end and completed delegates; they capture this client, so they
        /// live as long as the instance does.
        /// </summary>
        public void ExportaConservacaoAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaConservacaoDelegate == null)) {
                this.onBeginExportaConservacaoDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginExportaConservacao);
            }
            if ((this.onEndExportaConservacaoDelegate == null)) {
                this.onEndExportaConservacaoDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndExportaConservacao);
            }
            if ((this.onExportaConservacaoCompletedDelegate == null)) {
                this.onExportaConservacaoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaConservacaoCompleted);
            }
            // The arguments travel as an object array because InvokeAsync is generic over every
            // operation and has no typed parameters.
            base.InvokeAsync(this.onBeginExportaConservacaoDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaConservacaoDelegate, this.onExportaConservacaoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that yields FracionadorTO entries in fracionadores and the ERetornoExp
        /// code as its return value.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaFracionador(out Alnolor.MGV7.Comuns.TOs.FracionadorTO[] fracionadores, string palavraChave, int loja) {
            return base.Channel.ExportaFracionador(out fracionadores, palavraChave, loja);
        }
        
        /// <summary>
        /// Begins the fracionador export; the callback and asyncState are passed to the channel
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaFracionador(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaFracionador(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and writes fracionadores; if the service faulted, the exception
        /// surfaces here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaFracionador(out Alnolor.MGV7.Comuns.TOs.FracionadorTO[] fracionadores, System.IAsyncResult result) {
            return base.Channel.EndExportaFracionador(out fracionadores, result);
        }
        
        /// <summary>
        /// Reads palavraChave from slot 0 and loja from slot 1 before calling
        /// BeginExportaFracionador.
        /// </summary>
        private System.IAsyncResult OnBeginExportaFracionador(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaFracionador(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the two-element Results array with fracionadores at index 0 and retorno at index
        /// 1.
        /// </summary>
        private object[] OnEndExportaFracionador(System.IAsyncResult result) {
            Alnolor.MGV7.Comuns.TOs.FracionadorTO[] fracionadores = this.GetDefaultValueForInitialization<Alnolor.MGV7.Comuns.TOs.FracionadorTO[]>();
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaFracionador(out fracionadores, result);
            return new object[] {
                    fracionadores,
                    retorno};
        }
        
        /// <summary>
        /// Raises ExportaFracionadorCompleted with the data ClientBase gathered, posted on the
        /// caller's synchronization context.
        /// </summary>
        private void OnExportaFracionadorCompleted(object state) {
            if ((this.ExportaFracionadorCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportaFracionadorCompleted(this, new ExportaFracionadorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null-userState overload of ExportaFracionadorAsync.
        /// </summary>
        public void ExportaFracionadorAsync(string palavraChave, int loja) {
            this.ExportaFracionadorAsync(palavraChave, loja, null);
        }
        
        /// <summary>
        /// Creates each of the three delegates once per client instance and keeps it in a field for
        /// reuse.
        /// </summary>
        public void ExportaFracionadorAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaFracionadorDelegate == null)) {
                this.onBeginExportaFracionadorDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginExportaFracionador);
            }
            if ((this.onEndExportaFracionadorDelegate == null)) {
                this.onEndExportaFracionadorDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndExportaFracionador);
            }
            if ((this.onExportaFracionadorCompletedDelegate == null)) {
                this.onExportaFracionadorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaFracionadorCompleted);
            }
            // Queues the fracionador export and returns; handlers on ExportaFracionadorCompleted
            // receive the result.
            base.InvokeAsync(this.onBeginExportaFracionadorDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaFracionadorDelegate, this.onExportaFracionadorCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking export whose records come back as TaraTO items in tarasPre.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaTaraPre(out Alnolor.MGV6.Comuns.TOs.TaraTO[] tarasPre, string palavraChave, int loja) {
            return base.Channel.ExportaTaraPre(out tarasPre, palavraChave, loja);
        }
        
        /// <summary>
        /// Starts the TaraPre export asynchronously; the IAsyncResult is needed later by
        /// EndExportaTaraPre.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaTaraPre(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaTaraPre(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the TaraPre call and returns the ERetornoExp code, with the array in the out
        /// parameter.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaTaraPre(out Alnolor.MGV6.Comuns.TOs.TaraTO[] tarasPre, System.IAsyncResult result) {
            return base.Channel.EndExportaTaraPre(out tarasPre, result);
        }
        
        /// <summary>
        /// Unpacks the two boxed arguments in the order ExportaTaraPreAsync stored them.
        /// </summary>
        private System.IAsyncResult OnBeginExportaTaraPre(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaTaraPre(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// tarasPre starts as null and is filled by the End call; the pair is returned as array
        /// first, then code.
        /// </summary>
        private object[] OnEndExportaTaraPre(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.TOs.TaraTO[] tarasPre = this.GetDefaultValueForInitialization<Alnolor.MGV6.Comuns.TOs.TaraTO[]>();
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaTaraPre(out tarasPre, result);
            return new object[] {
                    tarasPre,
                    retorno};
        }
        
        /// <summary>
        /// Forwards completion to ExportaTaraPreCompleted subscribers through
        /// ExportaTaraPreCompletedEventArgs; it does nothing if there are none.
        /// </summary>
        private void OnExportaTaraPreCompleted(object state) {
            if ((this.ExportaTaraPreCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportaTaraPreCompleted(this, new ExportaTaraPreCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Calls the three-argument form with userState set to null.
        /// </summary>
        public void ExportaTaraPreAsync(string palavraChave, int loja) {
            this.ExportaTaraPreAsync(palavraChave, loja, null);
        }
        
        /// <summary>
        /// Caches the begin, end and completed delegates on the first call, as every ...Async
        /// method in this client does.
        /// </summary>
        public void ExportaTaraPreAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaTaraPreDelegate == null)) {
                this.onBeginExportaTaraPreDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginExportaTaraPre);
            }
            if ((this.onEndExportaTaraPreDelegate == null)) {
                this.onEndExportaTaraPreDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndExportaTaraPre);
            }
            if ((this.onExportaTaraPreCompletedDelegate == null)) {
                this.onExportaTaraPreCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaTaraPreCompleted);
            }
            // Hands the packed arguments and the cached delegates to InvokeAsync, which drives
            // Begin, End and the completion post in that order.
            base.InvokeAsync(this.onBeginExportaTaraPreDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaTaraPreDelegate, this.onExportaTaraPreCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call returning PercentualGlaciamentoTO entries in percentuaisDeGlaciamento
        /// alongside the ERetornoExp code.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaPercentualGlaciamento(out Alnolor.MGV6.Comuns.TOs.PercentualGlaciamentoTO[] percentuaisDeGlaciamento, string palavraChave, int loja) {
            return base.Channel.ExportaPercentualGlaciamento(out percentuaisDeGlaciamento, palavraChave, loja);
        }
        
        /// <summary>
        /// Begins the PercentualGlaciamento export on the channel without waiting for the reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaPercentualGlaciamento(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaPercentualGlaciamento(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the PercentualGlaciamento call; it must get the IAsyncResult from the matching
        /// Begin method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaPercentualGlaciamento(out Alnolor.MGV6.Comuns.TOs.PercentualGlaciamentoTO[] percentuaisDeGlaciamento, System.IAsyncResult result) {
            return base.Channel.EndExportaPercentualGlaciamento(out percentuaisDeGlaciamento, result);
        }
        
        /// <summary>
        /// Slot order palavraChave, loja must match ExportaPercentualGlaciamentoAsync, or the int
        /// unboxing throws.
        /// </summary>
        private System.IAsyncResult OnBeginExportaPercentualGlaciamento(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaPercentualGlaciamento(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Converts the End call's out array and return value into the {array, retorno} Results
        /// array.
        /// </summary>
        private object[] OnEndExportaPercentualGlaciamento(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.TOs.PercentualGlaciamentoTO[] percentuaisDeGlaciamento = this.GetDefaultValueForInitialization<Alnolor.MGV6.Comuns.TOs.PercentualGlaciamentoTO[]>();
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaPercentualGlaciamento(out percentuaisDeGlaciamento, result);
            return new object[] {
                    percentuaisDeGlaciamento,
                    retorno};
        }
        
        /// <summary>
        /// Raises ExportaPercentualGlaciamentoCompleted with the results, error, cancel flag and
        /// user state taken from ClientBase.
        /// </summary>
        private void OnExportaPercentualGlaciamentoCompleted(object state) {
            if ((this.ExportaPercentualGlaciamentoCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportaPercentualGlaciamentoCompleted(this, new ExportaPercentualGlaciamentoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without userState; it forwards null.
        /// </summary>
        public void ExportaPercentualGlaciamentoAsync(string palavraChave, int loja) {
            this.ExportaPercentualGlaciamentoAsync(palavraChave, loja, null);
        }
        
        /// <summary>
        /// Lazily prepares the three delegates, then starts the operation through
        /// ClientBase.InvokeAsync.
        /// </summary>
        public void ExportaPercentualGlaciamentoAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaPercentualGlaciamentoDelegate == null)) {
                this.onBeginExportaPercentualGlaciamentoDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginExportaPercentualGlaciamento);
            }
            if ((this.onEndExportaPercentualGlaciamentoDelegate == null)) {
                this.onEndExportaPercentualGlaciamentoDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndExportaPercentualGlaciamento);
            }
            if ((this.onExportaPercentualGlaciamentoCompletedDelegate == null)) {
                this.onExportaPercentualGlaciamentoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaPercentualGlaciamentoCompleted);
            }
            // Returns at once; every outcome, success or fault, is delivered through
            // ExportaPercentualGlaciamentoCompleted.
            base.InvokeAsync(this.onBeginExportaPercentualGlaciamentoDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaPercentualGlaciamentoDelegate, this.onExportaPercentualGlaciamentoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike most exports here, the out array holds EDadosPrecoPromocional entities rather
        /// than a TO type; the call blocks until the reply arrives.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaPrecoPromocional(out Alnolor.MGV6.Comuns.EntidadesImportacao.EDadosPrecoPromocional[] precosPromocionais, string palavraChave, int loja) {
            return base.Channel.ExportaPrecoPromocional(out precosPromocionais, palavraChave, loja);
        }
        
        /// <summary>
        /// Starts the PrecoPromocional export; the returned IAsyncResult is the handle for
        /// EndExportaPrecoPromocional.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaPrecoPromocional(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaPrecoPromocional(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and yields the EDadosPrecoPromocional array through the out
        /// parameter.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaPrecoPromocional(out Alnolor.MGV6.Comuns.EntidadesImportacao.EDadosPrecoPromocional[] precosPromocionais, System.IAsyncResult result) {
            return base.Channel.EndExportaPrecoPromocional(out precosPromocionais, result);
        }
        
        /// <summary>
        /// Casts the two inValues slots back to string and int, in the order
        /// ExportaPrecoPromocionalAsync uses.
        /// </summary>
        private System.IAsyncResult OnBeginExportaPrecoPromocional(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaPrecoPromocional(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Places precosPromocionais at index 0 and retorno at index 1 of the Results array for the
        /// completed event.
        /// </summary>
        private object[] OnEndExportaPrecoPromocional(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.EDadosPrecoPromocional[] precosPromocionais = this.GetDefaultValueForInitialization<Alnolor.MGV6.Comuns.EntidadesImportacao.EDadosPrecoPromocional[]>();
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaPrecoPromocional(out precosPromocionais, result);
            return new object[] {
                    precosPromocionais,
                    retorno};
        }
        
        /// <summary>
        /// Invoked through the captured synchronization context; it builds
        /// ExportaPrecoPromocionalCompletedEventArgs only if a handler is attached.
        /// </summary>
        private void OnExportaPrecoPromocionalCompleted(object state) {
            if ((this.ExportaPrecoPromocionalCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportaPrecoPromocionalCompleted(this, new ExportaPrecoPromocionalCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the userState overload with null.
        /// </summary>
        public void ExportaPrecoPromocionalAsync(string palavraChave, int loja) {
            this.ExportaPrecoPromocionalAsync(palavraChave, loja, null);
        }
        
        /// <summary>
        /// Reuses the three cached delegates after the first call and passes the packed arguments
        /// to InvokeAsync.
        /// </summary>
        public void ExportaPrecoPromocionalAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaPrecoPromocionalDelegate == null)) {
                this.onBeginExportaPrecoPromocionalDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginExportaPrecoPromocional);
            }
            if ((this.onEndExportaPrecoPromocionalDelegate == null)) {
                this.onEndExportaPrecoPromocionalDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndExportaPrecoPromocional);
            }
            if ((this.onExportaPrecoPromocionalCompletedDelegate == null)) {
                this.onExportaPrecoPromocionalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaPrecoPromocionalCompleted);
            }
            // Non-blocking: the caller learns the outcome only from
            // ExportaPrecoPromocionalCompleted, with any fault in e.Error.
            base.InvokeAsync(this.onBeginExportaPrecoPromocionalDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaPrecoPromocionalDelegate, this.onExportaPrecoPromocionalCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that fills parametrosBalanca with ParametroBalancaTO entries and returns
        /// the ERetornoExp code.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaParametrosBalanca(out Alnolor.MGV6.Comuns.TOs.ParametroBalancaTO[] parametrosBalanca, string palavraChave, int loja) {
            return base.Channel.ExportaParametrosBalanca(out parametrosBalanca, palavraChave, loja);
        }
        
        /// <summary>
        /// Advanced-visibility Begin method for the ParametrosBalanca export; the IAsyncResult it
        /// returns identifies this call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaParametrosBalanca(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            // Passes palavraChave, loja, callback and asyncState straight to the channel and
            // returns its IAsyncResult unchanged.
            return base.Channel.BeginExportaParametrosBalanca(palavraChave, loja, callback, asyncState);
        }
    }
}
