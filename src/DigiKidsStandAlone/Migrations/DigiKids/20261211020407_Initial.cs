/*
 * Creates the school schema in SQLite: a day-care type lookup, zip codes, parents and teachers
 * that each point at a zip code, and day-care, classroom and child rows that point at parents or
 * teachers. Up creates each principal table before the tables whose foreign keys name it, then
 * adds one non-unique index per foreign-key column. Down drops the tables so that each dependent
 * goes before its principal. The attributes bind this step to DigiKidsDbContext, so it runs
 * against that context's database and not the identity database.
 */
using DigiKidsStandAlone.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace DigiKidsStandAlone.Migrations.DigiKids
{
    /// <inheritdoc />
    [DbContext(typeof(DigiKidsDbContext))]
    [Migration("20261211020407_Initial")]
    public partial class Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A standalone lookup table with no foreign keys, and Name may be null.
            // Sqlite:Autoincrement makes SQLite emit AUTOINCREMENT, so ids of deleted rows are not
            // handed out again.
            migrationBuilder.CreateTable(
                name: "DayCareTypes",
                columns: table => new
                {
                    DayCareTypeId = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DayCareTypes", x => x.DayCareTypeId);
                });

            // Created before Parents and Teachers because both carry a foreign key to ZipCodeId.
            // Zip is a required integer separate from the surrogate key, and nothing here makes it
            // unique, so the same code may appear in several rows.
            migrationBuilder.CreateTable(
                name: "ZipCodes",
                columns: table => new
                {
                    ZipCodeId = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Zip = table.Column<int>(type: "INTEGER", nullable: false),
                    City = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ZipCodes", x => x.ZipCodeId);
                });

            // Every personal column is required. The maxLength values (35 for names, 320 for
            // e-mail, 100 for address, 15 for telephone) are part of the model, but the column
            // type stays plain TEXT, so SQLite itself does not reject longer strings.
            migrationBuilder.CreateTable(
                name: "Parents",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", maxLength: 35, nullable: false),
                    FirstName = table.Column<string>(type: "TEXT", maxLength: 35, nullable: false),
                    Email = table.Column<string>(type: "TEXT", maxLength: 320, nullable: false),
                    Address = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                    ZipCodeId = table.Column<int>(type: "INTEGER", nullable: false),
                    Telephone = table.Column<string>(type: "TEXT", maxLength: 15, nullable: false),
                    UserName = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Parents", x => x.Id);
                    // Cascade: deleting a zip code row deletes every parent row that refers to it.
                    // ZipCodeId is non-nullable, so each parent must reference an existing zip
                    // code.
                    table.ForeignKey(
                        name: "FK_Parents_ZipCodes_ZipCodeId",
                        column: x => x.ZipCodeId,
                        principalTable: "ZipCodes",
                        principalColumn: "ZipCodeId",
                        onDelete: ReferentialAction.Cascade);
                });

            // Same columns and limits as Parents in a separate table, so a person in both roles is
            // stored as two unrelated rows.
            migrationBuilder.CreateTable(
                name: "Teachers",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", maxLength: 35, nullable: false),
                    FirstName = table.Column<string>(type: "TEXT", maxLength: 35, nullable: false),
                    Email = table.Column<string>(type: "TEXT", maxLength: 320, nullable: false),
                    Address = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                    ZipCodeId = table.Column<int>(type: "INTEGER", nullable: false),
                    Telephone = table.Column<string>(type: "TEXT", maxLength: 15, nullable: false),
                    UserName = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Teachers", x => x.Id);
                    // Same cascade as for parents: removing a zip code removes the teachers that
                    // refer to it.
                    table.ForeignKey(
                        name: "FK_Teachers_ZipCodes_ZipCodeId",
                        column: x => x.ZipCodeId,
                        principalTable: "ZipCodes",
                        principalColumn: "ZipCodeId",
                        onDelete: ReferentialAction.Cascade);
                });

            // ParentId is nullable, so a day-care row may exist without a parent.
            migrationBuilder.CreateTable(
                name: "DayCare",
                columns: table => new
                {
                    DayCareId = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ParentId = table.Column<int>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DayCare", x => x.DayCareId);
                    // No onDelete is given, so the key uses the builder's default of no action.
                    // The database does not cascade, and deleting a parent that still has day-care
                    // rows is refused while foreign keys are enforced.
                    table.ForeignKey(
                        name: "FK_DayCare_Parents_ParentId",
                        column: x => x.ParentId,
                        principalTable: "Parents",
                        principalColumn: "Id");
                });

            // Created after Teachers, which its nullable TeacherId references, so a classroom may
            // have no teacher.
            migrationBuilder.CreateTable(
                name: "ClassRoom",
                columns: table => new
                {
                    ClassRoomId = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ClassName = table.Column<string>(type: "TEXT", nullable: true),
                    TeacherId = table.Column<int>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ClassRoom", x => x.ClassRoomId);
                    table.ForeignKey(
                        name: "FK_ClassRoom_Teachers_TeacherId",
                        column: x => x.TeacherId,
                        principalTable: "Teachers",
                        principalColumn: "Id");
                });

            // Created last because it references both ClassRoom and Parents. Confirmed is a
            // required C# bool stored as INTEGER 0 or 1, unlike the nullable names and keys.
            migrationBuilder.CreateTable(
                name: "Child",
                columns: table => new
                {
                    ChildId = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    FirstName = table.Column<string>(type: "TEXT", nullable: true),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    ParentId = table.Column<int>(type: "INTEGER", nullable: true),
                    ClassRoomId = table.Column<int>(type: "INTEGER", nullable: true),
                    Confirmed = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Child", x => x.ChildId);
                    // Both child keys are nullable and use no action, so removing a classroom or
                    // parent that still has children is refused rather than clearing or deleting
                    // those children.
                    table.ForeignKey(
                        name: "FK_Child_ClassRoom_ClassRoomId",
                        column: x => x.ClassRoomId,
                        principalTable: "ClassRoom",
                        principalColumn: "ClassRoomId");
                    table.ForeignKey(
                        name: "FK_Child_Parents_ParentId",
                        column: x => x.ParentId,
                        principalTable: "Parents",
                        principalColumn: "Id");
                });

            // Indexes the foreign-key columns so lookups such as all children of a parent need not
            // scan the table. None is unique, so a parent may have many children.
            migrationBuilder.CreateIndex(
                name: "IX_Child_ClassRoomId",
                table: "Child",
                column: "ClassRoomId");

            migrationBuilder.CreateIndex(
                name: "IX_Child_ParentId",
                table: "Child",
                column: "ParentId");

            migrationBuilder.CreateIndex(
                name: "IX_ClassRoom_TeacherId",
                table: "ClassRoom",
                column: "TeacherId");

            migrationBuilder.CreateIndex(
                name: "IX_DayCare_ParentId",
                table: "DayCare",
                column: "ParentId");

            migrationBuilder.CreateIndex(
                name: "IX_Parents_ZipCodeId",
                table: "Parents",
                column: "ZipCodeId");

            migrationBuilder.CreateIndex(
                name: "IX_Teachers_ZipCodeId",
                table: "Teachers",
                column: "ZipCodeId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dependents go first: Child before ClassRoom and Parents, DayCare before Parents,
            // ClassRoom before Teachers, and Parents and Teachers before ZipCodes. Indexes go with
            // their tables, so no DropIndex calls are needed.
            migrationBuilder.DropTable(
                name: "Child");

            migrationBuilder.DropTable(
                name: "DayCare");

            migrationBuilder.DropTable(
                name: "DayCareTypes");

            migrationBuilder.DropTable(
                name: "ClassRoom");

            migrationBuilder.DropTable(
                name: "Parents");

            migrationBuilder.DropTable(
                name: "Teachers");

            migrationBuilder.DropTable(
                name: "ZipCodes");
        }
    }
}
