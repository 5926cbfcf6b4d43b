/*
 * Holds one employee's sales, refund, labour-hour, labour-cost and target figures for a store,
 * plus eighty generic numeric slots and one KPIExpressionValue reference, as a flat set of
 * properties. Every member is a private field exposed through a plain get/set property with no
 * validation, rounding or computed totals, so whatever a caller or deserializer assigns is exactly
 * what a reader gets back. The parameterless constructor is the only place defaults are set: both
 * IDs start at -1 and everything else at zero, false or null. The class has no other methods, so
 * the only required order is to construct an instance before assigning or reading members.
 */
namespace DORLALIA.Services.Foundation.Base.KPIs
{
    /// <summary>
    /// EntitySet for JSON deserialization of several KPIs that are related with the EmployeeSales table.
    /// </summary>
    public class EmployeeSalesKPIHelper
    {
        /// <summary>
        /// Starts at -1 rather than the int default of 0, so a helper whose store was never
        /// assigned reads -1 and a reader can tell that apart from a real store ID of 0.
        /// </summary>
        private int storeID;
        /// <summary>
        /// Shares the -1 default with storeID, but the two IDs are set independently, so an
        /// instance can carry a known store with an unset employee or the reverse.
        /// </summary>
        private int employeeID ;
        /// <summary>
        /// Left null by the constructor, and the setter accepts null or empty text as well, so any
        /// reader of EmployeeName has to handle a missing name.
        /// </summary>
        private string employeeName ;
        /// <summary>
        /// Sales figures come as an item count, a transaction count and a double amount, and
        /// refunds repeat the same three shapes further down; nothing in this class subtracts
        /// refunds from sales or checks that items are at least transactions.
        /// </summary>
        private int salesItems;
        private int salesTransactions;
        /// <summary>
        /// Stored as a double with no rounding to currency precision, so a value arrives and leaves
        /// with whatever binary fraction error it already had; exact equality tests on it can fail
        /// where a tolerance would not.
        /// </summary>
        private double sales;
        private int refundItems;
        private int refundTransactions;
        /// <summary>
        /// Kept as its own field beside sales, not netted against it, so Sales and Refunds are read
        /// back exactly as they were set.
        /// </summary>
        private double refunds;
        /// <summary>
        /// Start of forty int slots, extraCount1 to extraCount40, each backed by its own property;
        /// this class gives them no fixed meaning and only stores and returns them.
        /// </summary>
        private int extraCount1;
        private int extraCount2;
        private int extraCount3;
        private int extraCount4;
        private int extraCount5;
        private int extraCount6;
        private int extraCount7;
        private int extraCount8;
        private int extraCount9;
        private int extraCount10;
        private int extraCount11;
        private int extraCount12;
        private int extraCount13;
        private int extraCount14;
        private int extraCount15;
        private int extraCount16;
        private int extraCount17;
        private int extraCount18;
        private int extraCount19;
        private int extraCount20;
        private int extraCount21;
        private int extraCount22;
        private int extraCount23;
        private int extraCount24;
        private int extraCount25;
        private int extraCount26;
        private int extraCount27;
        private int extraCount28;
        private int extraCount29;
        private int extraCount30;
        private int extraCount31;
        private int extraCount32;
        private int extraCount33;
        private int extraCount34;
        private int extraCount35;
        private int extraCount36;
        private int extraCount37;
        private int extraCount38;
        private int extraCount39;
        private int extraCount40;
        /// <summary>
        /// Forty double slots, extraValue1 to extraValue40, declared separately from the count
        /// slots; slot n of the counts and slot n of the values are unrelated fields and nothing
        /// here ties one to the other.
        /// </summary>
        private double extraValue1;
        private double extraValue2;
        private double extraValue3;
        private double extraValue4;
        private double extraValue5;
        private double extraValue6;
        private double extraValue7;
        private double extraValue8;
        private double extraValue9;
        private double extraValue10;
        private double extraValue11;
        private double extraValue12;
        private double extraValue13;
        private double extraValue14;
        private double extraValue15;
        private double extraValue16;
        private double extraValue17;
        private double extraValue18;
        private double extraValue19;
        private double extraValue20;
        private double extraValue21;
        private double extraValue22;
        private double extraValue23;
        private double extraValue24;
        private double extraValue25;
        private double extraValue26;
        private double extraValue27;
        private double extraValue28;
        private double extraValue29;
        private double extraValue30;
        private double extraValue31;
        private double extraValue32;
        private double extraValue33;
        private double extraValue34;
        private double extraValue35;
        private double extraValue36;
        private double extraValue37;
        private double extraValue38;
        private double extraValue39;
        private double extraValue40;
        /// <summary>
        /// Commission and traffic are plain doubles with no relation enforced to Sales or to the
        /// transaction counts.
        /// </summary>
        private double commission;
        private double traffic;
        /// <summary>
        /// Labour figures are kept as hours and cost pairs of doubles, selling, non-selling,
        /// non-productive and other here, with paid break, overtime, premium and holiday further
        /// down; no total hours or total cost is derived from them.
        /// </summary>
        private double sellingHours;
        private double sellingCost;
        private double nonSellingHours;
        private double nonSellingCost;
        private double nonProdHours;
        private double nonProdCost;
        /// <summary>
        /// Has no cost partner, unlike the non-productive hours and cost pair just above it.
        /// </summary>
        private double nonProdPaidHours;
        private double otherHours;
        private double otherCost;
        /// <summary>
        /// Two independent target amounts; nothing in the class compares either target with Sales
        /// or with the other target.
        /// </summary>
        private double salesTarget;
        private double salesTarget2;
        /// <summary>
        /// The only bool field; because it defaults to false, an instance that never receives this
        /// flag reads as not terminated.
        /// </summary>
        private bool isTerminated;
        private double paidBreakHours;
        private double paidBreakCost;
        /// <summary>
        /// Unpaid break hours carry no cost field, whereas paid break has both an hours and a cost
        /// member.
        /// </summary>
        private double unpaidBreakHours;
        private double overtimeHours;
        private double overtimeCost;
        private double premiumHours;
        private double premiumCost;
        private double holidayHours;
        private double holidayCost;
        /// <summary>
        /// Three posted-hours fields that sit beside the selling, non-selling and paid-break hours
        /// above; they are stored separately and nothing here reconciles posted hours with the
        /// plain hour fields.
        /// </summary>
        private double postedNonSellingHours;
        private double postedPaidBreakHours;
        private double postedSellingHours;
        /// <summary>
        /// Starts null; since it is a reference type, the getter hands back the same object the
        /// setter received, so changes made to that object through one holder are visible through
        /// the other.
        /// </summary>
        private KPIExpressionValue kpiExpressionValue;

