// Stand-in for the game's web services, GameScoreService and GameLogService, on this machine: the server side of
// the contracts that src/GameScoreService and src/GameLogService call, at the addresses of
// src/ServiceReferences.ClientConfig. Scores and loads are kept in memory; each call is printed.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Threading;
using RememberGame.GameScoreService;

namespace GameServices
{
    [ServiceContract]
    public interface IGameScoreService
    {
        [OperationContract]
        void AddScore(string nomegame, string jogador, int? pontos, TimeSpan? tempo);

        [OperationContract]
        List<GameScore> GetScore(string nomegame, string orderBy);
    }

    [ServiceContract]
    public interface IGameLogService
    {
        [OperationContract]
        void GameLoaded(string nomegame);
    }

    public class GameScoreService : IGameScoreService
    {
        public static readonly List<GameScore> Scores = new List<GameScore>();

        public void AddScore(string nomegame, string jogador, int? pontos, TimeSpan? tempo)
        {
            Console.WriteLine("AddScore {0} {1} {2} {3}", nomegame, jogador, pontos, tempo);
            lock (Scores)
                Scores.Add(new GameScore { NomeGame = nomegame, Jogador = jogador, Pontos = pontos, Tempo = tempo });
        }

        // That game's scores, ordered by the column that orderBy names, such as "pontos".
        public List<GameScore> GetScore(string nomegame, string orderBy)
        {
            Console.WriteLine("GetScore {0} {1}", nomegame, orderBy);
            var column = typeof(GameScore).GetProperty(orderBy, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
            lock (Scores)
                return Scores.Where(s => s.NomeGame == nomegame).OrderBy(s => column?.GetValue(s)).ToList();
        }
    }

    public class GameLogService : IGameLogService
    {
        public static readonly List<string> Loads = new List<string>();

        public void GameLoaded(string nomegame)
        {
            Console.WriteLine("GameLoaded {0}", nomegame);
            lock (Loads)
                Loads.Add(nomegame);
        }
    }

    public static class Services
    {
        // Opens both services at the client endpoints' addresses in this program's config.
        public static ServiceHost[] Start()
        {
            var client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            var endpoints = client.Endpoints.Cast<ChannelEndpointElement>().ToList();
            return new[]
            {
                Open(typeof(GameScoreService), typeof(IGameScoreService), endpoints.Single(e => e.Contract == "GameScoreService.IGameScoreService")),
                Open(typeof(GameLogService), typeof(IGameLogService), endpoints.Single(e => e.Contract == "GameLogService.IGameLogService")),
            };
        }

        static ServiceHost Open(Type service, Type contract, ChannelEndpointElement endpoint)
        {
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(contract, new BasicHttpBinding(), endpoint.Address);
            host.Open();
            Console.WriteLine("{0} at {1}", service.Name, endpoint.Address);
            return host;
        }

        static void Main()
        {
            Start();
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
