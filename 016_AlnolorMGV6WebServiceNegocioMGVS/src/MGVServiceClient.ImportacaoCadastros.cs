#pragma warning disable 1591

namespace Alnolor.MGV6.WebService.Negocio.MGVService {
    public partial class MGVServiceClient : System.ServiceModel.ClientBase<IMGVService>, IMGVService {
        /// <summary>
        /// Completion callback handed to InvokeAsync as a SendOrPostCallback. ClientBase posts it
        /// through the synchronization context captured when the call started, so handlers run on
        /// that context, for example the UI thread of a desktop app. state is the
        /// InvokeAsyncCompletedEventArgs that ClientBase builds once the End step has run.
        /// </summary>
        private void OnImportaInformacaoExtraCompleted(object state) {
            // With no subscriber attached, the outcome of the call is dropped, including any
            // exception it produced.
            if ((this.ImportaInformacaoExtraCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied into the operation-specific
                // args type. If the End step threw, the exception arrives here in Error instead of
                // being thrown to whoever called ImportaInformacaoExtraAsync.
                this.ImportaInformacaoExtraCompleted(this, new ImportaInformacaoExtraCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null user state, so handlers cannot use UserState to
        /// tell concurrent calls of this operation apart.
        /// </summary>
        public void ImportaInformacaoExtraAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.InformacaoExtraTO[] informacaoExtra) {
            this.ImportaInformacaoExtraAsync(numeroDaImportacao, informacaoExtra, null);
        }

        /// <summary>
        /// Starts the call without blocking and returns at once. The outcome is delivered later
        /// only through the ImportaInformacaoExtraCompleted event, so subscribe before calling.
        /// </summary>
        public void ImportaInformacaoExtraAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.InformacaoExtraTO[] informacaoExtra, object userState) {
            // Each of the three delegates is built only while its field is still null. Later calls
            // reuse the same instances, so only the first call on a client allocates them.
            if ((this.onBeginImportaInformacaoExtraDelegate == null)) {
                this.onBeginImportaInformacaoExtraDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaInformacaoExtra);
            }
            if ((this.onEndImportaInformacaoExtraDelegate == null)) {
                this.onEndImportaInformacaoExtraDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaInformacaoExtra);
            }
            if ((this.onImportaInformacaoExtraCompletedDelegate == null)) {
                this.onImportaInformacaoExtraCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaInformacaoExtraCompleted);
            }
            // The argument array holds the import number first and the records second. This order
            // is what the begin delegate receives as inValues.
            base.InvokeAsync(this.onBeginImportaInformacaoExtraDelegate, new object[] {
                        numeroDaImportacao,
                        informacaoExtra}, this.onEndImportaInformacaoExtraDelegate, this.onImportaInformacaoExtraCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that waits for the service reply. Faults and communication failures on the
        /// channel surface here as exceptions, not as entries in the returned array.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaConservacao(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.ConservacaoTO[] conservacao) {
            return base.Channel.ImportaConservacao(numeroDaImportacao, conservacao);
        }
        
        /// <summary>
        /// Advanced browsability lets editors hide this Begin/End pair from default completion
        /// lists. A caller who starts with BeginImportaConservacao must pass the returned
        /// IAsyncResult to EndImportaConservacao to obtain the result or the exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaConservacao(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.ConservacaoTO[] conservacao, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaConservacao(numeroDaImportacao, conservacao, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaConservacao(System.IAsyncResult result) {
            return base.Channel.EndImportaConservacao(result);
        }
        
        /// <summary>
        /// Adapter that InvokeAsync calls with the array built in ImportaConservacaoAsync, reading
        /// it by position. For example, ImportaConservacaoAsync(7, arr) yields inValues {7, arr}:
        /// index 0 unboxes to 7 and index 1 casts back to arr.
        /// </summary>
        private System.IAsyncResult OnBeginImportaConservacao(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The (int) unboxing needs a boxed int at index 0; any other value type there throws
            // InvalidCastException.
            int numeroDaImportacao = ((int)(inValues[0]));
            Alnolor.MGV7.Comuns.TOs.ConservacaoTO[] conservacao = ((Alnolor.MGV7.Comuns.TOs.ConservacaoTO[])(inValues[1]));
            return this.BeginImportaConservacao(numeroDaImportacao, conservacao, callback, asyncState);
        }
        