        /// <summary>
        /// Like every property in the class, a direct pass-through to its backing field with no
        /// range check, so negative IDs other than -1 are stored as given.
        /// </summary>
        public int StoreID
        {
            get { return this.storeID; }
            set { this.storeID = value; }
        }

        public int EmployeeID
        {
            get { return this.employeeID; }
            set { this.employeeID = value; }
        }

        /// <summary>
        /// Returns the field unchanged, including null when no name was ever set.
        /// </summary>
        public string EmployeeName
        {
            get { return this.employeeName; }
            set { this.employeeName = value; }
        }


        /// <summary>
        /// The setter accepts any int, including negative values; no count property here validates
        /// its input.
        /// </summary>
        public int SalesItems
        {
            get { return this.salesItems; }
            set { this.salesItems = value; }
        }

        public int SalesTransactions
        {
            get { return this.salesTransactions; }
            set { this.salesTransactions = value; }
        }

        /// <summary>
        /// Returns the stored amount as is; no rounding or sign check happens on the way in or out.
        /// </summary>
        public double Sales
        {
            get { return this.sales; }
            set { this.sales = value; }
        }

        public int RefundItems
        {
            get { return this.refundItems; }
            set { this.refundItems = value; }
        }

        public int RefundTransactions
        {
            get { return this.refundTransactions; }
            set { this.refundTransactions = value; }
        }

