using DORLALIA.Services.Foundation.Administration;
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.TaskManagement
{
    /// <summary>
    /// T4TS - Search for these characters ![T4TS(]
    /// re-generate: right click in editor, T4 > Run
    /// </summary>
    [T4TS.TypeScriptInterface]
    public class TaskCategory
    {
        #region [ Private Variables ]

        private int taskCategoryID;
        private string name;
        private string color;
        private string fontColor;
        private bool isEdited;
        private List<SoftAddName> softAddNames;

        #endregion [ End Private Variables ]

        #region [ Public Properties ]

        /// <summary>
        /// gets or sets the TaskCategoryID value
        /// </summary>
        public int TaskCategoryID
        {
            get
            {
                return this.taskCategoryID;
            }
            set
            {
                this.taskCategoryID = value;
            }
        }

        /// <summary>
        /// gets or sets the CategoryName value
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// gets or sets the Color value
        /// </summary>
        public string Color
        {
            get
            {
                return this.color;
            }
            set
            {
                this.color = value;
            }
        }

        /// <summary>
        /// gets or sets the Font Color value
        /// </summary>
        public string FontColor
        {
            get
            {
                return this.fontColor;
            }
            set
            {
                this.fontColor = value;
            }
        }

        /// <summary>
        /// gets or sets the IsEdited value; this is a flag to tell the tier if the object's data 
        /// has been edited, if the data has not been edited, there is no need to save the data
        /// </summary>
        public bool IsEdited
        {
            get { return this.isEdited; }
            set { this.isEdited = value; }
        }

        /// <summary>
        /// gets or sets the SoftAddNames value
        /// </summary>
        public List<SoftAddName> SoftAddNames
        {
            get { return this.softAddNames; }
            set { this.softAddNames = value; }
        }
        #endregion [ End Public Properties]

        #region [ Public Constructors ]

        /// <summary>
        /// Initializes a new instance of the TaskCategory class
        /// </summary>
        public TaskCategory()
        {
            this.taskCategoryID = -1;
            this.name = null;
            this.color = null;
            this.fontColor = null;
            this.isEdited = false;
            this.softAddNames = new List<SoftAddName>();
        }

        /// <summary>
        /// Initializes a new instance of the TaskCategory class
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        public TaskCategory(int taskCategoryID, string name, string color, bool isEdited = false, string fontColor = "#000000")
        {
            // When no font color is given, it defaults to black ("#000000").
            this.taskCategoryID = taskCategoryID;
            this.name = name;
            this.color = color;
            this.fontColor = fontColor;
            this.isEdited = isEdited;
            this.softAddNames = new List<SoftAddName>();
        }

        #endregion [ End Public Constructors]

        #region [ Public Methods ]

        /// <summary>
        /// This method applies differences between two TaskCategory objects and updates the TaskCategory object that 
        /// calls the method.
        /// </summary>
        /// <param name="taskCategoryToUpdate">the new TaskCategory values that need to be reflected.</param>
        public void ApplyDifferences(TaskCategory taskCategoryToUpdate)
        {
            // Name, color and font color are taken from the argument. IsEdited and TaskCategoryID
            // are left as they were.
            if (this.name != taskCategoryToUpdate.Name)
                this.name = taskCategoryToUpdate.Name;

            if (this.color != taskCategoryToUpdate.Color)
                this.color = taskCategoryToUpdate.Color;


            if (this.fontColor != taskCategoryToUpdate.FontColor)
                this.fontColor = taskCategoryToUpdate.FontColor;

            // The old list is emptied and dropped before it is replaced. Anyone still holding the
            // old list reference will see it empty.
            if (this.softAddNames != null)
            {
                this.softAddNames.Clear();
                this.softAddNames = null;
            }

            // The names are copied into a new list, so this category never shares the argument's
            // list.
            this.softAddNames = new List<SoftAddName>();
            this.softAddNames.AddRange(taskCategoryToUpdate.SoftAddNames);
        }

        /// <summary>
        /// Clones a new copy of the object
        /// </summary>
        /// <returns>a cloned instance of the TaskCategory object</returns>
        public TaskCategory Clone()
        {
            // IsEdited is not copied, so the clone always starts with IsEdited false. The
            // SoftAddName items are shared with the original, not duplicated.
            TaskCategory taskCategory =
                new TaskCategory()
                {
                    taskCategoryID = this.taskCategoryID,
                    name = this.name,
                    color = this.color,
                    fontColor = this.fontColor,
                    softAddNames = new List<SoftAddName>()
                };
            taskCategory.softAddNames.AddRange(this.softAddNames);
            return taskCategory;
        }

        #endregion [ End Public Methods]

    }

}
