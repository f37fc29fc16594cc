using System.Collections.Generic;

namespace DigiKidsStandAlone.Models.ViewModels
{
    /// <summary>
    /// gathers data to create a child
    /// </summary>
    public class AddChildViewModel
    {
        public Child Child { get; set; }
        /// <summary>
        /// Class rooms offered when creating the child; null unless the caller sets it.
        /// </summary>
        public IEnumerable<ClassRoom> ClassRooms { get; set; }
    }
}