        public double Refunds
        {
            get { return this.refunds; }
            set { this.refunds = value; }
        }

        /// <summary>
        /// ExtraCount1 to ExtraCount25 are declared here, while ExtraCount26 to ExtraCount40 follow
        /// after HolidayCost, so the property list does not run in field order and members are best
        /// found by name rather than by position.
        /// </summary>
        public int ExtraCount1
        {
            get { return this.extraCount1; }
            set { this.extraCount1 = value; }
        }

        public int ExtraCount2
        {
            get { return this.extraCount2; }
            set { this.extraCount2 = value; }
        }

        public int ExtraCount3
        {
            get { return this.extraCount3; }
            set { this.extraCount3 = value; }
        }

        public int ExtraCount4
        {
            get { return this.extraCount4; }
            set { this.extraCount4 = value; }
        }

        public int ExtraCount5
        {
            get { return this.extraCount5; }
            set { this.extraCount5 = value; }
        }

        public int ExtraCount6
        {
            get { return this.extraCount6; }
            set { this.extraCount6 = value; }
        }

        public int ExtraCount7
        {
            get { return this.extraCount7; }
            set { this.extraCount7 = value; }
        }

        public int ExtraCount8
        {
            get { return this.extraCount8; }
            set { this.extraCount8 = value; }
        }

        public int ExtraCount9
        {
            get { return this.extraCount9; }
            set { this.extraCount9 = value; }
        }

        public int ExtraCount10
        {
            get { return this.extraCount10; }
            set { this.extraCount10 = value; }
        }

        public int ExtraCount11
        {
            get { return this.extraCount11; }
            set { this.extraCount11 = value; }
        }

        public int ExtraCount12
        {
            get { return this.extraCount12; }
            set { this.extraCount12 = value; }
        }

        public int ExtraCount13
        {
            get { return this.extraCount13; }
            set { this.extraCount13 = value; }
        }

        public int ExtraCount14
        {
            get { return this.extraCount14; }
            set { this.extraCount14 = value; }
        }

        public int ExtraCount15
        {
            get { return this.extraCount15; }
            set { this.extraCount15 = value; }
        }

        public int ExtraCount16
        {
            get { return this.extraCount16; }
            set { this.extraCount16 = value; }
        }

        public int ExtraCount17
        {
            get { return this.extraCount17; }
            set { this.extraCount17 = value; }
        }

        public int ExtraCount18
        {
            get { return this.extraCount18; }
            set { this.extraCount18 = value; }
        }

        public int ExtraCount19
        {
            get { return this.extraCount19; }
            set { this.extraCount19 = value; }
        }

        public int ExtraCount20
        {
            get { return this.extraCount20; }
            set { this.extraCount20 = value; }
        }

        public int ExtraCount21
        {
            get { return this.extraCount21; }
            set { this.extraCount21 = value; }
        }

        public int ExtraCount22
        {
            get { return this.extraCount22; }
            set { this.extraCount22 = value; }
        }

        public int ExtraCount23
        {
            get { return this.extraCount23; }
            set { this.extraCount23 = value; }
        }

        public int ExtraCount24
        {
            get { return this.extraCount24; }
            set { this.extraCount24 = value; }
        }

        public int ExtraCount25
        {
            get { return this.extraCount25; }
            set { this.extraCount25 = value; }
        }

        /// <summary>
        /// ExtraValue1 to ExtraValue25 follow the first count block; ExtraValue26 to ExtraValue40
        /// appear later, after ExtraCount40.
        /// </summary>
        public double ExtraValue1
        {
            get { return this.extraValue1; }
            set { this.extraValue1 = value; }
        }

        public double ExtraValue2
        {
            get { return this.extraValue2; }
            set { this.extraValue2 = value; }
        }

        public double ExtraValue3
        {
            get { return this.extraValue3; }
            set { this.extraValue3 = value; }
        }

        public double ExtraValue4
        {
            get { return this.extraValue4; }
            set { this.extraValue4 = value; }
        }

