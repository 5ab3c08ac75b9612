using Insectopia.Model.Cards;
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options
{
    // Specific Options should only have its Perform-method implemented.
    // The superclass Option takes care of actually changing the GameController.

    class NextLessonPlease : Insectopia.Controllers.Options.Option
    {
        private Controllers.GameControllers.Local.TutorialDragController controller;

        public NextLessonPlease(Controllers.GameControllers.Local.TutorialDragController controller) : base(View.Layout.nextLessonButtonHitbox)
        {
            this.controller = controller;
        }

        /// <summary>
        /// Only advances the tutorial controller given at construction. No sound plays and control
        /// does not change here.
        /// </summary>
        internal override void Perform()
        {
            controller.NextLesson();
        }
    }
}
