/*
 * Holds a flat, mutable record of two integer IDs, three names, a date with optional nullable
 * calendar parts, and more than four hundred int, double and bool values. Private fields sit
 * behind pass-through properties, while the LY-prefixed values are public fields with no property
 * wrapper. The parameterless constructor is the only behaviour: it gives each field a starting
 * value of -1 for the two IDs, DateTime.MinValue for the date, null for the names and calendar
 * parts, and zero or false for the rest. Nothing is computed, validated or linked between fields,
 * so callers fill and read values in any order after construction.
 */
using System;

namespace DORLALIA.Services.Foundation.Base.KPIs
{
    /// <summary>
    /// As a reference type with no Equals or GetHashCode override, two instances holding identical
    /// values compare unequal with == and Equals, and a Dictionary or HashSet keyed on instances
    /// matches by reference only. Assigning an instance to another variable or list shares it
    /// rather than copying, so a change made through one reference shows through all.
    /// MemberwiseClone is protected, so copying from outside means constructing a new instance and
    /// copying each property and each LY public field.
    /// </summary>
    public class KPIHelper
    {
        /// <summary>
        /// StoreID and EmployeeID start at -1 in the constructor, not at the int default of 0, so
        /// code that tests for zero to spot an unfilled instance treats a fresh one as filled; the
        /// value to compare against is -1. The three strings start null, so reading
        /// StoreName.Length or similar on an instance nobody filled throws NullReferenceException.
        /// </summary>
        private int storeID;
        private string storeName;
        private string locationName;
        private int employeeID;
        private string employeeName;
        /// <summary>
        /// Starts at DateTime.MinValue, which is also default(DateTime), so an untouched Date and
        /// one explicitly set to default look the same. The field keeps whatever DateTime Kind the
        /// caller assigned and does no conversion between local time and UTC.
        /// </summary>
        private DateTime date;
        /// <summary>
        /// The calendar parts are nullable and independent of Date: setting Date fills none of
        /// Period, Year, Week, DayOfWeek or Slot, and nothing checks that they agree with it. Null
        /// flows through lifted operators, so Week + 1 yields null when Week is null, and both Week
        /// &lt; 5 and Week &gt;= 5 are false; Week.Value throws InvalidOperationException when
        /// empty.
        /// </summary>
        private short? period;
        /// <summary>
        /// short holds -32768 to 32767, so an int needs an explicit cast to be stored here, and in
        /// an unchecked context (short)40000 wraps to -25536 (40000 - 65536) instead of throwing; a
        /// checked context throws OverflowException.
        /// </summary>
        private short? year;
        private short? week;
        /// <summary>
        /// byte? holds 0 to 255 or null. Assigning from an int needs an explicit cast, and in an
        /// unchecked context (byte)300 wraps to 44 (300 - 256) instead of throwing.
        /// </summary>
        private byte? dayOfWeek;
        /// <summary>
        /// Slot is a nullable short like Year and Week and is not tied to the time of day inside
        /// Date; nothing here maps an hour or minute to a slot number.
        /// </summary>
        private short? slot;
        /// <summary>
        /// Counts are int and amounts double throughout this class. Integer division between two
        /// counts truncates, so SalesItems 7 over SalesTransactions 2 gives 3, and a zero
        /// transaction count throws DivideByZeroException; Sales over a zero count gives Infinity
        /// instead, or NaN when Sales is also 0. Summing many int counts in an unchecked context
        /// wraps past 2,147,483,647 to negative values rather than throwing.
        /// </summary>
        private int salesItems;
        private int salesTransactions;
        private double sales;
        /// <summary>
        /// Refund figures are held apart from the sales figures and are never subtracted from them
        /// in this class, so any net figure is up to the reader. The setters accept either sign, so
        /// whether a refund is stored as a positive or negative number is decided by the code that
        /// fills the instance.
        /// </summary>
        private int refundItems;
        private int refundTransactions;
        private double refunds;
        /// <summary>
        /// Forty numbered int slots, each with its own field, property, constructor line and an LY
        /// public counterpart of the same number. They are separate members rather than an array,
        /// so code that walks them needs forty explicit references or reflection on the names; a
        /// loop index cannot address them. Adding a forty-first slot means touching all four
        /// places.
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
        /// Forty double slots that pair with the ExtraCount slots by number in naming only; nothing
        /// ties ExtraValue7 to ExtraCount7, and either can be set without the other. As doubles
        /// they accept NaN and infinities, and NaN never equals itself, so ExtraValue1 ==
        /// ExtraValue1 is false once NaN is stored.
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
        /// A single double with an LY counterpart; the constructor zeroes it in the first block
        /// together with the sales and extra slots rather than beside the zone fields.
        /// </summary>
        private double commission;
        /// <summary>
        /// Eight fixed zone amounts, each with an LYZone field of the same number; as with the
        /// extra slots there is no indexer, so zone n has to be picked by name.
        /// </summary>
        private double zone1;
        private double zone2;
        private double zone3;
        private double zone4;
        private double zone5;
        private double zone6;
        private double zone7;
        private double zone8;
        /// <summary>
        /// Traffic is a double, not an int, so it can carry fractional values. It has an LYTraffic
        /// counterpart, while none of the hour, cost, target, visitor or posted fields that follow
        /// has one.
        /// </summary>
        private double traffic;
        /// <summary>
        /// Hours and cost are separate doubles per category with no link between them, so setting
        /// SellingHours leaves SellingCost unchanged and no rate is derived or enforced. Hour and
        /// cost pairs cover selling, non-selling, non-prod, other, paid break, overtime, premium
        /// and holiday; nonProdPaidHours and unpaidBreakHours stand alone with no cost field.
        /// </summary>
        private double sellingHours;
        private double sellingCost;
        private double nonSellingHours;
        private double nonSellingCost;
        private double nonProdHours;
        private double nonProdCost;
        private double nonProdPaidHours;
        private double otherHours;
        private double otherCost;
        /// <summary>
        /// PeopleCount is a double, so it may hold fractional values; code that needs a whole
        /// number must round or cast, and a cast to int truncates toward zero, turning 2.9 into 2.
        /// </summary>
        private double peopleCount;
        private double paidBreakHours;
        private double paidBreakCost;
        private double overtimeHours;
        private double overtimeCost;
        private double premiumHours;
        private double premiumCost;
        private double holidayHours;
        private double holidayCost;
        private double unpaidBreakHours;
        /// <summary>
        /// SqFt is the one int in this run of doubles; a per-area figure computed as a double
        /// divided by it gives Infinity while it keeps its starting value of 0, or NaN when the
        /// numerator is also 0.
        /// </summary>
        private int sqFt;
        /// <summary>
        /// SalesTarget and SalesTarget2 are independent doubles; nothing compares either with Sales
        /// or with each other, and both start at 0, so a share of target computed directly from
        /// them is Infinity or NaN until one is set.
        /// </summary>
        private double salesTarget;
        private double salesTarget2;
        /// <summary>
        /// Bool flag starting false; it changes no other field and is read nowhere inside this
        /// class.
        /// </summary>
        private bool isTerminated;
        /// <summary>
        /// Minutes is a double held apart from the hour fields and is never converted to or from
        /// them, so 90 here and 1.5 in an hours field are unrelated values as far as this class is
        /// concerned.
        /// </summary>
        private double minutes;
        /// <summary>
        /// The e-prefixed group repeats the sales and refund layout: items and transactions as int,
        /// amounts as double, then forty ECount and forty EValue slots, each with an LYe public
        /// counterpart. They are independent of their unprefixed equivalents, so ESales and Sales
        /// are set separately and neither is added into the other.
        /// </summary>
        private int eSalesItems;
        private int eSalesTransactions;
        private double eSales;
        private int eRefundItems;
        private int eRefundTransactions;
        private double eRefunds;
        /// <summary>
        /// Same one-field-per-slot layout as ExtraCount, matched by number to the LYeCount public
        /// fields.
        /// </summary>
        private int eCount1;
        private int eCount2;
        private int eCount3;
        private int eCount4;
        private int eCount5;
        private int eCount6;
        private int eCount7;
        private int eCount8;
        private int eCount9;
        private int eCount10;
        private int eCount11;
        private int eCount12;
        private int eCount13;
        private int eCount14;
        private int eCount15;
        private int eCount16;
        private int eCount17;
        private int eCount18;
        private int eCount19;
        private int eCount20;
        private int eCount21;
        private int eCount22;
        private int eCount23;
        private int eCount24;
        private int eCount25;
        private int eCount26;
        private int eCount27;
        private int eCount28;
        private int eCount29;
        private int eCount30;
        private int eCount31;
        private int eCount32;
        private int eCount33;
        private int eCount34;
        private int eCount35;
        private int eCount36;
        private int eCount37;
        private int eCount38;
        private int eCount39;
        private int eCount40;
        /// <summary>
        /// Doubles matched by number to the LYeValue public fields; being binary doubles, amounts
        /// such as 0.1 are stored approximately, so sums may need rounding before an exact
        /// comparison.
        /// </summary>
        private double eValue1;
        private double eValue2;
        private double eValue3;
        private double eValue4;
        private double eValue5;
        private double eValue6;
        private double eValue7;
        private double eValue8;
        private double eValue9;
        private double eValue10;
        private double eValue11;
        private double eValue12;
        private double eValue13;
        private double eValue14;
        private double eValue15;
        private double eValue16;
        private double eValue17;
        private double eValue18;
        private double eValue19;
        private double eValue20;
        private double eValue21;
        private double eValue22;
        private double eValue23;
        private double eValue24;
        private double eValue25;
        private double eValue26;
        private double eValue27;
        private double eValue28;
        private double eValue29;
        private double eValue30;
        private double eValue31;
        private double eValue32;
        private double eValue33;
        private double eValue34;
        private double eValue35;
        private double eValue36;
        private double eValue37;
        private double eValue38;
        private double eValue39;
        private double eValue40;
        /// <summary>
        /// The eleven values from crossStore to mediumVisit are doubles with no LY counterpart and
        /// no range check; each is kept on whatever scale the caller used, so 0.25 and 25 are both
        /// accepted and the reader must know which scale the filling code chose.
        /// </summary>
        private double crossStore;
        private double recurrency;
        private double newCustomer;
        private double longVisit;
        private double bounces;
        private double penRate;
        private double passOpen;
        private double avgStay;
        private double shortVisit;
        private double avgPeople;
        private double mediumVisit;
        /// <summary>
        /// The three posted hour fields sit apart from SellingHours, NonSellingHours and
        /// PaidBreakHours; setting one leaves its unposted namesake untouched, so the two versions
        /// can hold different numbers at the same time.
        /// </summary>
        private double postedNonSellingHours;
        private double postedPaidBreakHours;
        private double postedSellingHours;

