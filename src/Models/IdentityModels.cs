using Microsoft.AspNet.Identity.EntityFramework;

namespace ChartDemo.Models
{
    // You can add profile data for the user by adding more properties to your ApplicationUser class, please visit http://go.microsoft.com/fwlink/?LinkID=317594 to learn more.
    public class ApplicationUser : IdentityUser
    {
    }

    /// <summary>
    /// Identity tables live in the database named by the DefaultConnection connection string entry.
    /// </summary>
    public class ApplicationDbContext : IdentityDbContext<ApplicationUser>
    {
        /// <summary>
        /// Base constructor takes the connection string name from configuration; renaming that
        /// entry breaks startup.
        /// </summary>
        public ApplicationDbContext()
            : base("DefaultConnection")
        {
        }
    }

}
