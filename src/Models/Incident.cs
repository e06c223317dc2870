/*
 * Holds one incident record with an optional count, linked to an environment and a project by key
 * and by reference.
 */
using System;

namespace ChartDemo.Models
{
    public class Incident
    {
        private int _incId;
        private string _incidentName;
        private int? _envId;
        private int? _projectId;
        private int? _numOfIncidents;
        private Environment _environment;
        private Project _project;

        public int IncID { get => _incId; set => _incId = value; }
        public string IncidentName { get => _incidentName; set => _incidentName = value; }
        /// <summary>
        /// Unlike the keys on Defect, EnvID and ProjectID are nullable, so an incident can exist
        /// with no environment or project key.
        /// </summary>
        public int? EnvID { get => _envId; set => _envId = value; }
        public int? ProjectID { get => _projectId; set => _projectId = value; }
        public int? NumOfIncidents { get => _numOfIncidents; set => _numOfIncidents = value; }
        public virtual Environment Environment { get => _environment; set => _environment = value; }
        public virtual Project Project { get => _project; set => _project = value; }

        public Incident()
        {
        }
    }
}
