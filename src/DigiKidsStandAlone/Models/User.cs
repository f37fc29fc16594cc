using System.ComponentModel.DataAnnotations;

namespace DigiKidsStandAlone.Models
{
    /// <summary>
    /// Base class for user
    /// </summary>
    public abstract class User
    {
        /// <summary>
        /// Gets or sets unique user ID.
        /// </summary>
        [Key] public int Id { get; set; }

        /// <summary>
        /// Gets or sets last name of the user.
        /// </summary>
        [Required, MaxLength(35)] public string Name { get; set; }

        /// <summary>
        /// Gets or sets first name of the user.
        /// </summary>
        [Required, MaxLength(35)] public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets email of the user.
        /// </summary>
        [Required, MaxLength(320)] public string Email { get; set; }

        /// <summary>
        /// Gets or sets user's address.
        /// </summary>
        [Required, MaxLength(100)] public string Address { get; set; }

        /// <summary>
        /// Gets or sets user's zip.
        /// </summary>
        [Required] public ZipCode Zip { get; set; }

        /// <summary>
        /// Gets or sets phone number.
        /// </summary>
        [Required, MaxLength(15)] public string Telephone { get; set; }

        /// <summary>
        /// Gets or sets Login for connexion.
        /// </summary>
        [Required] public string UserName { get; set; }

        /// <summary>
        /// Gets FullName of user (built from last and first name)
        /// </summary>
        public string FullName => Name + " " + FirstName;
    }
}
