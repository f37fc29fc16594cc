/*
 * Registers two SQLite contexts, one for school data and one for the Identity stores, seeds both
 * databases, then starts serving.
 */
using DigiKidsStandAlone.Models;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddDbContext<DigiKidsDbContext>(options =>
    options.UseSqlite(builder.Configuration.GetConnectionString("DigiKids")));
builder.Services.AddDbContext<AppIdentityDbContext>(options =>
    options.UseSqlite(builder.Configuration.GetConnectionString("DigiKidsIdentity")));
builder.Services.AddIdentity<IdentityUser, IdentityRole>()
    .AddEntityFrameworkStores<AppIdentityDbContext>();

var app = builder.Build();
SeedData.EnsurePopulated(app);
// Awaited before Run, so a failure in identity seeding ends startup with its exception instead of
// serving.
await IdentitySeedData.EnsurePopulated(app);
app.Run();
