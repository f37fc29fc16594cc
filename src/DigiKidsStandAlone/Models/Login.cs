/*
 * Login form model with a required user name and password, each with its own error message;
 * LoginId is never filled from form data.
 */
using Microsoft.AspNetCore.Mvc.ModelBinding;
using System.ComponentModel.DataAnnotations;

namespace DigiKidsStandAlone.Models
{
    public class Login
    {
        [BindNever]
        public int LoginId { get; set; }
        [Required(ErrorMessage = "Gelieve een gebruikersnaam in te geven")]
        public string UserName { get; set; }
        [Required(ErrorMessage = "Gelieve een wachtwoord in te geven")]

        public string Password { get; set; }
    }
}
