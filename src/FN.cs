using Rad_Muehle.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Rad_Muehle
{
  /// <summary>Provides general functions of this application.</summary>
  internal static class FN
  {
    private struct DoGameResult
    {
      public bool Continue;
      public bool IsSerial;
      public bool AbortDemo;

      public DoGameResult(bool isSerial, bool abortDemo)
      {
        this.Continue = !isSerial && !abortDemo;
        this.IsSerial = isSerial;
        this.AbortDemo = abortDemo;
      }
    }

    public const char OWN_FIELD = 'I';
    public const char EMPTY_FIELD = '0';
    public const char OPPONENT_FIELD = 'G';
    private const int TURN_DISPLAY = 16;

    private static RadMuehleWindow _mainForm = null;
    private static int _gamesWonPlayer = 0;
    private static int _gamesWonComputer = 0;
    private static bool _computerBegins = false;
    private static int _currentField = 0;
    private static int _mouseX = 0;
    private static int _mouseY = 0;
    private static FieldKind _whoWasOnTurn = FieldKind.Empty;
    private static int[] _fieldX = new int[10];
    private static int[] _fieldY = new int[10];
    private static FieldKind[] _field = new FieldKind[10];
    private static bool _demo = false;
    private static List<char[]> _storage = null;
    private static Random _rand = null;
    private static bool _abortDemo = false;
    private static bool _isSuggestion = false;

    /// <summary>Gets the games won by the player.</summary>
    internal static int GamesWonPlayer { get { return _gamesWonPlayer; } }

    /// <summary>Gets the games won by the computer.</summary>
    internal static int GamesWonComputer { get { return _gamesWonComputer; } }

    /// <summary>Gets or sets the winner of a game. The winner is for gambling mode the beginner of the game.
    /// Possible values are <see cref="FieldKind.Player"/>, <see cref="FieldKind.Computer"/> <see cref="FieldKind.Empty"/>.
    /// </summary>
    internal static FieldKind WhoWasOnTurn
    {
      get { return _whoWasOnTurn; }
      set { _whoWasOnTurn = value; }
    }

    /// <summary>Gets or sets the storage.</summary>
    internal static List<char[]> Storage
    {
      get { return _storage; }
      set { _storage = value; }
    }

    /// <summary>Gets or sets the number of the field when the user is doing a move.</summary>
    internal static int CurrentField
    {
      get { return _currentField; }
      set { _currentField = value; }
    }

    /// <summary>Gets or sets the display array.</summary>
    internal static FieldKind[] Field
    {
      get { return _field; }
      set { _field = value; }
    }

    /// <summary>Gets or sets the x coordinates for display.</summary>
    internal static int[] FieldX
    {
      get { return FN._fieldX; }
      set { FN._fieldX = value; }
    }

    /// <summary>Gets or sets the y coordinates for display.</summary>
    internal static int[] FieldY
    {
      get { return FN._fieldY; }
      set { FN._fieldY = value; }
    }

    /// <summary>Gets or sets the x coordinate of the mouse.</summary>
    internal static int MouseX
    {
      get { return _mouseX; }
      set { _mouseX = value; }
    }

    /// <summary>Gets or sets the y coordinate of the mouse.</summary>
    internal static int MouseY
    {
      get { return _mouseY; }
      set { _mouseY = value; }
    }

    /// <summary>Gets or sets the flag if the demo game must be aborted.</summary>
    internal static bool AbortDemo
    {
      get { return _abortDemo; }
      set { _abortDemo = value; }
    }

    /// <summary>Gets or sets the flag indicating that it is a suggestion.</summary>
    internal static bool IsSuggestion
    {
      get { return _isSuggestion; }
      set { FN._isSuggestion = value; }
    }

    /// <summary>Initializes the application.</summary>
    /// <param name="mainForm">The main form of this application.</param>
    internal static void Initialize(RadMuehleWindow mainForm)
    {
      _mainForm = mainForm;
      _rand = new Random();

      if (Settings.Default.GameStart == (int)GameStart.ComputerAlways)
        _computerBegins = true;

      int dy = -25;
      int dx = -25;

      _fieldX[1] = dx + 146; _fieldY[1] = dy + 143;
      _fieldX[2] = dx + 146; _fieldY[2] = dy + 53;
      _fieldX[3] = dx + 210; _fieldY[3] = dy + 79;

      _fieldX[4] = dx + 237; _fieldY[4] = dy + 143;
      _fieldX[5] = dx + 211; _fieldY[5] = dy + 208;
      _fieldX[6] = dx + 146; _fieldY[6] = dy + 234;

      _fieldX[7] = dx + 81; _fieldY[7] = dy + 208;
      _fieldX[8] = dx + 54; _fieldY[8] = dy + 143;
      _fieldX[9] = dx + 81; _fieldY[9] = dy + 78;

      _storage = new List<char[]>();

      NewGame();
    }

    /// <summary>Sets the ball.</summary>
    /// <param name="ball">Defines the ball.</param>
    /// <param name="gray">Defines the ball disabled.</param>
    internal static void SetBall(BallKind ball, bool gray)
    {
      if (ball == BallKind.Blue)
        _mainForm.tslBallBlue.Image = gray ? Resources.Ball_Gray : Resources.Ball_Blue;
      else
        _mainForm.tslBallGreen.Image = gray ? Resources.Ball_Gray : Resources.Ball_Green;
    }

    /// <summary>Resets an ended game.</summary>
    internal static void FinishGame()
    {  
      SetBall(BallKind.Blue, true);
      SetBall(BallKind.Green, true);

      // Only a known winner is named, counted and asked about; a broken-off game names nobody.
      string h = (_whoWasOnTurn == FieldKind.Player ? "Spieler" : "Computer") + " hat gewonnen!";

      _mainForm.tslInfo.Text = _whoWasOnTurn == FieldKind.Empty ? "Bereit" : h;
      Application.DoEvents();

      if (_whoWasOnTurn != FieldKind.Empty)
      {
        if (_whoWasOnTurn == FieldKind.Player)
          _gamesWonPlayer++;
        else if (_whoWasOnTurn == FieldKind.Computer)
          _gamesWonComputer++;
      
        Application.DoEvents();
      
        System.Threading.Thread.Sleep(Settings.Default.TurnIndicator / 3);

      
        if (MessageBox.Show(_mainForm, string.Format("Der {0}\r\rMöchten Sie noch ein Spiel?", h), _mainForm.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
          _mainForm.menExit.PerformClick();

        // The final position is stored only after a player win; in a computer win the last move
        // was already stored.
        if (_whoWasOnTurn == FieldKind.Player)
          StorageWrite();
      }

      _currentField = 0;

      _storage.Clear();

      Array.Clear(_field, 0, _field.Length);

      _mainForm.ctlPitch.Refresh();
      
      // Alternating switches the opening side each game; otherwise the player or the computer
      // always begins.
      if (Settings.Default.GameStart == (int)GameStart.Alternating)
        _computerBegins = !_computerBegins;
      else
        _computerBegins = Settings.Default.GameStart == (int)GameStart.ComputerAlways;

      NewGame();
    }

    /// <summary>Computes the computer turn.</summary>
    /// <param name="mover">The player who is on turn.</param>
    /// <param name="from">The source field number if a token from a field should be used.</param>
    /// <param name="to">The goal field number if a field should be set.</param>
    internal static void DoComputer(FieldKind mover, ref int from, ref int to)
    {
      //-- Variables for the evaluation
      int done = GetTokenCount(mover);
      int opponent = GetTokenCount(GetOpponent(mover));

      //-- Variables for storing the next anticipaded game move
      int[] help = new int[10];
      int helpField = 0;
      int h = 0;
      
      //-- Actual field
      int m = 0;
      int n = 0;

      // Up to three tokens per side are placed first; from stays 0 to mark a placement instead of
      // a move.
      if (done == 0 || done == 1 || done == 2)
      {
        //-- Initial stage
        m = 0;
        from = 0;

        if (Settings.Default.SkillLevel > 1)
        {
          if (Settings.Default.SkillLevel > 2)
          {
            //-- Check for the best initial move for a computer
            if (done == 0 && opponent == 0)
            {
              //-- Initial move of the computer: if not gambling, always in the middle
              to = 1;
              return;
            }
            else if (Settings.Default.MillWheelCircuit)
            {
              //-- -----------------------------------------------------------------
              if (done == 0 || done == 1)
              {
                if (_field[1] == FieldKind.Empty || done + opponent == 2)
                {
                  //-- The middle field is empty or both players have set one token
                  if (_field[1] == FieldKind.Empty && Settings.Default.SkillLevel > 3 && done == 1)
                  {
                    //-- -------------------------------------------------------------
                    for (n = 2; n <= 9; n++)
                    {
                      //-- Check whether the own token is next to an opponent's token; then move in the middle
                      if ((_field[AdvanceMill(n - 1)] == GetOpponent(mover) || _field[AdvanceMill(n + 1)] == GetOpponent(mover)) && _field[n] == mover)
                      {
                        //-- Move in the middle
                        to = 1;

                        return;
                      }
                    }
                    //-- -------------------------------------------------------------
                  }

                  //-- --------------------------------------
                  m = 2;

                  // Assumes the opponent has a ring token; the loop has no upper bound and would
                  // read past field 9 if none were found.
                  for (; _field[m] != GetOpponent(mover); m++)
                    ; //-- Look for the token of the opponent

                  h = 0;

                  //-- --------------------------------------
                  if ((_rand.Next(2) == 0))
                  {
                    //-- Do a move one clockwise
                    h = AdvanceMill(m + 1);

                    if (_field[h] == FieldKind.Empty)
                    {
                      //-- Move if that field is free
                      to = h;

                      return;
                    }
                  }

                  //-- Do a move one counterclockwise
                  h = AdvanceMill(m - 1);

                  if (_field[h] == FieldKind.Empty)
                  {
                    //-- Move if that field is free
                    to = h;

                    return;
                  }
                  //-- --------------------------------------
                }

                if (done == 1 && _field[1] == FieldKind.Empty)
                {
                  //-- One token moved and the middle field is empty
                  //   Look for the players token and check the neighbour fields

                  //-- -------------------------------------
                  m = 2;

                  for (; _field[m] != mover; m++)
                    ; //-- Look for the token of the player

                  //-- Check the neighbour field
                  if (_field[AdvanceMill(m + 1)] == FieldKind.Empty && _field[AdvanceMill(m - 1)] == FieldKind.Empty)
                  {
                    //-- We can do a counter to the opponent
                    if (_rand.Next(2) == 0)
                    {
                      //-- Do a move one clockwise
                      to = AdvanceMill(m + 1);
                    }
                    else
                    {
                      //-- Do a move one counterclockwise
                      to = AdvanceMill(m - 1);
                    }

                    return;
                  }
                  //-- -------------------------------------
                }
                //-- -----------------------------------------------------------------
              }
              //-- -----------------------------------------------------------------
            }
          }

          //-- Look for shuttings and refuge squares
          for (n = 2; n <= 5; n++) //-- 2, 3, 4, 5
          {
            //-- -----------------------------------
            int g = (int)_field[n] + (int)_field[1] + (int)_field[n + 4];
            
            if (Math.Abs(g) == 2)
            {
              //-- -------------------------------
              if (_field[1] == FieldKind.Empty)
              {
                m = 1;
              }
              if (_field[n] == FieldKind.Empty)
              {
                m = n;
              }
              if (_field[n + 4] == FieldKind.Empty)
              {
                m = n + 4;
              }
              //-- -------------------------------
              if ((m > 0 && Math.Sign(g) == (int)mover))
              {
                //-- fill instead of that
                to = m;

                return;
              }
            }
            //-- -----------------------------------
          }

          if (Settings.Default.MillWheelCircuit)
          {
            //-- ---------------------------------------------
            for (n = 2; n <= 9; n++)
            {
              //-- -----------------------------------
              int g = (int)_field[AdvanceMill(n - 1)] + (int)_field[n] + (int)_field[AdvanceMill(n + 1)];
              
              if (Math.Abs(g) == 2)
              {
                //-- -------------------------------
                if (_field[AdvanceMill(n - 1)] == FieldKind.Empty)
                {
                  m = AdvanceMill(n - 1);
                }
                if (_field[n] == FieldKind.Empty)
                {
                  m = n;
                }
                if (_field[AdvanceMill(n + 1)] == FieldKind.Empty)
                {
                  m = AdvanceMill(n + 1);
                }
                //-- -------------------------------
                if ((m > 0 && Math.Sign(g) == (int)mover))
                {
                  //-- fill instead of that
                  to = m;

                  return;
                }
              }
              //-- -----------------------------------
            }
            //-- ---------------------------------------------
          }

          // No own line could be completed, so the empty field of the last opponent line found is
          // used to block it.
          if (m > 0 && _field[m] == FieldKind.Empty)
          {
            //-- Fill in refuge square
            to = m;

            return;
          }
          else if (_field[1] == FieldKind.Empty)
          {
            //-- Fill in the middle instead
            to = 1;

            return;
          }
        }

        //-- Look for an empty square
        for (n = 1; n <= 9; n++)
        {
          // From skill level 3 on the hub and fields next to an own token are left out of the
          // random choice.
          if (_field[n] == FieldKind.Empty && (Settings.Default.SkillLevel < 3 ||
            Settings.Default.SkillLevel > 2 && n > 1 && _field[AdvanceMill(n + 1)] != mover && _field[AdvanceMill(n - 1)] != mover))
          {
            help[helpField] = n;
            helpField++;
          }
        }

        //-- Select an empty field
        to = help[_rand.Next(helpField)];

        return;
      }

      //-- Do the mirror moves if setting is 5
      int z = 0;

      m = 0;
      n = 0;

      if (Settings.Default.SkillLevel > 4)
      {
        // Fields are scanned around the ring starting at each of the eight ring positions, so
        // every rotation of a pattern is tried.
        z = 2;

        for (; z <= 9; z++)
        {
          if (_field[1] == GetOpponent(mover))
          {
            //-- Check a mirror move to the left
            if (DoTurn(z, "I0GIGI00", mover))
            {                 
              from = z;
              to = AdvanceMill(z+1);
              return;
            }

            //-- Check a mirror move to the right
            if (DoTurn(z, "I00IGIG0", mover))
            {                  
              from = z;
              to = AdvanceMill(z - 1);
              return;
            }
          }
          
        }
      }

      //-- Do game moves if skill level is 4
      if (Settings.Default.SkillLevel > 3)
      {
        //-- Check a game move to the left
        z = 2;

        for (; z <= 9; z++)
        {
          if (_field[1] == mover)
          {
            if (MirrorTurn(z, "IG00GI0G", mover))
            {
              from = 1;
              to = GetFromEmptyField(mover);

              return;
            }
          }
          else if (_field[1] == FieldKind.Empty)
          {
            //-- Mirrored-hint-3
            if (MirrorTurn(z, "IGIG00GI", mover))
            {
              //-- Move
              from = z;
              to = 1;

              return;
            }
          }
        }
      }

      //-------------------------------------------------
      if (Settings.Default.SkillLevel > 1)
      {
        //-- ------------------------------------
        FN.CheckFieldsForShut(mover, ref m, ref n, _field);

        if (m > 0)
        {
          from = m;
          to = n;

          return;
        }
        
        //-- Finalizing setting 4
        if (Settings.Default.SkillLevel > 2)
        {
          //-- Adjust the opponent's moves depending on setting 4
          FN.CanOpponentFinalize(mover, ref m, ref n, _field);

          if (m > 0)
          {
            from = m;
            to = n;

            return;
          }
        }
      }

      //-------------------------------------------------
      //-- Up to 20 attempts are made to find a move that does not let
      //   the opponent close a mill straight away.
      for (int t = 0; t < 20; t++)
      {
        //-- -------------------------------------------------
        m = 0;
        n = 0;

        System.Array.Clear(help, 0, help.Length);
        helpField = 0;
        
        //-- Look for the own tokens
        z = 1;

        for (; z <= 9; z++)
        {
          if (_field[z] == mover)
          {
            //-- If the field in the middle is own, this is a good starting position
            if (z == 1)
            {
              help[helpField] = 1;
              helpField++;
            }
            //-- If there is a free field next to one of the own tokens, this is also good
            else if (_field[AdvanceMill(z + 1)] == FieldKind.Empty || _field[AdvanceMill(z - 1)] == FieldKind.Empty)
            {
              help[helpField] = z;
              helpField++;
            }
          }
        }

        // When the hub is empty every own ring token is added, so moving into the hub is always
        // among the candidates.
        if (helpField == 0 || _field[1] == FieldKind.Empty)
        {
          //-- Ok, if this is not possible, the computer moves randomly
          z = 2;

          for (; z <= 9; z++)
          {
            if (_field[z] == mover)
            {
              help[helpField] = z;
              helpField++;
            }
          }
        }

        //-------------------------------------------------
        do
        {
          z = help[_rand.Next(helpField)];
        } while (Settings.Default.SkillLevel >= 4 && MirrorTurn(z, "I0GIGI0G", mover));

        if (z == 1)
        {
          //-- Either it goes to the middle
          m = 1;
          n = GetFromEmptyField(mover);
        }

        if (m == 0 && _field[1] == FieldKind.Empty)
        {
          //-- If the field in the middle is empty, then everything else is of secondary importance;
          //   But check some mirrored-hints first for setting 4
          if (Settings.Default.SkillLevel < 4 || MirrorTurn(z, "IG0IGIG0", mover) == false)
          {
            m = z;
            n = 1;
          }
        }
        
        if (m == 0)
        {
          //-- Otherwise the opponent field around
          System.Array.Clear(help, 0, help.Length);
          helpField = 0;

          if (Settings.Default.SkillLevel < 4 || DoTurn(z, "I0GIGI00", mover) == false)
          {
            if (_field[AdvanceMill(z + 1)] == FieldKind.Empty)
            {
              help[helpField] = AdvanceMill(z + 1);
              helpField++;
            }
          }

          if (Settings.Default.SkillLevel < 4 || DoTurn(z, "I00IGIG0", mover) == false)
          {
            if (_field[AdvanceMill(z - 1)] == FieldKind.Empty)
            {
              help[helpField] = AdvanceMill(z - 1);
              helpField++;
            }
          }

          if (helpField != 0)
          {
            m = z;
            // help already holds wrapped field numbers, so this second wrap leaves them unchanged.
            n = AdvanceMill(help[_rand.Next(helpField)]);
          }
        }
        
        // Below skill level 3 the first found move is taken without checking the opponent's reply.
        if (m != 0 && Settings.Default.SkillLevel < 3)
        {
          break;
        }

        //-- Now it is checked whether the opponent can close a mill straight away
        int c = 0;
        int d = 0;
        // The move is tried on a copy so the displayed field array stays untouched while the reply
        // is tested.
        FieldKind[] fCheck = new FieldKind[10];
        for (z = 1; z <= 9; z++)
        {
          fCheck[z] = _field[z];
        }
        fCheck[m] = FieldKind.Empty;
        fCheck[n] = mover;
        FN.CanOpponentFinalize(mover, ref c, ref d, fCheck);

        if (m != 0 && c == 0)
        {
          break;
        }
      }

      from = m;
      to = n;
    }

    /// <summary>Sets a field and invalidates its display area.</summary>
    /// <param name="field">Number of field.</param>
    /// <param name="mover">The kind of the field.</param>
    internal static void DrawField(int field, FieldKind mover)
    {
      _field[field] = mover;

      // Rectangle takes width and height, so passing position + 50 makes an area larger than the
      // 50 by 50 field.
      var bounds = new Rectangle(_fieldX[field], _fieldY[field], _fieldX[field] + 50, _fieldY[field] + 50);

      _mainForm.ctlPitch.Invalidate(bounds);
    }

    /// <summary>Determines the field at a position.</summary>
    /// <param name="x">The x coordinate.</param>
    /// <param name="y">The y coordinate.</param>
    /// <returns>The number of the field or 0 if there is no field.</returns>
    internal static int WhichField(int x, int y)
    {
      for (int item = 1; item <= 9; item++)
      {
        // Bounds are exclusive, so a click on a field's border counts as no field.
        if (x > _fieldX[item] && x < _fieldX[item] + 50 && y > _fieldY[item] && y < _fieldY[item] + 50)
          return item;
      }

      return 0;
    }

    /// <summary>Executes the move of the player and the answer of the computer.</summary>
    /// <param name="field">The field number the player moves to.</param>
    internal static void DoGameMove(int field)
    {
      DrawField(field, FieldKind.Player);

      bool isSerial = IsSerial(FieldKind.Player);

      if (!isSerial)
        isSerial = DoGame(FieldKind.Computer).IsSerial;

      if (isSerial)
      {
        FinishGame();
        return;
      }

      StorageWrite();
    }

    /// <summary>Counts the tokens of a player.</summary>
    /// <param name="mover">The kind of a player.</param>
    /// <returns>The number of tokens.</returns>
    internal static int GetTokenCount(FieldKind mover)
    {
      int count = 0;

      for (int item = 1; item <= 9; item++)
      {
        if (_field[item] == mover)
          count++;
      }

      return count;
    }

    /// <summary>Enables the menu items which depend on the stored moves.</summary>
    internal static void EnableMenu()
    {
      // The first stored entry is the starting position, so undo and related items need at least
      // two entries.
      bool enabled = _storage.Count > 1;

      _mainForm.menNewGame.Enabled = _mainForm.tsbNew.Enabled = enabled;
      _mainForm.menMoveUndo.Enabled = _mainForm.tsbUndo.Enabled = enabled;
      _mainForm.menSwap.Enabled = _mainForm.tsbSwap.Enabled = enabled;
    }

    /// <summary>Runs a demo game where the computer plays both sides.</summary>
    internal static void AutoRunDemo()
    {
      int turnIndicator = Settings.Default.TurnIndicator;
      bool playerOnTurn = false;

      _abortDemo = false;

      SetMenu(false);

      // The demo is kept at no less than 2000 ms per turn so it can be watched; the old value is
      // put back afterwards.
      if (turnIndicator < 2000)
        Settings.Default.TurnIndicator = 2000;

      _demo = true;

      _mainForm.tsbExit.Visible = false;
      _mainForm.tsbAbortDemo.Visible = true;
      _mainForm.ctlPitch.Invalidate();
      _mainForm.ctlPitch.Update();

      DoGameResult result;

      do
      {
        result = DoGame(playerOnTurn ? FieldKind.Player : FieldKind.Computer);

        if (playerOnTurn)
          StorageWrite();

        playerOnTurn = !playerOnTurn;
      } while (result.Continue);

      _demo = false;

      Settings.Default.TurnIndicator = turnIndicator;

      _mainForm.tsbExit.Visible = true;
      _mainForm.tsbAbortDemo.Visible = false;

      SetMenu(true);
      EnableMenu();
      SetBall(true);

      if (result.IsSerial)
        FinishGame();

      _abortDemo = false;
    }

    /// <summary>Advances a <see cref="FN.OWN_FIELD"/> in a mill.</summary>
    /// <param name="i">Number of field.</param>
    /// <returns>The number of the field on the wheel.</returns>
    private static int AdvanceMill(int i)
    {
      // Wraps a ring index into 2..9: e.g. 1 becomes 9, 0 becomes 8, 10 becomes 2, 11 becomes 3.
      // Field 1 is the hub and never comes out of this for inputs from 0 to 17.
      if (i <= 1)
        i = i + 8;
      else if (i >= 10)
        i = i - 8;

      return i;
    }

    /// <summary>Gets the opponent of a player.</summary>
    /// <param name="mover">The kind of a player.</param>
    /// <returns>The kind of the opponent.</returns>
    private static FieldKind GetOpponent(FieldKind mover)
    {
      // The opponent is the negated enum value, so Player and Computer must be opposite signs and
      // Empty must be zero; the sum checks with Math.Abs(g) == 2 rely on this.
      return (FieldKind)(-(int)mover);
    }

    /// <summary>Determines a empty field which will not complete a mill for the next opponent's move.</summary>
    /// <param name="mover">The kind of a player.</param>
    /// <returns>The number of the field.</returns>
    private static int GetFromEmptyField(FieldKind mover)
    {
      //-- -------------------------
      var fieldNumbers = new List<int>();

      //-- -------------------------
      for (int item = 2; item <= 9; item++)
      {
        //-- ---------------------
        if (_field[item] == FieldKind.Empty)
        {
          if (Settings.Default.SkillLevel <= 3 || !MirrorTurn(item, "0IG00GIG", mover))
            fieldNumbers.Add(item);
        }
      }

      //-- -------------------------
      return fieldNumbers[_rand.Next(fieldNumbers.Count)];
    }

    /// <summary>Determines new game parameters.</summary>
    private static void NewGame()
    {
      EnableMenu();

      SetBall(!_computerBegins);

      if (_computerBegins)
        DoGame(FieldKind.Computer);

      StorageWrite();
    }

    /// <summary>Selects the enabled blue or green ball.</summary>
    /// <param name="flag">Indicator if the blue (true) ball should be selected else the green ball.</param>
    private static void SetBall(bool flag)
    {
      //-- ------------
      _mainForm.ctlPitch.Cursor = flag == false || _demo ? Cursors.WaitCursor : Cursors.Default;
      SetBall(BallKind.Blue, !flag);
      SetBall(BallKind.Green, flag);
    }
    
    /// <summary>Writes the current game status into memory.</summary>
    private static void StorageWrite()
    {
      //-- ----------------------------
      var fArray = new char[9];

      //-- ----------------------------
      for (int item = 1; item <= 9; item++)
      {
        switch (_field[item])
        {
          case FieldKind.Computer:
            fArray[item-1] = FN.OPPONENT_FIELD;
            break;
          case FieldKind.Empty:
            fArray[item - 1] = FN.EMPTY_FIELD;
            break;
          case FieldKind.Player:
            fArray[item - 1] = FN.OWN_FIELD;
            break;
        }
      }

      //-------------------------------------------
      _storage.Add(fArray);

      if (!_demo)
        EnableMenu();
    }

    /// <summary>Checks a sequence of a mill for a mirror move.</summary>
    /// <param name="x">Field number where to start.</param>
    /// <param name="sequence">The sequence to check.</param>
    /// <param name="mover">The player.</param>
    /// <returns>True if the fields match the sequence.</returns>
    private static bool DoTurn(int x, string sequence, FieldKind mover)
    {
      //-- -----------------------------------
      var turn = new StringBuilder(9);
      
      //-- -----------------------------------
      for (int z = x; z <= x + 7; z++)
      {
        var field = _field[AdvanceMill(z)];
        //-- ------------------------------
        if (field == mover)
          turn.Append(FN.OWN_FIELD);
        else if (field == GetOpponent(mover))
          turn.Append(FN.OPPONENT_FIELD);
        else
          turn.Append(FN.EMPTY_FIELD);
      }

      //-- -----------------------------------
      return sequence == turn.ToString(); //-- Are the fields identical with the parameter?
    }

    /// <summary>Uses a sequence and the mirrored sequence to check for a good move.</summary>
    /// <param name="x">Number of the fixpoint.</param>
    /// <param name="sequence">Sequence.</param>
    /// <param name="mover">Kind of player.</param>
    /// <returns>True if the sequence or the mirrored sequence matches.</returns>
    private static bool MirrorTurn(int x, string sequence, FieldKind mover)
    {
      //-- ----------------------
      char[] cCharArray = sequence.ToCharArray();

      //-- ----------------------
      Array.Reverse(cCharArray);

      //-- ----------------------
      return DoTurn(x, sequence, mover) || DoTurn(x, new string(cCharArray), mover);
    }

    /// <summary>Enables or disables the menu items.</summary>
    /// <param name="flag">Indicator if the menu items are enabled.</param>
    private static void SetMenu(bool flag)
    {
      //-- ----------------------------
      _mainForm.menNewGame.Enabled = flag;
      _mainForm.menMoveSuggestion.Enabled = flag;
      _mainForm.menMoveUndo.Enabled = flag;
      _mainForm.menSwap.Enabled = flag;
      _mainForm.menOptions.Enabled = flag;
      _mainForm.menStatistic.Enabled = flag;
      _mainForm.menAutoRunDemo.Enabled = flag;

      _mainForm.tsbNew.Enabled = flag;
      _mainForm.tsbSuggestion.Enabled = flag;
      _mainForm.tsbUndo.Enabled = flag;
      _mainForm.tsbSwap.Enabled = flag;
    }

    /// <summary>Checks for serial (do-row) mill of a player.</summary>
    /// <param name="mover">The kind of the player.</param>
    /// <returns>True if the player has a mill.</returns>
    private static bool IsSerial(FieldKind mover)
    {
      //-- Do row horizontal
      _whoWasOnTurn = mover;
      
      if (_field[1] == mover)
      {
        for (int item = 2; item <= 5; item++)
        {
          if (_field[item] == mover && _field[item + 4] == mover)
            return true;
        }
      }

      if (Settings.Default.MillWheelCircuit)
      {
        for (int item = 2; item <= 9; item++)
        {
          // A wheel mill is three neighbouring ring fields, wrapping past field 9 back to field 2.
          if (_field[item] == mover && _field[AdvanceMill(item + 1)] == mover && _field[AdvanceMill(item + 2)] == mover)
          {
            return true;
          }
        }
      }

      return false;
    }

    /// <summary>Computes and displays the move of a player.</summary>
    /// <param name="mover">The player who is on turn.</param>
    /// <returns>The state of the game after the move.</returns>
    private static DoGameResult DoGame(FieldKind mover)
    {
      int f = 0;
      int t = 0;

      //-----------------------------------------
      int delay = Settings.Default.TurnIndicator;
      SleepTimer timer = new SleepTimer();

      //-----------------------------------------
      if (delay != 0)
      {
        // The turn indicator is split: one twelfth is the wait before a placed token is shown,
        // half of that again is the wait before a moved token starts to slide.
        delay = delay / 12;

        if (_demo)
          timer.UseStepTimer = true;

        timer.Start(delay);
      }

      DoComputer(mover, ref f, ref t);

      Application.DoEvents();

      SetBall(mover == FieldKind.Player);
      
      // With the turn indicator at zero there is no animation; a moved token's source is cleared
      // directly and the target is set below.
      if (delay == 0 && f != 0)
      {
        DrawField(f, FieldKind.Empty);
      }
      else
      {
        //-----------------------------------------
        bool waiting = true;
        bool slideWaitStarted = false;

        var strb = new StringBuilder(mover == FieldKind.Player ? "Spieler" : "Computer");
        
        strb.Append(" zieht ");
       
        if (f > 0)
          strb.AppendFormat("von Feld {0} ", f);

        strb.AppendFormat("nach Feld {0}", t);
        
        _mainForm.tslInfo.Text = strb.ToString();
        Application.DoEvents();
        
        while (waiting)
        {
          //-----------------------------------------
          if (_demo)
          {
            // In demo mode the wait can be cut short by the abort flag; in normal play the full
            // delay always runs.
            while (timer.IsEnabled)
            {
              if (_abortDemo == true)
                break;

              Application.DoEvents();
              System.Threading.Thread.Sleep(100);
            }
          }
          else
            while (timer.IsEnabled)
            {
              Application.DoEvents();
              System.Threading.Thread.Sleep(100);
            }
          
          //-----------------------------------------
          // For a move the wait loop runs twice: the second pass restarts the timer with half the
          // delay before the slide; a placement takes only one pass.
          if (f != 0 && !slideWaitStarted)
          {
            timer.Stop();

            if (_demo)
              timer.UseStepTimer = true;

            timer.Start(delay / 2);
            slideWaitStarted = true;
          }
          else
            waiting = false;
        }

        timer.Stop();

        if (f == 0)
        {
          for (int item = 1; item <= TURN_DISPLAY; item++)
          {
            // Each of the 16 animation steps sleeps TurnIndicator / 512 ms; with 2000 ms that is 3
            // ms per step, so the slide takes about 50 ms.
            timer.Sleep(Settings.Default.TurnIndicator / (2 * TURN_DISPLAY * TURN_DISPLAY));
            Application.DoEvents();
          }
        }
        else
        {
          //-----------------------------------------
          if (!_abortDemo)
          {
            //-----------------------------------------
            Bitmap b = mover == FieldKind.Player ? Resources.TokenBlue : Resources.TokenGreen;

            DrawField(f, FieldKind.Empty);
            
            int fx = _fieldX[f];
            int fy = _fieldY[f];
            int tx = _fieldX[t];
            int ty = _fieldY[t];

            // Per-step offset so that after TURN_DISPLAY steps the image reaches the target; e.g.
            // from x 121 to x 56 gives (121 - 56) / 16 = 4.0625 per step.
            float ix = (fx - tx) / (float)TURN_DISPLAY;
            float iy = (fy - ty) / (float)TURN_DISPLAY;

            using (var graph = _mainForm.ctlPitch.CreateGraphics())
            {
              // Position is kept as float and truncated only for drawing, so rounding errors do
              // not add up over the 16 steps.
              float posX = fx;
              float posY = fy;

              for (int item = 1; item <= TURN_DISPLAY; item++)
              {
                //-- -----------------------------
                timer.Sleep(Settings.Default.TurnIndicator / (2 * TURN_DISPLAY * TURN_DISPLAY));

                //-- -----------------------------
                _mainForm.ctlPitch.Invalidate(new Rectangle(fx, fy, b.Width, b.Height));
                _mainForm.ctlPitch.Update();

                posX = posX - ix;
                posY = posY - iy;

                fx = (int)posX;
                fy = (int)posY;

                graph.DrawImage(b, fx, fy);
                Application.DoEvents();
              }
            }
          }
          else
            DrawField(f, FieldKind.Empty);
        }

        //-----------------------------------------
        _mainForm.tslInfo.Text = "";
      }

      DrawField(t, mover);
      SetBall(mover == FieldKind.Computer);

      // The game ends when the mover has a mill or the demo was aborted; Continue is true only
      // when neither holds, which is what stops the demo loop.
      var result = new DoGameResult(IsSerial(mover), _abortDemo);

      // An abort during the computer's half of the demo repaints the whole pitch and clears the
      // flag here, so the later reset in AutoRunDemo finds it already false.
      if (_abortDemo && mover == FieldKind.Computer && result.AbortDemo && _abortDemo)
      {
        _mainForm.ctlPitch.Invalidate();
        _mainForm.ctlPitch.Update();
        _abortDemo = false;
      }

      return result;
    }

    /// <summary>Looks for a move which closes a mill.</summary>
    /// <param name="mover">The player.</param>
    /// <param name="from">A field number to remove a token; on input a field number to exclude.</param>
    /// <param name="to">A field number to receive a token; on input a field number to exclude.</param>
    /// <param name="f">A sequence of fields to check.</param>
    private static void CheckFieldsForShut(FieldKind mover, ref int from, ref int to, FieldKind[] f)
    {
      //-- -------------------------
      FieldKind hub;

      /* INSTANT SPERR CHECK*/
      //-- -------------------------
      for (int item = 2; item <= 9; item++)
      {
        //-- -------------------------
        hub = f[1];
        if (hub == FieldKind.Empty)
        {
          if (f[item] == mover && f[AdvanceMill(item + 4)] == mover)
          {
            for (int zeile = 2; zeile <= 9; zeile++)
            {
              // The condition 1 != to compares a constant with the excluded target, so an excluded
              // hub target blocks every candidate here.
              if (f[zeile] == mover && zeile != item && zeile != AdvanceMill(item + 4) && zeile != from && 1 != to)
              {
                from = zeile;
                to = 1;

                return;
              }
            }

            continue;
          }
        }
        else if (hub == mover)
        {
          if (f[item] == mover && f[AdvanceMill(item + 4)] == FieldKind.Empty)
          {
            // Checks the two ring neighbours of the empty spoke end, item + 3 and item + 5
            // wrapped, as sources for the token.
            for (int i = item + 3; i <= item + 5; i = i + 2)
            {
              int j = AdvanceMill(i);

              if (f[j] != mover)
                continue;
              
              int k = AdvanceMill(item + 4);

              if (j != from && k != to)
              {
                from = j;
                to = k;

                return;
              }
            }
          }
          //-- Rad mill
          if (Settings.Default.MillWheelCircuit && f[AdvanceMill(item - 1)] == mover && f[item] == FieldKind.Empty && f[AdvanceMill(item + 1)] == mover && 1 != from && item != to)
          {
            from = 1;
            to = item;

            return;
          }
        }
        else if (Settings.Default.MillWheelCircuit)
        {
          int adjustToPrev = AdvanceMill(item - 1);
          int adjustToNext = AdvanceMill(item + 1);

          if (f[adjustToPrev] == mover && f[item] == FieldKind.Empty && f[adjustToNext] == mover)
          {
            if (f[AdvanceMill(item + 2)] == mover && adjustToPrev != from && item != to)
            {
              from = adjustToPrev;
              to = item;

              return;
            }
            else
            {
              if (f[AdvanceMill(item - 2)] == mover && adjustToNext != from && item != to)
              {
                from = adjustToNext;
                to = item;

                return;
              }
            }
          }
        }
      }

      // Zero in both outputs means no closing move was found; callers test from or m against 0.
      from = 0;
      to = 0;
    }

    /// <summary>Begins the setting 4 check.</summary>
    /// <param name="mover">The player.</param>
    /// <param name="from">A field number to remove a token.</param>
    /// <param name="to">A field number to receive a token.</param>
    /// <param name="f">A sequence of fields to check.</param>
    private static void CanOpponentFinalize(FieldKind mover, ref int from, ref int to, FieldKind[] f)
    {
      /* SETTING 4 CHECK */

      int fromPrev = 0;
      int toPrev = 0;

      // The second pass repeats the search with the first result excluded, to find another
      // opponent mill; below skill level 3 only one pass runs.
      for (int pass = 0; pass <= 1; pass++)
      {
        //-- -------------------------
        int[] harray = new int[10];
        int harrayField = 0;
        int fromNew = fromPrev;
        int toNew = toPrev;
        //-- -------------------------
        CheckFieldsForShut(GetOpponent(mover), ref fromNew, ref toNew, f);
        //-- -------------------------
        if (fromNew != 0)
        {
          //-- -------------------------
          if (toNew == 1)
          {
            for (int item = 2; item <= 9; item++)
            {
              if (f[item] == mover)
              {
                harray[harrayField] = item;
                harrayField++;
              }
            }

            from = harray[_rand.Next(harrayField)];
            to = 1;

            return;
          }
          else
          {
            // Otherwise an own token next to the threatened field, at toNew - 1 or toNew + 1, is
            // moved onto it.
            for (int item = toNew - 1; item <= toNew + 1; item = item + 2)
            {
              int adjustToNext = AdvanceMill(item);
              if (f[adjustToNext] != mover)
                continue;

              from = adjustToNext;
              to = toNew;
              
              return;
            }
          }
        }

        if (Settings.Default.SkillLevel < 3)
          return;

        fromPrev = fromNew;
        toPrev = toNew;
      }
    }
  }
}
