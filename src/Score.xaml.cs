/*
 * Shows a ranking fetched from the remote score service for the chosen theme and board size.
 * Loading starts when the entry animation ends and again each time the selection changes; two
 * flags fold requests made during a pending call into one follow-up. Each result is sorted and
 * turned into ranked ScoreData rows bound to the list. Leaving plays the exit animation first and
 * raises MenuPrincipalCalled only when it ends. The file also holds a static per-theme image cache
 * and the card theme enum.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Imaging;
using System;

namespace RememberGame
{
    public class ScoreData : IComparable
    {
        public int Ranking { get; set; }
        public String Nome { get; set; }
        public int Pontos { get; set; }
        public TimeSpan Tempo { get; set; }

        /// <summary>
        /// Returns 1 when this row has more points, or equal points and a longer time. Every other
        /// case returns -1, including an argument that is not a ScoreData. Example: 10 points vs 8
        /// gives 1; 10 vs 10 with 30s vs 40s gives -1.
        /// </summary>
        public int CompareTo(object obj)
        {
            ScoreData outroScore = obj as ScoreData;

            if (outroScore != null)
            {
                if (this.Pontos > outroScore.Pontos)
                    return 1;
                else if (this.Pontos == outroScore.Pontos)
                    if (this.Tempo > outroScore.Tempo)
                        return 1;
            }

            return -1;
        }
    }

    public partial class Score : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// True while a GetScore call is pending; cleared in the completion handler whether or not
        /// it failed.
        /// </summary>
        private bool isLoadingScore = false;
        /// <summary>
        /// Set when a load is asked for during a pending call; several such requests still produce
        /// only one follow-up load.
        /// </summary>
        private bool isNewLoadingScore = false;

        public event System.Windows.RoutedEventHandler MenuPrincipalCalled;

        public Score()
        {
            this.InitializeComponent();

            this.onLoadAnimation.Completed += onLoadAnimation_Completed;
            this.onUnloadAnimation.Completed += onUnloadAnimation_Completed;
        }

        private void onLoadAnimation_Completed(object sender, EventArgs e)
        {
            this.LoadScore();
        }

        private void onUnloadAnimation_Completed(object sender, EventArgs e)
        {
            if (this.MenuPrincipalCalled != null)
                this.MenuPrincipalCalled(this, new System.Windows.RoutedEventArgs());
        }

        /// <summary>
        /// The key combines the application name, theme and board size, so a 4 by 3 board ends in
        /// "4X3".
        /// </summary>
        private void LoadScore()
        {
            if (!this.isLoadingScore)
            {
                this.isLoadingScore = true;

                // Monta a string comparativa
                String nomeGame = App.APLICATION_NAME +
                    "_" +
                    this.gameSelection.Theme +
                    "_" +
                    this.gameSelection.MapX + "X" + this.gameSelection.MapY;

                // Faz a chamada do servico.
                RememberGame.GameScoreService.GameScoreServiceClient client = new RememberGame.GameScoreService.GameScoreServiceClient();
                client.GetScoreCompleted += new EventHandler<RememberGame.GameScoreService.GetScoreCompletedEventArgs>(client_GetScoreCompleted);
                client.GetScoreAsync(nomeGame, "pontos");
            }
            else
                this.isNewLoadingScore = true;
        }

        private void client_GetScoreCompleted(object sender, RememberGame.GameScoreService.GetScoreCompletedEventArgs e)
        {
            this.isLoadingScore = false;

            // On error the previous list stays bound and nothing is reported.
            if (e.Error == null)
            {
                // Trata o resultado da consulta.
                List<ScoreData> listScoreData = new List<ScoreData>();
                // The second OrderBy re-sorts the whole sequence by points, ascending; because
                // LINQ ordering is stable, rows with equal points keep their time order. The
                // lowest points therefore get ranking 1.
                var score = e.Result.OrderBy(x => x.Tempo).OrderBy(x => x.Pontos).ToArray();
                for (int i = 0; i < score.Length; i++)
                {
                    var scoreLocal = score[i];

                    listScoreData.Add(new ScoreData()
                    {
                        Ranking = i + 1,
                        Nome = scoreLocal.Jogador,
                        Pontos = scoreLocal.Pontos.HasValue ? scoreLocal.Pontos.Value : 0,
                        Tempo = scoreLocal.Tempo.HasValue ? scoreLocal.Tempo.Value : new TimeSpan()
                    });
                }

                // Atualiza o score.
                this.itensScore.ItemsSource = listScoreData;
            }

            // The follow-up runs after the result, shown or failed, so the query uses the
            // selection current at that moment.
            if (this.isNewLoadingScore)
            {
                this.isNewLoadingScore = false;
                this.LoadScore();
            }
        }

        private void btnMenuPrincipal_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Only starts the animation; MenuPrincipalCalled is raised from its Completed handler.
            this.onUnloadAnimation.Begin();
        }

        private void gameSelection_GameSelectedChanged(object sender, System.Windows.RoutedEventArgs e)
        {
           this.LoadScore();
        }
    }

    public static class ImageManager
    {
        public static BitmapImage BorderCard { get; private set; }
        public static BitmapImage BackGameOnePiece { get; private set; }
        public static BitmapImage BackCardOnePiece { get; private set; }
        public static List<BitmapImage> CardsOnePiece { get; private set; }
        public static BitmapImage BackGameReborn { get; private set; }
        public static BitmapImage BackCardReborn { get; private set; }
        public static List<BitmapImage> CardsReborn { get; private set; }
        public static BitmapImage BackGameNaruto { get; private set; }
        public static BitmapImage BackCardNaruto { get; private set; }
        public static List<BitmapImage> CardsNaruto { get; private set; }

        /// <summary>
        /// Until this runs, every property is null. Each theme gets exactly 12 cards, card_1
        /// through card_12, so list index 0 holds card_1.
        /// </summary>
        public static void LoadAllImages()
        {
            BorderCard = LoadImage("Imagens/bordercard.png");

            //One Piece
            BackGameOnePiece = LoadImage("Imagens/backgame_onepiece.jpg");
            BackCardOnePiece = LoadImage("Imagens/backcard_onepiece.png");
            CardsOnePiece = new List<BitmapImage>();
            for (int i = 1; i <= 12; i++)
            {
                CardsOnePiece.Add(LoadImage("Imagens/Cards/OnePiece/card_" + i + ".png"));
            }

            //Reborn
            BackGameReborn = LoadImage("Imagens/backgame_reborn.jpg");
            BackCardReborn = LoadImage("Imagens/backcard_reborn.png");
            CardsReborn = new List<BitmapImage>();
            for (int i = 1; i <= 12; i++)
            {
                CardsReborn.Add(LoadImage("Imagens/Cards/Reborn/card_" + i + ".png"));
            }

            //Naruto
            BackGameNaruto = LoadImage("Imagens/backgame_naruto.jpg");
            BackCardNaruto = LoadImage("Imagens/backcard_naruto.png");
            CardsNaruto = new List<BitmapImage>();
            for (int i = 1; i <= 12; i++)
            {
                CardsNaruto.Add(LoadImage("Imagens/Cards/Naruto/card_" + i + ".png"));
            }
        }

        private static BitmapImage LoadImage(string imagemUrl)
        {
            // The path is relative, resolved against the application's location.
            return new BitmapImage(new Uri(imagemUrl, UriKind.Relative));
        }
    }

    /// <summary>
    /// None is listed first, so it is the enum's default (zero) value.
    /// </summary>
    public enum eCardType
    { 
        None,
        OnePiece,
        Naruto,
        Reborn
    }
}