        /// <summary>
        /// From here the LY-prefixed values are public fields with no backing property. Unlike the
        /// properties further down, they can be passed by ref or out, for example
        /// Interlocked.Add(ref helper.LYSalesItems, n); turning one into a property would break
        /// such callers at compile time. They offer no hook for validation, and code that lists
        /// members through properties alone misses them.
        /// </summary>
        public int LYSalesItems;

        public int LYSalesTransactions;

        public double LYSales;

        public int LYRefundItems;

        public int LYRefundTransactions;

        public double LYRefunds;

        /// <summary>
        /// Matched by number to ExtraCount1 through ExtraCount40, but nothing copies between the
        /// two sets: setting ExtraCount3 leaves LYExtraCount3 at its own value.
        /// </summary>
        public int LYExtraCount1;

        public int LYExtraCount2;

        public int LYExtraCount3;

        public int LYExtraCount4;

        public int LYExtraCount5;

        public int LYExtraCount6;

        public int LYExtraCount7;

        public int LYExtraCount8;

        public int LYExtraCount9;

        public int LYExtraCount10;

        public int LYExtraCount11;

        public int LYExtraCount12;

        public int LYExtraCount13;

        public int LYExtraCount14;

        public int LYExtraCount15;

        public int LYExtraCount16;

        public int LYExtraCount17;

        public int LYExtraCount18;

        public int LYExtraCount19;

        public int LYExtraCount20;

        public int LYExtraCount21;

        public int LYExtraCount22;

        public int LYExtraCount23;

        public int LYExtraCount24;

        public int LYExtraCount25;

        public int LYExtraCount26;

        public int LYExtraCount27;

        public int LYExtraCount28;

        public int LYExtraCount29;

        public int LYExtraCount30;

        public int LYExtraCount31;

        public int LYExtraCount32;

        public int LYExtraCount33;

        public int LYExtraCount34;

