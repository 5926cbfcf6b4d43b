/*
 * Pairs a list of KPIHelper objects for the selected values with a list for the previous values;
 * the parameterless constructor starts both as empty lists.
 */
using System.Collections.Generic;
using DORLALIA.Services.Foundation.Base.KPIs;

namespace DORLALIA.Services.Foundation.Statistics
{
    public class KPIHelperCollection
    {
        private List<KPIHelper> selectedHelper;
        private List<KPIHelper> previousHelper;
        public List<KPIHelper> SelectedHelper { get { return selectedHelper; } set { selectedHelper = value; } }
        public List<KPIHelper> PreviousHelper { get { return previousHelper; } set { previousHelper = value; } }

        public KPIHelperCollection()
        {
            selectedHelper = new List<KPIHelper>();
            previousHelper = new List<KPIHelper>();
        }

        /// <summary>
        /// The caller's lists are stored as passed, without copying, so later changes to them show
        /// here and a null argument stays null.
        /// </summary>
        public KPIHelperCollection(List<KPIHelper> selectedHelper, List<KPIHelper> previousHelper)
        {
            this.SelectedHelper = selectedHelper;
            this.PreviousHelper = previousHelper;
        }
    }
}
