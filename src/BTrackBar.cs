/*
 * Lets this TrackBar take Transparent as BackColor: the getter returns the stored color, while the
 * base control gets the parent's color for Transparent, else the chosen one.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Rad_Muehle {
    public class BTrackBar : TrackBar {
        private Color _backColor = Color.Transparent;

        [DispId( -501 )]
        public override Color BackColor {
            get {
                return _backColor;
            }
            set {
                if( value != _backColor ) {
                    _backColor = value;
                    if( _backColor == Color.Transparent ) {
                        // Without a parent, the base color stays as it was.
                        if( Parent != null ) {
                            base.BackColor = Parent.BackColor;
                        }
                    }
                    else {
                        base.BackColor = _backColor;
                    }
                }
            }
        }
    }
}
