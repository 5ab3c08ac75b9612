namespace Insectopia.Controllers.Options;

using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Rooms;

using Microsoft.Xna.Framework;

/// <summary>
/// This option's purpose is to represent
/// the localization of <c>player</c>'s final action:
///     the passing of the turn.
/// </summary>
internal class PassTurn : Option
{
    private Player activePlayer;

    /// <summary>
    /// This option's purpose is to represent
    /// the localization of <c>player</c>'s final action:
    ///     the passing of the turn.
    /// </summary>
    public PassTurn(Player activePlayer, Rectangle hitbox)
    : base(hitbox)
    {
        this.activePlayer = activePlayer;
    }

    /// <summary>
    /// This option's purpose is to represent
    /// the localization of <c>player</c>'s final action:
    ///     the passing of the turn.
    ///
    /// <para>
    ///     By default this option will be passed the hitbox specified within
    /// <c>View.Layout.passTurnButtonHitbox</c>.
    /// </para>
    /// </summary>
    public PassTurn(Player activePlayer)
    : this(activePlayer, Layout.passTurnButtonHitbox)
    {
    }

    internal override void Perform()
    {
        // End-of-turn runs for the active player even when the game then ends.
        activePlayer.OnEndTurn();

        // An empty opponent deck ends the game instead of starting their turn, so no turn ever
        // starts with zero cards in the deck. Example: opponent deck 0 goes straight to PostGame.
        if(Game1.OpponentOf(activePlayer).DeckCount() > 0)
            Game1.OpponentOf(activePlayer).OnStartTurn();
        else
            Game1.SetRoomTo(new PostGame());
    }

    public override string ToString()
        => "Pass the turn.";
}
