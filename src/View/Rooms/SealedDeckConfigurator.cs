/*
 * Screen for building a deck from a sealed pool. OnEnter installs its controller, rolls a fresh
 * 17-entry pool of card factories, and appends the hit boxes as commons, then uncommons, then
 * epics, so pool entry i is drawn into box i. It also resets the eliminated-slot flags. Each frame
 * draws the background, the submit button when the controller allows it, the pool, and an overlay
 * on slots the controller marks as eliminated.
 */
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Model;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;

namespace Insectopia.View.Rooms;

internal class SealedDeckConfigurator : Room
{
    /// <summary>
    /// Holds factories rather than cards. Drawing invokes each factory every frame to get a sprite,
    /// and GetSealedPool hands out this same list.
    /// </summary>
    public static List<Func<Card>> pool;
    public SealedDeckConfigurator()   {}

    internal override void DrawWith(SpriteBatch spriteBatch)
    {
        DrawAtWith(Resources.sealedDeckBuilderScreen, new(0, 0), spriteBatch);
        TryDrawingSubmitButtonWith(spriteBatch);     
        DrawSealedPool(pool, spriteBatch);
        TryDrawingOverlayEliminate(spriteBatch);
    }
    private void DrawQuitButton(SpriteBatch spriteBatch)
    {
        spriteBatch.Draw(Resources.quitButton, Layout.loginQuitButtonHitbox, Color.White);
    }

    internal override void OnEnter()
    {
        SetControllerTo(new SealedDeckConfiguratorController());
        pool = RandomPool();
        // The boxes follow the pool's rarity order, and DrawSealedPool reads one box per pool
        // entry, so the layout lists must supply at least 17 boxes together.
        sealedHitBoxList.Clear();
        sealedHitBoxList.AddRange(Layout.commons);
        sealedHitBoxList.AddRange(Layout.uncommons);
        sealedHitBoxList.AddRange(Layout.epics);

        // One false flag per pool entry.
        slotEliminated = CreateEliminateSlots();

    }
    public static List<Func<Card>> GetSealedPool()
    {
        return pool;
    }
    private void TryDrawingSubmitButtonWith(SpriteBatch spriteBatch)
    {
        if (SealedDeckConfiguratorController.CanSubmit()) spriteBatch.Draw(Resources.submitButton, Layout.submitButtonPosition, Color.White);
    }
    private void TryDrawingOverlayEliminate(SpriteBatch spriteBatch)
    {
        // Each index of the controller's elimination list is also used as an index into
        // sealedHitBoxList, so that list can't be longer than the boxes.
        for (int i = 0; i< SealedDeckConfiguratorController.GetSlotEliminationList().Count;i++)
        {
            if (SealedDeckConfiguratorController.GetSlotEliminated(i))
                spriteBatch.Draw(Resources.overlayEliminate, sealedHitBoxList[i], Color.White);
        }
    }
    public static List<Rectangle> sealedHitBoxList = new();
    public static List<bool> slotEliminated = new();
    private void DrawSealedPool(List<Func<Card>> pool, SpriteBatch spriteBatch)
    {
        for (int i = 0; i < pool.Count; i++)
        {
            spriteBatch.Draw(pool[i]().GetSprite(), sealedHitBoxList[i], Color.White);
        }
    }   

    /// <summary>
    /// Builds 17 entries in a fixed order. There are five colored commons (two green, two yellow,
    /// one red), three commons of any color, one uncommon per color, two uncommons of any color and
    /// four epics. Nothing here prevents the same card from being picked twice.
    /// </summary>
    public static List<Func<Card>> RandomPool()
    {

        List<Func<Card>> list = new List<Func<Card>>();
        Collection.DistributeCardsByColorAndRarity(out var greenCommons, out var yellowCommons, out var redCommons, out var greenUncommons, out var yellowUncommons, out var redUncommons, out var greenEpics, out var yellowEpics, out var redEpics);
        Collection.DistributeCardsByRarity(out var commons, out var uncommons, out var epics);

        var greenCommon1 = RNG.RandomFrom(greenCommons);
        var yellowCommon1 = RNG.RandomFrom(yellowCommons);
        var redCommon = RNG.RandomFrom(redCommons);
        var greenCommon2 = RNG.RandomFrom(greenCommons);
        var yellowCommon2 = RNG.RandomFrom(yellowCommons);
        var common1 = RNG.RandomFrom(commons);
        var common2 = RNG.RandomFrom(commons);
        var common3 = RNG.RandomFrom(commons);
        var redUncommon = RNG.RandomFrom(redUncommons);
        var greenUncommon = RNG.RandomFrom(greenUncommons);
        var yellowUncommon = RNG.RandomFrom(yellowUncommons);
        var uncommon1 = RNG.RandomFrom(uncommons);
        var uncommon2 = RNG.RandomFrom(uncommons);
        var epic1 = RNG.RandomFrom(epics);
        var epic2 = RNG.RandomFrom(epics);
        var epic3 = RNG.RandomFrom(epics);
        var epic4 = RNG.RandomFrom(epics);

        list.Add(greenCommon1);
        list.Add(yellowCommon1);
        list.Add(redCommon);
        list.Add(greenCommon2);
        list.Add(yellowCommon2);
        list.Add(common1);
        list.Add(common2);
        list.Add(common3);
        list.Add(redUncommon);
        list.Add(greenUncommon);
        list.Add(yellowUncommon);
        list.Add(uncommon1);
        list.Add(uncommon2);
        list.Add(epic1);
        list.Add(epic2);
        list.Add(epic3);
        list.Add(epic4);

        return list;
    }
    public static List<bool> CreateEliminateSlots()
    {
        List<bool> list = new();
        // The count of 17 matches the number of entries RandomPool returns.
        for (int i = 0; i < 17; i++)
        {
            list.Add(false);
        }
        return list;
    }
}
