/*
 * Extends the User base with the collection of classrooms linked to this teacher.
 */
using System.Collections.Generic;

namespace DigiKidsStandAlone.Models
{
    public class Teacher : User
    {
        public ICollection<ClassRoom> ClassRooms { get; set; }
    }
}