        public int LYExtraCount35;

        public int LYExtraCount36;

        public int LYExtraCount37;

        public int LYExtraCount38;

        public int LYExtraCount39;

        public int LYExtraCount40;

        /// <summary>
        /// Doubles matched by number to the ExtraValue properties; as with the counts, the two sets
        /// are filled separately and never derived from each other.
        /// </summary>
        public double LYExtraValue1;

        public double LYExtraValue2;

        public double LYExtraValue3;

        public double LYExtraValue4;

        public double LYExtraValue5;

        public double LYExtraValue6;

        public double LYExtraValue7;

        public double LYExtraValue8;

        public double LYExtraValue9;

        public double LYExtraValue10;

        public double LYExtraValue11;

        public double LYExtraValue12;

        public double LYExtraValue13;

        public double LYExtraValue14;

        public double LYExtraValue15;

        public double LYExtraValue16;

        public double LYExtraValue17;

        public double LYExtraValue18;

        public double LYExtraValue19;

        public double LYExtraValue20;

        public double LYExtraValue21;

        public double LYExtraValue22;

        public double LYExtraValue23;

        public double LYExtraValue24;

        public double LYExtraValue25;

        public double LYExtraValue26;

        public double LYExtraValue27;

        public double LYExtraValue28;

        public double LYExtraValue29;

        public double LYExtraValue30;

        public double LYExtraValue31;

        public double LYExtraValue32;

        public double LYExtraValue33;

        public double LYExtraValue34;

        public double LYExtraValue35;

        public double LYExtraValue36;

        public double LYExtraValue37;

        public double LYExtraValue38;

        public double LYExtraValue39;

        public double LYExtraValue40;

        /// <summary>
        /// LYCommission, the eight LYZone fields and LYTraffic mirror the commission, zone and
        /// traffic members one to one in type.
        /// </summary>
        public double LYCommission;

        public double LYZone1;

        public double LYZone2;

        public double LYZone3;

        public double LYZone4;

        public double LYZone5;

        public double LYZone6;

        public double LYZone7;

        public double LYZone8;

        public double LYTraffic;

        /// <summary>
        /// The LYe fields mirror the e-prefixed private group: six sales and refund members, then
        /// forty counts and forty values.
        /// </summary>
        public int LYeSalesItems;

        public int LYeSalesTransactions;

        public double LYeSales;

        public int LYeRefundItems;

        public int LYeRefundTransactions;

        public double LYeRefunds;

        public int LYeCount1;

        public int LYeCount2;

        public int LYeCount3;

        public int LYeCount4;

        public int LYeCount5;

        public int LYeCount6;

        public int LYeCount7;

        public int LYeCount8;

        public int LYeCount9;

        public int LYeCount10;

        public int LYeCount11;

        public int LYeCount12;

        public int LYeCount13;

        public int LYeCount14;

        public int LYeCount15;

        public int LYeCount16;

        public int LYeCount17;

        public int LYeCount18;

        public int LYeCount19;

        public int LYeCount20;

        public int LYeCount21;

        public int LYeCount22;

        public int LYeCount23;

        public int LYeCount24;

        public int LYeCount25;

        public int LYeCount26;

        public int LYeCount27;

        public int LYeCount28;

        public int LYeCount29;

        public int LYeCount30;

        public int LYeCount31;

        public int LYeCount32;

        public int LYeCount33;

        public int LYeCount34;

        public int LYeCount35;

        public int LYeCount36;

        public int LYeCount37;

        public int LYeCount38;

        public int LYeCount39;

        public int LYeCount40;

        public double LYeValue1;

        public double LYeValue2;

        public double LYeValue3;

        public double LYeValue4;

        public double LYeValue5;

        public double LYeValue6;

        public double LYeValue7;

        public double LYeValue8;

        public double LYeValue9;

        public double LYeValue10;

        public double LYeValue11;

        public double LYeValue12;

        public double LYeValue13;

        public double LYeValue14;

        public double LYeValue15;

        public double LYeValue16;

        public double LYeValue17;

        public double LYeValue18;

        public double LYeValue19;

        public double LYeValue20;

        public double LYeValue21;

        public double LYeValue22;

        public double LYeValue23;

        public double LYeValue24;

        public double LYeValue25;

        public double LYeValue26;

        public double LYeValue27;

        public double LYeValue28;

        public double LYeValue29;

        public double LYeValue30;

        public double LYeValue31;

        public double LYeValue32;

        public double LYeValue33;

        public double LYeValue34;

        public double LYeValue35;

        public double LYeValue36;

        public double LYeValue37;

        public double LYeValue38;

        public double LYeValue39;

        public double LYeValue40;

        /// <summary>
        /// Every property from here on is a plain pass-through to its private field: the getter
        /// returns it and the setter stores the value with no check, event or side effect, so
        /// anything the type allows is kept as given, including negatives, NaN, null or an empty
        /// StoreName.
        /// </summary>
        public int StoreID { get => storeID; set => storeID = value; }

        public string StoreName { get => storeName; set => storeName = value; }

        public string LocationName { get => locationName; set => locationName = value; }

        /// <summary>
        /// EmployeeID and EmployeeName are set independently of each other and of StoreID; nothing
        /// checks that the ID and name agree or that the employee and store fit together.
        /// </summary>
        public int EmployeeID { get => employeeID; set => employeeID = value; }

        public string EmployeeName { get => employeeName; set => employeeName = value; }

        /// <summary>
        /// Date keeps its time of day, so two instances for the same day but different times hold
        /// different Date values, and grouping by calendar day needs Date.Date.
        /// </summary>
        public DateTime Date { get => date; set => date = value; }

        public short? Period { get => period; set => period = value; }

        public short? Year { get => year; set => year = value; }

        public short? Week { get => week; set => week = value; }

        /// <summary>
        /// The property is named DayOfWeek but typed byte?, so inside this class the simple name
        /// DayOfWeek binds to the property and the System.DayOfWeek enum has to be written in full.
        /// Filling it from a DateTime needs a cast such as (byte)someDate.DayOfWeek, which gives 0
        /// for Sunday and 6 for Saturday under the standard enum.
        /// </summary>
        public byte? DayOfWeek { get => dayOfWeek; set => dayOfWeek = value; }

        /// <summary>
        /// Slot has no relation to DayOfWeek or Week; any combination of the five calendar parts,
        /// including all null, is accepted.
        /// </summary>
        public short? Slot { get => slot; set => slot = value; }

