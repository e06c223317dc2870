/*
 * Serves a dashboard page plus four endpoints that return database rows as JSON. Each endpoint
 * opens its own database context, runs one LINQ query over defects, environments, projects or
 * incidents, loads the rows with ToList and serializes them with Json.NET. Nothing is shared
 * between calls. Only GetData sets the application/json content type; the other three return the
 * JSON text without setting one.
 */
using ChartDemo.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace ChartDemo.Controllers
{
    public class DashboardController : Controller
    {
        // GET: Dashboard

        public ActionResult Index()
        {      
            return View();
        }

        public ContentResult GetData()
        {
            // The context is disposed when the using block ends, so the query has to be run with
            // ToList inside it.
            using (var context = new QualityMatricsEntities1())
            {
                // Rows come back ordered by DefectDate, oldest first, but the date itself is not
                // in the output, only each defect's description and count.
                var results = context.Defects                   
                    .OrderBy(d => d.DefectDate)
                    .Select(d => new
                    {
                        Description = d.Description,
                        NumberOfDefects = d.NumberOfDefects
                    })                                                       
                    .ToList();        
                
                return Content(JsonConvert.SerializeObject(results), "application/json");
            }
        }

        public ContentResult GetDefect()
        {
            using (var context = new QualityMatricsEntities1())
            {
                // This is an inner join, so defects whose EnvID matches no environment are left
                // out. There is no ordering, so rows arrive in whatever order the database
                // returns.
                var defectsData = from d in context.Defects
                                  join e in context.Environments on d.EnvID
                                          equals e.EnvID
                                  select new
                                  {
                                      Description = d.Description,
                                      NumberOfDefects = d.NumberOfDefects,
                                      EnvName = e.EnvName
                                  };
                           
                var results = defectsData.ToList();
                
                return Content(JsonConvert.SerializeObject(results));
            }
        }

        public ContentResult GetProjects()
        {
            using (var context = new QualityMatricsEntities1())
            {
                // Each defect gives one row, so a project with three defects appears three times.
                // The counts are not summed here.
                var projectsData = from p in context.Projects
                                   join d in context.Defects on p.ProjectID
                                           equals d.ProjectID
                                   select new
                                   {
                                       ProjectName = p.ProjectName,
                                       NumberOfDefects = d.NumberOfDefects
                                   };



                var results = projectsData.ToList();
               

                return Content(JsonConvert.SerializeObject(results));
            }
        }

        public ContentResult GetIncident()
        {
            using (var context = new QualityMatricsEntities1())
            {
                // Same shape for incidents: one row per matching incident, and projects with no
                // incidents are left out.
                var incidentsData = from p in context.Projects
                                    join i in context.Incidents on p.ProjectID
                                       equals i.ProjectID
                                    select new
                                   {
                                       ProjectName = p.ProjectName,
                                       NumOfIncidents = i.NumOfIncidents
                                   };

                var results = incidentsData.ToList();

                return Content(JsonConvert.SerializeObject(results));
            }
        }
               
    }
}
