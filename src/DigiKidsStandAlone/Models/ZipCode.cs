/*
 * Pairs a numeric postal code with its city. Model binding never sets ZipCodeId.
 */
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace DigiKidsStandAlone.Models
{
    public class ZipCode
    {
        [BindNever]
        public int ZipCodeId { get; set; }
        public int Zip { get; set; }
        public string City { get; set; }
    }
}
