namespace DORLALIA.Services.Foundation.AtAGlance
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using DORLALIA.Services.Foundation.Common;
	using T4TS;

	/// <summary>
	/// Recurrence Object
	/// </summary>
	[TypeScriptInterface]
	public class Recurrence
	{
		/// <summary>
		/// Repeating schedule. For Monthly, the values live in Week, Day and Month, where 255 means
		/// not set. For Weekly, they live in RecurrenceDays.
		/// </summary>
		private RecurrenceType recurrenceType;
		private byte? recurrenceWeeks;
		private List<DayOfWeek> recurrenceDays;

		/// <summary>
		///  day or weekday
		/// </summary>
		private byte day;

		/// <summary>
		///  month, used to calculate monthly recurrence
		/// </summary>
		private byte month;

		/// <summary>
		///  week, used to calculate monthly recurrence
		/// </summary>
		private byte week;

		private RecurrenceRange recurrenceRange;

		private int? occurences;

		/// <summary>
		/// Gets or sets the day of the week
		/// </summary>
		public List<DayOfWeek> RecurrenceDays { get => recurrenceDays; set => recurrenceDays = value; }

		/// <summary>
		/// Gets or sets the weeks
		/// </summary>
		public byte? RecurrenceWeeks { get => recurrenceWeeks; set => recurrenceWeeks = value; }

		/// <summary>
		/// Gets or sets the recurrence type
		/// </summary>
		public RecurrenceType RecurrenceType { get => recurrenceType; set => recurrenceType = value; }

		/// <summary>
		/// Gets or sets the day of the month
		/// </summary>
		public byte Day { get => day; set => day = value; }

		/// <summary>
		/// Gets or sets the month of the date
		/// </summary>
		public byte Month { get => month; set => month = value; }

		/// <summary>
		/// Gets or sets the week
		/// </summary>
		public byte Week { get => week; set => week = value; }

		/// <summary>
		/// Gets or sets the Recurrence Range
		/// </summary>
		public RecurrenceRange RecurrenceRange { get => recurrenceRange; set => recurrenceRange = value; }

		/// <summary>
		/// Gets or sets the occurences
		/// </summary>
		public int? Occurences { get => occurences; set => occurences = value; }

		/// <summary>
		/// Constructor
		/// </summary>
		public Recurrence()
		{
			this.recurrenceType = RecurrenceType.None;
			this.recurrenceWeeks = null;
			this.recurrenceDays = new List<DayOfWeek>();
			// 255 is the not-set value for week, day and month. GetRecurrenceDays uses week == 255
			// to choose the two-part monthly form.
			this.week = 255;
			this.day = 255;
			this.month = 255;
			this.recurrenceRange = RecurrenceRange.EndBy;
			this.occurences = null;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="recurrenceType">recurrence type</param>
		/// <param name="recurrenceWeeks">reccurence week</param>
		/// <param name="recurrenceDays">reccurence days, used by weekly and monthly recurrence</param>
		/// <param name="recurrenceRange">recurrence range</param>
		/// <param name="occurences">recurrence occurences</param>
		/// <param name="daysList">recurrence day of week list, only be set for serialization</param>
		public Recurrence(RecurrenceType recurrenceType, byte? recurrenceWeeks, string recurrenceDays, RecurrenceRange recurrenceRange, int? occurences, List<DayOfWeek> daysList = null)
		{
			this.recurrenceType = recurrenceType;
			this.recurrenceWeeks = recurrenceWeeks;

			// When daysList is given, that same list instance is kept, and weekly parsing below
			// appends to it.
			if (daysList != null)
			{
				this.recurrenceDays = daysList;
			}
			else
			{
				this.recurrenceDays = new List<DayOfWeek>();
			}

			// initialize week, day and month
			this.week = 255;
			this.day = 255;
			this.month = 255;

			// Weekly input is a comma list of DayOfWeek numbers (0 = Sunday). For example, "1,3"
			// gives Monday and Wednesday. Entries that are not bytes are skipped, and entries are
			// appended in input order.
			if (recurrenceType == RecurrenceType.Weekly)
			{
				if (!string.IsNullOrEmpty(recurrenceDays))
				{
					string[] splitter = { "," };

					string[] recurrenceDaysArray = recurrenceDays.Split(splitter, StringSplitOptions.RemoveEmptyEntries);

					byte recurrenceDay;
					foreach (string recurrenceDayString in recurrenceDaysArray)
					{
						if (byte.TryParse(recurrenceDayString, out recurrenceDay))
						{
							this.recurrenceDays.Add((DayOfWeek)recurrenceDay);
						}
					}
				}
			}
			else if (recurrenceType == RecurrenceType.Monthly)
			{
				string[] splitter = { "," };

				// StringSplitOptions.None is used, so empty parts still count toward the length
				// checked below.
				string[] recurrenceDaysArray = recurrenceDays.Split(splitter, StringSplitOptions.None);

				// Two parts mean day,month with no week, and three parts mean week,day,month. Any
				// other count leaves all three at 255.
				if (recurrenceDaysArray.Length == 2)
				{
					this.week = 255;
					this.day = Convert.ToByte(recurrenceDaysArray[0]);
					this.month = Convert.ToByte(recurrenceDaysArray[1]);
				}
				else if (recurrenceDaysArray.Length == 3)
				{
					this.week = Convert.ToByte(recurrenceDaysArray[0]);
					this.day = Convert.ToByte(recurrenceDaysArray[1]);
					this.month = Convert.ToByte(recurrenceDaysArray[2]);
				}
			}

			this.recurrenceRange = recurrenceRange;
			this.occurences = occurences;
		}

		/// <summary>
		/// Create a string of the recurrence days
		/// </summary>
		/// <returns>string of the RecurrenceDays</returns>
		public string GetRecurrenceDays()
		{
			StringBuilder stringBuilder = new StringBuilder();

			// Builds the same string format the constructor parses, so the two must change
			// together.
			if (this.recurrenceType == RecurrenceType.Weekly)
			{
				foreach (DayOfWeek recurrenceDay in this.recurrenceDays)
				{
					stringBuilder.Append((byte)recurrenceDay);
					stringBuilder.Append(",");
				}

				string recurrenceDaysString = stringBuilder.ToString();

				// A weekly recurrence with no days returns null, not an empty string.
				if (!string.IsNullOrEmpty(recurrenceDaysString) && recurrenceDaysString.EndsWith(","))
				{
					return recurrenceDaysString.Substring(0, recurrenceDaysString.Length - 1);
				}

				return null;
			}
			else if (this.recurrenceType == RecurrenceType.Monthly)
			{
				// For example, a week of 255 with day 11 and month 3 gives "11,3".
				string days = string.Empty;

				// Really a month/day based monthly
				if (this.week == 255)
				{
					// ie., March 11 (day,month)
					days = this.day + "," + this.month;
				}
				else
				{
					// ie. Monthly 2nd Thurs Day of the month is June ((week,day,month) = (2,4,6))
					days = this.week + "," + this.day + "," + this.month;
				}

				return days;
			}

			// Types other than Weekly and Monthly have no day string.
			return null;
		}
	}
}
