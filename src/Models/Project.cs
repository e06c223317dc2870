/*
 * Describes a project with its owner, status and optional completion date, and collects the
 * defects and incidents linked to it.
 */
using System;
using System.Collections.Generic;

namespace ChartDemo.Models
{
    public class Project
    {
        private int _projectId;
        private string _projectName;
        private string _description;
        private string _projectOwner;
        private DateTime? _completionDate;
        private string _projectStatus;
        private ICollection<Defect> _defects;
        private ICollection<Incident> _incidents;

        public Project()
        {
            // Both sets start empty so callers can add without null checks; membership follows
            // reference equality, because Defect and Incident define none of their own.
            Defects = new HashSet<Defect>();
            Incidents = new HashSet<Incident>();
        }

        public int ProjectID { get => _projectId; set => _projectId = value; }
        public string ProjectName { get => _projectName; set => _projectName = value; }
        public string Description { get => _description; set => _description = value; }
        public string ProjectOwner { get => _projectOwner; set => _projectOwner = value; }
        public DateTime? CompletionDate { get => _completionDate; set => _completionDate = value; }
        /// <summary>
        /// Status is free text; nothing here limits it to a set of values.
        /// </summary>
        public string ProjectStatus { get => _projectStatus; set => _projectStatus = value; }

        public virtual ICollection<Defect> Defects { get => _defects; set => _defects = value; }
        public virtual ICollection<Incident> Incidents { get => _incidents; set => _incidents = value; }
    }
}
