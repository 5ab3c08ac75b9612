using Insectopia.Model.Cards;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Insectopia.View.Effects
{
    /// <summary>
    /// The default visual effect when a biotope card uses its text and effects.
    /// Involves a central enlargement effect, while also fading away after a
    /// certain amount of frames.
    /// </summary>
    class VisualCardEffect : CardGameEffect
    {
        Point effectCenter;
        Texture2D effectImage;

        static int ENLARGE_FRAMES = 30;
        static int FADEOUT_FRAMES = 30;
        static int MAX_ENLARGE_FACTOR = 2;
        /// <summary>
        /// Static initializers run in textual order. This line must stay below the two frame
        /// counts, or it reads them as 0. Here it is 60 frames.
        /// </summary>
        static int totalDuration = ENLARGE_FRAMES + FADEOUT_FRAMES;

        /// <summary>
        /// Create an effect on <paramref name="boardCard"/>, with <paramref name="effectImage"/>
        /// being what goes above it before it fades away.
        /// </summary>
        internal VisualCardEffect(Card boardCard, Texture2D effectImage) : base(totalDuration)
        {
            // The center is captured once. If the card's hitbox moves later, the effect does not
            // follow it.
            this.effectCenter = Layout.GetOnBoardHitboxFor(boardCard).Center;
            this.effectImage = effectImage;
        }

        /// <summary>
        /// Without an explicit image, the card's own image is enlarged.
        /// </summary>
        internal VisualCardEffect(Card boardCard) : this(boardCard, boardCard.image){}

        protected override void DrawWith(SpriteBatch spriteBatch)
        {
            float effectOpacity = 1F;
            float effectEnlarge = MAX_ENLARGE_FACTOR;
            // While countdown is above 30, the size grows linearly from 1x toward 2x. At 60 it is
            // 1x, and at 45 it is 1 + 15 * 1 / 30 = 1.5x. After that the size stays at 2x and
            // opacity falls as countdown / 30, so 15 gives 0.5.
            if (countdown > FADEOUT_FRAMES)
            {
                                //  distance traveled                                 total dist to travel
                effectEnlarge = 1F + (float)(totalDuration - countdown) * (MAX_ENLARGE_FACTOR-1) / ENLARGE_FRAMES;
            }
            else
            {
                effectOpacity = (float)countdown / FADEOUT_FRAMES;
            }

            // Casting to int truncates, so sizes round down to whole pixels.
            int width = (int)(Layout.cardWidth * effectEnlarge);
            int height = (int)(Layout.cardHeight * effectEnlarge);
            
            // Offsetting by half the size keeps the image centered on the card while it grows.
            Rectangle position = new Rectangle(effectCenter.X - width / 2, effectCenter.Y - height / 2, width, height);
            spriteBatch.Draw(effectImage, position, Color.White * effectOpacity);
        }
    }
}
