/*
 * Sign-up form model with required name, address, phone and password fields, each carrying its own
 * validation message; ConfirmPassword only keeps a value equal to Password.
 */
using Microsoft.AspNetCore.Mvc.ModelBinding;
using System.ComponentModel.DataAnnotations;

namespace DigiKidsStandAlone.Models
{
    public class Registration
    {
        [BindNever]
        public int RegistrationId { get; set; }

        [Required(ErrorMessage = "Gelieve een naam in te geven")]
        public string Name { get; set; }
        [Required(ErrorMessage = "Gelieve een voornaam in te geven")]
        public string FirstName { get; set; }
        [Required(ErrorMessage = "Gelieve een adres in te geven")]
        public string Address { get; set; }
        [Required(ErrorMessage = "Gelieve een woonplaats in te geven")]
        public string City { get; set; }
        [Required(ErrorMessage = "Gelieve een telefoonnummer in te geven")]
        public string PhoneNumber { get; set; }

        [Required(ErrorMessage = "Gelieve een wachtwoord in te geven")]
        public string Password { get; set; }

        private string _confirmpassword;
        [Required(ErrorMessage = "Gelieve uw wachtwoord te bevestigen")]
        public string ConfirmPassword
        {
            get
            {
                return _confirmpassword;
            }
            // The setter compares against whatever Password holds at the moment of assignment, so
            // Password must be set first. With Password "abc", setting "abc" stores it. Setting
            // "abd" stores null, and the Required check then reports the confirmation message.
            set
            {
                if (value == Password)
                {
                    _confirmpassword = value;
                }
                else
                {
                    _confirmpassword = null;
                }
            }
        }
    }

}