        public double ExtraValue5
        {
            get { return this.extraValue5; }
            set { this.extraValue5 = value; }
        }

        public double ExtraValue6
        {
            get { return this.extraValue6; }
            set { this.extraValue6 = value; }
        }

        public double ExtraValue7
        {
            get { return this.extraValue7; }
            set { this.extraValue7 = value; }
        }

        public double ExtraValue8
        {
            get { return this.extraValue8; }
            set { this.extraValue8 = value; }
        }

        public double ExtraValue9
        {
            get { return this.extraValue9; }
            set { this.extraValue9 = value; }
        }

        public double ExtraValue10
        {
            get { return this.extraValue10; }
            set { this.extraValue10 = value; }
        }

        public double ExtraValue11
        {
            get { return this.extraValue11; }
            set { this.extraValue11 = value; }
        }

        public double ExtraValue12
        {
            get { return this.extraValue12; }
            set { this.extraValue12 = value; }
        }

        public double ExtraValue13
        {
            get { return this.extraValue13; }
            set { this.extraValue13 = value; }
        }

        public double ExtraValue14
        {
            get { return this.extraValue14; }
            set { this.extraValue14 = value; }
        }

        public double ExtraValue15
        {
            get { return this.extraValue15; }
            set { this.extraValue15 = value; }
        }

        public double ExtraValue16
        {
            get { return this.extraValue16; }
            set { this.extraValue16 = value; }
        }

        public double ExtraValue17
        {
            get { return this.extraValue17; }
            set { this.extraValue17 = value; }
        }

        public double ExtraValue18
        {
            get { return this.extraValue18; }
            set { this.extraValue18 = value; }
        }

        public double ExtraValue19
        {
            get { return this.extraValue19; }
            set { this.extraValue19 = value; }
        }

        public double ExtraValue20
        {
            get { return this.extraValue20; }
            set { this.extraValue20 = value; }
        }

        public double ExtraValue21
        {
            get { return this.extraValue21; }
            set { this.extraValue21 = value; }
        }

        public double ExtraValue22
        {
            get { return this.extraValue22; }
            set { this.extraValue22 = value; }
        }

        public double ExtraValue23
        {
            get { return this.extraValue23; }
            set { this.extraValue23 = value; }
        }

        public double ExtraValue24
        {
            get { return this.extraValue24; }
            set { this.extraValue24 = value; }
        }

        public double ExtraValue25
        {
            get { return this.extraValue25; }
            set { this.extraValue25 = value; }
        }

        /// <summary>
        /// Commission is returned exactly as assigned and is not derived from Sales or any rate
        /// held in this class.
        /// </summary>
        public double Commission
        {
            get { return this.commission; }
            set { this.commission = value; }
        }

        public double Traffic
        {
            get { return this.traffic; }
            set { this.traffic = value; }
        }

        /// <summary>
        /// Each hours property reads and writes its own field only, so setting SellingHours leaves
        /// SellingCost and PostedSellingHours untouched.
        /// </summary>
        public double SellingHours
        {
            get { return this.sellingHours; }
            set { this.sellingHours = value; }
        }

        public double SellingCost
        {
            get { return this.sellingCost; }
            set { this.sellingCost = value; }
        }

        public double NonSellingHours
        {
            get { return this.nonSellingHours; }
            set { this.nonSellingHours = value; }
        }

        public double NonSellingCost
        {
            get { return this.nonSellingCost; }
            set { this.nonSellingCost = value; }
        }

        public double NonProdHours
        {
            get { return this.nonProdHours; }
            set { this.nonProdHours = value; }
        }

        public double NonProdCost
        {
            get { return this.nonProdCost; }
            set { this.nonProdCost = value; }
        }

        public double NonProdPaidHours
        {
            get { return this.nonProdPaidHours; }
            set { this.nonProdPaidHours = value; }
        }

        public double OtherHours
        {
            get { return this.otherHours; }
            set { this.otherHours = value; }
        }

        public double OtherCost
        {
            get { return this.otherCost; }
            set { this.otherCost = value; }
        }

