namespace Dalsario.Infrastructure.Interfaces
{
    /// <summary>
    /// Encrypts and decrypts texts, e.g. the values the persistence layer stores encrypted.
    /// </summary>
    public interface IEncryptionService
    {
        /// <summary>
        /// Encrypts a text.
        /// </summary>
        /// <param name="plainText">The text.</param>
        /// <returns>The encrypted text.</returns>
        string Encrypt(string plainText);

        /// <summary>
        /// Decrypts a text that <see cref="Encrypt"/> made.
        /// </summary>
        /// <param name="cipherText">The encrypted text.</param>
        /// <returns>The text.</returns>
        string Decrypt(string cipherText);
    }
}
