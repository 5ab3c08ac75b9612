/*
 * Base for controllers that choose without player input. On each Update it picks a random option
 * from the subclass's ListOptions and performs it. Pressing, releasing and drawing do nothing
 * here, and passing is never allowed.
 */
using Insectopia.Controllers.Options;
using Insectopia.Model;
using Insectopia.Model.Players;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace Insectopia.Controller.Controllers.GameControllers.RandomChoosers
{
    abstract class RandomChooser : GameController
    {
        public RandomChooser(Player player) : base(player) { }

        internal override void Update()
        {
            // ListOptions is called twice, once inside RandomOptionIndex and once here. The index
            // is only right if both calls return the same options in the same order.
            PerformOutOf(RandomOptionIndex(), this.ListOptions());
        }

        int RandomOptionIndex()
        {
            List<Option> options = this.ListOptions();
            Option randomOption = RNG.RandomFrom(options);
            // The randomly drawn option is turned back into its position because PerformOutOf
            // takes an index into the list.
            return options.IndexOf(randomOption);
        }

        #region Unused methods
        internal override void OnLeftPress()
        {
        }
        internal override void OnLeftRelease()
        {
        }
        internal override void DrawOverBiotopeOfWith(Player player, SpriteBatch _spritebatch)
        {
        }
        internal override void DrawUnderBiotopeOfWith(Player player, SpriteBatch _spritebatch)
        {
        }
        internal override bool CanPass() => false;
        #endregion Unused methods
    }
}
