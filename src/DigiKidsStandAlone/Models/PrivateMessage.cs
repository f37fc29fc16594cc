/*
 * Extends Item with a required receiving User and a collection of messages that model binding
 * never fills.
 */
using Microsoft.AspNetCore.Mvc.ModelBinding;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DigiKidsStandAlone.Models
{
    public class PrivateMessage : Item
    {
        [BindNever]
        public ICollection<Message> Messages { get; set; }
        [Required]
        public User Receiver { get; set; }
    }
}
