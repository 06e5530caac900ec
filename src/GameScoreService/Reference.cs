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
}

#pragma warning restore 1591
