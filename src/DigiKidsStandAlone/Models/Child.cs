/*
 * Holds a child's names, parent, classroom and confirmation flag. BindNever keeps form posts from
 * setting ChildId.
 */
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace DigiKidsStandAlone.Models
{
    public class Child
    {
        [BindNever]
        public int ChildId { get; set; }
        public string FirstName { get; set; }
        public string Name { get; set; }
        public Parent Parent { get; set; }
        public ClassRoom ClassRoom { get; set; }
        public bool Confirmed { get; set; }
    }
}
