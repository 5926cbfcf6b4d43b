/*
 * Describes an activity by ID, SchFlag and name, with a list of integer activity IDs and a nested
 * list of the same type, so instances can form a tree.
 */
using System;
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
	public class AtAGlanceInfo
	{
		private List<int> activities;

        private int activityID;
        private string schFlag;
        private string activityName;
		private List<AtAGlanceInfo> atAGlanceInfoList;

		public List<int> Activities
		{
			get { return activities; }
			set { activities = value; }
		}
				
        public int ActivityID
        {
            get { return activityID; }
            set { activityID = value; }
        }

        public string SchFlag
        {
            get { return schFlag; }
            set { schFlag = value; }
        }
		
		public string ActivityName
		{
			get { return activityName; }
			set { activityName = value; }
		}

		public List<AtAGlanceInfo> AtAGlanceInfoList
		{
			get { return atAGlanceInfoList; }
			set { atAGlanceInfoList = value; }
		}
		
		public AtAGlanceInfo()
		{
			activities = new List<int>();
			activityID = -1;
			schFlag = String.Empty;
			activityName = String.Empty;
			atAGlanceInfoList = new List<AtAGlanceInfo>();
		}

		/// <summary>
		/// Unlike the parameterless constructor, this one leaves both lists null, so code that adds
		/// to Activities or AtAGlanceInfoList on such an instance must first assign a list.
		/// </summary>
		public AtAGlanceInfo( int activityID, string schFlag, string activityName )
		{
			this.activityID = activityID;
			this.schFlag = schFlag;
			this.activityName = activityName;
			this.atAGlanceInfoList = null;
			this.activities = null;
		}
	}
}
