/*
 * Creates the identity roles and sample accounts at startup. It reads one seed password from
 * configuration under IdentitySeedData:Password and applies any pending migrations to the identity
 * database. It then creates four roles and three users, each only when none with that name is
 * found. Each new user gets one role right after it is created. The method is asynchronous and
 * must be awaited for seeding to finish.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System.Linq;
using System.Threading.Tasks;

namespace DigiKidsStandAlone.Models
{
    public static class IdentitySeedData
    {
        private const string adminUser = "Admin";
        private const string teacherUser = "Teacher";
        private const string parentUser = "Parent";
        private const string dtcUser = "Dtc";

        private const string adminRole = "Administrators";
        private const string teacherRole = "Teachers";
        private const string parentRole = "Parents";
        private const string directorRole = "Directors";

        public static async Task EnsurePopulated(IApplicationBuilder app)
        {
            // All three seeded accounts are created with this one password.
            string password = app.ApplicationServices.GetRequiredService<IConfiguration>()["IdentitySeedData:Password"];
            AppIdentityDbContext context = app.ApplicationServices
                .CreateScope().ServiceProvider.GetRequiredService<AppIdentityDbContext>();
            // Pending migrations are applied first so the Identity tables exist before the
            // managers query them.
            if (context.Database.GetPendingMigrations().Any())
            {
                context.Database.Migrate();
            }

            // These scoped managers are resolved from a created scope rather than from the root
            // provider.
            var roleManager = app.ApplicationServices.CreateScope().ServiceProvider
                .GetRequiredService<RoleManager<IdentityRole>>();

            var userManager = app.ApplicationServices.CreateScope().ServiceProvider
                .GetRequiredService<UserManager<IdentityUser>>();

            // Looking a role up by name first keeps a rerun from creating a duplicate.
            var role1 = await roleManager.FindByNameAsync(adminRole);
            if (role1 == null)
            {
                role1 = new IdentityRole(adminRole);
                await roleManager.CreateAsync(role1);
            }
            var role2 = await roleManager.FindByNameAsync(teacherRole);
            if (role2 == null)
            {
                role2 = new IdentityRole(teacherRole);
                await roleManager.CreateAsync(role2);
            }
            var role3 = await roleManager.FindByNameAsync(parentRole);
            if (role3 == null)
            {
                role3 = new IdentityRole(parentRole);
                await roleManager.CreateAsync(role3);
            }
            // The Directors role is created even though none of the users below is put in it.
            var role4 = await roleManager.FindByNameAsync(directorRole);
            if (role4 == null)
            {
                role4 = new IdentityRole(directorRole);
                await roleManager.CreateAsync(role4);
            }

            // A user is created and given a role only when no account with that user name exists;
            // an existing account is left as it is, including its roles.
            var user1 = await userManager.FindByNameAsync(adminUser);
            if (user1 == null)
            {
                user1 = new IdentityUser(adminUser);
                user1.Email = "admin@example.com";
                user1.PhoneNumber = "555-1234";
                await userManager.CreateAsync(user1, password);
                // The role name passed here must match one of the roles created above.
                await userManager.AddToRoleAsync(user1, adminRole);
            }
            var user2 = await userManager.FindByNameAsync(teacherUser);
            if (user2 == null)
            {
                user2 = new IdentityUser(teacherUser);
                user2.Email = "teacher@example.com";
                user2.PhoneNumber = "555-1235";
                await userManager.CreateAsync(user2, password);
                await userManager.AddToRoleAsync(user2, teacherRole);
            }
            var user3 = await userManager.FindByNameAsync(parentUser);
            if (user3 == null)
            {
                user3 = new IdentityUser(parentUser);
                user3.Email = "parent@example.com";
                user3.PhoneNumber = "7555-1235";
                await userManager.CreateAsync(user3, password);
                await userManager.AddToRoleAsync(user3, parentRole);
            }
        }
    }
}
