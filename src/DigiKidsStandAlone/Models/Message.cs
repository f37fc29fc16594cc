/*
 * A message with its sender, time and text.
 */
using Microsoft.AspNetCore.Mvc.ModelBinding;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DigiKidsStandAlone.Models
{
    public class Message
    {
        [BindNever]
        public int MessageId { get; set; }
        [Required]
        public User User { get; set; }
        [Required]
        public DateTime Time { get; set; }
        [Required]
        public string Text { get; set; }
        /// <summary>
        /// A collection of Message on Message lets one message contain further messages, such as
        /// replies.
        /// </summary>
        [BindNever]
        public ICollection<Message> Messages{ get; set; }

    }
}
