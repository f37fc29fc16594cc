/*
 * One line of an order: a required menu item and the quantity ordered.
 */
using System.ComponentModel.DataAnnotations;

namespace DigiKidsStandAlone.Models
{
    public class OrderLine
    {
        public int OrderLineId { get; set; }
        [Required]
        public Menu MenuItem { get; set; }
        [Required]
        public int Quantity { get; set; }
    }
}