        /// <summary>
        /// Stored as assigned; a target of 0.0 looks the same as a target that was never set.
        /// </summary>
        public double SalesTarget
        {
            get { return this.salesTarget; }
            set { this.salesTarget = value; }
        }

        public double SalesTarget2
        {
            get { return this.salesTarget2; }
            set { this.salesTarget2 = value; }
        }

        /// <summary>
        /// Setting this flag changes no other member; figures are not cleared or zeroed when it
        /// becomes true.
        /// </summary>
        public bool IsTerminated
        {
            get { return this.isTerminated; }
            set { this.isTerminated = value; }
        }

        /// <summary>
        /// Declared between IsTerminated and PaidBreakHours although its field is last, and may
        /// return null, so callers need a null check before using the result.
        /// </summary>
        public KPIExpressionValue KPIExpressionValue
        {
            get { return this.kpiExpressionValue; }
            set { this.kpiExpressionValue = value; }
        }

        public double PaidBreakHours
        {
            get { return this.paidBreakHours; }
            set { this.paidBreakHours = value; }
        }

        public double PaidBreakCost
        {
            get { return this.paidBreakCost; }
            set { this.paidBreakCost = value; }
        }

        public double UnpaidBreakHours
        {
            get { return this.unpaidBreakHours; }
            set { this.unpaidBreakHours = value; }
        }

        /// <summary>
        /// Overtime hours and cost are independent fields; the class does not check that the cost
        /// matches the hours or that overtime fits within SellingHours.
        /// </summary>
        public double OvertimeHours
        {
            get { return this.overtimeHours; }
            set { this.overtimeHours = value; }
        }

        public double OvertimeCost
        {
            get { return this.overtimeCost; }
            set { this.overtimeCost = value; }
        }

        public double PremiumHours
        {
            get { return this.premiumHours; }
            set { this.premiumHours = value; }
        }

        public double PremiumCost
        {
            get { return this.premiumCost; }
            set { this.premiumCost = value; }
        }

        public double HolidayHours
        {
            get { return this.holidayHours; }
            set { this.holidayHours = value; }
        }

        public double HolidayCost
        {
            get { return this.holidayCost; }
            set { this.holidayCost = value; }
        }

        /// <summary>
        /// Second block of count properties, 26 to 40, completing the forty declared in the fields
        /// above.
        /// </summary>
        public int ExtraCount26
        {
            get { return this.extraCount26; }
            set { this.extraCount26 = value; }
        }

        public int ExtraCount27
        {
            get { return this.extraCount27; }
            set { this.extraCount27 = value; }
        }

        public int ExtraCount28
        {
            get { return this.extraCount28; }
            set { this.extraCount28 = value; }
        }

        public int ExtraCount29
        {
            get { return this.extraCount29; }
            set { this.extraCount29 = value; }
        }

        public int ExtraCount30
        {
            get { return this.extraCount30; }
            set { this.extraCount30 = value; }
        }

        public int ExtraCount31
        {
            get { return this.extraCount31; }
            set { this.extraCount31 = value; }
        }

        public int ExtraCount32
        {
            get { return this.extraCount32; }
            set { this.extraCount32 = value; }
        }

        public int ExtraCount33
        {
            get { return this.extraCount33; }
            set { this.extraCount33 = value; }
        }

        public int ExtraCount34
        {
            get { return this.extraCount34; }
            set { this.extraCount34 = value; }
        }

        public int ExtraCount35
        {
            get { return this.extraCount35; }
            set { this.extraCount35 = value; }
        }

        public int ExtraCount36
        {
            get { return this.extraCount36; }
            set { this.extraCount36 = value; }
        }

        public int ExtraCount37
        {
            get { return this.extraCount37; }
            set { this.extraCount37 = value; }
        }

        public int ExtraCount38
        {
            get { return this.extraCount38; }
            set { this.extraCount38 = value; }
        }

        public int ExtraCount39
        {
            get { return this.extraCount39; }
            set { this.extraCount39 = value; }
        }