        /// <summary>
        /// Amount setters store doubles as given; a value such as 19.99 is held as the nearest
        /// binary double, so totals built from many of them can differ from the decimal sum in the
        /// last digits and need rounding before display or exact comparison.
        /// </summary>
        public int SalesItems { get => salesItems; set => salesItems = value; }

        public int SalesTransactions { get => salesTransactions; set => salesTransactions = value; }

        public double Sales { get => sales; set => sales = value; }

        public int RefundItems { get => refundItems; set => refundItems = value; }

        public int RefundTransactions { get => refundTransactions; set => refundTransactions = value; }

        public double Refunds { get => refunds; set => refunds = value; }

        public int ExtraCount1 { get => extraCount1; set => extraCount1 = value; }

        public int ExtraCount2 { get => extraCount2; set => extraCount2 = value; }

        public int ExtraCount3 { get => extraCount3; set => extraCount3 = value; }

        public int ExtraCount4 { get => extraCount4; set => extraCount4 = value; }

        public int ExtraCount5 { get => extraCount5; set => extraCount5 = value; }

        public int ExtraCount6 { get => extraCount6; set => extraCount6 = value; }

        public int ExtraCount7 { get => extraCount7; set => extraCount7 = value; }

        public int ExtraCount8 { get => extraCount8; set => extraCount8 = value; }

        public int ExtraCount9 { get => extraCount9; set => extraCount9 = value; }

        public int ExtraCount10 { get => extraCount10; set => extraCount10 = value; }

        public int ExtraCount11 { get => extraCount11; set => extraCount11 = value; }

        public int ExtraCount12 { get => extraCount12; set => extraCount12 = value; }

        public int ExtraCount13 { get => extraCount13; set => extraCount13 = value; }

        public int ExtraCount14 { get => extraCount14; set => extraCount14 = value; }

        public int ExtraCount15 { get => extraCount15; set => extraCount15 = value; }

        public int ExtraCount16 { get => extraCount16; set => extraCount16 = value; }

        public int ExtraCount17 { get => extraCount17; set => extraCount17 = value; }

        public int ExtraCount18 { get => extraCount18; set => extraCount18 = value; }

        public int ExtraCount19 { get => extraCount19; set => extraCount19 = value; }

        public int ExtraCount20 { get => extraCount20; set => extraCount20 = value; }

        public int ExtraCount21 { get => extraCount21; set => extraCount21 = value; }

        public int ExtraCount22 { get => extraCount22; set => extraCount22 = value; }

        public int ExtraCount23 { get => extraCount23; set => extraCount23 = value; }

        public int ExtraCount24 { get => extraCount24; set => extraCount24 = value; }

        public int ExtraCount25 { get => extraCount25; set => extraCount25 = value; }

        public int ExtraCount26 { get => extraCount26; set => extraCount26 = value; }

        public int ExtraCount27 { get => extraCount27; set => extraCount27 = value; }

        public int ExtraCount28 { get => extraCount28; set => extraCount28 = value; }

        public int ExtraCount29 { get => extraCount29; set => extraCount29 = value; }

        public int ExtraCount30 { get => extraCount30; set => extraCount30 = value; }

        public int ExtraCount31 { get => extraCount31; set => extraCount31 = value; }

        public int ExtraCount32 { get => extraCount32; set => extraCount32 = value; }

        public int ExtraCount33 { get => extraCount33; set => extraCount33 = value; }

        public int ExtraCount34 { get => extraCount34; set => extraCount34 = value; }

        public int ExtraCount35 { get => extraCount35; set => extraCount35 = value; }

        public int ExtraCount36 { get => extraCount36; set => extraCount36 = value; }

        public int ExtraCount37 { get => extraCount37; set => extraCount37 = value; }

        public int ExtraCount38 { get => extraCount38; set => extraCount38 = value; }

        public int ExtraCount39 { get => extraCount39; set => extraCount39 = value; }

        public int ExtraCount40 { get => extraCount40; set => extraCount40 = value; }

        public double ExtraValue1 { get => extraValue1; set => extraValue1 = value; }

        public double ExtraValue2 { get => extraValue2; set => extraValue2 = value; }

        public double ExtraValue3 { get => extraValue3; set => extraValue3 = value; }

        public double ExtraValue4 { get => extraValue4; set => extraValue4 = value; }

        public double ExtraValue5 { get => extraValue5; set => extraValue5 = value; }

        public double ExtraValue6 { get => extraValue6; set => extraValue6 = value; }

        public double ExtraValue7 { get => extraValue7; set => extraValue7 = value; }

        public double ExtraValue8 { get => extraValue8; set => extraValue8 = value; }

        public double ExtraValue9 { get => extraValue9; set => extraValue9 = value; }

        public double ExtraValue10 { get => extraValue10; set => extraValue10 = value; }

        public double ExtraValue11 { get => extraValue11; set => extraValue11 = value; }

        public double ExtraValue12 { get => extraValue12; set => extraValue12 = value; }

        public double ExtraValue13 { get => extraValue13; set => extraValue13 = value; }

        public double ExtraValue14 { get => extraValue14; set => extraValue14 = value; }

        public double ExtraValue15 { get => extraValue15; set => extraValue15 = value; }

        public double ExtraValue16 { get => extraValue16; set => extraValue16 = value; }

        public double ExtraValue17 { get => extraValue17; set => extraValue17 = value; }

        public double ExtraValue18 { get => extraValue18; set => extraValue18 = value; }

        public double ExtraValue19 { get => extraValue19; set => extraValue19 = value; }

        public double ExtraValue20 { get => extraValue20; set => extraValue20 = value; }

        public double ExtraValue21 { get => extraValue21; set => extraValue21 = value; }

        public double ExtraValue22 { get => extraValue22; set => extraValue22 = value; }

        public double ExtraValue23 { get => extraValue23; set => extraValue23 = value; }

        public double ExtraValue24 { get => extraValue24; set => extraValue24 = value; }

        public double ExtraValue25 { get => extraValue25; set => extraValue25 = value; }

        public double ExtraValue26 { get => extraValue26; set => extraValue26 = value; }

        public double ExtraValue27 { get => extraValue27; set => extraValue27 = value; }

        public double ExtraValue28 { get => extraValue28; set => extraValue28 = value; }

