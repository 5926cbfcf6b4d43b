/*
 * Pairs an activity name with background and foreground colour strings, exposed as the Backcolor
 * and Forecolor properties over their private fields.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class WeekActivityColor
    {
        private string name;
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        private string backColor;
        public string Backcolor
        {
            get { return this.backColor; }
            set { this.backColor = value; }
        }

        private string foreColor;
        public string Forecolor
        {
            get { return this.foreColor; }
            set { this.foreColor = value; }
        }

        /// <summary>
        /// The default state has no name and no colours, so every property reads null until set.
        /// </summary>
        public WeekActivityColor()
        {
            this.name = null;
            this.backColor = null;
            this.foreColor = null;
        }

        public WeekActivityColor(string name, string backColor, string foreColor)
        {
            this.name = name;
            this.backColor = backColor;
            this.foreColor = foreColor;
        }
    }
}