        public int ExtraCount40
        {
            get { return this.extraCount40; }
            set { this.extraCount40 = value; }
        }

        /// <summary>
        /// Second block of value properties, 26 to 40, completing the forty double slots.
        /// </summary>
        public double ExtraValue26
        {
            get { return this.extraValue26; }
            set { this.extraValue26 = value; }
        }

        public double ExtraValue27
        {
            get { return this.extraValue27; }
            set { this.extraValue27 = value; }
        }

        public double ExtraValue28
        {
            get { return this.extraValue28; }
            set { this.extraValue28 = value; }
        }

        public double ExtraValue29
        {
            get { return this.extraValue29; }
            set { this.extraValue29 = value; }
        }

        public double ExtraValue30
        {
            get { return this.extraValue30; }
            set { this.extraValue30 = value; }
        }

        public double ExtraValue31
        {
            get { return this.extraValue31; }
            set { this.extraValue31 = value; }
        }

        public double ExtraValue32
        {
            get { return this.extraValue32; }
            set { this.extraValue32 = value; }
        }

        public double ExtraValue33
        {
            get { return this.extraValue33; }
            set { this.extraValue33 = value; }
        }

        public double ExtraValue34
        {
            get { return this.extraValue34; }
            set { this.extraValue34 = value; }
        }

        public double ExtraValue35
        {
            get { return this.extraValue35; }
            set { this.extraValue35 = value; }
        }

        public double ExtraValue36
        {
            get { return this.extraValue36; }
            set { this.extraValue36 = value; }
        }

        public double ExtraValue37
        {
            get { return this.extraValue37; }
            set { this.extraValue37 = value; }
        }

        public double ExtraValue38
        {
            get { return this.extraValue38; }
            set { this.extraValue38 = value; }
        }

        public double ExtraValue39
        {
            get { return this.extraValue39; }
            set { this.extraValue39 = value; }
        }

        public double ExtraValue40
        {
            get { return this.extraValue40; }
            set { this.extraValue40 = value; }
        }

        /// <summary>
        /// The posted hour properties come last; with a 0.0 default an unset posted figure cannot
        /// be told apart from zero posted hours.
        /// </summary>
        public double PostedNonSellingHours
        {
            get { return this.postedNonSellingHours; }
            set { this.postedNonSellingHours = value; }
        }

        public double PostedPaidBreakHours
        {
            get { return this.postedPaidBreakHours; }
            set { this.postedPaidBreakHours = value; }
        }

        public double PostedSellingHours
        {
            get { return this.postedSellingHours; }
            set { this.postedSellingHours = value; }
        }

