/*
 * Runs the game window: it restores the saved window position, routes menu and toolbar commands,
 * and lets the player place or drag tokens on the pitch. The handlers share state through
 * FN.Field, FN.Storage, FN.CurrentField, FN.MouseX/MouseY and FN.IsSuggestion. Spots are numbered
 * 1 to 9, and 0 means no spot. A drag runs MouseDown, which lifts a token and empties its spot,
 * then MouseMove, which redraws it under the cursor, then MouseUp, which plays the move or puts
 * the token back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Rad_Muehle.Properties;

namespace Rad_Muehle {
    public enum BallKind {
        Blue = 0,
        Green
    }
    public partial class RadMuehleWindow : Form {
        public RadMuehleWindow() {
            InitializeComponent();
        }

        private void frmRadMühle_Load(object sender, EventArgs e) {
            BInfo.Info.AddUBSItems(MainMenuStrip);

            if( Settings.Default.SaveWinPos ) {
                Point win_pos = Settings.Default.WinPos;
                // Clamps the saved position onto the primary screen, so a position saved on a
                // screen that is gone still opens visible. Left and top win when the window is
                // larger than the screen.
                if( win_pos.X < 0 ) {
                    win_pos.X = 0;
                }
                // For example, with a screen width of 1024, a window width of 300 and a saved X of
                // 900, 900+300 exceeds 1024, so X becomes 724.
                if( (win_pos.X + Width) > Screen.PrimaryScreen.Bounds.Width ) {
                    Rectangle scr_bounds = Screen.PrimaryScreen.Bounds;
                    win_pos.X = Math.Max( 0, scr_bounds.Width - Width );
                }
                if( win_pos.Y < 0 ) {
                    win_pos.Y = 0;
                }
                if( (win_pos.Y + Height) > Screen.PrimaryScreen.Bounds.Height ) {
                    win_pos.Y = Math.Max( 0, Screen.PrimaryScreen.Bounds.Height - Height );
                }
                Location = win_pos;
            }

            FN.Initialize( this );
        }
        private void frmRadMühle_FormClosing( object sender, FormClosingEventArgs e ) {
            if( Settings.Default.SaveWinPos ) {
                Settings.Default.WinPos = Location;
            }
            // The position is stored only while SaveWinPos is on, but settings are written on
            // every close.
            Settings.Default.Save();
        }
        private void Menu_ItemClicked( object sender, ToolStripItemClickedEventArgs e ) {
            // A move suggestion is drawn straight onto the pitch and is not redrawn by Paint, so
            // any menu or toolbar click while IsSuggestion is set repaints the pitch to wipe it.
            if( FN.IsSuggestion ) {
                ctlPitch.Invalidate();
                ctlPitch.Update();
            }
        }
        private void menNewGame_Click( object sender, EventArgs e ) {
            FN.SetBall( BallKind.Blue, true );
            if( MessageBox.Show( this, "Das Aktuelle Spiel wird abgebrochen", Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation ) == DialogResult.OK ) {
                FN.WhoWasOnTurn = FieldKind.Empty;
                FN.FinishGame();
            }
            FN.SetBall( BallKind.Blue, false );
        }
        private void menMoveSuggestion_Click( object sender, EventArgs e ) {
            FN.SetBall( BallKind.Blue, true );
            int fr = 0, to = 0;
            FN.DoComputer( FieldKind.Player, ref fr, ref to );
            using( Graphics g = ctlPitch.CreateGraphics() ) {
                // An fr of 0 is drawn as a dot on spot to, and any other value as a line from fr
                // to to.
                if( fr == 0 ) {
                    // The offsets move from the token's top-left corner toward its middle: with
                    // FieldX[to]=100, the 14-pixel dot spans 117 to 131.
                    int Xpos = FN.FieldX[to] + 24;
                    int Ypos = FN.FieldY[to] + 24;
                    g.FillEllipse( Brushes.Yellow, Xpos - 7, Ypos - 7, 14, 14 );
                }
                else {
                    using( Pen pen = new Pen( Color.Yellow, 5 ) ) {
                        g.DrawLine( pen, FN.FieldX[fr] + 25, FN.FieldY[fr] + 25, FN.FieldX[to] + 25, FN.FieldY[to] + 25 );
                    }
                }
                // This makes the next menu click, or a click on an empty spot, repaint the pitch
                // and remove the marking.
                FN.IsSuggestion = true;
            }
            FN.SetBall( BallKind.Blue, false );
        }
        private void menMoveUndo_Click( object sender, EventArgs e ) {
            FN.SetBall( BallKind.Blue, true );
            // Snapshots are kept newest last: the second-newest is redrawn and the newest dropped.
            // With fewer than two, only the drag and menus are reset.
            if( FN.Storage.Count > 1 ) {
                char[] fields = FN.Storage[FN.Storage.Count - 2];
                for( int i = 0; i < fields.Length; i++ ) {
                    FieldKind kind = FieldKind.Empty;
                    switch( fields[i] ) {
                        case FN.OWN_FIELD:
                            kind = FieldKind.Player; break;
                        case FN.EMPTY_FIELD:
                            kind = FieldKind.Empty; break;
                        case FN.OPPONENT_FIELD:
                            kind = FieldKind.Computer; break;
                        default:
                            break;
                    }
                    // Snapshot index i stands for spot i+1. A character matching none of the three
                    // constants draws Empty.
                    FN.DrawField( i + 1, kind );
                }
                FN.Storage.RemoveAt( FN.Storage.Count - 1 );
            }
            FN.CurrentField = 0;
            FN.EnableMenu();
            FN.SetBall( BallKind.Blue, false );
        }
        private void menSwap_Click( object sender, EventArgs e ) {
            FN.SetBall( BallKind.Blue, true );
            // Negation swaps sides in place, so Player 1 becomes Computer -1 and Empty stays 0.
            // Storage is not changed.
            for( int x = 1; x <= 9; x++ ) {
                FN.Field[x] = (FieldKind)(-1 * (int)FN.Field[x]);
            }
            ctlPitch.Invalidate();
            FN.SetBall( BallKind.Blue, false );
        }
        private void menExit_Click( object sender, EventArgs e ) {
            Close();
        }
        private void menOptions_Click( object sender, EventArgs e ) {
            using( OptionsDialod dlg = new OptionsDialod() ) {
                dlg.ShowDialog( this );
            }
        }
        private void menStatistic_Click( object sender, EventArgs e ) {
            using( StatisticDialog dlg = new StatisticDialog() ) {
                dlg.ShowDialog( this );
            }
        }
        private void menAutoRunDemo_Click( object sender, EventArgs e ) {
            FN.AutoRunDemo();
        }
        private void tsbAbortDemo_Click( object sender, EventArgs e ) {
            FN.AbortDemo = true;
        }
        private void menHelpIndex_Click( object sender, EventArgs e ) {
            Help.ShowHelp( this, System.IO.Path.ChangeExtension( Application.ExecutablePath, ".chm" ) );
        }
        private void ctlPitch_Paint( object sender, PaintEventArgs e ) {
            // A lifted token is not painted here, because its spot is Empty during the drag.
            for( int x = 1; x <= 9; x++ ) {
                if( FN.Field[x] != FieldKind.Empty ) {
                    e.Graphics.DrawImage( (FN.Field[x] == FieldKind.Player) ? Resources.TokenBlue : Resources.TokenGreen, FN.FieldX[x], FN.FieldY[x] );
                }
            }
        }
        private void ctlPitch_MouseDown( object sender, MouseEventArgs e ) {
            int Index = FN.WhichField( e.X, e.Y );
            // An index of 0 means no spot was hit, and the press is ignored.
            if( Index != 0 ) {
                if( FN.Field[Index] == FieldKind.Empty ) {
                    if( FN.IsSuggestion ) {
                        ctlPitch.Invalidate();
                        ctlPitch.Update();
                    }
                    // Clicking an empty spot places a token only while the player owns fewer than
                    // 3.
                    if( FN.GetTokenCount( FieldKind.Player ) < 3 ) {
                        FN.DoGameMove( Index );
                    }
                }
                else if( FN.Field[Index] == FieldKind.Player ) {
                    // Lifting empties the spot at once, so Paint skips it, and records the start
                    // spot and drawing corner for MouseMove.
                    FN.CurrentField = Index;
                    FN.Field[Index] = FieldKind.Empty;
                    FN.MouseX = FN.FieldX[FN.CurrentField];
                    FN.MouseY = FN.FieldY[FN.CurrentField];
                    ctlPitch.Refresh();
                }
            }
        }
        private void ctlPitch_MouseMove( object sender, MouseEventArgs e ) {
            if( FN.CurrentField != 0 ) {
                // With the cursor at the token's middle, a cursor at (130,80) gives a corner of
                // (105,55).
                int x = e.X - 25;
                int y = e.Y - 25;
                int Dx = FN.MouseX - x;
                int Dy = FN.MouseY - y;
                // The previous 50x50 token area is erased first. A zero MouseX or MouseY skips
                // this.
                if( (FN.MouseX != 0) && (FN.MouseY != 0) ) {
                    ctlPitch.Invalidate( new Rectangle( FN.MouseX - 1, FN.MouseY - 1, 50, 50 ) );
                    ctlPitch.Update();
                }
                using( Graphics g = ctlPitch.CreateGraphics() ) {
                    // A jump of over 50 pixels draws at the old corner and only records the new
                    // one.
                    if( (Math.Abs( Dx ) > 50) || (Math.Abs( Dy ) > 50) ) {
                        g.DrawImage( Resources.TokenBlue, FN.MouseX, FN.MouseY );
                        FN.MouseX = x;
                        FN.MouseY = y;
                    }
                    else {
                        g.DrawImage( Resources.TokenBlue, x, y );
                        FN.MouseX = x;
                        FN.MouseY = y;
                        x += Dx;
                        y += Dy;
                        x -= 25;	// an der  Mitte einrichten
                        y -= 25;	// an der  Mitte einrichten
                    }
                }
                // Leaving the pitch ends the drag as a drop at the cursor point.
                if( !ctlPitch.ClientRectangle.Contains( e.X, e.Y ) ) {
                    ctlPitch_MouseUp( sender, e );
                    return;
                }
            }
        }
        private void ctlPitch_MouseUp( object sender, MouseEventArgs e ) {
            if( FN.CurrentField != 0 ) {
                int Index = FN.WhichField( e.X, e.Y );
                // A drop is accepted only on an empty spot other than the start, and only along a
                // board line: spot 1 links to every other spot, and ring neighbours differ by 1,
                // or by 7 where the ring wraps (2 and 9).
                if( (Index != 0) && (FN.Field[Index] == FieldKind.Empty) && (FN.CurrentField != Index) && ((FN.CurrentField == 1) || (Index == 1) || (Math.Abs( Index - FN.CurrentField ) == 1) || (Math.Abs( Index - FN.CurrentField ) == 7)) ) {
                    // The drag is cleared and the pitch repainted before DoGameMove. For example,
                    // from spot 5, drops on 1, 4 or 6 pass.
                    FN.CurrentField = 0;
                    FN.MouseX = 0;
                    FN.MouseY = 0;
                    ctlPitch.Invalidate();
                    ctlPitch.Refresh();
                    FN.DoGameMove( Index );
                    return;
                }
                // A refused drop puts the token back on its start spot, clears the drag and beeps.
                FN.DrawField( FN.CurrentField, FieldKind.Player );
                FN.CurrentField = 0;
                FN.MouseX = 0;
                FN.MouseY = 0;
                ctlPitch.Invalidate();
                ctlPitch.Refresh();
                System.Media.SystemSounds.Beep.Play();
            }
        }
    }
}
