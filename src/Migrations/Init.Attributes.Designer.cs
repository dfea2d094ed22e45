using VelviTor.ApplicationDbContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace VelviTor.Migrations;

[DbContext(typeof(ApplicationDbContext.ApplicationDbContext))]
[Migration("20241220071351_Init")]
public partial class Init : Migration
{
}