        public double ExtraValue29 { get => extraValue29; set => extraValue29 = value; }

        public double ExtraValue30 { get => extraValue30; set => extraValue30 = value; }

        public double ExtraValue31 { get => extraValue31; set => extraValue31 = value; }

        public double ExtraValue32 { get => extraValue32; set => extraValue32 = value; }

        public double ExtraValue33 { get => extraValue33; set => extraValue33 = value; }

        public double ExtraValue34 { get => extraValue34; set => extraValue34 = value; }

        public double ExtraValue35 { get => extraValue35; set => extraValue35 = value; }

        public double ExtraValue36 { get => extraValue36; set => extraValue36 = value; }

        public double ExtraValue37 { get => extraValue37; set => extraValue37 = value; }

        public double ExtraValue38 { get => extraValue38; set => extraValue38 = value; }

        public double ExtraValue39 { get => extraValue39; set => extraValue39 = value; }

        public double ExtraValue40 { get => extraValue40; set => extraValue40 = value; }

        public double Commission { get => commission; set => commission = value; }

        public double Zone1 { get => zone1; set => zone1 = value; }

        public double Zone2 { get => zone2; set => zone2 = value; }

        public double Zone3 { get => zone3; set => zone3 = value; }

        public double Zone4 { get => zone4; set => zone4 = value; }

        public double Zone5 { get => zone5; set => zone5 = value; }

        public double Zone6 { get => zone6; set => zone6 = value; }

        public double Zone7 { get => zone7; set => zone7 = value; }

        public double Zone8 { get => zone8; set => zone8 = value; }

        public double Traffic { get => traffic; set => traffic = value; }


        public double SellingHours { get => sellingHours; set => sellingHours = value; }

        public double SellingCost { get => sellingCost; set => sellingCost = value; }


        public double NonSellingHours { get => nonSellingHours; set => nonSellingHours = value; }


        public double NonSellingCost { get => nonSellingCost; set => nonSellingCost = value; }

        public double NonProdHours { get => nonProdHours; set => nonProdHours = value; }

        public double NonProdCost { get => nonProdCost; set => nonProdCost = value; }

        public double NonProdPaidHours { get => nonProdPaidHours; set => nonProdPaidHours = value; }

        public double OtherHours { get => otherHours; set => otherHours = value; }

        public double OtherCost { get => otherCost; set => otherCost = value; }

        public double PeopleCount { get => peopleCount; set => peopleCount = value; }

        public double PaidBreakHours { get => paidBreakHours; set => paidBreakHours = value; }

        public double PaidBreakCost { get => paidBreakCost; set => paidBreakCost = value; }

        public double OvertimeHours { get => overtimeHours; set => overtimeHours = value; }

        public double OvertimeCost { get => overtimeCost; set => overtimeCost = value; }

        public double PremiumHours { get => premiumHours; set => premiumHours = value; }

        public double PremiumCost { get => premiumCost; set => premiumCost = value; }

        public double HolidayHours { get => holidayHours; set => holidayHours = value; }

        public double HolidayCost { get => holidayCost; set => holidayCost = value; }

        public double UnpaidBreakHours { get => unpaidBreakHours; set => unpaidBreakHours = value; }

        public int SqFt { get => sqFt; set => sqFt = value; }

        public double SalesTarget { get => salesTarget; set => salesTarget = value; }

        public double SalesTarget2 { get => salesTarget2; set => salesTarget2 = value; }

        public bool IsTerminated { get => isTerminated; set => isTerminated = value; }

        public double Minutes { get => minutes; set => minutes = value; }

        public int ESalesItems { get => eSalesItems; set => eSalesItems = value; }

        public int ESalesTransactions { get => eSalesTransactions; set => eSalesTransactions = value; }

        public double ESales { get => eSales; set => eSales = value; }

        public int ERefundItems { get => eRefundItems; set => eRefundItems = value; }

        public int ERefundTransactions { get => eRefundTransactions; set => eRefundTransactions = value; }

        public double ERefunds { get => eRefunds; set => eRefunds = value; }

        public int ECount1 { get => eCount1; set => eCount1 = value; }

        public int ECount2 { get => eCount2; set => eCount2 = value; }

        public int ECount3 { get => eCount3; set => eCount3 = value; }

        public int ECount4 { get => eCount4; set => eCount4 = value; }

        public int ECount5 { get => eCount5; set => eCount5 = value; }

        public int ECount6 { get => eCount6; set => eCount6 = value; }

        public int ECount7 { get => eCount7; set => eCount7 = value; }

        public int ECount8 { get => eCount8; set => eCount8 = value; }

        public int ECount9 { get => eCount9;  set => eCount9 = value; }

        public int ECount10 { get => eCount10; set => eCount10 = value; }

        public int ECount11 { get => eCount11; set => eCount11 = value; }

        public int ECount12 { get => eCount12; set => eCount12 = value; }

        public int ECount13 { get => eCount13; set => eCount13 = value; }

        public int ECount14 { get => eCount14; set => eCount14 = value; }

        public int ECount15 { get => eCount15; set => eCount15 = value; }

        public int ECount16 { get => eCount16; set => eCount16 = value; }

        public int ECount17 { get => eCount17; set => eCount17 = value; }

        public int ECount18 { get => eCount18; set => eCount18 = value; }

        public int ECount19 { get => eCount19; set => eCount19 = value; }

        public int ECount20 { get => eCount20; set => eCount20 = value; }

        public int ECount21 { get => eCount21; set => eCount21 = value; }

        public int ECount22 { get => eCount22; set => eCount22 = value; }

        public int ECount23 { get => eCount23; set => eCount23 = value; }

        public int ECount24 { get => eCount24; set => eCount24 = value; }

        public int ECount25 { get => eCount25; set => eCount25 = value; }

        public int ECount26 { get => eCount26; set => eCount26 = value; }

        public int ECount27 { get => eCount27; set => eCount27 = value; }

        public int ECount28 { get => eCount28; set => eCount28 = value; }

        public int ECount29 { get => eCount29; set => eCount29 = value; }

        public int ECount30 { get => eCount30; set => eCount30 = value; }

        public int ECount31 { get => eCount31; set => eCount31 = value; }

        public int ECount32 { get => eCount32; set => eCount32 = value; }

        public int ECount33 { get => eCount33; set => eCount33 = value; }

        public int ECount34 { get => eCount34; set => eCount34 = value; }

