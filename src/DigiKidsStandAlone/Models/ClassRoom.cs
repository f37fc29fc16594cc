/*
 * A named classroom with its teacher. BindNever stops request data from filling ClassRoomId.
 */
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace DigiKidsStandAlone.Models
{
    public class ClassRoom
    {
        [BindNever]
        public int ClassRoomId { get; set; }
        public string ClassName { get; set; }
        public Teacher Teacher { get; set; }
    }
}
