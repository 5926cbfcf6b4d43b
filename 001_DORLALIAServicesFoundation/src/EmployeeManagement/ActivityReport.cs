/*
 * Holds one report row for a store and an activity: hours and cost for each of seven days, plus
 * total hours and total cost. Every member is a plain stored value, and nothing in the class adds
 * the day values into the totals. TotalHr and TotalCost therefore hold only what a caller assigns,
 * and they can disagree with the days if one side is changed alone. A new instance starts with -1
 * IDs, null names and parent, and every number at zero.
 */
namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class ActivityReport
  {
    private int storeID;
    private string storeName;
    private int activityID;
    private string activityName;
    /// <summary>
    /// Nullable, so a row can carry no parent at all; the constructor starts it at null rather than
    /// -1 like the other IDs.
    /// </summary>
    private int? parentID;
    /// <summary>
    /// Day fields come in hour and cost pairs, day one through day seven, and accept any double,
    /// including negatives, without checks.
    /// </summary>
    private double dayOneHr;
    private double dayOneCost;
    private double dayTwoHr;
    private double dayTwoCost;
    private double dayThreeHr;
    private double dayThreeCost;
    private double dayFourHr;
    private double dayFourCost;
    private double dayFiveHr;
    private double dayFiveCost;
    private double daySixHr;
    private double daySixCost;
    private double daySevenHr;
    private double daySevenCost;
    /// <summary>
    /// The totals are separate fields, not sums of the day fields, so changing a day value leaves
    /// them as they were.
    /// </summary>
    private double totalHr;
    private double totalCost;

    public int StoreID
    {
      get { return storeID; }
      set { storeID = value; }
    }

    public string StoreName
    {
      get { return storeName; }
      set { storeName = value; }
    }

    public int ActivityID
    {
      get { return activityID; }
      set { activityID = value; }
    }

    public string ActivityName
    {
      get { return activityName; }
      set { activityName = value; }
    }

    public int? ParentID
    {
      get { return parentID; }
      set { parentID = value; }
    }

    public double DayOneHr
    {
      get { return dayOneHr; }
      set { dayOneHr = value; }
    }

    public double DayOneCost
    {
      get { return dayOneCost; }
      set { dayOneCost = value; }
    }

    public double DayTwoHr
    {
      get { return dayTwoHr; }
      set { dayTwoHr = value; }
    }

    public double DayTwoCost
    {
      get { return dayTwoCost; }
      set { dayTwoCost = value; }
    }

    public double DayThreeHr
    {
      get { return dayThreeHr; }
      set { dayThreeHr = value; }
    }

    public double DayThreeCost
    {
      get { return dayThreeCost; }
      set { dayThreeCost = value; }
    }

    public double DayFourHr
    {
      get { return dayFourHr; }
      set { dayFourHr = value; }
    }

    public double DayFourCost
    {
      get { return dayFourCost; }
      set { dayFourCost = value; }
    }

    public double DayFiveHr
    {
      get { return dayFiveHr; }
      set { dayFiveHr = value; }
    }

    public double DayFiveCost
    {
      get { return dayFiveCost; }
      set { dayFiveCost = value; }
    }

    public double DaySixHr
    {
      get { return daySixHr; }
      set { daySixHr = value; }
    }

    public double DaySixCost
    {
      get { return daySixCost; }
      set { daySixCost = value; }
    }

    public double DaySevenHr
    {
      get { return daySevenHr; }
      set { daySevenHr = value; }
    }

    public double DaySevenCost
    {
      get { return daySevenCost; }
      set { daySevenCost = value; }
    }

    public double TotalHr
    {
      get { return totalHr; }
      set { totalHr = value; }
    }

    public double TotalCost
    {
      get { return totalCost; }
      set { totalCost = value; }
    }

    /// <summary>
    /// The explicit zeros repeat the C# field defaults; only the -1 IDs differ from what an
    /// uninitialised field would hold.
    /// </summary>
    public ActivityReport()
    {
      storeID = -1;
      storeName = null;
      activityID = -1;
      activityName = null;
      parentID = null;
      dayOneHr = 0;
      dayOneCost = 0;
      dayTwoHr = 0;
      dayTwoCost = 0;
      dayThreeHr = 0;
      dayThreeCost = 0;
      dayFourHr = 0;
      dayFourCost = 0;
      dayFiveHr = 0;
      dayFiveCost = 0;
      daySixHr = 0;
      daySixCost = 0;
      daySevenHr = 0;
      daySevenCost = 0;
      totalHr = 0;
      totalCost = 0;
    }
  }
}