        public int ECount35 { get => eCount35; set => eCount35 = value; }

        public int ECount36 { get => eCount36; set => eCount36 = value; }

        public int ECount37 { get => eCount37; set => eCount37 = value; }

        public int ECount38 { get => eCount38; set => eCount38 = value; }

        public int ECount39 { get => eCount39; set => eCount39 = value; }

        public int ECount40 { get => eCount40; set => eCount40 = value; }

        public double EValue1 { get => eValue1; set => eValue1 = value; }

        public double EValue2 { get => eValue2;  set => eValue2 = value; }

        public double EValue3 { get => eValue3; set => eValue3 = value; }

        public double EValue4 { get => eValue4; set => eValue4 = value; }

        public double EValue5 { get => eValue5; set => eValue5 = value; }

        public double EValue6 { get => eValue6; set => eValue6 = value; }

        public double EValue7 { get => eValue7; set => eValue7 = value; }

        public double EValue8 { get => eValue8; set => eValue8 = value; }

        public double EValue9 { get => eValue9; set => eValue9 = value; }

        public double EValue10 { get => eValue10; set => eValue10 = value; }

        public double EValue11 { get => eValue11; set => eValue11 = value; }

        public double EValue12 { get => eValue12; set => eValue12 = value; }

        public double EValue13 { get => eValue13; set => eValue13 = value; }

        public double EValue14 { get => eValue14; set => eValue14 = value; }

        public double EValue15 { get => eValue15; set => eValue15 = value; }

        public double EValue16 { get => eValue16; set => eValue16 = value; }

        public double EValue17 { get => eValue17; set => eValue17 = value; }

        public double EValue18 { get => eValue18; set => eValue18 = value; }

        public double EValue19 { get => eValue19; set => eValue19 = value; }

        public double EValue20 { get => eValue20; set => eValue20 = value; }

        public double EValue21 { get => eValue21; set => eValue21 = value; }

        public double EValue22 { get => eValue22; set => eValue22 = value; }

        public double EValue23 { get => eValue23; set => eValue23 = value; }

        public double EValue24 { get => eValue24; set => eValue24 = value; }

        public double EValue25 { get => eValue25; set => eValue25 = value; }

        public double EValue26 { get => eValue26; set => eValue26 = value; }

        public double EValue27 { get => eValue27; set => eValue27 = value; }

        public double EValue28 { get => eValue28; set => eValue28 = value; }

        public double EValue29 { get => eValue29; set => eValue29 = value; }

        public double EValue30 { get => eValue30; set => eValue30 = value; }

        public double EValue31 { get => eValue31; set => eValue31 = value; }

        public double EValue32 { get => eValue32; set => eValue32 = value; }

        public double EValue33 { get => eValue33; set => eValue33 = value; }

        public double EValue34 { get => eValue34; set => eValue34 = value; }

        public double EValue35 { get => eValue35; set => eValue35 = value; }

        public double EValue36 { get => eValue36; set => eValue36 = value; }

        public double EValue37 { get => eValue37; set => eValue37 = value; }

        public double EValue38 { get => eValue38; set => eValue38 = value; }

        public double EValue39 { get => eValue39; set => eValue39 = value; }

        public double EValue40 { get => eValue40; set => eValue40 = value; }

        /// <summary>
        /// No setter in this group clamps its input, so a negative Bounces or an AvgStay of NaN is
        /// kept unchanged; any range rule belongs to the code that fills the instance.
        /// </summary>
        public double CrossStore { get => crossStore; set => crossStore = value; }

        public double Recurrency { get => recurrency; set => recurrency = value; }

        public double NewCustomer { get => newCustomer; set => newCustomer = value; }

        public double LongVisit { get => longVisit; set => longVisit = value; }

        public double Bounces { get => bounces; set => bounces = value; }

        public double PenRate { get => penRate; set => penRate = value; }

        public double PassOpen { get => passOpen; set => passOpen = value; }

        public double AvgStay { get => avgStay; set => avgStay = value; }

        public double ShortVisit { get => shortVisit; set => shortVisit = value; }

        public double AvgPeople { get => avgPeople; set => avgPeople = value; }

        public double MediumVisit { get => mediumVisit; set => mediumVisit = value; }

        /// <summary>
        /// These three setters are the only route for filling the posted hours from outside; the
        /// constructor zeroes them and nothing else in the class writes them.
        /// </summary>
        public double PostedNonSellingHours { get => postedNonSellingHours; set => postedNonSellingHours = value; }

        public double PostedPaidBreakHours { get => postedPaidBreakHours; set => postedPaidBreakHours = value; }

        public double PostedSellingHours { get => postedSellingHours; set => postedSellingHours = value; }

