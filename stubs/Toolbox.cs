// Stand-in for the maker's Toolbox control library, which is not to be had: only the
// controls and members that the dialogs use.
using System;
using System.Windows.Forms;

namespace Toolbox {
    public class BButton : Button {
    }

    public class BNumericUpDown : NumericUpDown {
    }

    /// <summary>
    /// A group box that treats its radio buttons in Items as one choice.
    /// </summary>
    public class BRadioGroup : GroupBox {
        public delegate void ItemsCheckedEventHandler( object sender, EventArgs e );

        /// <summary>
        /// Raised when another item of Items gets checked.
        /// </summary>
        public event ItemsCheckedEventHandler ItemsChecked;

        private RadioButton[] _items = new RadioButton[0];

        /// <summary>
        /// Kept as set; the stand-in resizes nothing.
        /// </summary>
        public bool AutoResizeChilds { get; set; }

        public RadioButton[] Items {
            get {
                return _items;
            }
            set {
                _items = value;
                foreach( RadioButton item in _items ) {
                    item.CheckedChanged += Item_CheckedChanged;
                }
            }
        }

        /// <summary>
        /// The index of the checked item in Items, -1 when none is checked.
        /// </summary>
        public int SelectedIndex {
            get {
                return Array.FindIndex( _items, item => item.Checked );
            }
            set {
                _items[value].Checked = true;
            }
        }

        private void Item_CheckedChanged( object sender, EventArgs e ) {
            if( ((RadioButton)sender).Checked && ItemsChecked != null ) {
                ItemsChecked( this, e );
            }
        }
    }
}
