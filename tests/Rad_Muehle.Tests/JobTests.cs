/*
 * These tests drive the main window the way a user would. Each one opens a fresh GameWindow, sets
 * a board as a 'I'/'G'/'0' string, clicks or drags spots, presses menu items with PerformClick,
 * and then checks FN's static state, the status text, the ball images or the screen. A menu item
 * or click that opens a modal form blocks until that form closes. The answer is therefore
 * scheduled beforehand with Answer or After, whose timers tick inside the modal loop. FN's win
 * counters last for the whole run, so tests compare them with values read at their own start.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Rad_Muehle.Properties;
using Xunit;

namespace Rad_Muehle.Tests
{
    public class JobTests
    {
        [Fact]
        public void Start_OpensWindowAtSavedPositionWithEmptyBoardAndInfoItem()
        {
            // WinPos is only applied while SaveWinPos is set, so both are set here.
            using (var game = new GameWindow(settings => { settings.SaveWinPos = true; settings.WinPos = new Point(30, 40); }))
            {
                Assert.NotNull(game.Window.Icon);
                Assert.NotNull(game.Window.ctlPitch.BackgroundImage);
                Assert.Equal(new Point(30, 40), game.Window.Location);
                Assert.Equal("000000000", game.Board);
                Assert.Single(FN.Storage);
                Assert.Equal("Bereit", game.Window.tslInfo.Text);
                // The third top-level menu is where the Info... item is expected.
                ToolStripMenuItem help = (ToolStripMenuItem)game.Window.MainMenuStrip.Items[2];
                Assert.Contains(help.DropDownItems.Cast<ToolStripItem>(), item => item.Text == "&Info...");
            }
        }

        [Fact]
        public void Place_TokenOnEmptySpotAndComputerAnswers()
        {
            using (var game = new GameWindow())
            {
                // The computer's answer comes within the same call, so one computer token and two
                // stored positions are already there afterwards.
                game.Click(3);

                Assert.Equal(FieldKind.Player, FN.Field[3]);
                Assert.Equal(1, FN.GetTokenCount(FieldKind.Computer));
                Assert.Equal(2, FN.Storage.Count);
                // The blue ball lights up: the player is on turn again.
                Assert.Equal(Color.FromArgb(0, 0, 255), ((Bitmap)game.Window.tslBallBlue.Image).GetPixel(8, 8));
                Assert.Equal(Color.FromArgb(128, 128, 128), ((Bitmap)game.Window.tslBallGreen.Image).GetPixel(8, 8));
            }
        }

        [Fact]
        public void Move_AlongALineIsPlayedAndADropOffTheLinesPutsTheTokenBack()
        {
            using (var game = new GameWindow())
            {
                // No move of either side makes a mill here.
                game.Board = "0IG0IGIG0";

                // Spots 2 and 4 are two apart on the ring and neither is the hub, so the drop is
                // refused, and neither the board nor Storage changes.
                game.Drag(2, 4);
                Assert.Equal("0IG0IGIG0", game.Board);
                Assert.Single(FN.Storage);

                // Spots 2 and 9 are ring neighbours across the wrap, 7 apart, so this move is
                // played.
                game.Drag(2, 9);
                Assert.Equal(FieldKind.Player, FN.Field[9]);
                Assert.Equal(3, FN.GetTokenCount(FieldKind.Player));
                Assert.Equal(3, FN.GetTokenCount(FieldKind.Computer));
                // The computer has moved after the player, so the board is more than the player's
                // move alone.
                Assert.NotEqual("00G0IGIGI", game.Board);
                Assert.Equal(2, FN.Storage.Count);
            }
        }

        [Fact]
        public void Mill_OnAnAxisEndsTheGameCountsTheWinAndYesStartsTheNext()
        {
            using (var game = new GameWindow())
            {
                int won = FN.GamesWonPlayer;
                bool asked = false;
                // Player tokens sit on 1 and 2, so the click on 6 completes the mill that the test
                // name calls an axis mill.
                game.Board = "II0G000G0";
                // The answer is scheduled before the click because the question after a win is
                // modal and blocks inside Click; Yes starts the next game.
                game.Answer(form => { asked = true; form.DialogResult = DialogResult.Yes; });

                game.Click(6);

                Assert.True(asked);
                Assert.Equal(won + 1, FN.GamesWonPlayer);
                Assert.Equal("Spieler hat gewonnen!", game.Window.tslInfo.Text);
                Assert.Equal("000000000", game.Board);
                Assert.False(game.Window.IsDisposed);
            }
        }

        [Fact]
        public void Mill_OnTheRingCountsOnlyWithMillWheelCircuitAndNoEndsTheProgram()
        {
            using (var game = new GameWindow())
            {
                int won = FN.GamesWonPlayer;
                // The click on 4 joins ring spots 2, 3 and 4; without MillWheelCircuit the game
                // goes on and the computer places its third token.
                game.Board = "GII00G000";
                game.Click(4);
                Assert.Equal(won, FN.GamesWonPlayer);
                Assert.Equal(3, FN.GetTokenCount(FieldKind.Computer));
            }
            using (var game = new GameWindow(settings => settings.MillWheelCircuit = true))
            {
                int won = FN.GamesWonPlayer;
                game.Board = "GII00G000";
                // Answering No after this win closes the program, which the test sees as a
                // disposed window.
                game.Answer(DialogResult.No);

                game.Click(4);

                Assert.Equal(won + 1, FN.GamesWonPlayer);
                Assert.True(game.Window.IsDisposed);
            }
        }

        [Fact]
        public void NewGame_AfterItsQuestionClearsTheBoardAndCountsNobody()
        {
            using (var game = new GameWindow())
            {
                int player = FN.GamesWonPlayer, computer = FN.GamesWonComputer;
                game.Click(1);
                // OK confirms the question that New Game asks when a game is in progress.
                game.Answer(DialogResult.OK);

                game.Window.menNewGame.PerformClick();

                Assert.Equal("000000000", game.Board);
                Assert.Single(FN.Storage);
                Assert.Equal(player, FN.GamesWonPlayer);
                Assert.Equal(computer, FN.GamesWonComputer);
                Assert.DoesNotContain("gewonnen", game.Window.tslInfo.Text);
            }
        }

        [Fact]
        public void NewGame_OpenerFollowsTheGameStartOptionAsItIsSetNow()
        {
            using (var game = new GameWindow(settings => settings.GameStart = (int)GameStart.Alternating))
            {
                foreach (GameStart start in new[] { GameStart.Alternating, GameStart.PlayerAlways, GameStart.ComputerAlways })
                {
                    // The option is changed between games without reopening the window, so the
                    // opener must follow its current value: 0 computer tokens means the player
                    // opens, 1 means the computer did.
                    Settings.Default.GameStart = (int)start;
                    // The test clicks spot 2, or spot 3 when the previous opener left a token on
                    // 2.
                    game.Click(FN.Field[2] == FieldKind.Empty ? 2 : 3);
                    game.Answer(DialogResult.OK);

                    game.Window.menNewGame.PerformClick();

                    Assert.Equal(start == GameStart.PlayerAlways ? 0 : 1, FN.GetTokenCount(FieldKind.Computer));
                }
            }
        }

        [Fact]
        public void MoveSuggestion_DrawsAPlacementWhileFewerThanThreeTokensElseAMoveAlongALine()
        {
            using (var game = new GameWindow())
            {
                // The player has no tokens yet, so the suggestion is a placement: one yellow spot,
                // and it is on an empty field.
                game.Board = "G00000000";
                game.Window.menMoveSuggestion.PerformClick();
                int[] yellow = YellowSpots(game);
                Assert.Single(yellow);
                Assert.Equal(FieldKind.Empty, FN.Field[yellow[0]]);
                Assert.True(FN.IsSuggestion);

                // The player holds three tokens on 2, 5 and 8, so the suggestion is a move with
                // two yellow spots, from a player token to an empty spot.
                game.Board = "GIG0IG0I0";
                game.Window.menMoveSuggestion.PerformClick();
                yellow = YellowSpots(game);
                Assert.Equal(2, yellow.Length);
                int from = yellow.Single(spot => FN.Field[spot] == FieldKind.Player);
                int to = yellow.Single(spot => FN.Field[spot] == FieldKind.Empty);
                // The line rule: the hub, spot 1, joins every spot; ring neighbours differ by 1,
                // or by 7 for the pair 2 and 9.
                Assert.True(from == 1 || to == 1 || Math.Abs(from - to) == 1 || Math.Abs(from - to) == 7);
            }
        }

        /// <summary>The spots whose centre shows the yellow hint on the screen.</summary>
        private static int[] YellowSpots(GameWindow game)
        {
            Control pitch = game.Window.ctlPitch;
            using (var shot = new Bitmap(pitch.Width, pitch.Height))
            {
                using (Graphics g = Graphics.FromImage(shot))
                    g.CopyFromScreen(pitch.PointToScreen(Point.Empty), Point.Empty, pitch.Size);
                return Enumerable.Range(1, 9).Where(spot =>
                    Enumerable.Range(-2, 5).Any(d => shot.GetPixel(FN.FieldX[spot] + 25 + d, FN.FieldY[spot] + 25).ToArgb() == Color.Yellow.ToArgb())).ToArray();
            }
        }

        [Fact]
        public void MoveUndo_RestoresThePositionBeforeTheLastRoundButNothingFromOneStoredPosition()
        {
            using (var game = new GameWindow())
            {
                game.Board = "0I0G00000";
                // With only one stored position, undo leaves the board as it is.
                game.Window.menMoveUndo.PerformClick();
                Assert.Equal("0I0G00000", game.Board);

                game.Click(5);
                Assert.NotEqual("0I0G00000", game.Board);

                // Undo goes back over the player's click and the computer's answer together.
                game.Window.menMoveUndo.PerformClick();

                Assert.Equal("0I0G00000", game.Board);
                Assert.Single(FN.Storage);
            }
        }

        [Fact]
        public void Swap_SwapsTheColoursOfAllTokens()
        {
            using (var game = new GameWindow())
            {
                game.Click(1);
                string board = game.Board;

                game.Window.menSwap.PerformClick();

                // The placeholder 'x' lets 'I' and 'G' trade places; for example "I0G" becomes
                // "G0I".
                Assert.Equal(board.Replace('I', 'x').Replace('G', 'I').Replace('x', 'G'), game.Board);
            }
        }

        [Fact]
        public void Options_OkIsEnabledOnlyWhileAValueDiffersAndWritesTheValues()
        {
            using (var game = new GameWindow())
            {
                // These checks run inside the dialog's modal loop. OK is enabled only while some
                // value differs from the settings: skill 4 against the default 1 enables it, and
                // going back to 1 disables it again.
                game.Answer(dialog =>
                {
                    Button ok = GameWindow.Find<Button>(dialog, "btnOK");
                    TrackBar skill = GameWindow.Find<TrackBar>(dialog, "trbSkillLevel");
                    var help = (HelpProvider)dialog.GetType().GetField("hlpOptions", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog);
                    Assert.NotEmpty(help.GetHelpString(GameWindow.Find<CheckBox>(dialog, "ckbSaveWinPos")));
                    Assert.False(ok.Enabled);
                    skill.Value = 4;
                    Assert.True(ok.Enabled);
                    skill.Value = 1;
                    Assert.False(ok.Enabled);
                    GameWindow.Find<RadioButton>(dialog, "radComputerAlwaysStarts").Checked = true;
                    Assert.True(ok.Enabled);

                    skill.Value = 4;
                    GameWindow.Find<NumericUpDown>(dialog, "nudTurnIndicator").Value = 300;
                    GameWindow.Find<CheckBox>(dialog, "ckbMillWheelCircuit").Checked = true;
                    GameWindow.Find<CheckBox>(dialog, "ckbSaveWinPos").Checked = true;
                    ok.PerformClick();
                });

                // PerformClick returns only after the dialog has closed, so the written settings
                // can be checked right away.
                game.Window.menOptions.PerformClick();

                Assert.Equal(4, Settings.Default.SkillLevel);
                Assert.Equal(300, Settings.Default.TurnIndicator);
                Assert.Equal((int)GameStart.ComputerAlways, Settings.Default.GameStart);
                Assert.True(Settings.Default.MillWheelCircuit);
                Assert.True(Settings.Default.SaveWinPos);
            }
        }

        [Fact]
        public void Statistic_ShowsTheCountedWins()
        {
            using (var game = new GameWindow())
            {
                string shown = null;
                game.Answer(dialog =>
                {
                    // Both labels are read while the dialog is still open, and OK then closes it.
                    shown = GameWindow.Find<Label>(dialog, "lblPlayer").Text + "|" + GameWindow.Find<Label>(dialog, "lblComputer").Text;
                    dialog.DialogResult = DialogResult.OK;
                });

                game.Window.menStatistic.PerformClick();

                Assert.Equal("Gewonnene Spiele Spieler: " + FN.GamesWonPlayer + "|Gewonnene Spiele Computer: " + FN.GamesWonComputer, shown);
            }
        }

        [Fact]
        public void Demo_PlaysUntilAMillAndStopEndsItEarly()
        {
            // At skill level 2 each side closes a mill it can close and blocks none, so a demo is short.
            using (var game = new GameWindow(settings => settings.SkillLevel = 2))
            {
                // The demo plays both sides, so the test counts wins for either side.
                int won = FN.GamesWonPlayer + FN.GamesWonComputer;
                bool asked = false;
                game.Answer(form => { asked = true; form.DialogResult = DialogResult.Yes; });
                // Stopping after 1500 ms comes before any mill at this skill level: no question is
                // asked, no win is counted, the stop button is hidden, and TurnIndicator stays at
                // 0.
                game.After(1500, () => { Assert.True(game.Window.tsbAbortDemo.Available); game.Window.tsbAbortDemo.PerformClick(); return true; });

                game.Window.menAutoRunDemo.PerformClick();

                Assert.False(asked);
                Assert.Equal(won, FN.GamesWonPlayer + FN.GamesWonComputer);
                Assert.False(game.Window.tsbAbortDemo.Available);
                Assert.Equal(0, Settings.Default.TurnIndicator);

                // Without a stop, the demo plays until a mill; Yes to the question leaves one more
                // win and an empty board.
                game.Window.menAutoRunDemo.PerformClick();

                Assert.True(asked);
                Assert.Equal(won + 1, FN.GamesWonPlayer + FN.GamesWonComputer);
                Assert.Equal("000000000", game.Board);

                // Stop while the computer waits to move a token: the token moves, it is not copied.
                game.Board = "IGGG0II00";
                game.After(100, () => { game.Window.tsbAbortDemo.PerformClick(); return true; });

                game.Window.menAutoRunDemo.PerformClick();

                // After the stop, the computer still holds exactly three tokens.
                Assert.Equal(3, game.Board.Count(spot => spot == FN.OPPONENT_FIELD));

                // The slide's short waits keep the window answering.
                bool answered = false;
                game.After(10, () => answered = true);

                // The 10 ms timer can only tick if messages are pumped during the 300 ms sleep.
                new SleepTimer { UseStepTimer = true }.Sleep(300);

                Assert.True(answered);
            }
        }

        [Fact]
        public void Exit_ClosesTheWindowAndSavesItsPosition()
        {
            using (var game = new GameWindow(settings => settings.SaveWinPos = true))
            {
                game.Window.Location = new Point(50, 60);

                game.Window.menExit.PerformClick();

                Assert.True(game.Window.IsDisposed);
                // Reload reads the stored values again, so the check sees what Exit actually
                // saved.
                Settings.Default.Reload();
                Assert.Equal(new Point(50, 60), Settings.Default.WinPos);
            }
        }

        [Fact]
        public void HelpIndex_OpensTheHelpFileBesideTheProgram()
        {
            using (var game = new GameWindow())
            {
                // Mono has no help viewer and says so in a message box.
                game.Answer(DialogResult.OK);
                ((ToolStripMenuItem)game.Window.MainMenuStrip.Items[2]).DropDownItems[0].PerformClick();

                // The assembly's CodeBase URI is turned into a file path, and its extension is
                // replaced with .chm.
                Assert.True(File.Exists(Path.ChangeExtension(new Uri(typeof(RadMuehleWindow).Assembly.CodeBase).LocalPath, ".chm")));
            }
        }

        [Fact]
        public void TurnIndicatorZero_PlaysAWholeGameWithoutAnimation()
        {
            using (var game = new GameWindow())
            {
                int won = FN.GamesWonPlayer + FN.GamesWonComputer;
                game.Answer(DialogResult.Yes);

                // The player's side is played by FN.DoComputer, with at most 200 rounds; the loop
                // ends as soon as a win is counted.
                for (int round = 0; round < 200 && FN.GamesWonPlayer + FN.GamesWonComputer == won; round++)
                {
                    int from = 0, to = 0;
                    FN.DoComputer(FieldKind.Player, ref from, ref to);
                    // A source of 0 means a placement, which is a click; otherwise the token is
                    // dragged along a line.
                    if (from == 0)
                        game.Click(to);
                    else
                        game.Drag(from, to);
                }

                // Exactly one win is added, because the loop stops right after the first one and
                // the question is answered with Yes.
                Assert.Equal(won + 1, FN.GamesWonPlayer + FN.GamesWonComputer);
            }
        }
    }
}
