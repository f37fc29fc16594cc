/*
 * Validates the Login and Registration form models through their data annotations and compares the
 * exact error messages. It also checks that a mismatched password confirmation is both discarded
 * and reported.
 */
using DigiKidsStandAlone.Models;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Xunit;

namespace DigiKidsStandAlone.Tests
{
    public class FormModelTests
    {
        private static List<string> Errors(object model)
        {
            var results = new List<ValidationResult>();
            // validateAllProperties: true makes the validator run every attribute, not only
            // Required. Messages are returned in the order they are reported.
            Validator.TryValidateObject(model, new ValidationContext(model), results, validateAllProperties: true);
            return results.Select(r => r.ErrorMessage).ToList();
        }

        /// <summary>
        /// Every other field holds a valid value, so only the confirmation decides the outcome.
        /// </summary>
        private static Registration Registration(string confirmPassword) => new Registration
        {
            Name = "Maes",
            FirstName = "Tom",
            Address = "Eikenstraat 3",
            City = "Houthalen",
            PhoneNumber = "0400000003",
            Password = "Secret123$",
            ConfirmPassword = confirmPassword
        };

        [Fact]
        public void EmptyLoginReportsBothMessages()
        {
            // Compared as an ordered sequence, so the username message must come before the
            // password message.
            Assert.Equal(new[] { "Gelieve een gebruikersnaam in te geven", "Gelieve een wachtwoord in te geven" },
                Errors(new Login()));
        }

        [Fact]
        public void RegistrationWithMatchingConfirmPasswordIsValid()
        {
            var registration = Registration("Secret123$");
            Assert.Empty(Errors(registration));
            Assert.Equal("Secret123$", registration.ConfirmPassword);
        }

        [Fact]
        public void RegistrationWithOtherConfirmPasswordDropsAndReportsIt()
        {
            var registration = Registration("Other123$");
            // The model keeps null instead of the differing confirmation, and that null produces
            // the single confirm message.
            Assert.Null(registration.ConfirmPassword);
            Assert.Equal(new[] { "Gelieve uw wachtwoord te bevestigen" }, Errors(registration));
        }
    }
}
