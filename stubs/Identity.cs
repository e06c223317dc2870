// Stand-in for ASP.NET Identity's Entity Framework package, which is not served here: only what
// Models/IdentityModels.cs calls, on Entity Framework Core and PostgreSQL.
using System.Configuration;
using Microsoft.EntityFrameworkCore;

namespace Microsoft.AspNet.Identity.EntityFramework
{
    public class IdentityUser
    {
    }

    public class IdentityDbContext<TUser> : DbContext where TUser : IdentityUser
    {
        private readonly string _connectionString;

        public IdentityDbContext(string nameOrConnectionString)
        {
            _connectionString = ConfigurationManager.ConnectionStrings[nameOrConnectionString].ConnectionString;
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseNpgsql(_connectionString);
        }
    }
}
