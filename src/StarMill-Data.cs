/*
 * Spot owners carry signed values, so negating one swaps Player and Computer and leaves Empty.
 */
using System.Windows.Forms;

using Rad_Muehle.Properties;

namespace Rad_Muehle {
    public enum FieldKind {
        Computer = -1,
        Empty = 0,
        Player = 1
    }
    public enum GameStart {
        Alternating = 0,
        PlayerAlways,
        ComputerAlways
    }
}
