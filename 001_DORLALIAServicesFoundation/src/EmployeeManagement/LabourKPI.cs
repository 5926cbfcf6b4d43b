/*
 * Defines a labour KPI through the IBaseKPI contract: an ID, name, description, an expression
 * string, a return type, a number format, precision and tolerances. Unlike most neighbouring
 * classes, it is not marked for T4TS export.
 */
using DORLALIA.Services.Foundation.Base.KPIs;
namespace DORLALIA.Services.Foundation.EmployeeManagement {
	public class LabourKPI : IBaseKPI {
		public int KPIID { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public string Expression { get; set; }
		public string ReturnType { get; set; }
		public byte NumberFormatID { get; set; }
		public byte Precision { get; set; }
		public byte PositiveTolerance { get; set; }
		public byte NegativeTolerance { get; set; }
		/// <summary>
		/// A KPIID of -1 marks an unsaved KPI. The byte settings start at 0.
		/// </summary>
		public LabourKPI() {
			KPIID = -1;
			Name = null;
			Description = null;
			Expression = null;
			ReturnType = null;
			NumberFormatID = 0;
			Precision = 0;
			PositiveTolerance = 0;
			NegativeTolerance = 0;
		}
	}
}
