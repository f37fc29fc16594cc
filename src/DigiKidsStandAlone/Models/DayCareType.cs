/*
 * A named day-care type whose key model binding never fills in.
 */
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace DigiKidsStandAlone.Models
{
    public class DayCareType
    {
        [BindNever]
        public int DayCareTypeId { get; set; }
        public string Name { get; set; }
    }
}
