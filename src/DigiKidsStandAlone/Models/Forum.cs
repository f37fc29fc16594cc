/*
 * Extends Item with its messages and linked class rooms; model binding never fills either
 * collection from form data.
 */
using Microsoft.AspNetCore.Mvc.ModelBinding;
using System.Collections.Generic;

namespace DigiKidsStandAlone.Models
{
    public class Forum : Item
    {
        [BindNever]
        public ICollection<Message> Messages { get; set; }
        [BindNever]
        public ICollection<ClassRoom> ClassRooms { get; set; }
    }
}
