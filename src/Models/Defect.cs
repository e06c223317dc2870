/*
 * Holds one defect record linked to a project and an environment, both by integer key and by
 * object reference.
 */
using System;

namespace ChartDemo.Models
{
    public class Defect
    {
        private int _defectId;
        private string _defectDescription;
        private DateTime? _defectDate;
        private int? _numOfDefects;
        private int _projectId;
        private int _envId;
        /// <summary>
        /// Resolves to the model class rather than System.Environment, since types in the enclosing
        /// namespace win over using directives.
        /// </summary>
        private Environment _environment;
        private Project _project;

        public int DefectID { get => _defectId; set => _defectId = value; }
        public string Description { get => _defectDescription; set => _defectDescription = value; }
        public DateTime? DefectDate { get => _defectDate; set => _defectDate = value; }
        public int? NumberOfDefects { get => _numOfDefects; set => _numOfDefects = value; }
        /// <summary>
        /// Not nullable, so an unset key reads 0; it is stored apart from Project, and setting one
        /// leaves the other unchanged.
        /// </summary>
        public int ProjectID { get => _projectId; set => _projectId = value; }
        public int EnvID { get => _envId; set => _envId = value; }
        public virtual Environment Environment { get => _environment; set => _environment = value; }
        public virtual Project Project { get => _project; set => _project = value; }

        public Defect()
        {
        }
    }
}
