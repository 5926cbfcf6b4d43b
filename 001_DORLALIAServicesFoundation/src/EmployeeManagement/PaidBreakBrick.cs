/*
 * Pairs an EmployeeActivity with a Side value through public fields set by the constructor, which
 * checks neither for null.
 */
using DORLALIA.Services.Foundation.Common;
using System.Web;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class PaidBreakBrick
    {
        public EmployeeActivity Brick;
        public Side Alignment;

        public PaidBreakBrick(EmployeeActivity brick, Side alignment)
        {
            Brick = brick;
            Alignment = alignment;
        }
    }
}
