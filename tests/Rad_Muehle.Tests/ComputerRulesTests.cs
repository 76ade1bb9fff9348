using Rad_Muehle.Properties;
using Xunit;

namespace Rad_Muehle.Tests
{
    /// <summary>The rules FN.DoComputer follows at the skill levels, each on a board ('I' player, 'G' computer).</summary>
    public class ComputerRulesTests
    {
        [Theory]
        // Placing, from skill level 2: the computer closes its own axis mill.
        [InlineData("GGII00000", 2, false, 0, "6")]
        // Placing, from skill level 3: the first token of an empty board goes to the hub ...
        [InlineData("000000000", 3, false, 0, "1")]
        // ... and the player's axis mill is blocked.
        [InlineData("IIG000000", 3, false, 0, "6")]
        // Placing with "Mühle auf Radkreis": a ring mill is closed at either end.
        [InlineData("IGG00I000", 2, true, 0, "49")]
        // Moving at skill level 5: the computer moves a ring neighbour in to close its axis mill.
        [InlineData("GGIIG0I00", 5, false, 5, "6")]
        // Moving from skill level 3: the computer moves in where the player would close a mill.
        [InlineData("IIG0G0I0G", 3, false, 5, "6")]
        public void DoComputer_FollowsTheRulesOfItsSkillLevel(string board, int skillLevel, bool millWheelCircuit, int expectedFrom, string expectedTo)
        {
            using (var game = new GameWindow(settings => { settings.SkillLevel = skillLevel; settings.MillWheelCircuit = millWheelCircuit; }))
            {
                game.Board = board;
                int from = 0, to = 0;

                FN.DoComputer(FieldKind.Computer, ref from, ref to);

                Assert.Equal(expectedFrom, from);
                Assert.Contains(to.ToString(), expectedTo);
            }
        }
    }
}
