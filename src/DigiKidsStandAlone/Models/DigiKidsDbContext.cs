/*
 * EF Core context for the school data, exposing zip codes, teachers, parents and day-care types as
 * sets. Its options, including the SQLite connection, come from its registration in Program.
 */
using Microsoft.EntityFrameworkCore;

namespace DigiKidsStandAlone.Models
{
    public class DigiKidsDbContext : DbContext
    {
        public DigiKidsDbContext(DbContextOptions<DigiKidsDbContext> options) : base(options) { }

        public DbSet<ZipCode> ZipCodes { get; set; }
        public DbSet<Teacher> Teachers { get; set; }
        public DbSet<Parent> Parents { get; set; }
        public DbSet<DayCareType> DayCareTypes { get; set; }
    }
}
