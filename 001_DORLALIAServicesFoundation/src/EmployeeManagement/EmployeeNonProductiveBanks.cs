/*
 * Holds vacation, sick and floater bank amounts in minutes for one employee; the amounts are
 * doubles, so fractional minutes are kept.
 */
namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class EmployeeNonProductiveBanks
    {
        private int employeeID;

        private double vacationMinutes;
        private double sickMinutes;
        private double floaterMinutes;

        public int EmployeeID
        {
            get { return employeeID; }
            set { employeeID = value; }
        }
        public double VacationMinutes
        {
            get { return vacationMinutes; }
            set { vacationMinutes = value; }
        }
        public double SickMinutes
        {
            get { return sickMinutes; }
            set { sickMinutes = value; }
        }
        public double FloaterMinutes
        {
            get { return floaterMinutes; }
            set { floaterMinutes = value; }
        }

        /// <summary>
        /// Sets the employee ID to 0, not the -1 used as an unset ID by other classes here, and all
        /// three banks to zero.
        /// </summary>
        public EmployeeNonProductiveBanks()
        {
            employeeID = 0;
            vacationMinutes = 0;
            sickMinutes = 0;
            floaterMinutes = 0;
        }
    }
}