        /// <summary>
        /// Class constructor. Resets all values to defaults.
        /// </summary>
        public EmployeeSalesKPIHelper()
        {
            // Both IDs start at -1 instead of 0. Example: a new helper with only Sales set to
            // 120.5 then reads StoreID -1, EmployeeID -1, SalesTransactions 0, EmployeeName null
            // and IsTerminated false.
            this.storeID = -1;
            this.employeeID = -1;
            // The remaining assignments match the language's own defaults for new fields, 0, 0.0,
            // false and null, so the two -1 IDs are the only values that differ from an
            // uninitialised field.
            this.employeeName = null;
            this.salesItems = 0;
            this.salesTransactions = 0;
            this.sales = 0.0;
            this.refundItems = 0;
            this.refundTransactions = 0;
            this.refunds = 0.0;
            // All forty count slots are zeroed, one line per field; a slot never set reads 0, the
            // same as a real zero count.
            this.extraCount1 = 0;
            this.extraCount2 = 0;
            this.extraCount3 = 0;
            this.extraCount4 = 0;
            this.extraCount5 = 0;
            this.extraCount6 = 0;
            this.extraCount7 = 0;
            this.extraCount8 = 0;
            this.extraCount9 = 0;
            this.extraCount10 = 0;
            this.extraCount11 = 0;
            this.extraCount12 = 0;
            this.extraCount13 = 0;
            this.extraCount14 = 0;
            this.extraCount15 = 0;
            this.extraCount16 = 0;
            this.extraCount17 = 0;
            this.extraCount18 = 0;
            this.extraCount19 = 0;
            this.extraCount20 = 0;
            this.extraCount21 = 0;
            this.extraCount22 = 0;
            this.extraCount23 = 0;
            this.extraCount24 = 0;
            this.extraCount25 = 0;
            this.extraCount26 = 0;
            this.extraCount27 = 0;
            this.extraCount28 = 0;
            this.extraCount29 = 0;
            this.extraCount30 = 0;
            this.extraCount31 = 0;
            this.extraCount32 = 0;
            this.extraCount33 = 0;
            this.extraCount34 = 0;
            this.extraCount35 = 0;
            this.extraCount36 = 0;
            this.extraCount37 = 0;
            this.extraCount38 = 0;
            this.extraCount39 = 0;
            this.extraCount40 = 0;
            // All forty value slots are set to 0.0 in the same way, so an unused slot and a
            // genuine zero value look identical to a reader.
            this.extraValue1 = 0.0;
            this.extraValue2 = 0.0;
            this.extraValue3 = 0.0;
            this.extraValue4 = 0.0;
            this.extraValue5 = 0.0;
            this.extraValue6 = 0.0;
            this.extraValue7 = 0.0;
            this.extraValue8 = 0.0;
            this.extraValue9 = 0.0;
            this.extraValue10 = 0.0;
            this.extraValue11 = 0.0;
            this.extraValue12 = 0.0;
            this.extraValue13 = 0.0;
            this.extraValue14 = 0.0;
            this.extraValue15 = 0.0;
            this.extraValue16 = 0.0;
            this.extraValue17 = 0.0;
            this.extraValue18 = 0.0;
            this.extraValue19 = 0.0;
            this.extraValue20 = 0.0;
            this.extraValue21 = 0.0;
            this.extraValue22 = 0.0;
            this.extraValue23 = 0.0;
            this.extraValue24 = 0.0;
            this.extraValue25 = 0.0;
            this.extraValue26 = 0.0;
            this.extraValue27 = 0.0;
            this.extraValue28 = 0.0;
            this.extraValue29 = 0.0;
            this.extraValue30 = 0.0;
            this.extraValue31 = 0.0;
            this.extraValue32 = 0.0;
            this.extraValue33 = 0.0;
            this.extraValue34 = 0.0;
            this.extraValue35 = 0.0;
            this.extraValue36 = 0.0;
            this.extraValue37 = 0.0;
            this.extraValue38 = 0.0;
            this.extraValue39 = 0.0;
            this.extraValue40 = 0.0;
            // Commission, traffic, every hours and cost figure and both targets start at 0.0, so
            // sums over a fresh helper contribute nothing.
            this.commission = 0.0;
            this.traffic = 0.0;
            this.sellingHours = 0.0;
            this.sellingCost = 0.0;
            this.nonSellingHours = 0.0;
            this.nonSellingCost = 0.0;
            this.nonProdHours = 0.0;
            this.nonProdCost = 0.0;
            this.nonProdPaidHours = 0.0;
            this.otherHours = 0.0;
            this.otherCost = 0.0;
            this.salesTarget = 0.0;
            this.salesTarget2 = 0.0;
            // Defaults the flag to not terminated until a value is assigned.
            this.isTerminated = false;
            this.paidBreakHours = 0.0;
            this.paidBreakCost = 0.0;
            this.unpaidBreakHours = 0.0;
            this.overtimeHours = 0.0;
            this.overtimeCost = 0.0;
            this.premiumHours = 0.0;
            this.premiumCost = 0.0;
            this.holidayHours = 0.0;
            this.holidayCost = 0.0;
            // The three posted-hours fields are reset after the holiday figures, matching their
            // place at the end of the field list.
            this.postedNonSellingHours = 0.0;
            this.postedPaidBreakHours = 0.0;
            this.postedSellingHours = 0.0;
            // Assigned last; a fresh helper's KPIExpressionValue stays null until a caller sets
            // it.
            this.kpiExpressionValue = null;
        }
    }
}
