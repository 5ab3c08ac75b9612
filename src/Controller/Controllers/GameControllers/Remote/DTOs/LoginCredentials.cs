/*
 * Serialized username and password pair, and either may be null.
 */
namespace Insectopia.Controller.Controllers.GameControllers.Remote.DTOs
{
    class LoginCredentials
    {
        // serialized
        public string? Username;
        public string? Password;
    }
}
