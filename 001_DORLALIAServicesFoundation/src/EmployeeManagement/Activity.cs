/*
 * Holds one activity as a mutable data object whose properties mostly just read and write a
 * backing field. Activities can be grouped into a tree: a group keeps its children in Activities
 * and a child can name its group through ParentID, but nothing in the class keeps the two in step.
 * Only IsChecked raises PropertyChanged, so a UI bound to it sees selection changes, while edits
 * to any other property go unannounced. The two constructors leave different defaults for some
 * members, so code that tests for unset values must know which constructor built the object.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    /// <summary>
    /// Activity list item object
    ///
    /// The items are used by the WFAct table in Compass.
    /// There's a Timedlg list that contains typical activities, like "Absent", "Work", "Lunch", etc.
    /// There's also a list of activity "hierarchies" CategoryList that groups certain activities under a group.
    ///
    /// Role (it seems):
    /// 1) Store default actuvities: once the employee clocks in without scheduled for the day, it will show those activities
    /// 2) Store default activities for timesheet editing. When a supervisor wants to create a shift for an employee who did not work (ie. typical for Absent, Vacation, Holiday, Sick, etc activities),
    /// they get a list of activities to choose from to create a shift of the given activity type
    /// </summary>
    [T4TS.TypeScriptInterface]
    public class Activity : INotifyPropertyChanged
    {
        #region members
        /// <summary>
        /// The parameterless constructor sets activityID, parentID, activityTypeID and displayOrder
        /// to -1 as their unset value; the three-argument constructor takes the first two from its
        /// arguments and still sets the other two to -1.
        /// </summary>
        private int activityID;
        /// <summary>
        /// Nullable, yet the parameterless constructor stores -1 rather than null, so a check for
        /// an activity with no group has to accept both null and -1.
        /// </summary>
        private int? parentID;
        private int? activityTypeID;
        private int? displayOrder;
        private string name;
        private string abbreviation;
        private bool? paid;
        private bool? present;
        private bool? visible;
        private bool? print;
        private string textOnly;
        private string code;
        private string schFlag;
        private string essSchFlag;
        private string fillColour;
        private string fontColour;
        private bool? availableInClock;
        /// <summary>
        /// Unlike parentID, this starts as null in both constructors.
        /// </summary>
        private int? displayParentID;
        private bool isInTA;
        private bool isInPayroll;
        private bool isInNoShow;
        private string payrollCode;
        private double weight;
        private bool showInESSTimeOffRequest;
        /// <summary>
        /// Set to -1 by the parameterless constructor; the three-argument constructor does not
        /// assign it, so it stays at 0 there.
        /// </summary>
        private short maxDuration;
        /// <summary>
        /// Neither grayscale colour is assigned by the three-argument constructor, so both stay
        /// null, the same as after the parameterless one.
        /// </summary>
        private string grayscaleFillColor;
        private string grayscaleFontColor;
        /// <summary>
        /// Children of this activity when it acts as a group: null after the parameterless
        /// constructor and an empty list after the three-argument one, so code walking the tree
        /// must handle null.
        /// </summary>
        private List<Activity> activities;
        /// <summary>
        /// Both constructors create an empty list here, so it is non-null unless null is assigned
        /// through UserGroupIDs.
        /// </summary>
        private List<int> userGroupIDs;
        /// <summary>
        /// Selection flag, the only state whose changes are reported through PropertyChanged.
        /// </summary>
        private bool isChecked;
        #endregion

        #region publics
        public int ActivityID
        {
            get { return activityID; }
            set { activityID = value; }
        }
        public int? ParentID
        {
            get { return parentID; }
            set { parentID = value; }
        }
        public int? ActivityTypeID
        {
            get { return activityTypeID; }
            set { activityTypeID = value; }
        }
        public int? DisplayOrder
        {
            get { return displayOrder; }
            set { displayOrder = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string Abbreviation
        {
            get { return abbreviation; }
            set { abbreviation = value; }
        }
        public bool? Paid
        {
            get { return paid; }
            set { paid = value; }
        }
        public bool? Present
        {
            get { return present; }
            set { present = value; }
        }
        public bool? Visible
        {
            get { return visible; }
            set { visible = value; }
        }
        public bool? Print
        {
            get { return print; }
            set { print = value; }
        }
        public string TextOnly
        {
            get { return textOnly; }
            set { textOnly = value; }
        }
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        public string SchFlag
        {
            get { return schFlag; }
            set { schFlag = value; }
        }
        public string ESSSchFlag
        {
            get { return essSchFlag; }
            set { essSchFlag = value; }
        }
        public string FillColour
        {
            get { return fillColour; }
            set { fillColour = value; }
        }
        public string FontColour
        {
            get { return fontColour; }
            set { fontColour = value; }
        }
        public bool? AvailableInClock
        {
            get { return availableInClock; }
            set { availableInClock = value; }
        }
        public int? DisplayParentID
        {
            get { return displayParentID; }
            set { displayParentID = value; }
        }
        public List<Activity> Activities
        {
            get { return activities; }
            set { activities = value; }
        }

        public List<int> UserGroupIDs
        {
            get { return userGroupIDs; }
            set { userGroupIDs = value; }
        }

        public bool IsChecked
        {
            get { return isChecked; }
            // Raises PropertyChanged on every assignment, even when the new value equals the old
            // one, so bound listeners are notified once per set.
            set
            {
                isChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }

        public bool IsInTA
        {
            get { return isInTA; }
            set { isInTA = value; }
        }

        public bool IsInPayroll
        {
            get { return isInPayroll; }
            set { isInPayroll = value; }
        }

        public bool IsInNoShow
        {
            get { return isInNoShow; }
            set { isInNoShow = value; }
        }

        public string PayrollCode
        {
            get { return payrollCode; }
            set { payrollCode = value; }
        }

        public double Weight
        {
            get { return weight; }
            set { weight = value; }
        }

        public bool ShowInEssTimeOffRequest
        {
            get { return showInESSTimeOffRequest; }
            set { showInESSTimeOffRequest = value; }
        }

        public short MaxDuration
        {
            get { return maxDuration; }
            set { maxDuration = value; }
        }

        public string GrayscaleFillColor
        {
            get { return grayscaleFillColor; }
            set { grayscaleFillColor = value; }
        }

        public string GrayscaleFontColor
        {
            get { return grayscaleFontColor; }
            set { grayscaleFontColor = value; }
        }
        #endregion

        #region contructors
        /// <summary>
        /// Builds a blank activity: numeric IDs at -1, every nullable flag and every string null,
        /// the non-nullable booleans false, weight 0.0, maxDuration -1, no child list and an empty
        /// group list.
        /// </summary>
        public Activity()
        {
            this.activityID = -1;
            this.parentID = -1;
            this.activityTypeID = -1;
            this.displayOrder = -1;
            this.name = null;
            this.abbreviation = null;
            this.paid = null;
            this.present = null;
            this.visible = null;
            this.print = null;
            this.textOnly = null;
            this.code = null;
            this.schFlag = null;
            this.fillColour = null;
            this.fontColour = null;
            this.availableInClock = null;
            this.displayParentID = null;
            this.isInTA = false;
            this.isInPayroll = false;
            this.isInNoShow = false;
            this.payrollCode = null;
            this.weight = 0.0;
            this.essSchFlag = null;
            this.showInESSTimeOffRequest = false;
            this.maxDuration = -1;
            this.grayscaleFillColor = null;
            this.grayscaleFontColor = null;
            this.activities = null;
            this.userGroupIDs = new List<int>();
            this.isChecked = false;
        }

        /// <summary>
        /// Builds a named activity under the given parent. It differs from the parameterless
        /// constructor in that Activities starts as an empty list, ready for children to be added,
        /// and maxDuration is left at 0; weight and the grayscale colours, not assigned here, take
        /// the defaults 0.0 and null.
        /// </summary>
        public Activity(int activityID, int? parentID, string name)
        {
            this.activityID = activityID;
            this.parentID = parentID;
            this.name = name;

            this.activityTypeID = -1;
            this.displayOrder = -1;
            this.abbreviation = null;
            this.paid = null;
            this.present = null;
            this.visible = null;
            this.print = null;
            this.textOnly = null;
            this.code = null;
            this.schFlag = null;
            this.fillColour = null;
            this.fontColour = null;
            this.availableInClock = null;
            this.displayParentID = null;
            this.isInTA = false;
            this.isInPayroll = false;
            this.isInNoShow = false;
            this.payrollCode = null;
            this.essSchFlag = null;
            this.showInESSTimeOffRequest = false;
            this.activities = new List<Activity>();
            this.userGroupIDs = new List<int>();
            this.isChecked = false;
        }
        #endregion

        #region INotifyPropertyChanged Members
        /// <summary>
        /// Raised only from the IsChecked setter, through OnPropertyChanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected so a derived class can report changes to its own properties; the handler is
        /// copied to a local first so that a listener removing itself between the null check and
        /// the call cannot cause a NullReferenceException.
        /// </summary>
        protected void OnPropertyChanged(string info)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(info));
        }
        #endregion
    }
}
