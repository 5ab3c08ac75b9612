/*
 * Abstract base for every card. Its constructor sets the fixed attributes: name, type, exchange
 * value, border color, sprite and rarity. The card also holds mutable flags for revealed,
 * known-color, selectable and visible state, a keyword list that subclasses fill in their
 * constructors, and a board hitbox moved by MoveBy and MoveTo. Subclasses supply the play effect
 * through OnPlayByOnAs and may widen CanBePlayedOn, which refuses every target by default.
 * CanDevour combines the prey's keywords and border with this card's keywords, border and whether
 * it is a player's center card.
 */
using Insectopia.Controller;
using Insectopia.Controller.Controllers;
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;

namespace Insectopia.Model.Cards {
    public abstract class Card {
        protected String name;
        internal int exchangeValue;
        internal CardBorder color;
        internal Rarity rarity;
        internal Cardtype type;
        internal Texture2D image;
        internal bool colorIsKnown;
        internal bool isRevealed;
        internal bool isSelectable;
        /// <summary>
        /// Instance list, so each card owns its keywords; subclasses add to it in their
        /// constructors, and Has and AddKeywordsTo read it.
        /// </summary>
        protected List<Keyword> keywords = new List<Keyword>();
        private VisualRepresentation boardHitbox = new VisualRepresentation();
        private bool isVisible = true;


        /// <summary>
        /// Receives the acting player, the affected player and the card itself; subclasses here use
        /// the card argument as the source of their restrictions and visual effects.
        /// </summary>
        public abstract void OnPlayByOnAs(Players.Player player, Players.Player recipient, Card card);

        public Card(string name, Cardtype type, int exchangeValue, CardBorder color, Texture2D image, Rarity rarity)
        {
            this.image = image;
            this.name = name;
            this.exchangeValue = exchangeValue;
            this.color = color;
            this.rarity = rarity;
            this.type = type;
            // The check runs after the fields are assigned, yet a null sprite still aborts
            // construction with an exception naming the card.
            if (image == null) { throw new Exception("missing card image: " + name); }
        }

        public bool IsKnownColor() { return colorIsKnown; }

        public bool IsRevealed() { return isRevealed; }

        public void SetIsKnownColor(bool colorIsKnown)
        {
            this.colorIsKnown = colorIsKnown;
        }

        public void Reveal() { isRevealed = true; }

        public bool IsSelectable()
        {
            return isSelectable;
        }

        public void SetIsSelectable(bool isSelectable)
        {
            this.isSelectable = isSelectable;
        }

        /// <summary>
        /// Default false: a card can be played onto another card only where a subclass overrides
        /// this.
        /// </summary>
        public virtual bool CanBePlayedOn(Card card) { return false; }

        public int GetExchangeValue() { return exchangeValue; }

        internal Texture2D GetSprite() { return image; }

        internal CardBorder GetCardBorder() { return color; }

        internal Cardtype GetCardtype() { return type; }

        internal String GetName() { return name; }

        internal Rarity GetRarity() { return rarity; }

        public virtual void OnDevourByAs(Card devourer, Card prey) { Resources.eating.Play(); }

        public virtual void OnSynthesisByAs(Players.Player player, Card synthesizee) { }

        public bool Has(Keyword keyword)
        {
            if (keywords.Contains(keyword)) { return true; }
            return false;
        }

        /// <summary>
        /// Appends rather than replaces, so keywords already in the target list stay and duplicates
        /// are kept.
        /// </summary>
        public void AddKeywordsTo(List<Keyword> otherKeywords) { otherKeywords.AddRange(keywords); }

        public void MoveBy(Point vector)
        {
            boardHitbox.x += vector.X;
            boardHitbox.y += vector.Y;
        }

        public void MoveTo(Point point)
        {
            boardHitbox.x = point.X;
            boardHitbox.y = point.Y;
        }

        /// <summary>
        /// Builds a fresh Rectangle on each call from the hitbox fields; changing it does not move
        /// the card, which only MoveBy and MoveTo do.
        /// </summary>
        public Rectangle Hitbox() { return new Rectangle(boardHitbox.x, boardHitbox.y, boardHitbox.width, boardHitbox.height); }

        public bool Is(CardBorder color)
        {
            if (this.color == color) { return true; }
            return false;
        }

        /// <summary>
        /// The order of checks matters. Null and Ironshell prey are refused first. Green prey needs
        /// PlantDevourer, or Omnivore while this card is a center card. Any other prey is accepted
        /// only when this card's border is red. Example: a red card with no keywords facing green
        /// prey returns false.
        /// </summary>
        internal bool CanDevour(Card card)
        {
            if (card == null) { return false; }
            if (card.Has(Keyword.Ironshell)) { return false; }

            if (card.GetCardBorder() == CardBorder.green)
            {
                if (Has(Keyword.PlantDevourer)) { return true; }
                if (Has(Keyword.Omnivore) && IsCentered()) { return true; }
                return false;
            }

            if (GetCardBorder() == CardBorder.red) { return true; }

            return false;
        }

        /// <summary>
        /// Compares by reference against both players' center cards, so only this exact instance
        /// counts.
        /// </summary>
        bool IsCentered()
        {
            if (Game1.GetPlayer1().CenterCard() == this) { return true; }
            if (Game1.GetPlayer2().CenterCard() == this) { return true; }
            return false;
        }

        internal void Hide()
        {
            isVisible = false;
        }

        internal void Show()
        {
            isVisible = true;
        }

        internal bool IsVisible() { return isVisible; }
    }
}