        /// <summary>
        /// InvokeAsync carries results as object[], so the typed array is wrapped as element 0. The
        /// Completed args later receive exactly this array as e.Results.
        /// </summary>
        private object[] OnEndImportaConservacao(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaConservacao(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured synchronization context once OnEndImportaConservacao has returned
        /// or thrown. It only forwards data to subscribers; it does not inspect the result itself.
        /// </summary>
        private void OnImportaConservacaoCompleted(object state) {
            if ((this.ImportaConservacaoCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaConservacaoCompleted(this, new ImportaConservacaoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null user state to the three-argument form.
        /// </summary>
        public void ImportaConservacaoAsync(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.ConservacaoTO[] conservacao) {
            this.ImportaConservacaoAsync(numeroDaImportacao, conservacao, null);
        }
        
        /// <summary>
        /// Event-based entry point for the conservation import. The same cached delegates serve
        /// every call on this client instance.
        /// </summary>
        public void ImportaConservacaoAsync(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.ConservacaoTO[] conservacao, object userState) {
            // The begin adapter is created lazily. It unpacks inValues and calls
            // BeginImportaConservacao.
            if ((this.onBeginImportaConservacaoDelegate == null)) {
                this.onBeginImportaConservacaoDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaConservacao);
            }
            // The end adapter is created lazily. It calls EndImportaConservacao and wraps the
            // result for the completion step.
            if ((this.onEndImportaConservacaoDelegate == null)) {
                this.onEndImportaConservacaoDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaConservacao);
            }
            // The completion callback is stored as a SendOrPostCallback so that ClientBase can
            // post it to the caller's context.
            if ((this.onImportaConservacaoCompletedDelegate == null)) {
                this.onImportaConservacaoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaConservacaoCompleted);
            }
            // The array order {numeroDaImportacao, conservacao} must match the indexes read in
            // OnBeginImportaConservacao. Swapping them makes both casts fail at run time.
            base.InvokeAsync(this.onBeginImportaConservacaoDelegate, new object[] {
                        numeroDaImportacao,
                        conservacao}, this.onEndImportaConservacaoDelegate, this.onImportaConservacaoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking import of supplier records. The caller's array goes to the channel unchanged,
        /// and the service's per-import result array comes back unchanged.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaFornecedor(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.FornecedorTO[] fornecedores) {
            return base.Channel.ImportaFornecedor(numeroDaImportacao, fornecedores);
        }
        
        /// <summary>
        /// Starts the supplier import on the channel. callback fires when the call finishes, and
        /// asyncState comes back on the IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaFornecedor(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.FornecedorTO[] fornecedores, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaFornecedor(numeroDaImportacao, fornecedores, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by BeginImportaFornecedor. It blocks if the call has not
        /// finished yet and rethrows any failure from the service.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaFornecedor(System.IAsyncResult result) {
            return base.Channel.EndImportaFornecedor(result);
        }
        
        /// <summary>
        /// Reverses the packing done in ImportaFornecedorAsync. Index 0 is the import number and
        /// index 1 is the FornecedorTO[] array.
        /// </summary>
        private System.IAsyncResult OnBeginImportaFornecedor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            Alnolor.MGV7.Comuns.TOs.FornecedorTO[] fornecedores = ((Alnolor.MGV7.Comuns.TOs.FornecedorTO[])(inValues[1]));
            return this.BeginImportaFornecedor(numeroDaImportacao, fornecedores, callback, asyncState);
        }
        
        /// <summary>
        /// Single-element wrapper, so handlers of ImportaFornecedorCompleted find the typed result
        /// at Results[0].
        /// </summary>
        private object[] OnEndImportaFornecedor(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaFornecedor(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ImportaFornecedorCompleted with typed args. UserState is whatever object the
        /// caller passed to ImportaFornecedorAsync, or null for the two-argument overload.
        /// </summary>
        private void OnImportaFornecedorCompleted(object state) {
            if ((this.ImportaFornecedorCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaFornecedorCompleted(this, new ImportaFornecedorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void ImportaFornecedorAsync(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.FornecedorTO[] fornecedores) {
            this.ImportaFornecedorAsync(numeroDaImportacao, fornecedores, null);
        }
        
        /// <summary>
        /// Same lazy-delegate pattern as the other operations. Each operation keeps its own three
        /// fields, so delegates for one operation never handle another.
        /// </summary>
        public void ImportaFornecedorAsync(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.FornecedorTO[] fornecedores, object userState) {
            if ((this.onBeginImportaFornecedorDelegate == null)) {
                this.onBeginImportaFornecedorDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaFornecedor);
            }
            if ((this.onEndImportaFornecedorDelegate == null)) {
                this.onEndImportaFornecedorDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaFornecedor);
            }
            if ((this.onImportaFornecedorCompletedDelegate == null)) {
                this.onImportaFornecedorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaFornecedorCompleted);
            }
            // Positions 0 and 1 of this array are the indexes OnBeginImportaFornecedor reads, so
            // the two must change together.
            base.InvokeAsync(this.onBeginImportaFornecedorDelegate, new object[] {
                        numeroDaImportacao,
                        fornecedores}, this.onEndImportaFornecedorDelegate, this.onImportaFornecedorCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking import of fractionator records; the call forwards straight to the channel.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaFracionador(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.FracionadorTO[] fracionadores) {
            return base.Channel.ImportaFracionador(numeroDaImportacao, fracionadores);
        }
        
        /// <summary>
        /// Asynchronous begin half; it forwards callback and asyncState untouched to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaFracionador(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.FracionadorTO[] fracionadores, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaFracionador(numeroDaImportacao, fracionadores, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous end half. It must receive the IAsyncResult returned by
        /// BeginImportaFracionador.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaFracionador(System.IAsyncResult result) {
            return base.Channel.EndImportaFracionador(result);
        }
        
        /// <summary>
        /// Called by InvokeAsync with the packed arguments and ClientBase's own callback and state.
        /// It unpacks the arguments and forwards everything to BeginImportaFracionador.
        /// </summary>
        private System.IAsyncResult OnBeginImportaFracionador(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            Alnolor.MGV7.Comuns.TOs.FracionadorTO[] fracionadores = ((Alnolor.MGV7.Comuns.TOs.FracionadorTO[])(inValues[1]));
            return this.BeginImportaFracionador(numeroDaImportacao, fracionadores, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the typed result into object[] for InvokeAsync. An exception from
        /// EndImportaFracionador propagates and ends up in e.Error.
        /// </summary>
        private object[] OnEndImportaFracionador(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaFracionador(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards the outcome of the fractionator import to subscribers on the captured context.
        /// </summary>
        private void OnImportaFracionadorCompleted(object state) {
            if ((this.ImportaFracionadorCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaFracionadorCompleted(this, new ImportaFracionadorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload without user state.
        /// </summary>
        public void ImportaFracionadorAsync(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.FracionadorTO[] fracionadores) {
            this.ImportaFracionadorAsync(numeroDaImportacao, fracionadores, null);
        }
        
        /// <summary>
        /// Event-based start of the fractionator import; it returns immediately.
        /// </summary>
        public void ImportaFracionadorAsync(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.FracionadorTO[] fracionadores, object userState) {
            if ((this.onBeginImportaFracionadorDelegate == null)) {
                this.onBeginImportaFracionadorDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaFracionador);
            }
            if ((this.onEndImportaFracionadorDelegate == null)) {
                this.onEndImportaFracionadorDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaFracionador);
            }
            if ((this.onImportaFracionadorCompletedDelegate == null)) {
                this.onImportaFracionadorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaFracionadorCompleted);
            }
            // The argument array is read back by index 0 and 1 in OnBeginImportaFracionador.
            base.InvokeAsync(this.onBeginImportaFracionadorDelegate, new object[] {
                        numeroDaImportacao,
                        fracionadores}, this.onEndImportaFracionadorDelegate, this.onImportaFracionadorCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking import of tare records, sent as TaraTO[] over the channel.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaTaraPre(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.TaraTO[] taras) {
            return base.Channel.ImportaTaraPre(numeroDaImportacao, taras);
        }
        
        /// <summary>
        /// Begin half of the tare import, forwarded unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaTaraPre(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.TaraTO[] taras, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaTaraPre(numeroDaImportacao, taras, callback, asyncState);
        }
        
        /// <summary>
        /// End half of the tare import; it returns the service's result array or throws the call's
        /// failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaTaraPre(System.IAsyncResult result) {
            return base.Channel.EndImportaTaraPre(result);
        }
        
        /// <summary>
        /// Unpacks {import number, taras} in that order. The cast at index 1 must match TaraTO[],
        /// the type ImportaTaraPreAsync packed.
        /// </summary>
        private System.IAsyncResult OnBeginImportaTaraPre(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            Alnolor.MGV6.Comuns.TOs.TaraTO[] taras = ((Alnolor.MGV6.Comuns.TOs.TaraTO[])(inValues[1]));
            return this.BeginImportaTaraPre(numeroDaImportacao, taras, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the result so that ImportaTaraPreCompletedEventArgs receives it as the only
        /// element of Results.
        /// </summary>
        private object[] OnEndImportaTaraPre(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaTaraPre(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ImportaTaraPreCompleted only when a handler is attached.
        /// </summary>
        private void OnImportaTaraPreCompleted(object state) {
            if ((this.ImportaTaraPreCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaTaraPreCompleted(this, new ImportaTaraPreCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void ImportaTaraPreAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.TaraTO[] taras) {
            this.ImportaTaraPreAsync(numeroDaImportacao, taras, null);
        }
        
        /// <summary>
        /// Starts the tare import through ClientBase without blocking the caller.
        /// </summary>
        public void ImportaTaraPreAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.TaraTO[] taras, object userState) {
            if ((this.onBeginImportaTaraPreDelegate == null)) {
                this.onBeginImportaTaraPreDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaTaraPre);
            }
            if ((this.onEndImportaTaraPreDelegate == null)) {
                this.onEndImportaTaraPreDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaTaraPre);
            }
            if ((this.onImportaTaraPreCompletedDelegate == null)) {
                this.onImportaTaraPreCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaTaraPreCompleted);
            }
            // The argument array feeds OnBeginImportaTaraPre, and its order there is fixed.
            base.InvokeAsync(this.onBeginImportaTaraPreDelegate, new object[] {
                        numeroDaImportacao,
                        taras}, this.onEndImportaTaraPreDelegate, this.onImportaTaraPreCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking import of nutrition-information records.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaInformacaoNutricional(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.InformacaoNutricionalTO[] informacoesNutricionais) {
            return base.Channel.ImportaInformacaoNutricional(numeroDaImportacao, informacoesNutricionais);
        }
        
        /// <summary>
        /// Begin half of the nutrition import; it returns the channel's IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaInformacaoNutricional(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.InformacaoNutricionalTO[] informacoesNutricionais, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaInformacaoNutricional(numeroDaImportacao, informacoesNutricionais, callback, asyncState);
        }
        
        /// <summary>
        /// End half of the nutrition import; it must be paired with a prior
        /// BeginImportaInformacaoNutricional.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaInformacaoNutricional(System.IAsyncResult result) {
            return base.Channel.EndImportaInformacaoNutricional(result);
        }
        
        /// <summary>
        /// Restores the typed arguments from the positional array built in
        /// ImportaInformacaoNutricionalAsync.
        /// </summary>
        private System.IAsyncResult OnBeginImportaInformacaoNutricional(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            Alnolor.MGV6.Comuns.TOs.InformacaoNutricionalTO[] informacoesNutricionais = ((Alnolor.MGV6.Comuns.TOs.InformacaoNutricionalTO[])(inValues[1]));
            return this.BeginImportaInformacaoNutricional(numeroDaImportacao, informacoesNutricionais, callback, asyncState);
        }
        
        /// <summary>
        /// Single-element object[] result for ClientBase; the typed array sits at index 0.
        /// </summary>
        private object[] OnEndImportaInformacaoNutricional(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaInformacaoNutricional(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs after the End step; the state cast relies on ClientBase always passing
        /// InvokeAsyncCompletedEventArgs here.
        /// </summary>
        private void OnImportaInformacaoNutricionalCompleted(object state) {
            if ((this.ImportaInformacaoNutricionalCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaInformacaoNutricionalCompleted(this, new ImportaInformacaoNutricionalCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that uses a null user state.
        /// </summary>
        public void ImportaInformacaoNutricionalAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.InformacaoNutricionalTO[] informacoesNutricionais) {
            this.ImportaInformacaoNutricionalAsync(numeroDaImportacao, informacoesNutricionais, null);
        }
        
        /// <summary>
        /// Event-based nutrition import. The three delegates are cached on first use, as for every
        /// other operation.
        /// </summary>
        public void ImportaInformacaoNutricionalAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.InformacaoNutricionalTO[] informacoesNutricionais, object userState) {
            if ((this.onBeginImportaInformacaoNutricionalDelegate == null)) {
                this.onBeginImportaInformacaoNutricionalDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaInformacaoNutricional);
            }
            if ((this.onEndImportaInformacaoNutricionalDelegate == null)) {
                this.onEndImportaInformacaoNutricionalDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaInformacaoNutricional);
            }
            if ((this.onImportaInformacaoNutricionalCompletedDelegate == null)) {
                this.onImportaInformacaoNutricionalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaInformacaoNutricionalCompleted);
            }
            // Index 0 holds the import number and index 1 holds the records, matching
            // OnBeginImportaInformacaoNutricional.
            base.InvokeAsync(this.onBeginImportaInformacaoNutricionalDelegate, new object[] {
                        numeroDaImportacao,
                        informacoesNutricionais}, this.onEndImportaInformacaoNutricionalDelegate, this.onImportaInformacaoNutricionalCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking import of item records; the ItemTO[] array is sent as given.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaItem(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.ItemTO[] itens) {
            return base.Channel.ImportaItem(numeroDaImportacao, itens);
        }
        
        /// <summary>
        /// Begin half of the item import, forwarded to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaItem(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.ItemTO[] itens, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaItem(numeroDaImportacao, itens, callback, asyncState);
        }
        
        /// <summary>
        /// End half of the item import; it rethrows the call's failure, if any.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaItem(System.IAsyncResult result) {
            return base.Channel.EndImportaItem(result);
        }
        
        /// <summary>
        /// Unpacks the two positional arguments for BeginImportaItem.
        /// </summary>
        private System.IAsyncResult OnBeginImportaItem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            Alnolor.MGV6.Comuns.TOs.ItemTO[] itens = ((Alnolor.MGV6.Comuns.TOs.ItemTO[])(inValues[1]));
            return this.BeginImportaItem(numeroDaImportacao, itens, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the ERetornoImp[] result as the single element that handlers read as Results[0].
        /// </summary>
        private object[] OnEndImportaItem(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaItem(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Delivers the item-import outcome to ImportaItemCompleted handlers.
        /// </summary>
        private void OnImportaItemCompleted(object state) {
            if ((this.ImportaItemCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaItemCompleted(this, new ImportaItemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void ImportaItemAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.ItemTO[] itens) {
            this.ImportaItemAsync(numeroDaImportacao, itens, null);
        }
        
        /// <summary>
        /// Event-based item import; it returns before the service replies.
        /// </summary>
        public void ImportaItemAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.ItemTO[] itens, object userState) {
            if ((this.onBeginImportaItemDelegate == null)) {
                this.onBeginImportaItemDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaItem);
            }
            if ((this.onEndImportaItemDelegate == null)) {
                this.onEndImportaItemDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaItem);
            }
            if ((this.onImportaItemCompletedDelegate == null)) {
                this.onImportaItemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaItemCompleted);
            }
            // Array order must stay {numeroDaImportacao, itens} for the index reads in
            // OnBeginImportaItem.
            base.InvokeAsync(this.onBeginImportaItemDelegate, new object[] {
                        numeroDaImportacao,
                        itens}, this.onEndImportaItemDelegate, this.onImportaItemCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking import of department records, forwarded to the channel.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaDepartamento(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.DepartamentoTO[] departamentos) {
            return base.Channel.ImportaDepartamento(numeroDaImportacao, departamentos);
        }
        
        /// <summary>
        /// Begin half of the department import.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaDepartamento(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.DepartamentoTO[] departamentos, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaDepartamento(numeroDaImportacao, departamentos, callback, asyncState);
        }
        
        /// <summary>
        /// End half of the department import; it blocks until the call completes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaDepartamento(System.IAsyncResult result) {
            return base.Channel.EndImportaDepartamento(result);
        }
        
        /// <summary>
        /// Casts index 1 back to DepartamentoTO[], the type packed by ImportaDepartamentoAsync.
        /// </summary>
        private System.IAsyncResult OnBeginImportaDepartamento(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            Alnolor.MGV7.Comuns.TOs.DepartamentoTO[] departamentos = ((Alnolor.MGV7.Comuns.TOs.DepartamentoTO[])(inValues[1]));
            return this.BeginImportaDepartamento(numeroDaImportacao, departamentos, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the result as a one-element array for ClientBase to hand to the Completed args.
        /// </summary>
        private object[] OnEndImportaDepartamento(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaDepartamento(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ImportaDepartamentoCompleted on the captured synchronization context.
        /// </summary>
        private void OnImportaDepartamentoCompleted(object state) {
            if ((this.ImportaDepartamentoCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaDepartamentoCompleted(this, new ImportaDepartamentoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state.
        /// </summary>
        public void ImportaDepartamentoAsync(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.DepartamentoTO[] departamentos) {
            this.ImportaDepartamentoAsync(numeroDaImportacao, departamentos, null);
        }
        
        /// <summary>
        /// Event-based department import, using the same three-step delegate chain as the other
        /// operations.
        /// </summary>
        public void ImportaDepartamentoAsync(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.DepartamentoTO[] departamentos, object userState) {
            if ((this.onBeginImportaDepartamentoDelegate == null)) {
                this.onBeginImportaDepartamentoDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaDepartamento);
            }
            if ((this.onEndImportaDepartamentoDelegate == null)) {
                this.onEndImportaDepartamentoDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaDepartamento);
            }
            if ((this.onImportaDepartamentoCompletedDelegate == null)) {
                this.onImportaDepartamentoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaDepartamentoCompleted);
            }
            // The two arguments are packed in the order that OnBeginImportaDepartamento reads
            // them.
            base.InvokeAsync(this.onBeginImportaDepartamentoDelegate, new object[] {
                        numeroDaImportacao,
                        departamentos}, this.onEndImportaDepartamentoDelegate, this.onImportaDepartamentoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking import of store transactions. transacoes is a jagged array, each inner byte[]
        /// being one separate element, and it is sent without any change.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaTransacoesLoja(int numeroDaImportacao, byte[][] transacoes) {
            return base.Channel.ImportaTransacoesLoja(numeroDaImportacao, transacoes);
        }
        
        /// <summary>
        /// Begin half of the transaction import; the byte arrays are forwarded untouched.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaTransacoesLoja(int numeroDaImportacao, byte[][] transacoes, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaTransacoesLoja(numeroDaImportacao, transacoes, callback, asyncState);
        }
        
        /// <summary>
        /// End half of the transaction import; it returns the per-import result array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaTransacoesLoja(System.IAsyncResult result) {
            return base.Channel.EndImportaTransacoesLoja(result);
        }
        
        /// <summary>
        /// Index 1 is cast to byte[][]. A plain byte[] in that slot would fail the cast.
        /// </summary>
        private System.IAsyncResult OnBeginImportaTransacoesLoja(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            byte[][] transacoes = ((byte[][])(inValues[1]));
            return this.BeginImportaTransacoesLoja(numeroDaImportacao, transacoes, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the result for InvokeAsync, as the other operations do.
        /// </summary>
        private object[] OnEndImportaTransacoesLoja(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaTransacoesLoja(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Delivers the transaction-import outcome to ImportaTransacoesLojaCompleted handlers.
        /// </summary>
        private void OnImportaTransacoesLojaCompleted(object state) {
            if ((this.ImportaTransacoesLojaCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaTransacoesLojaCompleted(this, new ImportaTransacoesLojaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void ImportaTransacoesLojaAsync(int numeroDaImportacao, byte[][] transacoes) {
            this.ImportaTransacoesLojaAsync(numeroDaImportacao, transacoes, null);
        }
        
        /// <summary>
        /// Event-based transaction import; it returns immediately.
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
            // The array order must match the index reads in OnBeginImportaTransacoesLoja.
            base.InvokeAsync(this.onBeginImportaTransacoesLojaDelegate, new object[] {
                        numeroDaImportacao,
                        transacoes}, this.onEndImportaTransacoesLojaDelegate, this.onImportaTransacoesLojaCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that takes no arguments and returns the service's Help string.
        /// </summary>
        public string Help() {
            return base.Channel.Help();
        }
        
        /// <summary>
        /// Begin half of Help; only the callback and state are passed on.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginHelp(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHelp(callback, asyncState);
        }
        
        /// <summary>
        /// End half of Help; it yields the string or rethrows the failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndHelp(System.IAsyncResult result) {
            return base.Channel.EndHelp(result);
        }
        
        /// <summary>
        /// inValues is ignored here because HelpAsync passes null as its argument array, so this
        /// method must not index into it.
        /// </summary>
        private System.IAsyncResult OnBeginHelp(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginHelp(callback, asyncState);
        }
        
        /// <summary>
        /// The string result is wrapped as the single element of Results.
        /// </summary>
        private object[] OnEndHelp(System.IAsyncResult result) {
            string retVal = this.EndHelp(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises HelpCompleted with the string result, or with the error if the call failed.
        /// </summary>
        private void OnHelpCompleted(object state) {
            if ((this.HelpCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.HelpCompleted(this, new HelpCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void HelpAsync() {
            this.HelpAsync(null);
        }
        
        /// <summary>
        /// Event-based Help call, built with the same lazy-delegate setup as the import operations.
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
            // A null argument array is passed because Help takes no parameters. OnBeginHelp never
            // reads it.
            base.InvokeAsync(this.onBeginHelpDelegate, null, this.onEndHelpDelegate, this.onHelpCompletedDelegate, userState);
        }
    }
}

#pragma warning restore 1591
