namespace RememberGame.GameLogService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="GameLogService.IGameLogService")]
    public interface IGameLogService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IGameLogService/GameLoaded", ReplyAction="http://tempuri.org/IGameLogService/GameLoadedResponse")]
        System.IAsyncResult BeginGameLoaded(string nomegame, System.AsyncCallback callback, object asyncState);
        
        void EndGameLoaded(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IGameLogService/PegarEstatistica", ReplyAction="http://tempuri.org/IGameLogService/PegarEstatisticaResponse")]
        System.IAsyncResult BeginPegarEstatistica(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<GameStatistics> EndPegarEstatistica(System.IAsyncResult result);
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="GameStatistics", Namespace="http://schemas.datacontract.org/2004/07/Bravador.Web.DataBravador")]
    public partial class GameStatistics : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class PegarEstatisticaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public PegarEstatisticaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.ObjectModel.ObservableCollection<GameStatistics> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<GameStatistics>)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GameLogServiceClient : System.ServiceModel.ClientBase<IGameLogService>, IGameLogService {
        
        private BeginOperationDelegate onBeginGameLoadedDelegate;
        
        private EndOperationDelegate onEndGameLoadedDelegate;
        
        private System.Threading.SendOrPostCallback onGameLoadedCompletedDelegate;
        
        private BeginOperationDelegate onBeginPegarEstatisticaDelegate;
        
        private EndOperationDelegate onEndPegarEstatisticaDelegate;
        
        private System.Threading.SendOrPostCallback onPegarEstatisticaCompletedDelegate;
        
        private BeginOperationDelegate onBeginOpenDelegate;
        
        private EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private BeginOperationDelegate onBeginCloseDelegate;
        
        private EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;

        public GameLogServiceClient() {
        }
        
        public GameLogServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GameLogServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GameLogServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GameLogServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpC" +
                            "ookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> GameLoadedCompleted;
        
        public event System.EventHandler<PegarEstatisticaCompletedEventArgs> PegarEstatisticaCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IGameLogService.BeginGameLoaded(string nomegame, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGameLoaded(nomegame, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IGameLogService.EndGameLoaded(System.IAsyncResult result) {
            base.Channel.EndGameLoaded(result);
        }
        
        private System.IAsyncResult OnBeginGameLoaded(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string nomegame = ((string)(inValues[0]));
            return ((IGameLogService)(this)).BeginGameLoaded(nomegame, callback, asyncState);
        }
        
        private object[] OnEndGameLoaded(System.IAsyncResult result) {
            ((IGameLogService)(this)).EndGameLoaded(result);
            return null;
        }
        
        private void OnGameLoadedCompleted(object state) {
            if ((this.GameLoadedCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GameLoadedCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GameLoadedAsync(string nomegame) {
            this.GameLoadedAsync(nomegame, null);
        }
        
        public void GameLoadedAsync(string nomegame, object userState) {
            if ((this.onBeginGameLoadedDelegate == null)) {
                this.onBeginGameLoadedDelegate = new BeginOperationDelegate(this.OnBeginGameLoaded);
            }
            if ((this.onEndGameLoadedDelegate == null)) {
                this.onEndGameLoadedDelegate = new EndOperationDelegate(this.OnEndGameLoaded);
            }
            if ((this.onGameLoadedCompletedDelegate == null)) {
                this.onGameLoadedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGameLoadedCompleted);
            }
            base.InvokeAsync(this.onBeginGameLoadedDelegate, new object[] {
                        nomegame}, this.onEndGameLoadedDelegate, this.onGameLoadedCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IGameLogService.BeginPegarEstatistica(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPegarEstatistica(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<GameStatistics> IGameLogService.EndPegarEstatistica(System.IAsyncResult result) {
            return base.Channel.EndPegarEstatistica(result);
        }
        
        private System.IAsyncResult OnBeginPegarEstatistica(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IGameLogService)(this)).BeginPegarEstatistica(callback, asyncState);
        }
        
        private object[] OnEndPegarEstatistica(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<GameStatistics> retVal = ((IGameLogService)(this)).EndPegarEstatistica(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPegarEstatisticaCompleted(object state) {
            if ((this.PegarEstatisticaCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PegarEstatisticaCompleted(this, new PegarEstatisticaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PegarEstatisticaAsync() {
            this.PegarEstatisticaAsync(null);
        }
        
        public void PegarEstatisticaAsync(object userState) {
            if ((this.onBeginPegarEstatisticaDelegate == null)) {
                this.onBeginPegarEstatisticaDelegate = new BeginOperationDelegate(this.OnBeginPegarEstatistica);
            }
            if ((this.onEndPegarEstatisticaDelegate == null)) {
                this.onEndPegarEstatisticaDelegate = new EndOperationDelegate(this.OnEndPegarEstatistica);
            }
            if ((this.onPegarEstatisticaCompletedDelegate == null)) {
                this.onPegarEstatisticaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPegarEstatisticaCompleted);
            }
            base.InvokeAsync(this.onBeginPegarEstatisticaDelegate, null, this.onEndPegarEstatisticaDelegate, this.onPegarEstatisticaCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override IGameLogService CreateChannel() {
            return new GameLogServiceClientChannel(this);
        }

        private class GameLogServiceClientChannel : ChannelBase<IGameLogService>, IGameLogService {
            
            public GameLogServiceClientChannel(System.ServiceModel.ClientBase<IGameLogService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGameLoaded(string nomegame, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = nomegame;
                System.IAsyncResult _result = base.BeginInvoke("GameLoaded", _args, callback, asyncState);
                return _result;
            }
            
            public void EndGameLoaded(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("GameLoaded", _args, result);
            }
            
            public System.IAsyncResult BeginPegarEstatistica(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("PegarEstatistica", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<GameStatistics> EndPegarEstatistica(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<GameStatistics> _result = ((System.Collections.ObjectModel.ObservableCollection<GameStatistics>)(base.EndInvoke("PegarEstatistica", _args, result)));
                return _result;
            }
        }
    }
}
