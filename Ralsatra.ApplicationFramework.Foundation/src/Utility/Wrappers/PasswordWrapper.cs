/*
 * Holds a password string as a value: two wrappers are equal when their strings are equal,
 * including when both are null, and equal wrappers produce the same hash.
 */
namespace Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers
{
    public class PasswordWrapper
    {
        public PasswordWrapper()
        {
        }

        public PasswordWrapper(string password)
        {
            Password = password;
        }

        public string Password { get; set; }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            PasswordWrapper other = obj as PasswordWrapper;
            if (other == null)
            {
                return false;
            }

            return Password == other.Password;
        }

        public override int GetHashCode()
        {
            return Password == null ? 0 : Password.GetHashCode();
        }


        /// <summary>
        /// Only the type name is returned, so the password does not appear in text built from
        /// ToString.
        /// </summary>
        public override string ToString()
        {
            return GetType().ToString();
        }
    }
}
