/*
 * Entity Framework Core context over PostgreSQL with four entity sets; it reads its connection
 * string from the application's configuration when options are set, and its model setup fixes the
 * keys and ties each defect and incident to one environment.
 */
using System.Configuration;
using Microsoft.EntityFrameworkCore;

namespace ChartDemo.Models
{
    /// <summary>
    /// The quality figures' database, named by the QualityMatricsEntities1 connection string entry.
    /// </summary>
    public class QualityMatricsEntities1 : DbContext
    {
        public DbSet<Defect> Defects { get; set; }
        public DbSet<Environment> Environments { get; set; }
        public DbSet<Incident> Incidents { get; set; }
        public DbSet<Project> Projects { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseNpgsql(ConfigurationManager.ConnectionStrings["QualityMatricsEntities1"].ConnectionString);
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Keys are set here because EnvID and IncID do not match the Id or type-name-plus-Id
            // naming that Entity Framework Core finds by itself.
            modelBuilder.Entity<Environment>().HasKey(e => e.EnvID);
            modelBuilder.Entity<Incident>().HasKey(i => i.IncID);
            // Each defect points to one environment through EnvID, and each environment lists its
            // defects.
            modelBuilder.Entity<Defect>().HasOne(d => d.Environment).WithMany(e => e.Defects).HasForeignKey(d => d.EnvID);
            modelBuilder.Entity<Incident>().HasOne(i => i.Environment).WithMany(e => e.Incidents).HasForeignKey(i => i.EnvID);
        }
    }
}
