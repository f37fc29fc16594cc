/*
 * Starts the real program through WebApplicationFactory with both connection strings redirected to
 * SQLite files in a temporary folder, then inspects the seeded school data, roles and accounts.
 * Reading factory.Services runs Program, including both seeding calls, so each assertion sees
 * freshly seeded databases. One test reuses the folder to show that a second start adds nothing.
 * Another points the identity database at a nonexistent directory to show that seeding errors
 * abort startup.
 */
using DigiKidsStandAlone.Models;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace DigiKidsStandAlone.Tests
{
    /// <summary>
    /// Starts the program itself on fresh SQLite files, as `dotnet run` does.
    /// </summary>
    public class StartTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own empty folder.
        /// </summary>
        private readonly string folder = Directory.CreateTempSubdirectory().FullName;

        public void Dispose()
        {
            // Pooled SQLite connections keep the database files open, and clearing the pools first
            // lets the recursive delete remove them.
            SqliteConnection.ClearAllPools();
            Directory.Delete(folder, true);
        }

        private WebApplicationFactory<Program> Start(Action<IWebHostBuilder> configure = null)
        {
            var factory = new WebApplicationFactory<Program>().WithWebHostBuilder(builder =>
            {
                builder.UseSetting("ConnectionStrings:DigiKids", "Data Source=" + Path.Combine(folder, "DigiKids.db"))
                    .UseSetting("ConnectionStrings:DigiKidsIdentity", "Data Source=" + Path.Combine(folder, "DigiKidsIdentity.db"));
                // Runs after the defaults, so a test's own setting overrides the connection
                // strings above.
                configure?.Invoke(builder);
            });
            _ = factory.Services; // runs Program up to the point where it listens
            return factory;
        }

        /// <summary>
        /// Resolves from a new scope because the contexts and Identity managers are registered as
        /// scoped services.
        /// </summary>
        private static T Get<T>(WebApplicationFactory<Program> factory) =>
            factory.Services.CreateScope().ServiceProvider.GetRequiredService<T>();

#pragma warning disable EF1003 // the table names come from the model
        /// <summary>
        /// Counts rows per entity type in the model's own order, so two results from the same
        /// context type line up by position. The column is aliased Value because SqlQueryRaw of a
        /// scalar type reads a column of that name.
        /// </summary>
        private static int[] RowCounts(DbContext context) => context.Model.GetEntityTypes()
            .Select(type => context.Database.SqlQueryRaw<int>("SELECT COUNT(*) AS Value FROM \"" + type.GetTableName() + "\"")
                .AsEnumerable().Single())
            .ToArray();
#pragma warning restore EF1003

        [Fact]
        public void StartSeedsTheSchoolData()
        {
            using var factory = Start();
            var context = Get<DigiKidsDbContext>(factory);

            Assert.Equal(new[] { 3500, 3530, 3560, 3590, 3600 }, context.ZipCodes.Select(z => z.Zip).OrderBy(z => z));
            Assert.Equal(new[] { "Claes Pieter: 1A 2A", "Wouters Anna: 3A" }, context.Teachers.Include(t => t.ClassRooms)
                .AsEnumerable().Select(t => t.FullName + ": " + string.Join(" ", t.ClassRooms.Select(c => c.ClassName).OrderBy(n => n)))
                .OrderBy(t => t));
            // A parent without children still appears, ending in a bare colon and space, as "Maes
            // Tom: " shows.
            Assert.Equal(new[] { "Goossens Els: Jonas 3A False, Lotte 2A False", "Maes Tom: " }, context.Parents
                .Include(p => p.Children).ThenInclude(c => c.ClassRoom).AsEnumerable()
                .Select(p => p.FullName + ": " + string.Join(", ", p.Children
                    .Select(c => c.FirstName + " " + c.ClassRoom.ClassName + " " + c.Confirmed).OrderBy(c => c)))
                .OrderBy(p => p));
            Assert.Equal(new[] { "After School", "Before School" }, context.DayCareTypes.Select(d => d.Name).OrderBy(n => n));
        }

        [Fact]
        public async Task StartSeedsRolesAndAccounts()
        {
            using var factory = Start();
            var users = Get<UserManager<IdentityUser>>(factory);

            Assert.Equal(new[] { "Administrators", "Directors", "Parents", "Teachers" },
                Get<RoleManager<IdentityRole>>(factory).Roles.Select(r => r.Name).OrderBy(n => n));
            // Each seeded account must have exactly its one role and the default password when no
            // password setting is given.
            foreach (var (name, role) in new[] { ("Admin", "Administrators"), ("Teacher", "Teachers"), ("Parent", "Parents") })
            {
                var user = await users.FindByNameAsync(name);
                Assert.Equal(new[] { role }, await users.GetRolesAsync(user));
                Assert.True(await users.CheckPasswordAsync(user, "Secret123$"));
            }
        }

        [Fact]
        public async Task SeededAccountsTakeTheirPasswordFromTheSettings()
        {
            using var factory = Start(builder => builder.UseSetting("IdentitySeedData:Password", "Other123$"));
            var users = Get<UserManager<IdentityUser>>(factory);

            Assert.True(await users.CheckPasswordAsync(await users.FindByNameAsync("Admin"), "Other123$"));
        }

        [Fact]
        public void StartFailsWhenIdentitySeedingFails()
        {
            // SQLite does not create missing directories, so opening this file fails. The
            // exception comes out of Start because touching factory.Services runs Program and its
            // awaited identity seeding.
            Assert.ThrowsAny<SqliteException>(() => Start(builder => builder.UseSetting(
                "ConnectionStrings:DigiKidsIdentity", "Data Source=" + Path.Combine(folder, "missing", "DigiKidsIdentity.db"))));
        }

        [Fact]
        public void SecondStartAddsNoRow()
        {
            int[] school, identity;
            // The first factory is disposed before the second starts on the same files. The second
            // run therefore sees databases that are already populated and must leave every count
            // unchanged.
            using (var factory = Start())
            {
                school = RowCounts(Get<DigiKidsDbContext>(factory));
                identity = RowCounts(Get<AppIdentityDbContext>(factory));
            }
            using (var factory = Start())
            {
                Assert.Equal(school, RowCounts(Get<DigiKidsDbContext>(factory)));
                Assert.Equal(identity, RowCounts(Get<AppIdentityDbContext>(factory)));
            }
        }
    }
}
