/*
 * Exposes three service operations on the client proxy in the event-based async pattern, plus
 * synchronous and Begin/End forms for two of them. Each public ...Async call builds its begin, end
 * and completion delegates on first use, packs the arguments into an object array and hands all of
 * it to ClientBase.InvokeAsync. InvokeAsync starts the call through the OnBegin method, which
 * unpacks the array by position and calls the matching Begin method on the channel. When the reply
 * arrives, OnEnd calls End and wraps the result in a one-element array. ClientBase then passes
 * that array, any error, the cancel flag and the user state to the OnCompleted callback, which
 * raises the public Completed event.
 */
namespace Alnolor.MGV6.WebService.Negocio.MGVService {
    
    
    public partial class MGVServiceClient : System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>, Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService {
        /// <summary>
        /// ClientBase calls this once the async call has ended, and the state it passes is the
        /// InvokeAsyncCompletedEventArgs it built, so the cast holds. With no subscriber to the
        /// event, the result and any error are dropped without notice.
        /// </summary>
        private void OnSolicitaCargaNaBalancaCompleted(object state) {
            if ((this.SolicitaCargaNaBalancaCompleted != null)) {
                System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.SolicitaCargaNaBalancaCompleted(this, new Alnolor.MGV6.WebService.Negocio.MGVService.SolicitaCargaNaBalancaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Uses a null user state, so handlers of concurrent calls made through this overload all
        /// see the same UserState and cannot tell them apart by it.
        /// </summary>
        public void SolicitaCargaNaBalancaAsync(int numeroDaImportacao, Alnolor.MGV7.Comuns.SolicitaCargaTO solicitacaoCarga) {
            this.SolicitaCargaNaBalancaAsync(numeroDaImportacao, solicitacaoCarga, null);
        }
        
        /// <summary>
        /// The three delegates are created on the first call only and kept in fields, so later
        /// calls on the same client instance reuse them.
        /// </summary>
        public void SolicitaCargaNaBalancaAsync(int numeroDaImportacao, Alnolor.MGV7.Comuns.SolicitaCargaTO solicitacaoCarga, object userState) {
            if ((this.onBeginSolicitaCargaNaBalancaDelegate == null)) {
                this.onBeginSolicitaCargaNaBalancaDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.BeginOperationDelegate(this.OnBeginSolicitaCargaNaBalanca);
            }
            if ((this.onEndSolicitaCargaNaBalancaDelegate == null)) {
                this.onEndSolicitaCargaNaBalancaDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.EndOperationDelegate(this.OnEndSolicitaCargaNaBalanca);
            }
            if ((this.onSolicitaCargaNaBalancaCompletedDelegate == null)) {
                this.onSolicitaCargaNaBalancaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSolicitaCargaNaBalancaCompleted);
            }
            // ClientBase runs the begin delegate with this array, the end delegate when the reply
            // comes, and then the completion callback with the user state.
            base.InvokeAsync(this.onBeginSolicitaCargaNaBalancaDelegate, new object[] {
                        numeroDaImportacao,
                        solicitacaoCarga}, this.onEndSolicitaCargaNaBalancaDelegate, this.onSolicitaCargaNaBalancaCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks the calling thread until the service replies and returns its array of ERetornoImp
        /// as is.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] SolicitaCargaNaBalancaII(string palavraChave, int loja, string balancas, string opcoes) {
            return base.Channel.SolicitaCargaNaBalancaII(palavraChave, loja, balancas, opcoes);
        }
        
        /// <summary>
        /// Hidden from the default IntelliSense view. The IAsyncResult it returns must be passed to
        /// EndSolicitaCargaNaBalancaII to get the result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSolicitaCargaNaBalancaII(string palavraChave, int loja, string balancas, string opcoes, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSolicitaCargaNaBalancaII(palavraChave, loja, balancas, opcoes, callback, asyncState);
        }
        
        /// <summary>
        /// Following the usual Begin/End pattern, this waits if the call has not finished and
        /// throws any fault the call raised.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndSolicitaCargaNaBalancaII(System.IAsyncResult result) {
            return base.Channel.EndSolicitaCargaNaBalancaII(result);
        }
        
        /// <summary>
        /// The indices must follow the order of the array built in SolicitaCargaNaBalancaIIAsync:
        /// palavraChave at 0, loja at 1, balancas at 2 and opcoes at 3. If the string slots were
        /// swapped there, the casts would still succeed, and palavraChave and balancas would reach
        /// the service exchanged.
        /// </summary>
        private System.IAsyncResult OnBeginSolicitaCargaNaBalancaII(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            // Unboxes the int; a null in this slot would throw NullReferenceException rather than
            // give zero.
            int loja = ((int)(inValues[1]));
            string balancas = ((string)(inValues[2]));
            string opcoes = ((string)(inValues[3]));
            return this.BeginSolicitaCargaNaBalancaII(palavraChave, loja, balancas, opcoes, callback, asyncState);
        }
        
        /// <summary>
        /// ClientBase calls this when the reply arrives. The one-element array it returns is what
        /// reaches OnSolicitaCargaNaBalancaIICompleted as e.Results.
        /// </summary>
        private object[] OnEndSolicitaCargaNaBalancaII(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndSolicitaCargaNaBalancaII(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Same shape as the other completion callbacks: it raises the event only when there is a
        /// subscriber, and it passes the error and cancel flag along unchanged.
        /// </summary>
        private void OnSolicitaCargaNaBalancaIICompleted(object state) {
            if ((this.SolicitaCargaNaBalancaIICompleted != null)) {
                System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.SolicitaCargaNaBalancaIICompleted(this, new Alnolor.MGV6.WebService.Negocio.MGVService.SolicitaCargaNaBalancaIICompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void SolicitaCargaNaBalancaIIAsync(string palavraChave, int loja, string balancas, string opcoes) {
            this.SolicitaCargaNaBalancaIIAsync(palavraChave, loja, balancas, opcoes, null);
        }
        
        /// <summary>
        /// Delegates are cached per client instance on the first call, as in the other async
        /// methods.
        /// </summary>
        public void SolicitaCargaNaBalancaIIAsync(string palavraChave, int loja, string balancas, string opcoes, object userState) {
            if ((this.onBeginSolicitaCargaNaBalancaIIDelegate == null)) {
                this.onBeginSolicitaCargaNaBalancaIIDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.BeginOperationDelegate(this.OnBeginSolicitaCargaNaBalancaII);
            }
            if ((this.onEndSolicitaCargaNaBalancaIIDelegate == null)) {
                this.onEndSolicitaCargaNaBalancaIIDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.EndOperationDelegate(this.OnEndSolicitaCargaNaBalancaII);
            }
            if ((this.onSolicitaCargaNaBalancaIICompletedDelegate == null)) {
                this.onSolicitaCargaNaBalancaIICompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSolicitaCargaNaBalancaIICompleted);
            }
            // The argument order here is the contract that OnBeginSolicitaCargaNaBalancaII relies
            // on.
            base.InvokeAsync(this.onBeginSolicitaCargaNaBalancaIIDelegate, new object[] {
                        palavraChave,
                        loja,
                        balancas,
                        opcoes}, this.onEndSolicitaCargaNaBalancaIIDelegate, this.onSolicitaCargaNaBalancaIICompletedDelegate, userState);
        }
        
        /// <summary>
        /// A synchronous call that blocks until the service returns the ERetornoImp array for
        /// associating codItens with the given balanca.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] AssociaItemBalanca(int numeroDaImportacao, int balanca, int[] codItens) {
            return base.Channel.AssociaItemBalanca(numeroDaImportacao, balanca, codItens);
        }
        
        /// <summary>
        /// Advanced-only Begin half; pair it with EndAssociaItemBalanca using the returned
        /// IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAssociaItemBalanca(int numeroDaImportacao, int balanca, int[] codItens, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAssociaItemBalanca(numeroDaImportacao, balanca, codItens, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for and returns the result of the call started by BeginAssociaItemBalanca,
        /// throwing any fault that call raised.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndAssociaItemBalanca(System.IAsyncResult result) {
            return base.Channel.EndAssociaItemBalanca(result);
        }
        
        /// <summary>
        /// Reads slots 0 to 2 in the order AssociaItemBalancaAsync packs them. A null codItens
        /// passes the int[] cast and is sent as null.
        /// </summary>
        private System.IAsyncResult OnBeginAssociaItemBalanca(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            int balanca = ((int)(inValues[1]));
            int[] codItens = ((int[])(inValues[2]));
            return this.BeginAssociaItemBalanca(numeroDaImportacao, balanca, codItens, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the result in a one-element array, which becomes e.Results in
        /// OnAssociaItemBalancaCompleted.
        /// </summary>
        private object[] OnEndAssociaItemBalanca(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndAssociaItemBalanca(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises AssociaItemBalancaCompleted from the args ClientBase built; without a subscriber
        /// the outcome is lost.
        /// </summary>
        private void OnAssociaItemBalancaCompleted(object state) {
            if ((this.AssociaItemBalancaCompleted != null)) {
                System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.AssociaItemBalancaCompleted(this, new Alnolor.MGV6.WebService.Negocio.MGVService.AssociaItemBalancaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void AssociaItemBalancaAsync(int numeroDaImportacao, int balanca, int[] codItens) {
            this.AssociaItemBalancaAsync(numeroDaImportacao, balanca, codItens, null);
        }
        
        /// <summary>
        /// Creates the begin, end and completion delegates on the first call only, then reuses them
        /// for later calls on this client.
        /// </summary>
        public void AssociaItemBalancaAsync(int numeroDaImportacao, int balanca, int[] codItens, object userState) {
            if ((this.onBeginAssociaItemBalancaDelegate == null)) {
                this.onBeginAssociaItemBalancaDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.BeginOperationDelegate(this.OnBeginAssociaItemBalanca);
            }
            if ((this.onEndAssociaItemBalancaDelegate == null)) {
                this.onEndAssociaItemBalancaDelegate = new System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>.EndOperationDelegate(this.OnEndAssociaItemBalanca);
            }
            if ((this.onAssociaItemBalancaCompletedDelegate == null)) {
                this.onAssociaItemBalancaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAssociaItemBalancaCompleted);
            }
            // Array order numeroDaImportacao, balanca, codItens must match the indices that
            // OnBeginAssociaItemBalanca reads.
            base.InvokeAsync(this.onBeginAssociaItemBalancaDelegate, new object[] {
                        numeroDaImportacao,
                        balanca,
                        codItens}, this.onEndAssociaItemBalancaDelegate, this.onAssociaItemBalancaCompletedDelegate, userState);
        }
    }
}
