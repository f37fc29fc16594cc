/*
 * Extends Item with a required photo string and linked class rooms, which model binding never
 * fills.
 */
using Microsoft.AspNetCore.Mvc.ModelBinding;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DigiKidsStandAlone.Models
{
    public class News : Item
    {
        [BindNever]
        public ICollection<ClassRoom> ClassRooms { get; set; }
        [Required]
        public string Photo { get; set; }
    }
}
