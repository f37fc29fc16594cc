/*
 * A user's reservation for a required arrival time, made up of order lines; the key and the lines
 * are never bound from posted forms.
 */
using Microsoft.AspNetCore.Mvc.ModelBinding;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DigiKidsStandAlone.Models
{
    public class Reservation
    {
        [BindNever]
        public int ReservationId { get; set; }
        [Required]
        public User User { get; set; }
        [BindNever]
        public ICollection<OrderLine> OrderLines { get; set; }
        [Required]
        public DateTime Arrival { get; set; }
    }
}
