/*
 * Describes a named environment and gathers the defects and incidents that reference it.
 */
using System;
using System.Collections.Generic;

namespace ChartDemo.Models
{
    public class Environment
    {
        private int _envID;
        private string _envName;
        private ICollection<Defect> _defects;
        private ICollection<Incident> _incidents;

        public Environment()
        {
            // Empty sets keep both collections non-null after construction; Defect defines no
            // equality, so only a repeated instance is dropped and two objects sharing a DefectID
            // both stay.
            Defects = new HashSet<Defect>();
            Incidents = new HashSet<Incident>();
        }

        public int EnvID { get => _envID; set => _envID = value; }
        public string EnvName { get => _envName; set => _envName = value; }
        public virtual ICollection<Defect> Defects { get => _defects; set => _defects = value; }
        public virtual ICollection<Incident> Incidents { get => _incidents; set => _incidents = value; }
    }
}
