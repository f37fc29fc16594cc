/*
 * An entity holding only a key, which model binding never sets.
 */
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace DigiKidsStandAlone.Models
{
    public class DayCare
    {
        [BindNever]
        public int DayCareId { get; set; }
    }
}
