/*
 * Carries a dictionary of selected projects keyed by integer, holding the caller's dictionary
 * reference rather than a copy.
 */
using System;
using System.Collections.Generic;

namespace GuidanceExplorerAddIn.EventsArgs
{
    public class  ProjectsSelectedEventArgs : EventArgs
    {
        public Dictionary<int, string> ProjectsSelected { get; set; }

        public ProjectsSelectedEventArgs(Dictionary<int, string> projectsSelected)
        {
            this.ProjectsSelected = projectsSelected;
        }
    }
}
