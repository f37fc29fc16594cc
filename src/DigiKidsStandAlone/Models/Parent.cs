/*
 * A User subclass that also holds the parent's children and day care entries.
 */
using System.Collections.Generic;

namespace DigiKidsStandAlone.Models
{
    public class Parent : User
    {
        public ICollection<Child> Children { get; set; }
        public ICollection<DayCare> DayCares { get; set; }
    }
}
