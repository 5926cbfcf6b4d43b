/*
 * Defines the members a KPI definition exposes: an integer id, name, description, expression text,
 * return type, and byte-sized format and precision settings.
 */
namespace DORLALIA.Services.Foundation.Base.KPIs
{
    public interface IBaseKPI
    {
        int KPIID { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        string Expression { get; set; }
        string ReturnType { get; set; }
        byte NumberFormatID { get; set; }
        byte Precision { get; set; }
    }
}
