/*
 * Fills the main application database with sample rows at startup. It first applies any pending
 * migrations, then seeds zip codes, teachers with their class rooms, parents with children, and
 * day care types, in that order. Each group is inserted and saved only when its table is empty, so
 * a rerun adds nothing to tables that already hold rows. Later groups point at entities created
 * earlier in the same call through local variables, so the order of the blocks matters.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.Generic;
using System.Linq;

namespace DigiKidsStandAlone.Models
{
    public static class SeedData
    {
        public static void EnsurePopulated(IApplicationBuilder app)
        {
            DigiKidsDbContext context = app.ApplicationServices
                .CreateScope().ServiceProvider.GetRequiredService<DigiKidsDbContext>();
            // Migrating first ensures the tables exist before the Any() checks below query them.
            if (context.Database.GetPendingMigrations().Any())
            {
                context.Database.Migrate();
            }

            // These keep two inserted zip codes for the teachers and parents below. They are set
            // only when the zip codes are inserted in this same call; otherwise they stay null and
            // later rows get a null Zip.
            ZipCode zip1 = null;
            ZipCode zip2 = null;

            if (!context.ZipCodes.Any())
            {
                // The assignments inside AddRange capture the first and fourth entries as they are
                // added.
                context.ZipCodes.AddRange(
                    zip1 = new ZipCode
                    {
                        Zip = 3530,
                        City = "Houthalen"
                    },
                    new ZipCode
                    {
                        Zip = 3560,
                        City = "Lummen"
                    },
                    new ZipCode
                    {
                        Zip = 3590,
                        City = "Diepenbeek"
                    },
                    zip2 = new ZipCode
                    {
                        Zip = 3600,
                        City = "Genk"
                    },
                    new ZipCode
                    {
                        Zip = 3500,
                        City = "Hasselt"
                    }
                    );
                context.SaveChanges();
            }

            Teacher teacher1 = null;
            Teacher teacher2 = null;
            // The class rooms are kept so the parent block can place children in them; they stay
            // null if teachers already exist.
            ClassRoom classRoom1 = null, classRoom2 = null, classRoom3 = null;
            if (!context.Teachers.Any())
            {
                // Adding a teacher also adds the ClassRoom objects in its ClassRooms list, because
                // EF Core inserts the whole reachable object graph.
                context.Teachers.AddRange(
                    teacher1 = new Teacher
                    {
                        FirstName = "Pieter",
                        Name = "Claes",
                        Address = "Lindelaan 12",
                        Zip = zip2,
                        Telephone = "0400000001",
                        Email = "pieterc@mail.example",
                        ClassRooms = new List<ClassRoom>
                        {
                            (classRoom1 = new ClassRoom {
                                ClassName = "1A",
                                Teacher=teacher1

                            }),
                            (classRoom2 = new ClassRoom
                            {
                                ClassName = "2A",
                                Teacher=teacher1
                            })

                        },
                        UserName = "Teacher"
                    },
                    teacher2 = new Teacher
                    {
                        FirstName = "Anna",
                        Name = "Wouters",
                        Address = "Rozenstraat 10",
                        Zip = zip1,
                        Telephone = "0400000002",
                        Email = "annaw@mail.example",
                        ClassRooms = new List<ClassRoom>
                        {
                            (classRoom3 = new ClassRoom
                            {
                                ClassName = "3A",
                                Teacher=teacher2
                            })
                        },
                        UserName = "Teacher"
                    }
                    );
                // Saving here writes the teachers together with their class rooms.
                context.SaveChanges();
            }

            Parent parent1 = null, parent2 = null;
            // Parents are seeded whenever the Parents table is empty, whether or not the teachers
            // block ran.
            if (!context.Parents.Any())
            {
                // The second parent's Child objects are inserted with it and attached to
                // classRoom2 and classRoom3; the first parent has no children.
                context.Parents.AddRange(
                    parent1 = new Parent
                    {
                        FirstName = "Tom",
                        Name = "Maes",
                        Address = "Eikenstraat 3",
                        Zip = zip1,
                        Telephone = "0400000003",
                        Email = "tomm@mail.example",
                        UserName = "Parent"
                    },
                    parent2 = new Parent
                    {
                        FirstName = "Els",
                        Name = "Goossens",
                        Address = "Kerkstraat 7",
                        Zip = zip1,
                        Telephone = "0400000004",
                        Email = "elsg@mail.example",
                        Children = new List<Child>
                        {
                            new Child
                            {
                                FirstName ="Lotte",
                                Name = "Dewitte",
                                Parent=parent2,
                                ClassRoom=classRoom2,
                                Confirmed=false

                            },
                            new Child
                            {
                                FirstName="Jonas",
                                Name="Dewitte",
                                Parent=parent2,
                                ClassRoom=classRoom3,
                                Confirmed=false
                            }
                        },
                        UserName = "Parent"
                    }
                    );
                context.SaveChanges();
            }

            DayCareType dayCare1 = null, dayCare2 = null;
            // Day care types depend on nothing above and are seeded whenever their table is empty.
            if (!context.DayCareTypes.Any())
            {
                context.DayCareTypes.AddRange(
                    dayCare1 = new DayCareType
                    {
                        Name = "Before School"
                    },
                    dayCare2 = new DayCareType
                    {
                        Name = "After School"
                    }
                    );
                context.SaveChanges();
            }
        }
    }
}
