/*
 * A project as the app shows and stores it, adding a name, dates, captions for four task states
 * and a list of simple task names; two views are equal only when both Id and Name match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using AK.Utility;

namespace ProjectTaskTree.Model
{
    public class ProjectView : Project, ISelectable, IEquatable<ProjectView>
    {
        public ProjectView()
        {
            // These default captions match the ones in the TaskContextOrder attributes below.
            ToDoStateName = "Текущие";
            MayBeStateName = "Может быть";
            DoneStateName = "Сделано";
            ArchiveStateName = "Архив";

            SimpleTasks = new List<String>();
        }

        /// <summary>
        /// Left out of XML serialization, so the checked state is not saved with the project.
        /// </summary>
        [XmlIgnore]
        public Boolean Checked { get; set; }
        public String Name { get; set; }
        public String Description { get; set; }
        public DateTime CrDate { get; set; }
        public DateTime UpdDate { get; set; }
        [TaskContextOrder( "Может быть", 2 )]
        public String MayBeStateName { get; set; }
        [TaskContextOrder( "Текущие", 1 )]
        public String ToDoStateName { get; set; }
        [TaskContextOrder( "Сделано", 3 )]
        public String DoneStateName { get; set; }
        [TaskContextOrder( "Архив", 4 )]
        public String ArchiveStateName { get; set; }
        public Boolean SortSTByName { get; set; }
        public List<String> SimpleTasks { get; set; }

        public override bool Equals( object obj )
        {
            ProjectView p2 = obj as ProjectView;
            return p2 != null && this.Equals( p2 );
       }

        /// <summary>
        /// Null and empty names count as equal, so a name of null and a name of "" match when the
        /// Ids match.
        /// </summary>
        public bool Equals( ProjectView other )
        {
            return base.Equals(other) && 
                (EqualityComparer<String>.Default.Equals(Name, other.Name ) || ( String.IsNullOrEmpty( Name ) && String.IsNullOrEmpty( other.Name ) ));
        }
    }
}
