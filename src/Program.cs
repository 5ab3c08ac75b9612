// Creates the game, runs its loop, and disposes it once Run returns.
using var game = new Insectopia.Game1();
game.Run();
