#pragma warning disable 1591

namespace RememberGame.GameScoreService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GameScore", Namespace="http://schemas.datacontract.org/2004/07/Bravador.Web.DataBravador")]
    public partial class GameScore : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string JogadorField;

        private string NomeGameField;

        private System.Nullable<int> PontosField;

        private System.Nullable<System.TimeSpan> TempoField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Jogador {
            get {
                return this.JogadorField;
            }
            set {
                if ((object.ReferenceEquals(this.JogadorField, value) != true)) {
                    this.JogadorField = value;
                    this.RaisePropertyChanged("Jogador");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NomeGame {
            get {
                return this.NomeGameField;
            }
            set {
                if ((object.ReferenceEquals(this.NomeGameField, value) != true)) {
                    this.NomeGameField = value;
                    this.RaisePropertyChanged("NomeGame");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Pontos {
            get {
                return this.PontosField;
            }
            set {
                if ((this.PontosField.Equals(value) != true)) {
                    this.PontosField = value;
                    this.RaisePropertyChanged("Pontos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> Tempo {
            get {
                return this.TempoField;
            }
            set {
                if ((this.TempoField.Equals(value) != true)) {
                    this.TempoField = value;
                    this.RaisePropertyChanged("Tempo");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetScoreCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public GetScoreCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.ObjectModel.ObservableCollection<RememberGame.GameScoreService.GameScore> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<RememberGame.GameScoreService.GameScore>)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GameScoreServiceClient : System.ServiceModel.ClientBase<IGameScoreService>, IGameScoreService {
        
        private BeginOperationDelegate onBeginAddScoreDelegate;
        
        private EndOperationDelegate onEndAddScoreDelegate;
        
        private System.Threading.SendOrPostCallback onAddScoreCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetScoreDelegate;
        
        private EndOperationDelegate onEndGetScoreDelegate;
        
        private System.Threading.SendOrPostCallback onGetScoreCompletedDelegate;
        
        public GameScoreServiceClient() {
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddScoreCompleted;
        
        public event System.EventHandler<GetScoreCompletedEventArgs> GetScoreCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IGameScoreService.BeginAddScore(string nomegame, string jogador, System.Nullable<int> pontos, System.Nullable<System.TimeSpan> tempo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddScore(nomegame, jogador, pontos, tempo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IGameScoreService.EndAddScore(System.IAsyncResult result) {
            base.Channel.EndAddScore(result);
        }
        
        private System.IAsyncResult OnBeginAddScore(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string nomegame = ((string)(inValues[0]));
            string jogador = ((string)(inValues[1]));
            System.Nullable<int> pontos = ((System.Nullable<int>)(inValues[2]));
            System.Nullable<System.TimeSpan> tempo = ((System.Nullable<System.TimeSpan>)(inValues[3]));
            return ((IGameScoreService)(this)).BeginAddScore(nomegame, jogador, pontos, tempo, callback, asyncState);
        }
        
        private object[] OnEndAddScore(System.IAsyncResult result) {
            ((IGameScoreService)(this)).EndAddScore(result);
            return null;
        }
        
        private void OnAddScoreCompleted(object state) {
            if ((this.AddScoreCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AddScoreCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddScoreAsync(string nomegame, string jogador, System.Nullable<int> pontos, System.Nullable<System.TimeSpan> tempo) {
            if ((this.onBeginAddScoreDelegate == null)) {
                this.onBeginAddScoreDelegate = new BeginOperationDelegate(this.OnBeginAddScore);
            }
            if ((this.onEndAddScoreDelegate == null)) {
                this.onEndAddScoreDelegate = new EndOperationDelegate(this.OnEndAddScore);
            }
            if ((this.onAddScoreCompletedDelegate == null)) {
                this.onAddScoreCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddScoreCompleted);
            }
            base.InvokeAsync(this.onBeginAddScoreDelegate, new object[] {
                        nomegame,
                        jogador,
                        pontos,
                        tempo}, this.onEndAddScoreDelegate, this.OnCallerContext(this.onAddScoreCompletedDelegate), null);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IGameScoreService.BeginGetScore(string nomegame, string orderBy, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetScore(nomegame, orderBy, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<GameScore> IGameScoreService.EndGetScore(System.IAsyncResult result) {
            return base.Channel.EndGetScore(result);
        }
        
        private System.IAsyncResult OnBeginGetScore(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string nomegame = ((string)(inValues[0]));
            string orderBy = ((string)(inValues[1]));
            return ((IGameScoreService)(this)).BeginGetScore(nomegame, orderBy, callback, asyncState);
        }
        
        private object[] OnEndGetScore(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<GameScore> retVal = ((IGameScoreService)(this)).EndGetScore(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetScoreCompleted(object state) {
            if ((this.GetScoreCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetScoreCompleted(this, new GetScoreCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetScoreAsync(string nomegame, string orderBy) {
            if ((this.onBeginGetScoreDelegate == null)) {
                this.onBeginGetScoreDelegate = new BeginOperationDelegate(this.OnBeginGetScore);
            }
            if ((this.onEndGetScoreDelegate == null)) {
                this.onEndGetScoreDelegate = new EndOperationDelegate(this.OnEndGetScore);
            }
            if ((this.onGetScoreCompletedDelegate == null)) {
                this.onGetScoreCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetScoreCompleted);
            }
            base.InvokeAsync(this.onBeginGetScoreDelegate, new object[] {
                        nomegame,
                        orderBy}, this.onEndGetScoreDelegate, this.OnCallerContext(this.onGetScoreCompletedDelegate), null);
        }
        
        // Silverlight's ClientBase raises the completion on the caller's SynchronizationContext, the UI thread;
        // Mono's raises it on the thread that took the reply, so it is posted back here.
        private System.Threading.SendOrPostCallback OnCallerContext(System.Threading.SendOrPostCallback callback) {
            System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current;
            if ((context == null)) {
                return callback;
            }
            return state => context.Post(callback, state);
        }
        
        protected override IGameScoreService CreateChannel() {
            return new GameScoreServiceClientChannel(this);
        }
        
        private class GameScoreServiceClientChannel : ChannelBase<IGameScoreService>, IGameScoreService {
            
            public GameScoreServiceClientChannel(System.ServiceModel.ClientBase<IGameScoreService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginAddScore(string nomegame, string jogador, System.Nullable<int> pontos, System.Nullable<System.TimeSpan> tempo, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = nomegame;
                _args[1] = jogador;
                _args[2] = pontos;
                _args[3] = tempo;
                System.IAsyncResult _result = base.BeginInvoke("AddScore", _args, callback, asyncState);
                return _result;
            }
            
            public void EndAddScore(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("AddScore", _args, result);
            }
            
            public System.IAsyncResult BeginGetScore(string nomegame, string orderBy, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = nomegame;
                _args[1] = orderBy;
                System.IAsyncResult _result = base.BeginInvoke("GetScore", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<GameScore> EndGetScore(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<GameScore> _result = ((System.Collections.ObjectModel.ObservableCollection<GameScore>)(base.EndInvoke("GetScore", _args, result)));
                return _result;
            }
        }
    }
}

#pragma warning restore 1591
