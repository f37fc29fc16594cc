/*
 * A menu entry with a name and a decimal price; MenuId is never bound from posted forms.
 */
using Microsoft.AspNetCore.Mvc.ModelBinding;
using System.ComponentModel.DataAnnotations;

namespace DigiKidsStandAlone.Models
{
    public class Menu
    {
        [BindNever]
        public int MenuId { get; set; }
        [Required]
        public string MenuName { get; set; }
        [Required]
        public decimal Price { get; set; }
    }
}