        /// <summary>
        /// The only constructor takes no arguments, so every instance starts from the same values
        /// and real data arrives afterwards through the setters and the LY public fields, or
        /// through an object initializer. No assignment reads another field, so their order inside
        /// the body does not affect the result.
        /// </summary>
        public KPIHelper()
        {
            // Only the two IDs get a non-zero number; these -1 values, the MinValue date and the
            // null calendar parts are the starting values a caller can tell apart from filled
            // ones, whereas a zero in any metric field looks the same before and after a real zero
            // is stored.
            this.storeID = -1;
            this.storeName = null;
            this.locationName = null;
            this.employeeID = -1;
            this.employeeName = null;
            this.date = DateTime.MinValue;
            // Null here is what separates no period given from period 0; reading through
            // GetValueOrDefault, which returns 0 for null, erases that difference.
            this.period = null;
            this.year = null;
            this.week = null;
            this.dayOfWeek = null;
            this.slot = null;
            // Zero is written out for each int and double here and below; for these types an
            // omitted assignment leaves the same 0, so removing a line changes no starting value,
            // and a newly added field without a line still starts at 0 or false.
            this.salesItems = 0;
            this.salesTransactions = 0;
            this.sales = 0;
            this.refundItems = 0;
            this.refundTransactions = 0;
            this.refunds = 0;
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
            this.extraValue1 = 0;
            this.extraValue2 = 0;
            this.extraValue3 = 0;
            this.extraValue4 = 0;
            this.extraValue5 = 0;
            this.extraValue6 = 0;
            this.extraValue7 = 0;
            this.extraValue8 = 0;
            this.extraValue9 = 0;
            this.extraValue10 = 0;
            this.extraValue11 = 0;
            this.extraValue12 = 0;
            this.extraValue13 = 0;
            this.extraValue14 = 0;
            this.extraValue15 = 0;
            this.extraValue16 = 0;
            this.extraValue17 = 0;
            this.extraValue18 = 0;
            this.extraValue19 = 0;
            this.extraValue20 = 0;
            this.extraValue21 = 0;
            this.extraValue22 = 0;
            this.extraValue23 = 0;
            this.extraValue24 = 0;
            this.extraValue25 = 0;
            this.extraValue26 = 0;
            this.extraValue27 = 0;
            this.extraValue28 = 0;
            this.extraValue29 = 0;
            this.extraValue30 = 0;
            this.extraValue31 = 0;
            this.extraValue32 = 0;
            this.extraValue33 = 0;
            this.extraValue34 = 0;
            this.extraValue35 = 0;
            this.extraValue36 = 0;
            this.extraValue37 = 0;
            this.extraValue38 = 0;
            this.extraValue39 = 0;
            this.extraValue40 = 0;
            this.commission = 0;
            // The LY public fields are zeroed in the same order as the private members they mirror
            // are declared, which makes a missed or extra line visible when a numbered slot is
            // added.
            this.LYSalesItems = 0;
            this.LYSalesTransactions = 0;
            this.LYSales = 0;
            this.LYRefundItems = 0;
            this.LYRefundTransactions = 0;
            this.LYRefunds = 0;
            this.LYExtraCount1 = 0;
            this.LYExtraCount2 = 0;
            this.LYExtraCount3 = 0;
            this.LYExtraCount4 = 0;
            this.LYExtraCount5 = 0;
            this.LYExtraCount6 = 0;
            this.LYExtraCount7 = 0;
            this.LYExtraCount8 = 0;
            this.LYExtraCount9 = 0;
            this.LYExtraCount10 = 0;
            this.LYExtraCount11 = 0;
            this.LYExtraCount12 = 0;
            this.LYExtraCount13 = 0;
            this.LYExtraCount14 = 0;
            this.LYExtraCount15 = 0;
            this.LYExtraCount16 = 0;
            this.LYExtraCount17 = 0;
            this.LYExtraCount18 = 0;
            this.LYExtraCount19 = 0;
            this.LYExtraCount20 = 0;
            this.LYExtraCount21 = 0;
            this.LYExtraCount22 = 0;
            this.LYExtraCount23 = 0;
            this.LYExtraCount24 = 0;
            this.LYExtraCount25 = 0;
            this.LYExtraCount26 = 0;
            this.LYExtraCount27 = 0;
            this.LYExtraCount28 = 0;
            this.LYExtraCount29 = 0;
            this.LYExtraCount30 = 0;
            this.LYExtraCount31 = 0;
            this.LYExtraCount32 = 0;
            this.LYExtraCount33 = 0;
            this.LYExtraCount34 = 0;
            this.LYExtraCount35 = 0;
            this.LYExtraCount36 = 0;
            this.LYExtraCount37 = 0;
            this.LYExtraCount38 = 0;
            this.LYExtraCount39 = 0;
            this.LYExtraCount40 = 0;
            this.LYExtraValue1 = 0;
            this.LYExtraValue2 = 0;
            this.LYExtraValue3 = 0;
            this.LYExtraValue4 = 0;
            this.LYExtraValue5 = 0;
            this.LYExtraValue6 = 0;
            this.LYExtraValue7 = 0;
            this.LYExtraValue8 = 0;
            this.LYExtraValue9 = 0;
            this.LYExtraValue10 = 0;
            this.LYExtraValue11 = 0;
            this.LYExtraValue12 = 0;
            this.LYExtraValue13 = 0;
            this.LYExtraValue14 = 0;
            this.LYExtraValue15 = 0;
            this.LYExtraValue16 = 0;
            this.LYExtraValue17 = 0;
            this.LYExtraValue18 = 0;
            this.LYExtraValue19 = 0;
            this.LYExtraValue20 = 0;
            this.LYExtraValue21 = 0;
            this.LYExtraValue22 = 0;
            this.LYExtraValue23 = 0;
            this.LYExtraValue24 = 0;
            this.LYExtraValue25 = 0;
            this.LYExtraValue26 = 0;
            this.LYExtraValue27 = 0;
            this.LYExtraValue28 = 0;
            this.LYExtraValue29 = 0;
            this.LYExtraValue30 = 0;
            this.LYExtraValue31 = 0;
            this.LYExtraValue32 = 0;
            this.LYExtraValue33 = 0;
            this.LYExtraValue34 = 0;
            this.LYExtraValue35 = 0;
            this.LYExtraValue36 = 0;
            this.LYExtraValue37 = 0;
            this.LYExtraValue38 = 0;
            this.LYExtraValue39 = 0;
            this.LYExtraValue40 = 0;
            this.LYCommission = 0;
            this.LYZone1 = 0;
            this.LYZone2 = 0;
            this.LYZone3 = 0;
            this.LYZone4 = 0;
            this.LYZone5 = 0;
            this.LYZone6 = 0;
            this.LYZone7 = 0;
            this.LYZone8 = 0;
            this.LYTraffic = 0;
            this.LYeSalesItems = 0;
            this.LYeSalesTransactions = 0;
            this.LYeSales = 0;

            this.LYeRefundItems = 0;
            this.LYeRefundTransactions = 0;
            this.LYeRefunds = 0;
            this.LYeCount1 = 0;
            this.LYeCount2 = 0;
            this.LYeCount3 = 0;
            this.LYeCount4 = 0;
            this.LYeCount5 = 0;
            this.LYeCount6 = 0;
            this.LYeCount7 = 0;
            this.LYeCount8 = 0;
            this.LYeCount9 = 0;
            this.LYeCount10 = 0;
            this.LYeCount11 = 0;
            this.LYeCount12 = 0;
            this.LYeCount13 = 0;
            this.LYeCount14 = 0;
            this.LYeCount15 = 0;
            this.LYeCount16 = 0;
            this.LYeCount17 = 0;
            this.LYeCount18 = 0;
            this.LYeCount19 = 0;
            this.LYeCount20 = 0;
            this.LYeCount21 = 0;
            this.LYeCount22 = 0;
            this.LYeCount23 = 0;
            this.LYeCount24 = 0;
            this.LYeCount25 = 0;
            this.LYeCount26 = 0;
            this.LYeCount27 = 0;
            this.LYeCount28 = 0;
            this.LYeCount29 = 0;
            this.LYeCount30 = 0;
            this.LYeCount31 = 0;
            this.LYeCount32 = 0;
            this.LYeCount33 = 0;
            this.LYeCount34 = 0;
            this.LYeCount35 = 0;
            this.LYeCount36 = 0;
            this.LYeCount37 = 0;
            this.LYeCount38 = 0;
            this.LYeCount39 = 0;
            this.LYeCount40 = 0;
            this.LYeValue1 = 0;
            this.LYeValue2 = 0;
            this.LYeValue3 = 0;
            this.LYeValue4 = 0;
            this.LYeValue5 = 0;
            this.LYeValue6 = 0;
            this.LYeValue7 = 0;
            this.LYeValue8 = 0;
            this.LYeValue9 = 0;
            this.LYeValue10 = 0;
            this.LYeValue11 = 0;
            this.LYeValue12 = 0;
            this.LYeValue13 = 0;
            this.LYeValue14 = 0;
            this.LYeValue15 = 0;
            this.LYeValue16 = 0;
            this.LYeValue17 = 0;
            this.LYeValue18 = 0;
            this.LYeValue19 = 0;
            this.LYeValue20 = 0;
            this.LYeValue21 = 0;
            this.LYeValue22 = 0;
            this.LYeValue23 = 0;
            this.LYeValue24 = 0;
            this.LYeValue25 = 0;
            this.LYeValue26 = 0;
            this.LYeValue27 = 0;
            this.LYeValue28 = 0;
            this.LYeValue29 = 0;
            this.LYeValue30 = 0;
            this.LYeValue31 = 0;
            this.LYeValue32 = 0;
            this.LYeValue33 = 0;
            this.LYeValue34 = 0;
            this.LYeValue35 = 0;
            this.LYeValue36 = 0;
            this.LYeValue37 = 0;
            this.LYeValue38 = 0;
            this.LYeValue39 = 0;
            this.LYeValue40 = 0;

            // From here the assignments drop the this. prefix; with no parameter or local of the
            // same name in scope, zone1 and this.zone1 are the same field.
            zone1 = 0;
            zone2 = 0;
            zone3 = 0;
            zone4 = 0;
            zone5 = 0;
            zone6 = 0;
            zone7 = 0;
            zone8 = 0;
            traffic = 0;
            // All hour and cost figures start at 0, so a cost-per-hour ratio on an unfilled
            // instance is 0.0 / 0.0, which yields NaN rather than an exception.
            sellingHours = 0;
            sellingCost = 0;
            nonSellingHours = 0;
            nonSellingCost = 0;
            nonProdHours = 0;
            nonProdCost = 0; ;
            nonProdPaidHours = 0;
            otherHours = 0;
            otherCost = 0;
            peopleCount = 0;
            paidBreakHours = 0;
            paidBreakCost = 0;
            unpaidBreakHours = 0;
            overtimeHours = 0;
            overtimeCost = 0;
            premiumHours = 0;
            premiumCost = 0;
            holidayHours = 0;
            holidayCost = 0;
            sqFt = 0;
            salesTarget = 0;
            salesTarget2 = 0;
            // A fresh instance therefore reads as not terminated until a caller sets the flag, the
            // same value default(bool) would give.
            isTerminated = false;
            minutes = 0;
            eSalesItems = 0;
            eSalesTransactions = 0;
            eSales = 0;
            eRefundItems = 0;
            eRefundTransactions = 0;
            eRefunds = 0;
            eCount1 = 0;
            eCount2 = 0;
            eCount3 = 0;
            eCount4 = 0;
            eCount5 = 0;
            eCount6 = 0;
            eCount7 = 0;
            eCount8 = 0;
            eCount9 = 0;
            eCount10 = 0;
            eCount11 = 0;
            eCount12 = 0;
            eCount13 = 0;
            eCount14 = 0;
            eCount15 = 0;
            eCount16 = 0;
            eCount17 = 0;
            eCount18 = 0;
            eCount19 = 0;
            eCount20 = 0;
            eCount21 = 0;
            eCount22 = 0;
            eCount23 = 0;
            eCount24 = 0;
            eCount25 = 0;
            eCount26 = 0;
            eCount27 = 0;
            eCount28 = 0;
            eCount29 = 0;
            eCount30 = 0;
            eCount31 = 0;
            eCount32 = 0;
            eCount33 = 0;
            eCount34 = 0;
            eCount35 = 0;
            eCount36 = 0;
            eCount37 = 0;
            eCount38 = 0;
            eCount39 = 0;
            eCount40 = 0;
            eValue1 = 0;
            eValue2 = 0;
            eValue3 = 0;
            eValue4 = 0;
            eValue5 = 0;
            eValue6 = 0;
            eValue7 = 0;
            eValue8 = 0;
            eValue9 = 0;
            eValue10 = 0;
            eValue11 = 0;
            eValue12 = 0;
            eValue13 = 0;
            eValue14 = 0;
            eValue15 = 0;
            eValue16 = 0;
            eValue17 = 0;
            eValue18 = 0;
            eValue19 = 0;
            eValue20 = 0;
            eValue21 = 0;
            eValue22 = 0;
            eValue23 = 0;
            eValue24 = 0;
            eValue25 = 0;
            eValue26 = 0;
            eValue27 = 0;
            eValue28 = 0;
            eValue29 = 0;
            eValue30 = 0;
            eValue31 = 0;
            eValue32 = 0;
            eValue33 = 0;
            eValue34 = 0;
            eValue35 = 0;
            eValue36 = 0;
            eValue37 = 0;
            eValue38 = 0;
            eValue39 = 0;
            eValue40 = 0;
            // These eleven start at 0, which a reader cannot tell apart from a measured 0 since
            // none of them is nullable.
            crossStore = 0;
            recurrency = 0;
            newCustomer = 0;
            longVisit = 0;
            bounces = 0;
            penRate = 0;
            passOpen = 0;
            avgStay = 0;
            shortVisit = 0;
            avgPeople = 0;
            mediumVisit = 0;
            // The posted hours are the last fields assigned; after this line each field holds its
            // starting value and no further setup remains.
            postedNonSellingHours = 0;
            postedPaidBreakHours = 0;
            postedSellingHours = 0;
        }
    }
}
