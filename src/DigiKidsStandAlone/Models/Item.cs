/*
 * Base entity for posted content, holding a subject, content, change time and sender; ItemId is
 * excluded from model binding, so form posts cannot set the key.
 */
using Microsoft.AspNetCore.Mvc.ModelBinding;
using System;
using System.ComponentModel.DataAnnotations;

namespace DigiKidsStandAlone.Models
{
    public class Item
    {
        [BindNever]
        public int ItemId { get; set; }
        [Required]
        public string Subject { get; set; }
        [Required]
        public string Content { get; set; }
        [Required]
        public DateTime ChangedTime { get; set; }
        [Required]
        public User MessageSender { get; set; }
    }
}
