using System.Web.Helpers;

namespace LIBRARYMVC.Models.Class
{
    // Passwords are kept as salted PBKDF2 hashes (System.Web.Helpers.Crypto), never as they are typed.
    public static class Password
    {
        // What to store for a typed password; an edit form that sends back the stored hash keeps it.
        public static string Hash(string password, string stored = null)
        {
            return password == null || password == stored ? password : Crypto.HashPassword(password);
        }

        public static bool Verify(string stored, string password)
        {
            return stored != null && password != null && Crypto.VerifyHashedPassword(stored, password);
        }
    }
}
