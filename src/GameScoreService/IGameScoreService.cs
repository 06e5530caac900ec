namespace RememberGame.GameScoreService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="GameScoreService.IGameScoreService")]
    public interface IGameScoreService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IGameScoreService/AddScore", ReplyAction="http://tempuri.org/IGameScoreService/AddScoreResponse")]
        System.IAsyncResult BeginAddScore(string nomegame, string jogador, System.Nullable<int> pontos, System.Nullable<System.TimeSpan> tempo, System.AsyncCallback callback, object asyncState);
        
        void EndAddScore(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IGameScoreService/GetScore", ReplyAction="http://tempuri.org/IGameScoreService/GetScoreResponse")]
        System.IAsyncResult BeginGetScore(string nomegame, string orderBy, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<GameScore> EndGetScore(System.IAsyncResult result);
    }
}
