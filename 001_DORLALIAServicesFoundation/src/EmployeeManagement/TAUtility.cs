/*
 * Reconciles time-and-attendance (TA) records with a weekly schedule and writes the results back.
 * Process groups TA items into shifts: each Type 0 item heads a shift, and the Type 1–4 items with
 * the same employee, date and Num join it. Process also splits the scheduled TA activities of each
 * processed day into per-employee runs and hands both, with the clock punches, to
 * TAViewModel.Generate before it filters the view models and picks one. UpdateSchedule writes the
 * edited view models into the Schedule's seven day lists through AddToSchedule, RemoveFromSchedule
 * and CleanOverlaps. ProcessTAItems and GetTAXml turn the same edits into TA items and then into
 * an XML string. Process sets the static TAViewModel.Activities, SystemOptions and
 * EmployeeStatuses, which CleanChangedToNotTA and IsAutoReconcile read, so those values must be
 * set before either of them runs.
 */
using DORLALIA.Services.Foundation.Common;
using System;
using System.Linq;
using System.Collections.Generic;
using DORLALIA.Services.Foundation;
using DORLALIA.Client.Scheduling.Classes;
using System.Text;
using System.Collections.ObjectModel;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    /// <summary>
    /// Stateless static helpers. The only shared state they touch is the static
    /// TAViewModel.Activities, SystemOptions and EmployeeStatuses, plus the lists and Schedule
    /// passed in, which several methods change in place.
    /// </summary>
    public static class TAUtility
    {
        #region ModifiedByProcess
        /// <summary>
        /// Builds the TA view models for one schedule week and returns one of them. The full list
        /// comes back through taViewModels and the exception list through taExceptionViewModels.
        /// The result is the first view model, or the first exception when exceptionsOnly is set,
        /// optionally narrowed to the employee whose EmployeeNumber matches. It can be null.
        /// </summary>
        public static TAViewModel Process(List<TAItem> tAItems, List<DORLALIA.Services.Foundation.Base.Fiscal.FiscalWeek> fiscalWeeksForScheduler, List<Activity> activities, Schedule schedule, DORLALIA.Services.Foundation.Base.Options.SystemOptions systemOptions, ref List<TAViewModel> taViewModels, ref List<TAViewModel> taExceptionViewModels, List<ClockInOut> clockInOuts, List<Employee> employees, string employeeNumber, bool exceptionsOnly,
            bool addNameAndNumber, bool WeekEndingDateTALocked, bool WeekStartingDateTALocked, DateTime WeekStartPayPeriodEndDate, List<EmployeeStatus> employeeStatuses, DORLALIA.Services.Foundation.Base.Estate.Zone zone)
        {
            // Holds the single view model returned at the end. It is assigned on every branch of
            // the final selection.
            TAViewModel sft;
            // These statics must be assigned before CleanChangedToNotTA runs, because it looks up
            // IsInTA through TAViewModel.Activities.
            TAViewModel.Activities = activities;
            TAViewModel.SystemOptions = systemOptions;
            TAViewModel.EmployeeStatuses = employeeStatuses;
            // Maps each processed date to its scheduled shifts. Each shift is a run of
            // back-to-back TA activities for one employee.
            Dictionary<DateTime, List<List<EmployeeActivity>>> eaAndBreaks = new Dictionary<DateTime, List<List<EmployeeActivity>>>();
            List<List<TAItem>> tarShifts = new List<List<TAItem>>();
            // This starting value is not read. The per-date loop resets curEmp to int.MinValue
            // before use.
            int curEmp = -1;

            // Runs before the grouping below, so a TA shift whose window holds only non-TA
            // scheduled activities, and its two punches, never reach Generate.
            CleanChangedToNotTA(tAItems, clockInOuts, schedule, activities);

            // Each Type 0 item starts a shift list. Items with the same EmployeeID, Date and Num
            // and a Type of 1 to 4 are appended. For example, employee 5's header with Num 1
            // collects that day's Num 1 breaks and absences.
            tAItems.Where(ta => ta.Type == 0).ToList().ForEach(delegate (TAItem ta)
            {
                List<TAItem> shift = new List<TAItem>();
                shift.Add(ta);
                // The items are sorted by break number, so later steps see the breaks in order.
                shift.AddRange(tAItems.Where(tb => (tb.EmployeeID == ta.EmployeeID && tb.Date == ta.Date && tb.Num == ta.Num && (tb.Type == 1 || tb.Type == 2 || tb.Type == 3 || tb.Type == 4))).OrderBy(tb => tb.BreakNum));
                tarShifts.Add(shift);
            });

            List<DateTime> datesToProcess = new List<DateTime>();
            // First throws InvalidOperationException if no fiscal week in the list contains
            // today's date.
            DateTime currentWeekStartDate = fiscalWeeksForScheduler.First(fw => fw.WeekStartingDate <= DateTime.Today && DateTime.Today <= fw.WeekEndingDate).WeekStartingDate;
            List<int> breaks;
            // Collects the activity IDs that count as breaks when runs are judged. When paid
            // breaks are treated as regular activity, only "UB" counts, so a run made of paid
            // breaks alone is still kept.
            if (systemOptions.TreatPaidBreakAsRegularActivity)
            {
                breaks = activities.Where(a => a.Code == "UB").Select(a => a.ActivityID).ToList();
            }
            else
            {
                breaks = activities.Where(a => a.Code == "PB" || a.Code == "UB").Select(a => a.ActivityID).ToList();
            }
            // For the current week, the dates run from the week start up to yesterday, and today
            // is left out. For example, a week starting Monday processed on Thursday gives Monday,
            // Tuesday and Wednesday. A past week gives all seven days. A later week gives none, so
            // eaAndBreaks stays empty.
            if (schedule.Date == currentWeekStartDate)
            {
                for (DateTime day = schedule.Date; day < DateTime.Today; day = day.AddDays(1))
                {
                    datesToProcess.Add(day);
                }
            }
            else if (schedule.Date < currentWeekStartDate)
            {
                for (int i = 0; i < 7; i++)
                {
                    datesToProcess.Add(schedule.Date.AddDays(i));
                }
            }

            foreach (DateTime date in datesToProcess)
            {
                // Schedule.Days is indexed by DayOfWeek, so Sunday is 0 and Saturday is 6.
                List<EmployeeActivity> scheduleDay = schedule.Days[(int)date.DayOfWeek];
                // Reset for each date so that the first activity of the day always opens a new
                // run.
                curEmp = int.MinValue;
                List<List<EmployeeActivity>> shifts = new List<List<EmployeeActivity>>();
                List<EmployeeActivity> tempEAandBreaks = null;
                // Walks the day's activities ordered by employee and then start time. Only
                // activities whose Activity has IsInTA are kept. activities.First throws if an
                // activity ID is not in the list.
                foreach (EmployeeActivity ea in scheduleDay.OrderBy(da => da.EmployeeID).ThenBy(da => da.Start).Where(da => activities.First(act => act.ActivityID == da.ActivityID).IsInTA))
                {
                    // Opens a new run when the employee changes or when there is a gap. For
                    // example, 08:00–12:00 followed by 12:00–12:30 stays in one run, while
                    // 08:00–12:00 followed by 12:30–16:00 starts a second. On a new employee the
                    // || short-circuits, so Last() is not called on the first iteration.
                    if (curEmp != ea.EmployeeID || ((tempEAandBreaks.Last()) != null && tempEAandBreaks.Last().End != ea.Start))
                    {
                        if (tempEAandBreaks != null)
                        {
                            // A finished run is kept only if it holds at least one non-break
                            // activity. A run made only of breaks is dropped.
                            if (tempEAandBreaks.Any(a => !breaks.Contains(a.ActivityID)))
                            {
                                shifts.Add(tempEAandBreaks);

                            }
                        }
                        tempEAandBreaks = new List<EmployeeActivity>();
                    }
                    
                    if (tempEAandBreaks != null)
                    {
                        tempEAandBreaks.Add(ea);
                    }

                    curEmp = ea.EmployeeID;

                }
                
                // Flushes the last run of the day, which the loop itself never closes.
                if (tempEAandBreaks != null)
                {
                    if (tempEAandBreaks.Any(ea => !breaks.Contains(ea.ActivityID)))
                    {
                        shifts.Add(tempEAandBreaks);
                    }
                }
                // Each processed date appears once, so Add never meets a duplicate key. A date
                // with no runs still gets an empty list.
                eaAndBreaks.Add(date, shifts);
            }
            // Replaces the caller's list through the ref parameter. Every filter below works on
            // this new list.
            taViewModels = TAViewModel.Generate(clockInOuts, tarShifts, eaAndBreaks, employees, addNameAndNumber, zone, schedule);

            // With either previous-day lock mode, view models for today and later are dropped.
            if (systemOptions.TAScheduleLockDay == ScheduleLockDay.PreviousDay || systemOptions.TAScheduleLockDay == ScheduleLockDay.PreviousDayChangeOnly)
                taViewModels = taViewModels.Where(ta => ta.Date < DateTime.Today).ToList();
            // When only the week's starting part is locked, the week crosses a pay-period end.
            // Only dates after WeekStartPayPeriodEndDate are kept. They are sorted by date,
            // employee first name, last name and DateTime. employees.First throws for an unknown
            // EmployeeID.
            if (!WeekEndingDateTALocked && WeekStartingDateTALocked)
            {
                taViewModels = taViewModels.Where(item => item.Date > WeekStartPayPeriodEndDate).OrderBy(item => item.Date).ThenBy(item => employees.First(emp => emp.EmployeeID == item.EmployeeID).FirstName).ThenBy(item => employees.First(emp => emp.EmployeeID == item.EmployeeID).LastName).ThenBy(item => item.DateTime).ToList();
            }
            // An exception is a view model flagged IsException whose employee is not
            // auto-reconciled. employees.First throws if the employee is not in the list.
            taExceptionViewModels = taViewModels.Where(ta => ta.IsException && IsAutoReconcile(employees.First(e => e.EmployeeID == ta.EmployeeID), employeeStatuses, zone) == false).ToList();
            foreach (TAViewModel taViewModel in taViewModels)
            {
                taViewModel.IsInDisputes = taViewModel.IsDisputed;
            }
            foreach (TAViewModel taViewModel in taViewModels)
            {
                // Marks the view models that ended up in the exception list, matched with
                // List.Contains.
                taViewModel.IsInExceptions = taExceptionViewModels.Contains(taViewModel);
            }
            if (string.IsNullOrEmpty(employeeNumber))
            {
                if (exceptionsOnly)
                {
                    sft = taExceptionViewModels.FirstOrDefault();
                }
                else
                {
                    sft = taViewModels.FirstOrDefault();
                }
            }
            else
            {
                // An unknown employee number leaves employeeID at int.MinValue. The FirstOrDefault
                // calls below then match only a view model that carries that ID, so the result is
                // normally null.
                Employee emp = employees.FirstOrDefault(e => e.EmployeeNumber == employeeNumber);
                int employeeID = int.MinValue;
                if (emp != null)
                {
                    employeeID = emp.EmployeeID;
                }
                if (exceptionsOnly)
                {
                    sft = taExceptionViewModels.FirstOrDefault(vm => vm.EmployeeID == employeeID);
                }
                else
                {
                    sft = taViewModels.FirstOrDefault(vm => vm.EmployeeID == employeeID);
                }
            }

            return sft;
        }

        /// <summary>
        /// Finds TA shifts whose Start–End window covers scheduled activities that are all outside
        /// TA, and removes them. It removes the header item from tAItems and the header's start and
        /// end punches from clockInOuts, and it changes both lists in place. The shift's break and
        /// absence items stay in tAItems but no longer have a header to be grouped under.
        /// </summary>
        private static void CleanChangedToNotTA(List<TAItem> tAItems, List<ClockInOut> clockInOuts, Schedule schedule, List<Activity> activities)
        {
            List<List<TAItem>> tarShifts = new List<List<TAItem>>();
            // Groups items exactly as Process does: one list per Type 0 header, holding the
            // matching Type 1–4 items.
            tAItems.Where(ta => ta.Type == 0).ToList().ForEach(delegate (TAItem ta)
            {
                List<TAItem> shift = new List<TAItem>();
                shift.Add(ta);
                shift.AddRange(tAItems.Where(tb => (tb.EmployeeID == ta.EmployeeID && tb.Date == ta.Date && tb.Num == ta.Num && (tb.Type == 1 || tb.Type == 2 || tb.Type == 3 || tb.Type == 4))).OrderBy(tb => ta.BreakNum));
                tarShifts.Add(shift);
            });

            foreach (List<TAItem> shift in tarShifts)
            {
                TAItem taShiftItem = shift.First(t => t.Type == 0);
                int dayOfWeek = (int)taShiftItem.Date.DayOfWeek;
                // Start and End are minutes from midnight, and only shifts with both are checked.
                if (taShiftItem.Start != null)
                {
                    if (taShiftItem.End != null)
                    {
                        // Picks this employee's activities that lie fully inside the window.
                        // TotalMinutes is rounded to a whole minute by Convert.ToInt16. For
                        // example, a 480–1020 shift (08:00–17:00) picks an activity from 540 to
                        // 720 but not one from 450 to 600.
                        List<EmployeeActivity> eas = schedule.Days[dayOfWeek].Where(
                            ea => (ea.EmployeeID == taShiftItem.EmployeeID)
                                &&
                                (Convert.ToInt16(ea.Start.TotalMinutes) >= taShiftItem.Start.Value)
                                &&
                                (Convert.ToInt16(ea.End.TotalMinutes) <= taShiftItem.End.Value)).ToList();
                        // With no scheduled activity inside the window, the shift is kept.
                        if (eas != null && eas.Count() > 0)
                        {
                            // Removes the shift only when every activity in the window has IsInTA
                            // false. Activities.First throws for an unknown activity ID.
                            if (!eas.Any(activity => TAViewModel.Activities.First(a => a.ActivityID == activity.ActivityID).IsInTA))
                            {
                                // tarShifts is a separate list, so removing from tAItems here does
                                // not break the loop over tarShifts.
                                tAItems.Remove(taShiftItem);
                                if (taShiftItem.StartClockID != null)
                                {
                                    var cio = clockInOuts.FirstOrDefault(c => c.ClockInOutID == taShiftItem.StartClockID.Value);
                                    if (cio != null)
                                        clockInOuts.Remove(cio);
                                }
                                if (taShiftItem.EndClockID != null)
                                {
                                    var cio = clockInOuts.FirstOrDefault(c => c.ClockInOutID == taShiftItem.EndClockID.Value);
                                    if (cio != null)
                                        clockInOuts.Remove(cio);
                                }
                            }

                        }

                    }
                }
            }
        }

        /// <summary>
        /// When the zone's flag is true, the result is the AutoReconcile value of the employee's
        /// status, and First throws if the status ID is not found. Otherwise the employee
        /// auto-reconciles when SecurityLevel is at least the static SystemOptions minimum. For
        /// example, level 5 against a minimum of 3 gives true.
        /// </summary>
        public static bool IsAutoReconcile(Employee employee, List<EmployeeStatus> employeeStatuses, DORLALIA.Services.Foundation.Base.Estate.Zone zone)
        {
            if (zone.TAUseEmployeeStatusForAutoReconciliation == true)
            {
                return employeeStatuses.First(es => es.EmployeeStatusID == employee.EmployeeStatusID).AutoReconcile;
            }
            else
            {
                return employee.SecurityLevel >= TAViewModel.SystemOptions.MinSecurityLevelForAutoReconciliation;
            }
        }

        /// <summary>
        /// Writes the edited TA view models back into the schedule's day lists, one shift at a
        /// time. Each shift takes one path: reallocation, skip, activity replacement, removal,
        /// zero-length removal, rebuild from scratch, or clipping and patching the scheduled shift.
        /// A failure in one shift is recorded and the rest still run. All times are then rounded to
        /// whole minutes, and the recorded messages are thrown together. The method returns true
        /// only when no shift failed.
        /// </summary>
        public static bool UpdateSchedule(List<Activity> Activities, List<TAViewModel> taViewModels, Schedule schedule, DORLALIA.Services.Foundation.Base.Options.SystemOptions systemOptions, ObservableCollection<Employee> employees, int RemoveShiftActivityID, List<EmployeeStatus> employeeStatuses, DORLALIA.Services.Foundation.Base.Estate.Zone zone)
        {
            int wrkActivity;
            int paidBreakActivity;
            int unpaidBreakActivity;
            // Resolves the "Clock", "PB" and "UB" activity IDs. A missing code makes First throw,
            // and that error is wrapped in the message below.
            try
            {
                wrkActivity = Activities.First(a => a.Code == "Clock").ActivityID;
                paidBreakActivity = Activities.First(a => a.Code == "PB").ActivityID;
                // -1 marks paid breaks as regular activity. Every place that builds a break turns
                // -1 into the unpaid break ID.
                if (systemOptions.TreatPaidBreakAsRegularActivity)
                    paidBreakActivity = -1;
                unpaidBreakActivity = Activities.First(a => a.Code == "UB").ActivityID;
            }
            catch (Exception ex)
            {
                throw new Exception("A clock activity is missing", ex);
            }
            
            // Stays null until a shift fails. Each failure adds its message and a newline.
            string exceptions = null;

            List<TAViewModel> viewModels = new List<TAViewModel>();

            // Flattens each view model with its second and third shifts, if any, into one list.
            taViewModels.ForEach(vm =>
            {
                var list = new List<TAViewModel>();
                list.Add(vm);
                if (vm.SecondShift != null)
                {
                    list.Add(vm.SecondShift);
                }
                if (vm.ThirdShift != null)
                {
                    list.Add(vm.ThirdShift);
                }
                // Sort key 0 goes to shifts that are replaced or removed by an activity without
                // punches, and to shifts whose header is 0–0. Key 1 goes to all others. OrderBy is
                // stable, so within each group equal keys keep the first, second, third order.
                // This places such shifts ahead of the others of the same view model. The ternary
                // binds looser than ||, so the whole OR chain is the condition.
                list = list.OrderBy(sft => (sft.Start != null && sft.ScheduledStart != null && (sft.ActivityID != null && ((sft.CioShift == null || sft.CioShift.Count == 0))) || (sft.ScheduledStart != null && sft.ActivityID != null && sft.ActivityID == RemoveShiftActivityID && ((sft.CioShift == null || sft.CioShift.Count == 0))) || (sft.TaShift.First(ta => ta.Type == 0).Start == 0 && sft.TaShift.First(ta => ta.Type == 0).End == 0) ? 0 : 1)).ToList();
                viewModels.AddRange(list);
            });

            foreach (TAViewModel vmShift in viewModels)
            {
                try
                {
                    // A reallocated shift swaps its scheduled activities for ReallocatedShift. It
                    // then drops zero-length activities on that day, cleans overlaps and skips
                    // every other step.
                    if (vmShift.IsReallocated == true)
                    {
                        RemoveFromSchedule(vmShift.ScheduledShift, vmShift.Date, schedule);
                        vmShift.ReallocatedShift.ForEach(ea => AddToSchedule(ea, vmShift.Date, schedule));
                        RemoveFromSchedule(schedule.Days[(int)vmShift.Date.DayOfWeek].Where(ea => ea.Start == ea.End).ToList(), vmShift.Date, schedule);
                        CleanOverlaps(schedule);
                        continue;
                    }
                    // A shift that has times and a schedule but no punches is left alone when its
                    // employee auto-reconciles.
                    if (vmShift.Start != null && vmShift.End != null && vmShift.ScheduledShift != null && vmShift.ScheduledShift.Count > 0)
                    {
                        if (vmShift.CioShift == null || vmShift.CioShift.Count == 0)
                        {
                            Employee emp = employees.First(employee => employee.EmployeeID == vmShift.EmployeeID);

                            if (IsAutoReconcile(emp, employeeStatuses, zone))
                                continue;
                        }
                    }
                    // Clears this employee's non-TA activities out of the worked window. Those
                    // wholly inside it, and not part of the scheduled shift, are removed. The
                    // first one that straddles Start or End is trimmed at that edge. For example,
                    // with a window of 540–1020, a non-TA meeting from 500 to 600 is cut to
                    // 500–540.
                    if (vmShift.Start != null && vmShift.End != null)
                    {
                        RemoveFromSchedule(schedule.Days[(int)vmShift.Date.DayOfWeek]
                            .Where(ea => ea.EmployeeID == vmShift.EmployeeID &&
                                            (!Activities.First(a => a.ActivityID == ea.ActivityID).IsInTA) &&
                                            (vmShift.ScheduledShift == null || !vmShift.ScheduledShift.Contains(ea)) &&
                                            (ea.Start.TotalMinutes >= vmShift.Start.Value &&
                                            ea.End.TotalMinutes <= vmShift.End.Value)).ToList(),
                                    vmShift.Date, schedule);

                        EmployeeActivity cutAtEnds = schedule.Days[(int)vmShift.Date.DayOfWeek]
                            .FirstOrDefault(ea => ea.EmployeeID == vmShift.EmployeeID &&
                                                    (!Activities.First(a => a.ActivityID == ea.ActivityID).IsInTA) &&
                                                    (ea.Start.TotalMinutes < vmShift.Start.Value) &&
                                                    (ea.End.TotalMinutes > vmShift.Start.Value));

                        if (cutAtEnds != null)
                        {
                            // TimeSpan(hours, minutes, seconds) accepts minutes above 59 and
                            // carries them into hours. For example, 540 becomes 09:00:00.
                            cutAtEnds.End = new TimeSpan(0, (int)vmShift.Start.Value, 0);
                        }

                        cutAtEnds = schedule.Days[(int)vmShift.Date.DayOfWeek]
                            .FirstOrDefault(ea => ea.EmployeeID == vmShift.EmployeeID &&
                                                    (!Activities.First(a => a.ActivityID == ea.ActivityID).IsInTA) &&
                                                    (ea.Start.TotalMinutes < vmShift.End.Value) &&
                                                    (ea.End.TotalMinutes > vmShift.End.Value));

                        if (cutAtEnds != null)
                        {
                            cutAtEnds.Start = new TimeSpan(0, (int)vmShift.End.Value, 0);
                        }

                    }


                    // Marks a break problem when a view-model break has no TA break item (Type
                    // 1–3) with its index as BreakNum. It is also marked when the break has both
                    // times and that item is new or edited (ChangeType 1 or 2).
                    Boolean isBreakException = false;
                    for (int i = 0; i < vmShift.Breaks.Count; i++)
                    {
                        TAItem taBreak = vmShift.TaShift.FirstOrDefault(ta => ta.BreakNum == i && (ta.Type == 1 || ta.Type == 2 || ta.Type == 3));
                        if (taBreak == null)
                        {
                            isBreakException = true;
                            break;
                        }
                        if (vmShift.Breaks[i].Start != null && vmShift.Breaks[i].End != null && (taBreak.ChangeType == 1 || taBreak.ChangeType == 2))
                        {
                            isBreakException = true;
                            break;
                        }
                    }

                    // The same check for absent parts, matched to Type 4 items by BreakNum.
                    Boolean isAbsenceException = false;
                    for (int i = 0; i < vmShift.AbsentParts.Count; i++)
                    {
                        TAItem taAbsence = vmShift.TaShift.FirstOrDefault(ta => ta.BreakNum == i && ta.Type == 4);
                        if (taAbsence == null)
                        {
                            isAbsenceException = true;
                            break;
                        }
                        if (vmShift.AbsentParts[i].Start != null && vmShift.AbsentParts[i].End != null && (taAbsence.ChangeType == 1 || taAbsence.ChangeType == 2))
                        {
                            isAbsenceException = true;
                            break;
                        }
                    }

                    // Skips a shift that needs no change: no punches, start and end equal to the
                    // first scheduled start and last scheduled end, no activity override, and no
                    // break or absence problem. For example, scheduled 480–1020 with recorded
                    // 480–1020 is skipped.
                    if (vmShift.Start != null && vmShift.End != null && vmShift.ScheduledShift != null && vmShift.ScheduledShift.Count > 0)
                    {
                        if ((vmShift.CioShift == null || vmShift.CioShift.Count == 0) 
                            && Convert.ToInt16(vmShift.Start.Value) == Convert.ToInt16(vmShift.ScheduledShift.First().Start.TotalMinutes)
                            && Convert.ToInt16(vmShift.End.Value) == Convert.ToInt16(vmShift.ScheduledShift.Last().End.TotalMinutes)
                            && vmShift.ActivityID == null
                            && !isBreakException 
                            && !isAbsenceException
                            )
                            continue;
                    }

                    // An activity override without punches replaces the whole scheduled shift with
                    // one activity from Start to End. The remove-shift activity only deletes the
                    // shift.
                    if (vmShift.Start != null && vmShift.ScheduledStart != null && vmShift.ActivityID != null && (vmShift.CioShift == null || vmShift.CioShift.Count == 0))
                    {
                        RemoveFromSchedule(vmShift.ScheduledShift, vmShift.Date, schedule);
                        if (vmShift.ActivityID.Value != RemoveShiftActivityID)
                        {
                            EmployeeActivity shiftEmpAct = new EmployeeActivity();
                            shiftEmpAct.ActivityID = vmShift.ActivityID.Value;
                            shiftEmpAct.EmployeeID = vmShift.EmployeeID;
                            shiftEmpAct.Start = new TimeSpan(0, (int)vmShift.Start.Value, 0);
                            shiftEmpAct.End = new TimeSpan(0, (int)vmShift.End.Value, 0);
                            AddToSchedule(shiftEmpAct, vmShift.Date, schedule);
                        }
                        continue;
                    }
                    else
                    {
                        // The remove-shift activity without a recorded start removes the scheduled
                        // shift.
                        if (vmShift.ScheduledStart != null && vmShift.ActivityID != null && vmShift.ActivityID == RemoveShiftActivityID && (vmShift.CioShift == null || vmShift.CioShift.Count == 0))
                        {
                            RemoveFromSchedule(vmShift.ScheduledShift, vmShift.Date, schedule);
                            if (vmShift.ActivityID.Value != RemoveShiftActivityID)
                            {
                                EmployeeActivity shiftEmpAct = new EmployeeActivity();
                                shiftEmpAct.ActivityID = vmShift.ActivityID.Value;
                                shiftEmpAct.EmployeeID = vmShift.EmployeeID;
                                shiftEmpAct.Start = new TimeSpan(0, (int)vmShift.Start.Value, 0);
                                shiftEmpAct.End = new TimeSpan(0, (int)vmShift.End.Value, 0);
                                AddToSchedule(shiftEmpAct, vmShift.Date, schedule);
                            }
                            continue;
                        }
                        else
                        {
                            // First throws when the shift has no header item. The message lands in
                            // the exceptions text.
                            TAItem taShiftItem = vmShift.TaShift.First(ta => ta.Type == 0);

                            List<TAItem> taBreaks = vmShift.TaShift.Where(ta => ta.Type == 1 || ta.Type == 2 || ta.Type == 3).ToList();
                            List<TAItem> taAbsences = vmShift.TaShift.Where(ta => ta.Type == 4).ToList();

                            // Becomes true if the header, any break or any absence item is new or
                            // edited. Without that, the shift is skipped further down.
                            Boolean isOtherExceptions = false;
                            if (taShiftItem.ChangeType == 1 || taShiftItem.ChangeType == 2)
                            {
                                isOtherExceptions = true;
                            }
                            // A header missing either time leaves the schedule unchanged for this
                            // shift.
                            if (taShiftItem.Start == null || taShiftItem.End == null)
                            {
                                continue;
                            }
                            // A zero-length header means the shift was not worked. With a
                            // schedule, the scheduled shift is removed and the scheduled start and
                            // end on the header and on each break are negated, or set to 0 if
                            // null. For example, 480 becomes -480. Without a schedule, they are
                            // all set to 0.
                            if (taShiftItem.Start == taShiftItem.End)
                            {
                                if (vmShift.ScheduledShift != null && vmShift.ScheduledShift.Count > 0)
                                {
                                    RemoveFromSchedule(vmShift.ScheduledShift, vmShift.Date, schedule);
                                    if (taShiftItem.ScheduledStart != null)
                                        taShiftItem.ScheduledStart *= -1;
                                    else
                                        taShiftItem.ScheduledStart = 0;

                                    if (taShiftItem.ScheduledEnd != null)
                                        taShiftItem.ScheduledEnd *= -1;
                                    else
                                        taShiftItem.ScheduledEnd = 0;

                                    vmShift.Breaks.ForEach(brk =>
                                    {
                                        if (brk.ScheduledStart != null)
                                            brk.ScheduledStart *= -1;
                                        else
                                            brk.ScheduledStart = 0;

                                        if (brk.ScheduledEnd != null)
                                            brk.ScheduledEnd *= -1;
                                        else
                                            brk.ScheduledEnd = 0;
                                    });
                                }
                                else
                                {
                                    taShiftItem.ScheduledStart = 0;
                                    taShiftItem.ScheduledEnd = 0;
                                    vmShift.Breaks.ForEach(brk =>
                                    {
                                        brk.ScheduledStart = 0;
                                        brk.ScheduledEnd = 0;
                                    });
                                }
                                continue;
                            }
                            // Any break item missing a time, or of Type 3, stops the rewrite for
                            // this shift. Every break and absence is still checked for edits while
                            // looping.
                            bool allActivitiesAreInTA = true;
                            foreach (TAItem ta in taBreaks)
                            {
                                if (ta.Start != null && ta.End != null && ta.Type != 3)
                                {
                                }
                                else
                                {
                                    allActivitiesAreInTA = false;
                                }
                                if (ta.ChangeType == 1 || ta.ChangeType == 2)
                                {
                                    isOtherExceptions = true;
                                }
                            }
                            if (!allActivitiesAreInTA)
                            {
                                continue;
                            }
                            bool allAbsencesAreInTA = true;
                            foreach (TAItem ta in taAbsences)
                            {
                                if (ta.Start != null && ta.End != null)
                                {
                                }
                                else
                                {
                                    allAbsencesAreInTA = false;
                                }
                                if (ta.ChangeType == 1 || ta.ChangeType == 2)
                                {
                                    isOtherExceptions = true;
                                }
                            }
                            if (!allAbsencesAreInTA)
                            {
                                continue;
                            }
                            // Nothing new or edited in the header, breaks or absences, so the
                            // schedule is left as it is.
                            if (!isOtherExceptions)
                            {
                                continue;
                            }
                            // No schedule, or only an "ONCALL" activity, builds the shift from
                            // scratch. The on-call activity is removed first.
                            if (vmShift.ScheduledShift == null
                                || vmShift.ScheduledShift.Count == 0
                                || (vmShift.ScheduledShift != null && vmShift.ScheduledShift.Count == 1 && Activities.First(a => a.ActivityID == vmShift.ScheduledShift[0].ActivityID).Code == "ONCALL"))
                            {
                                // The on-call activity is removed. When there is an override and
                                // at least one punch, the override is copied onto the first punch.
                                if ((vmShift.ScheduledShift != null && vmShift.ScheduledShift.Count == 1 && Activities.First(a => a.ActivityID == vmShift.ScheduledShift[0].ActivityID).Code.ToUpper() == ("ONCALL")))
                                {
                                    RemoveFromSchedule(vmShift.ScheduledShift, vmShift.Date, schedule);
                                    if (vmShift.ActivityID != null && vmShift.CioShift != null && vmShift.CioShift.Count > 0)
                                        vmShift.CioShift[0].ActivityID = vmShift.ActivityID.Value;
                                }


                                // Builds the work segments between breaks as paired starts and
                                // ends. For example, a shift from 480 to 1020 with a break from
                                // 720 to 750 gives starts [480, 750] and ends [720, 1020], so work
                                // runs 480–720 and 750–1020. The pairing relies on the breaks
                                // coming in time order without overlaps.
                                List<TimeSpan> starts = new List<TimeSpan>();
                                List<TimeSpan> ends = new List<TimeSpan>();
                                starts.Add(new TimeSpan(0, (int)vmShift.Start.Value, 0));
                                taBreaks.Where(tab => tab.Start != tab.End).ToList().ForEach(delegate (TAItem taBreak)
                                {
                                    EmployeeActivity breakEmpAct = new EmployeeActivity();
                                    // Type 2 becomes a paid break and any other type an unpaid
                                    // break. The -1 case becomes unpaid.
                                    breakEmpAct.ActivityID = taBreak.Type == 2 ? paidBreakActivity : unpaidBreakActivity;
                                    if (breakEmpAct.ActivityID == -1)
                                    {
                                        breakEmpAct.ActivityID = unpaidBreakActivity;
                                    }
                                    breakEmpAct.EmployeeID = vmShift.EmployeeID;
                                    breakEmpAct.Start = new TimeSpan(0, (int)taBreak.Start.Value, 0);
                                    breakEmpAct.End = new TimeSpan(0, (int)taBreak.End.Value, 0);
                                    AddToSchedule(breakEmpAct, vmShift.Date, schedule);
                                    starts.Add(breakEmpAct.End);
                                    ends.Add(breakEmpAct.Start);
                                });
                                ends.Add(new TimeSpan(0, (int)vmShift.End.Value, 0));
                                for (int i = 0; i < starts.Count; i++)
                                {
                                    // A zero-length segment, such as one left by a break at the
                                    // very start of the shift, is not added.
                                    if (starts[i] != ends[i])
                                    {
                                        EmployeeActivity workEmpAct = new EmployeeActivity();
                                        // Work uses the override activity if there is one,
                                        // otherwise the "Clock" activity.
                                        workEmpAct.ActivityID = vmShift.ActivityID != null ? vmShift.ActivityID.Value : wrkActivity;
                                        workEmpAct.EmployeeID = vmShift.EmployeeID;
                                        workEmpAct.Start = starts[i];
                                        workEmpAct.End = ends[i];
                                        AddToSchedule(workEmpAct, vmShift.Date, schedule);
                                    }
                                }
                            }
                            else
                            {
                                // Positive overlap between the scheduled and the recorded windows.
                                // For example, scheduled 480–1020 with recorded 540–1080 gives
                                // min(1020, 1080) − max(480, 540) = 480, so the scheduled shift is
                                // patched instead of rebuilt.
                                if (((Math.Min(vmShift.ScheduledEnd.Value, vmShift.End.Value) - Math.Max(vmShift.ScheduledStart.Value, vmShift.Start.Value)) > 0))
                                {
                                    List<EmployeeActivity> activities = new List<EmployeeActivity>();

                                    // Scheduled activities that overlap the recorded window are
                                    // clipped to it in place. For example, 480–720 becomes
                                    // 540–720. Those with no overlap are collected and removed
                                    // from the schedule.
                                    vmShift.ScheduledShift.ForEach(delegate (EmployeeActivity ea)
                                    {
                                        {
                                            if (
                                                (Math.Min(vmShift.End.Value, ea.End.TotalMinutes) - Math.Max(vmShift.Start.Value, ea.Start.TotalMinutes)) > 0
                                            )
                                            {
                                                if (ea.Start.TotalMinutes < vmShift.Start.Value && vmShift.Start.Value < ea.End.TotalMinutes)
                                                {
                                                    ea.Start = new TimeSpan(0, (int)vmShift.Start.Value, 0);
                                                }
                                                if (ea.Start.TotalMinutes < vmShift.End.Value && vmShift.End.Value < ea.End.TotalMinutes)
                                                {
                                                    ea.End = new TimeSpan(0, (int)vmShift.End.Value, 0);
                                                }
                                            }
                                            else
                                            {
                                                activities.Add(ea);
                                            }
                                        }
                                    }
                                    );
                                    RemoveFromSchedule(activities, vmShift.Date, schedule);
                                    // What remains of the scheduled shift, ordered by start time.
                                    activities = vmShift.ScheduledShift.Except(activities).OrderBy(ea => ea.Start).ToList();

                                    // A paid absence stretches the first and last remaining
                                    // activities out to the recorded edges instead of adding
                                    // "Clock" work.
                                    if (vmShift.IsPaidAbsent)
                                    {
                                        if (activities.First().Start.TotalMinutes > vmShift.Start)
                                        {
                                            activities.First().Start = new TimeSpan(0, (int)vmShift.Start.Value, 0);
                                        }

                                        if (activities.Last().End.TotalMinutes < vmShift.End)
                                        {
                                            activities.Last().End = new TimeSpan(0, (int)vmShift.End.Value, 0);
                                        }
                                    }
                                    else
                                    {

                                        // Otherwise "Clock" work fills the gaps at either edge.
                                        // For example, with a recorded end of 1080 and a last
                                        // activity ending at 1020, a 1020–1080 activity is added.
                                        if (activities.First().Start.TotalMinutes > vmShift.Start)
                                        {
                                            EmployeeActivity preWork = new EmployeeActivity();
                                            preWork.ActivityID = wrkActivity;
                                            preWork.EmployeeID = vmShift.EmployeeID;
                                            preWork.Start = new TimeSpan(0, (int)vmShift.Start.Value, 0);
                                            preWork.End = activities.First().Start;
                                            AddToSchedule(preWork, vmShift.Date, schedule);
                                            activities.Insert(0, preWork);
                                        }

                                        if (activities.Last().End.TotalMinutes < vmShift.End)
                                        {
                                            EmployeeActivity postWork = new EmployeeActivity();
                                            postWork.ActivityID = wrkActivity;
                                            postWork.EmployeeID = vmShift.EmployeeID;
                                            postWork.Start = activities.Last().End;
                                            postWork.End = new TimeSpan(0, (int)vmShift.End.Value, 0);
                                            AddToSchedule(postWork, vmShift.Date, schedule);
                                            activities.Add(postWork);
                                        }
                                    }
                                    activities = activities.OrderBy(ea => ea.Start).ToList();
                                    List<EmployeeActivity> breakActivityToRemove = new List<EmployeeActivity>();
                                    List<EmployeeActivity> tempBreakActivity = new List<EmployeeActivity>();
                                    // Scheduled breaks are removed and their time goes to the
                                    // neighbour on the configured side.
                                    for (int i = 0; i < activities.Count; i++)
                                    {
                                        // For example, take work 480–720, a break 720–750 and work
                                        // 750–1020. Extending left makes the first work end at
                                        // 750, and extending right makes the second start at 720.
                                        // A break with no neighbour on the chosen side is removed
                                        // without giving its time to anyone.
                                        if (activities[i].ActivityID == paidBreakActivity || activities[i].ActivityID == unpaidBreakActivity)
                                        {
                                            breakActivityToRemove.Add(activities[i]);
                                            if (systemOptions.TAExtendSide == Side.Left)
                                            {
                                                if (i - 1 >= 0)
                                                {
                                                    activities[i - 1].End = activities[i].End;
                                                }
                                            }
                                            else
                                            {
                                                if (i + 1 < activities.Count)
                                                {
                                                    activities[i + 1].Start = activities[i].Start;
                                                }
                                            }
                                        }
                                    }
                                    activities = activities.Except(breakActivityToRemove).OrderBy(ea => ea.Start).ToList();
                                    RemoveFromSchedule(breakActivityToRemove, vmShift.Date, schedule);
                                    // Each recorded break is added and cuts the work around it.
                                    // Work fully inside the break is removed. Work spanning the
                                    // whole break is split, for example 480–1020 with a break from
                                    // 720 to 750 becomes 480–720 plus a new 750–1020. Work
                                    // overlapping one edge of the break is trimmed at that edge.
                                    foreach (TAItem taBreak in taBreaks)
                                    {
                                        if (taBreak.Start != taBreak.End)
                                        {
                                            EmployeeActivity breakEmpAct = new EmployeeActivity();
                                            breakEmpAct.ActivityID = taBreak.Type == 2 ? paidBreakActivity : unpaidBreakActivity;
                                            if (breakEmpAct.ActivityID == -1)
                                            {
                                                breakEmpAct.ActivityID = unpaidBreakActivity;
                                            }
                                            breakEmpAct.EmployeeID = vmShift.EmployeeID;
                                            breakEmpAct.Start = new TimeSpan(0, (int)taBreak.Start.Value, 0);
                                            breakEmpAct.End = new TimeSpan(0, (int)taBreak.End.Value, 0);
                                            AddToSchedule(breakEmpAct, vmShift.Date, schedule);

                                            // The lists are reused for each break. New split
                                            // pieces are added after the foreach, because adding
                                            // to activities while enumerating it would throw
                                            // InvalidOperationException.
                                            breakActivityToRemove.Clear();
                                            tempBreakActivity.Clear();

                                            foreach (EmployeeActivity ea in activities)
                                            {
                                                if (taBreak.Start <= ea.Start.TotalMinutes && ea.End.TotalMinutes <= taBreak.End)
                                                {
                                                    breakActivityToRemove.Add(ea);
                                                }
                                                else if (ea.Start.TotalMinutes < taBreak.Start && taBreak.End < ea.End.TotalMinutes)
                                                {
                                                    breakEmpAct = new EmployeeActivity();
                                                    breakEmpAct.ActivityID = ea.ActivityID;
                                                    breakEmpAct.EmployeeID = ea.EmployeeID;
                                                    breakEmpAct.Start = new TimeSpan(0, (int)taBreak.End, 0);
                                                    breakEmpAct.End = ea.End;
                                                    AddToSchedule(breakEmpAct, vmShift.Date, schedule);
                                                    tempBreakActivity.Add(breakEmpAct);
                                                    ea.End = new TimeSpan(0, (int)taBreak.Start, 0);
                                                }
                                                else if (ea.Start.TotalMinutes < taBreak.End && taBreak.End < ea.End.TotalMinutes)
                                                {
                                                    ea.Start = new TimeSpan(0, (int)taBreak.End, 0);
                                                }
                                                else if (ea.Start.TotalMinutes < taBreak.Start && taBreak.Start < ea.End.TotalMinutes)
                                                {
                                                    ea.End = new TimeSpan(0, (int)taBreak.Start, 0);
                                                }
                                            }
                                            activities.AddRange(tempBreakActivity);
                                            RemoveFromSchedule(breakActivityToRemove, vmShift.Date, schedule);
                                        }
                                    }
                                }
                                else
                                {
                                    // With no overlap, the scheduled shift is removed and rebuilt
                                    // from the recorded times and breaks, as in the branch above.
                                    // Breaks that are 0–0 are skipped.
                                    RemoveFromSchedule(vmShift.ScheduledShift, vmShift.Date, schedule);

                                    List<TimeSpan> starts = new List<TimeSpan>();
                                    List<TimeSpan> ends = new List<TimeSpan>();
                                    starts.Add(new TimeSpan(0, (int)vmShift.Start.Value, 0));
                                    taBreaks.Where(tab => !(tab.Start == 0 && tab.End == 0)).ToList().ForEach(delegate (TAItem taBreak)
                                {
                                    EmployeeActivity breakEmpAct = new EmployeeActivity();
                                    breakEmpAct.ActivityID = taBreak.Type == 2 ? paidBreakActivity : unpaidBreakActivity;
                                    if (breakEmpAct.ActivityID == -1)
                                    {
                                        breakEmpAct.ActivityID = unpaidBreakActivity;
                                    }
                                    breakEmpAct.EmployeeID = vmShift.EmployeeID;
                                    breakEmpAct.Start = new TimeSpan(0, (int)taBreak.Start.Value, 0);
                                    breakEmpAct.End = new TimeSpan(0, (int)taBreak.End.Value, 0);
                                    AddToSchedule(breakEmpAct, vmShift.Date, schedule);
                                    starts.Add(breakEmpAct.End);
                                    ends.Add(breakEmpAct.Start);
                                });
                                    ends.Add(new TimeSpan(0, (int)vmShift.End.Value, 0));
                                    // Work is "Clock", except for a paid absence. That uses the
                                    // first scheduled activity that is not a break, and First
                                    // throws when there is none.
                                    int activityIDToUse = wrkActivity;
                                    if (vmShift.IsPaidAbsent)
                                    {
                                        activityIDToUse = vmShift.ScheduledShift.First(ea => ea.ActivityID != paidBreakActivity && ea.ActivityID != unpaidBreakActivity).ActivityID;
                                    }
                                    // Unlike the rebuild above, zero-length segments are added
                                    // here. The zero-length clean-up after this branch removes
                                    // them.
                                    for (int i = 0; i < starts.Count; i++)
                                    {
                                        EmployeeActivity workEmpAct = new EmployeeActivity();
                                        workEmpAct.ActivityID = activityIDToUse;
                                        workEmpAct.EmployeeID = vmShift.EmployeeID;
                                        workEmpAct.Start = starts[i];
                                        workEmpAct.End = ends[i];
                                        AddToSchedule(workEmpAct, vmShift.Date, schedule);
                                    }

                                }

                                // A partial paid absence moves the scheduled absent activities to
                                // the recorded absent times and reshapes the neighbouring
                                // activities. scheduleEA holds this employee's activities that
                                // start inside the shift window.
                                if (vmShift.IsPartialPaidAbsent)
                                {
                                    List<EmployeeActivity> scheduleEA = schedule.Days[(int)vmShift.Date.DayOfWeek].Where(ea => ea.EmployeeID == vmShift.EmployeeID && ea.Start.TotalMinutes >= vmShift.Start && ea.Start.TotalMinutes <= vmShift.End).OrderBy(ea => ea.Start).ToList();
                                    // Absence activities are those with Present false, except the
                                    // break codes. They and the break activities are skipped when
                                    // a filler activity is chosen below.
                                    var absentActivities = Activities.Where(ea => ea.Present != null && ea.Present == false && ea.Code != "PB" && ea.Code != "UB").Select(ea => ea.ActivityID).ToList();
                                    List<int> breakActivities;
                                    if (systemOptions.TreatPaidBreakAsRegularActivity)
                                    {
                                        breakActivities = Activities.Where(ea => ea.Code == "UB").Select(ea => ea.ActivityID).ToList();
                                    }
                                    else
                                    {
                                        breakActivities = Activities.Where(ea => ea.Code == "PB" || ea.Code == "UB").Select(ea => ea.ActivityID).ToList();
                                    }
                                    // First pass. The absence's own scheduled activity takes the
                                    // recorded times, unless the recorded absence is zero-length.
                                    // Other activities fully inside the absence, or exactly on its
                                    // scheduled times, are removed. scheduleEA is a separate list,
                                    // so removals from the day list are safe here.
                                    foreach (TAViewModel absent in vmShift.AbsentParts.Where(ea => ea.ScheduledShift != null && ea.ScheduledShift.Count > 0))
                                    {
                                        foreach (EmployeeActivity ea in scheduleEA)
                                        {
                                            if (ea == absent.ScheduledShift[0])
                                            {
                                                if (absent.Start != absent.End)
                                                {
                                                    ea.Start = new TimeSpan(0, (int)absent.Start.Value, 0);
                                                    ea.End = new TimeSpan(0, (int)absent.End.Value, 0);
                                                }
                                            }
                                            else if (ea.Start.TotalMinutes >= absent.Start && ea.End.TotalMinutes <= absent.End)
                                            {
                                                RemoveFromSchedule(ea, vmShift.Date, schedule);
                                            }
                                            else if (absent.ScheduledStart == Convert.ToInt16(ea.Start.TotalMinutes) && absent.ScheduledEnd == Convert.ToInt16(ea.End.TotalMinutes))
                                            {
                                                RemoveFromSchedule(ea, vmShift.Date, schedule);
                                            }
                                        }
                                    }
                                    // Re-read after the removals, so the second pass sees the
                                    // current activities in start order.
                                    scheduleEA = schedule.Days[(int)vmShift.Date.DayOfWeek].Where(ea => ea.EmployeeID == vmShift.EmployeeID && ea.Start.TotalMinutes >= vmShift.Start && ea.Start.TotalMinutes <= vmShift.End).OrderBy(ea => ea.Start).ToList();

                                    // Second pass. For a non-zero absence, the last activity
                                    // starting before it is cut to end at the absence start, and
                                    // the first activity ending after it is moved to start at the
                                    // absence end. For example, with an absence from 600 to 660, a
                                    // 480–630 activity becomes 480–600. The absence's own activity
                                    // matches neither test, because its edges equal the absence's.
                                    foreach (TAViewModel absent in vmShift.AbsentParts.Where(ea => ea.ScheduledShift != null && ea.ScheduledShift.Count > 0))
                                    {
                                        if (absent.Start != null && absent.End != null && Convert.ToInt16(absent.Start.Value) != Convert.ToInt16(absent.End.Value))
                                        {
                                            EmployeeActivity lastEAATStart = scheduleEA.LastOrDefault(ea => ea.Start.TotalMinutes < absent.Start.Value);
                                            if (lastEAATStart != null)
                                            {
                                                if (Convert.ToInt16(lastEAATStart.End.TotalMinutes) != absent.Start)
                                                    lastEAATStart.End = new TimeSpan(0, (int)absent.Start.Value, 0);
                                            }
                                            else
                                            {
                                                // With nothing before the absence but a shift that
                                                // starts earlier, work is added from the shift start
                                                // to the absence start. It uses the first
                                                // non-absence, non-break activity, or "Clock".
                                                if (vmShift.Start < absent.Start)
                                                {
                                                    EmployeeActivity activity = scheduleEA.FirstOrDefault(ea => !absentActivities.Contains(ea.ActivityID) && !breakActivities.Contains(ea.ActivityID));
                                                    int activityID = activity == null ? wrkActivity : activity.ActivityID;
                                                    EmployeeActivity preWork = new EmployeeActivity() { ActivityID = activityID, EmployeeID = vmShift.EmployeeID };
                                                    preWork.Start = new TimeSpan(0, (int)vmShift.Start.Value, 0);
                                                    preWork.End = new TimeSpan(0, (int)absent.Start.Value, 0);
                                                    AddToSchedule(preWork, vmShift.Date, schedule);
                                                }
                                            }
                                            EmployeeActivity firstEAATEnd = scheduleEA.FirstOrDefault(ea => ea.End.TotalMinutes > absent.End.Value);
                                            if (firstEAATEnd != null)
                                            {
                                                if (Convert.ToInt16(firstEAATEnd.Start.TotalMinutes) != absent.End)
                                                    firstEAATEnd.Start = new TimeSpan(0, (int)absent.End.Value, 0);
                                            }
                                            else
                                            {
                                                if (absent.End < vmShift.End)
                                                {
                                                    EmployeeActivity activity = scheduleEA.LastOrDefault(ea => !absentActivities.Contains(ea.ActivityID) && !breakActivities.Contains(ea.ActivityID));
                                                    int activityID = activity == null ? wrkActivity : activity.ActivityID;
                                                    EmployeeActivity postWork = new EmployeeActivity() { ActivityID = activityID, EmployeeID = vmShift.EmployeeID };
                                                    postWork.Start = new TimeSpan(0, (int)absent.End.Value, 0);
                                                    postWork.End = new TimeSpan(0, (int)vmShift.End.Value, 0);
                                                    AddToSchedule(postWork, vmShift.Date, schedule);
                                                }
                                            }
                                        }
                                        else if (absent.Start == absent.End)
                                        {
                                            EmployeeActivity cutAtEnd = null;
                                            if (systemOptions.TAExtendSide == Side.Left)
                                            {
                                                cutAtEnd = scheduleEA.LastOrDefault(ea => ea.Start.TotalMinutes < absent.ScheduledStart.Value);
                                                if (cutAtEnd == null)
                                                {
                                                    cutAtEnd = scheduleEA.FirstOrDefault(ea => ea.End.TotalMinutes > absent.ScheduledEnd.Value);
                                                }
                                            }
                                            else
                                            {
                                                cutAtEnd = scheduleEA.FirstOrDefault(ea => ea.End.TotalMinutes > absent.ScheduledEnd.Value);
                                                if (cutAtEnd == null)
                                                {
                                                    cutAtEnd = scheduleEA.LastOrDefault(ea => ea.Start.TotalMinutes < absent.ScheduledStart.Value);
                                                }
                                            }

                                            EmployeeActivity empAct = vmShift.ScheduledShift.First(ea => Convert.ToInt16(ea.Start.TotalMinutes) == absent.ScheduledStart);
                                            RemoveFromSchedule(empAct, vmShift.Date, schedule);

                                            if (cutAtEnd.Start < empAct.Start)
                                            {
                                                cutAtEnd.End = empAct.End;
                                            }
                                            else
                                            {
                                                cutAtEnd.Start = empAct.Start;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // After any rewrite that gets this far, zero-length activities on that day
                        // are dropped and overlaps are resolved before the next shift is
                        // processed.
                        RemoveFromSchedule(schedule.Days[(int)vmShift.Date.DayOfWeek].Where(ea => ea.Start == ea.End).ToList(), vmShift.Date, schedule);
                        CleanOverlaps(schedule);
                    }
                }
                catch (Exception ex)
                {
                    // The failure is recorded and the loop goes on to the next shift. The schedule
                    // changes already made for this shift stay in place.
                    exceptions += ex.Message + "\n";
                }

            }

            // Rounds every Start and End in the week to a whole minute. Convert.ToInt32 rounds
            // halves to even, so 480.5 minutes becomes 480 and 481.5 becomes 482.
            foreach (List<EmployeeActivity> day in schedule.Days)
            {
                foreach (EmployeeActivity ea in day)
                {
                    ea.Start = new TimeSpan(0, 0, Convert.ToInt32(ea.Start.TotalMinutes), 0, 0);
                    ea.End = new TimeSpan(0, 0, Convert.ToInt32(ea.End.TotalMinutes), 0, 0);
                }
            }
            // Thrown only after rounding, so the schedule keeps every change even when some shifts
            // failed.
            if (exceptions != null)
            {
                throw new Exception(exceptions);
            }

            return true;
        }

        /// <summary>
        /// Rounds every Start and End in all seven days to a whole minute, with the same
        /// half-to-even rounding that UpdateSchedule uses at its end.
        /// </summary>
        public static void CorrectSchedule(Schedule schedule)
        {
            foreach (List<EmployeeActivity> day in schedule.Days)
            {
                foreach (EmployeeActivity ea in day)
                {
                    ea.Start = new TimeSpan(0, 0, Convert.ToInt32(ea.Start.TotalMinutes), 0, 0);
                    ea.End = new TimeSpan(0, 0, Convert.ToInt32(ea.End.TotalMinutes), 0, 0);
                }
            }
        }

        /// <summary>
        /// List.Remove drops the first matching entry of that weekday's list and does nothing if
        /// there is none.
        /// </summary>
        private static void RemoveFromSchedule(EmployeeActivity activity, DateTime date, Schedule schedule)
        {
            int day = (int)date.DayOfWeek;
            schedule.Days[day].Remove(activity);
        }

        /// <summary>
        /// Removes each activity of the list from the weekday's list. A caller passing a list taken
        /// from that same day must pass a copy, as the ToList calls here do.
        /// </summary>
        private static void RemoveFromSchedule(List<EmployeeActivity> shift, DateTime date, Schedule schedule)
        {
            int day = (int)date.DayOfWeek;
            shift.ForEach(ea => schedule.Days[day].Remove(ea));
        }

        /// <summary>
        /// Adds without checking for overlaps or duplicates. Callers rely on CleanOverlaps and the
        /// zero-length clean-up to tidy the day afterwards.
        /// </summary>
        private static void AddToSchedule(EmployeeActivity activity, DateTime date, Schedule schedule)
        {
            int day = (int)date.DayOfWeek;
            schedule.Days[day].Add(activity);
        }

        /// <summary>
        /// For every day and employee, activities are sorted by start and each one is compared only
        /// with the one just before it, walking from the end. One fully inside its predecessor is
        /// removed from the day. One that starts before its predecessor ends is pushed to start at
        /// that end. For example, 480–720 and 700–900 become 480–720 and 720–900, while 600–660
        /// inside 480–1020 is removed.
        /// </summary>
        private static void CleanOverlaps(Schedule schedule)
        {
            for (int i = 0; i < 7; i++)
            {
                foreach (int empID in schedule.Days[i].Select(ea => ea.EmployeeID).Distinct().ToList())
                {
                    List<EmployeeActivity> empActs = schedule.Days[i].Where(ea => ea.EmployeeID == empID).OrderBy(ea => ea.Start).ToList();
                    for (int j = empActs.Count - 1; j > 0; j--)
                    {
                        if (empActs[j - 1].Start <= empActs[j].Start && empActs[j].End <= empActs[j - 1].End)
                        {
                            schedule.Days[i].Remove(empActs[j]);
                        }
                        if (empActs[j - 1].End > empActs[j].Start)
                        {
                            empActs[j].Start = empActs[j - 1].End;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns the edited view models back into TA items. Missing header, break and absence items
        /// are created with ChangeType 1. Existing items that were edited get ChangeType 2, and
        /// extra leftover items get 3. Clock punches not tied to any item are gathered into
        /// AdditionalClockIDs. A shift without a punch list has none.
        /// </summary>
        public static void ProcessTAItems(ref List<TAViewModel> taViewModels, int RemoveShift, DORLALIA.Services.Foundation.Base.Options.SystemOptions systemOptions, DORLALIA.Services.Foundation.Base.Estate.Zone zone)
        {
            // Flattens each view model with its second and third shifts, so each shift is handled
            // once.
            List<TAViewModel> viewModels = new List<TAViewModel>();
            taViewModels.ForEach(vm =>
            {
                viewModels.Add(vm);
                if (vm.SecondShift != null)
                {
                    viewModels.Add(vm.SecondShift);
                }
                if (vm.ThirdShift != null)
                {
                    viewModels.Add(vm.ThirdShift);
                }
            });

            foreach (TAViewModel shift in viewModels)
            {

                // A shift with no TA list gets an empty one, so a header is created for it below.
                if (shift.TaShift == null)
                {
                    shift.TaShift = new List<TAItem>();
                }
                TAItem taShift = shift.TaShift.FirstOrDefault(ta => ta.Type == 0);
                // A working copy of the punches. Every punch matched to the header or a break is
                // taken out, and the rest become AdditionalClockIDs.
                List<ClockInOut> tempCioShift = new List<ClockInOut>(shift.CioShift ?? new List<ClockInOut>());
                // True for an existing header and false for a new one. It selects ChangeType 2
                // (edited) or 1 (new) in the checks below.
                bool clockOnEdited = true;
                if (taShift == null)
                {
                    taShift = new TAItem();
                    taShift.Start = shift.Start;
                    taShift.End = shift.End;
                    // A shift set to the remove-shift activity gets 0–0 times.
                    if (shift.ActivityID == RemoveShift)
                    {
                        taShift.Start = 0;
                        taShift.End = 0;
                    }
                    taShift.ChangeType = 1;
                    taShift.Date = shift.Date;
                    taShift.EmployeeID = shift.EmployeeID;
                    taShift.Type = 0;
                    taShift.ScheduledStart = shift.ScheduledStart;
                    taShift.ScheduledEnd = shift.ScheduledEnd;
                    // Num is this shift's position among the same employee's shifts on that date,
                    // ordered by DateTime. For example, the second of three shifts gets 1. The
                    // shift is always in that list, so IndexOf never returns -1.
                    taShift.Num = Convert.ToByte(viewModels.Where(ta => (ta.EmployeeID == taShift.EmployeeID && ta.Date == taShift.Date)).OrderBy(ta => ta.DateTime).ToList().IndexOf(shift));
                    shift.TaShift.Add(taShift);
                    clockOnEdited = false;
                    if (shift.ClockedStart != null)
                    {
                        // Finds the punch whose whole minutes after the shift's Date equal
                        // ClockedStart. For example, with a Date at midnight, a punch at 08:02
                        // gives 482. First throws if no punch matches.
                        ClockInOut startClock = shift.CioShift.First(c => Convert.ToInt16((c.Clock - shift.Date).TotalMinutes) == shift.ClockedStart.Value);
                        shift.TaShift.First(t => t.Type == 0).StartClockID = startClock.ClockInOutID;
                        tempCioShift.Remove(startClock);
                    }
                    if (shift.ClockedEnd != null)
                    {
                        ClockInOut endClock = shift.CioShift.First(c => Convert.ToInt16((c.Clock - shift.Date).TotalMinutes) == shift.ClockedEnd.Value);
                        shift.TaShift.First(t => t.Type == 0).EndClockID = endClock.ClockInOutID;
                        tempCioShift.Remove(endClock);
                    }
                }
                else
                {
                    if (shift.ClockedStart != null)
                    {

                        // For an existing header, the punches are found by the stored clock IDs
                        // and only taken out of the leftovers.
                        tempCioShift.Remove(shift.CioShift.First(c => c.ClockInOutID == shift.TaShift.First(t => t.Type == 0).StartClockID.Value));
                    }
                    if (shift.ClockedEnd != null)
                    {

                        tempCioShift.Remove(shift.CioShift.First(c => c.ClockInOutID == shift.TaShift.First(t => t.Type == 0).EndClockID.Value));
                    }
                }
                // The header is updated when its times differ from the view model's. It is also
                // updated when the first punch's activity differs from an override.
                if (taShift.Start == shift.Start
                    && taShift.End == shift.End
                    && (shift.CioShift == null || shift.CioShift.Count <= 0 || shift.ActivityID == null || shift.CioShift.First().ActivityID == shift.ActivityID)
                    )
                {

                }
                else
                {
                    taShift.Start = shift.Start;
                    taShift.End = shift.End;
                    taShift.ChangeType = clockOnEdited ? (byte)2 : (byte)1;
                }
                // Times that differ from the scheduled times also mark the header as changed. For
                // example, 480–1030 against a schedule of 480–1020 is marked even if the header
                // already had 480–1030.
                if (shift.Start == shift.ScheduledStart
                    && shift.End == shift.ScheduledEnd
                    )
                {
                }
                else
                {
                    taShift.ChangeType = clockOnEdited ? (byte)2 : (byte)1;
                }

                // A shift with both times at the end-of-day constant is stored as 0–0.
                if (taShift.Start != null && taShift.End != null && taShift.Start == Constants.EndOfDayInMinutes && taShift.End == Constants.EndOfDayInMinutes)
                {
                    taShift.Start = 0;
                    taShift.End = 0;
                }

                // Each view-model break i is paired with the first TA item of that break, or with
                // a new item whose BreakNum is i.
                for (int i = 0; i < shift.Breaks.Count; i++)
                {
                    TAItem taBreak = null;
                    if (shift.Breaks[i].TaShift != null && shift.Breaks[i].TaShift.Count > 0)
                    {
                        taBreak = shift.Breaks[i].TaShift[0];
                    }
                    bool old = true;
                    if (taBreak == null)
                    {
                        taBreak = new TAItem();
                        taBreak.Start = shift.Breaks[i].Start;
                        taBreak.End = shift.Breaks[i].End;
                        if (shift.ActivityID == RemoveShift)
                        {
                            taBreak.Start = 0;
                            taBreak.End = 0;
                        }
                        taBreak.ChangeType = 1;
                        taBreak.Date = shift.Date;
                        taBreak.EmployeeID = shift.EmployeeID;
                        taBreak.ScheduledStart = shift.Breaks[i].ScheduledStart;
                        taBreak.ScheduledEnd = shift.Breaks[i].ScheduledEnd;
                        // Paid true becomes Type 2, false becomes Type 1, and null becomes Type 3.
                        if (shift.Breaks[i].Paid != null)
                        {

                            taBreak.Type = (Convert.ToBoolean(shift.Breaks[i].Paid)) ? (byte)2 : (byte)1;
                        }
                        else
                        {
                            taBreak.Type = (byte)3;
                        }
                        // A new break shares the header's Num and is numbered by its position in
                        // Breaks.
                        taBreak.Num = taShift.Num;
                        taBreak.BreakNum = Convert.ToByte(i);
                        shift.TaShift.Add(taBreak);
                        old = false;
                        if (shift.Breaks[i].ClockedStart != null)
                        {
                            // Break punches are matched by whole minutes after the shift Date, in
                            // the same way as the header's.
                            taBreak.StartClockID = shift.CioShift.First(c => Convert.ToInt16((c.Clock - shift.Date).TotalMinutes) == shift.Breaks[i].ClockedStart.Value).ClockInOutID;
                            tempCioShift.Remove(shift.CioShift.First(c => Convert.ToInt16((c.Clock - shift.Date).TotalMinutes) == shift.Breaks[i].ClockedStart.Value));
                        }
                        if (shift.Breaks[i].ClockedEnd != null)
                        {
                            taBreak.EndClockID = shift.CioShift.First(c => Convert.ToInt16((c.Clock - shift.Date).TotalMinutes) == shift.Breaks[i].ClockedEnd.Value).ClockInOutID;
                            tempCioShift.Remove(shift.CioShift.First(c => Convert.ToInt16((c.Clock - shift.Date).TotalMinutes) == shift.Breaks[i].ClockedEnd.Value));
                        }
                    }
                    else
                    {
                        // For an existing break, its punches only need to be taken out of the
                        // leftovers.
                        if (shift.Breaks[i].ClockedStart != null)
                        {
                            tempCioShift.Remove(shift.CioShift.First(c => Convert.ToInt16((c.Clock - shift.Date).TotalMinutes) == shift.Breaks[i].ClockedStart.Value));

                        }
                        if (shift.Breaks[i].ClockedEnd != null)
                        {

                            tempCioShift.Remove(shift.CioShift.First(c => Convert.ToInt16((c.Clock - shift.Date).TotalMinutes) == shift.Breaks[i].ClockedEnd.Value));


                        }
                    }
                    if (shift.Breaks[i].Start == taBreak.Start
                        && shift.Breaks[i].End == taBreak.End
                        )
                    {
                    }
                    else
                    {
                        taBreak.Start = shift.Breaks[i].Start;
                        taBreak.End = shift.Breaks[i].End;
                        taBreak.ChangeType = old ? (byte)2 : (byte)1;
                    }
                    // A null scheduled time counts as 0 here. A break recorded at its scheduled
                    // times is left unmarked by this check.
                    if (shift.Breaks[i].Start == shift.Breaks[i].ScheduledStart.GetValueOrDefault()
                        && shift.Breaks[i].End == shift.Breaks[i].ScheduledEnd.GetValueOrDefault()
                        )
                    {

                    }
                    else
                    {
                        taBreak.ChangeType = old ? (byte)2 : (byte)1;
                    }
                    // A change between paid, unpaid and unknown rewrites Type and marks the break
                    // as changed.
                    if (shift.Breaks[i].Paid != null)
                    {
                        if (Convert.ToBoolean(shift.Breaks[i].Paid) == true && taBreak.Type != 2
                            || Convert.ToBoolean(shift.Breaks[i].Paid) == false && taBreak.Type != 1)
                        {
                            taBreak.Type = (Convert.ToBoolean(shift.Breaks[i].Paid)) ? (byte)2 : (byte)1;
                            taBreak.ChangeType = old ? (byte)2 : (byte)1;
                        }
                    }
                    else
                    {
                        if (taBreak.Type != 3)
                        {
                            taBreak.Type = (byte)3;
                            taBreak.ChangeType = old ? (byte)2 : (byte)1;
                        }
                    }
                    // When the zone hides paid breaks, Type 3 is stored as unpaid (Type 1).
                    if (zone.TAShowPaidBreak == false && taBreak.Type == 3)
                        taBreak.Type = 1;


                    // A break at the end-of-day constant at both ends is stored as 0–0.
                    if (taBreak.Start != null && taBreak.End != null && taBreak.Start == Constants.EndOfDayInMinutes && taBreak.End == Constants.EndOfDayInMinutes)
                    {
                        taBreak.Start = 0;
                        taBreak.End = 0;
                    }


                    // Copies the result onto the first item with the same Type and BreakNum, which
                    // can be taBreak itself.
                    TAItem origBrk = shift.TaShift.FirstOrDefault(ta => (ta.Type == taBreak.Type && ta.BreakNum == taBreak.BreakNum));
                    if (origBrk != null)
                    {
                        origBrk.ChangeType = taBreak.ChangeType;
                        origBrk.Start = taBreak.Start;
                        origBrk.End = taBreak.End;
                    }
                    // First throws if no break item has this BreakNum, so the null check never
                    // triggers. An absence that shares the BreakNum is not matched.
                    TAItem tempTAItem = shift.TaShift.First(ta => ta.BreakNum == taBreak.BreakNum && (ta.Type == 1 || ta.Type == 2 || ta.Type == 3));
                    if (tempTAItem != null)
                    {
                        tempTAItem.ChangeType = taBreak.ChangeType;
                        tempTAItem.Type = taBreak.Type;
                        tempTAItem.Start = taBreak.Start;
                        tempTAItem.End = taBreak.End;
                    }

                }

                // Break items beyond the view model's break count, taken by position in TaShift,
                // get ChangeType 3. For example, three break items against two breaks mark the
                // third.
                List<TAItem> taBreaks = shift.TaShift.Where(ta => ta.Type == 1 || ta.Type == 2 || ta.Type == 3).ToList();
                if (shift.Breaks.Count < taBreaks.Count)
                {
                    for (int i = shift.Breaks.Count; i < taBreaks.Count; i++)
                    {
                        taBreaks[i].ChangeType = (byte)3;
                    }
                }
                // Absent part i is paired with the Type 4 item whose BreakNum is i, or a new one
                // is created.
                for (int i = 0; i < shift.AbsentParts.Count; i++)
                {
                    TAItem taItem = null;
                    taItem = shift.TaShift.FirstOrDefault(ta => ta.BreakNum == i && ta.Type == 4);
                    bool old = true;
                    if (taItem == null)
                    {
                        taItem = new TAItem();
                        taItem.Start = shift.AbsentParts[i].Start;
                        taItem.End = shift.AbsentParts[i].End;
                        if (shift.ActivityID == RemoveShift)
                        {
                            taItem.Start = 0;
                            taItem.End = 0;
                        }
                        taItem.Type = 4;
                        taItem.ChangeType = 1;
                        taItem.Date = shift.Date;
                        taItem.EmployeeID = shift.EmployeeID;
                        taItem.ScheduledStart = shift.AbsentParts[i].ScheduledStart;
                        taItem.ScheduledEnd = shift.AbsentParts[i].ScheduledEnd;
                        taItem.Num = taShift.Num;
                        taItem.BreakNum = Convert.ToByte(i);
                        shift.TaShift.Add(taItem);
                        old = false;
                    }
                    if (shift.AbsentParts[i].Start == taItem.Start
                        && shift.AbsentParts[i].End == taItem.End
                        )
                    {

                    }
                    else
                    {
                        taItem.Start = shift.AbsentParts[i].Start;
                        taItem.End = shift.AbsentParts[i].End;
                        taItem.ChangeType = old ? (byte)2 : (byte)1;
                    }
                    // Unlike breaks, a null scheduled time here never equals a recorded time, so
                    // the item is marked changed.
                    if (shift.AbsentParts[i].Start == shift.AbsentParts[i].ScheduledStart
                        && shift.AbsentParts[i].End == shift.AbsentParts[i].ScheduledEnd
                        )
                    {

                    }
                    else
                    {
                        taItem.ChangeType = old ? (byte)2 : (byte)1;
                    }

                    // An absence at the end-of-day constant at both ends is stored as 0–0.
                    if (taItem.Start != null && taItem.End != null && taItem.Start == Constants.EndOfDayInMinutes && taItem.End == Constants.EndOfDayInMinutes)
                    {
                        taItem.Start = 0;
                        taItem.End = 0;
                    }
                }

                // Absence items beyond the AbsentParts count, taken by position, get ChangeType 3.
                List<TAItem> taItems = shift.TaShift.Where(ta => ta.Type == 4).ToList();
                if (shift.AbsentParts.Count < taItems.Count)
                {
                    for (int i = shift.AbsentParts.Count; i < taItems.Count; i++)
                    {
                        taItems[i].ChangeType = (byte)3;
                    }
                }
                // Punches not claimed by the header or any break stay attached to the header.
                // GetTAXml writes them only for Type 0 items.
                taShift.AdditionalClockIDs = tempCioShift.Select(cio => cio.ClockInOutID).ToList();
            }
        }

        /// <summary>
        /// Serializes the items to a &lt;ta&gt; XML string of &lt;taItem/&gt; elements. Worker
        /// items are always written with ChangeType 1, other items only when changed, and items in
        /// TaShiftToRemove with ChangeType 3. The attribute values are not XML-escaped.
        /// </summary>
        public static string GetTAXml(List<TAViewModel> taViewModels)
        {
            StringBuilder tempXML = new StringBuilder();
            tempXML.Append("<ta>");
            List<TAViewModel> viewModels = new List<TAViewModel>();

            // Second and third shifts are written as separate view models.
            taViewModels.ForEach(vm =>
            {
                viewModels.Add(vm);
                if (vm.SecondShift != null)
                {
                    viewModels.Add(vm.SecondShift);
                }
                if (vm.ThirdShift != null)
                {
                    viewModels.Add(vm.ThirdShift);
                }

            });

            foreach (TAViewModel viewModel in viewModels)
            {
                // A view model that should not be saved writes nothing, not even its
                // TaShiftToRemove items.
                if (!viewModel.ShouldSave)
                {
                    continue;
                }
                // A merged view model writes only its TaShiftToRemove items.
                if (!viewModel.IsMerged)
                {
                    foreach (TAItem ta in viewModel.TaShift)
                    {
                        if (ta.IsWorker)
                        {
                            string additionalClockIDs = "";
                            if (ta.Type == 0)
                            {
                                if (ta.AdditionalClockIDs != null)
                                {
                                    if (ta.AdditionalClockIDs.Count > 0)
                                    {
                                        // IDs are joined by commas. For example, 7 and 9 build
                                        // ",7,9", and Substring(1) trims it to "7,9".
                                        ta.AdditionalClockIDs.ForEach(id => additionalClockIDs += "," + id.ToString());
                                        additionalClockIDs = additionalClockIDs.Substring(1);
                                    }
                                }
                            }
                            // Optional attributes are written as empty strings when absent, which
                            // leaves extra spaces between attributes. Date uses the sortable "s"
                            // format, yyyy-MM-ddTHH:mm:ss.
                            tempXML.AppendFormat("<taItem {0} ChangeType=\"{1}\" Date=\"{2}\" EmployeeID=\"{3}\" {4} Num=\"{5}\" {6} Type=\"{7}\" {8} {9} {10} {11} {12} {13} TaWorkerID=\"{14}\"/>"
                                , ta.BreakNum != null ? "BreakNum=\"" + ta.BreakNum.ToString() + "\"" : string.Empty
                                , (1).ToString()
                                , ta.Date.ToString("s")
                                , ta.EmployeeID.ToString()
                                , ta.End != null ? "End=\"" + ta.End.ToString() + "\"" : string.Empty
                                , ta.Num.ToString()
                                , ta.Start != null ? "Start=\"" + ta.Start.ToString() + "\"" : string.Empty
                                , ta.Type.ToString()
                                , ta.TAReconciliationID != -1 ? "TAReconciliationID=\"" + ta.TAReconciliationID.ToString() + "\"" : string.Empty
                                , ta.ScheduledEnd.HasValue ? "ScheduledEnd=\"" + ta.ScheduledEnd.ToString() + "\"" : string.Empty
                                , ta.ScheduledStart.HasValue ? "ScheduledStart=\"" + ta.ScheduledStart.ToString() + "\"" : string.Empty
                                , ta.StartClockID != null ? "StartClockID=\"" + ta.StartClockID.ToString() + "\"" : string.Empty
                                , ta.EndClockID != null ? "EndClockID=\"" + ta.EndClockID.ToString() + "\"" : string.Empty
                                , additionalClockIDs != "" ? "AdditionalClockIDs=\"" + additionalClockIDs + "\"" : string.Empty
                                , ta.TAWorkerID.ToString()
                                );
                        }
                        else if (ta.ChangeType != 0)
                        {
                            string additionalClockIDs = "";
                            if (ta.Type == 0)
                            {
                                if (ta.AdditionalClockIDs != null)
                                {
                                    if (ta.AdditionalClockIDs.Count > 0)
                                    {
                                        ta.AdditionalClockIDs.ForEach(id => additionalClockIDs += "," + id.ToString());
                                        additionalClockIDs = additionalClockIDs.Substring(1);
                                    }
                                }
                            }
                            tempXML.AppendFormat("<taItem {0} ChangeType=\"{1}\" Date=\"{2}\" EmployeeID=\"{3}\" {4} Num=\"{5}\" {6} Type=\"{7}\" {8} {9} {10} {11} {12} {13}/>"
                                , ta.BreakNum != null ? "BreakNum=\"" + ta.BreakNum.ToString() + "\"" : string.Empty
                                , ta.ChangeType.ToString()
                                , ta.Date.ToString("s")
                                , ta.EmployeeID.ToString()
                                , ta.End != null ? "End=\"" + ta.End.ToString() + "\"" : string.Empty
                                , ta.Num.ToString()
                                , ta.Start != null ? "Start=\"" + ta.Start.ToString() + "\"" : string.Empty
                                , ta.Type.ToString()
                                , ta.TAReconciliationID != -1 ? "TAReconciliationID=\"" + ta.TAReconciliationID.ToString() + "\"" : string.Empty
                                , ta.ScheduledEnd.HasValue ? "ScheduledEnd=\"" + ta.ScheduledEnd.ToString() + "\"" : string.Empty
                                , ta.ScheduledStart.HasValue ? "ScheduledStart=\"" + ta.ScheduledStart.ToString() + "\"" : string.Empty
                                , ta.StartClockID != null ? "StartClockID=\"" + ta.StartClockID.ToString() + "\"" : string.Empty
                                , ta.EndClockID != null ? "EndClockID=\"" + ta.EndClockID.ToString() + "\"" : string.Empty
                                , additionalClockIDs != "" ? "AdditionalClockIDs=\"" + additionalClockIDs + "\"" : string.Empty
                                );
                        }
                    }
                }
                if (viewModel.TaShiftToRemove != null && viewModel.TaShiftToRemove.Count > 0)
                {
                    foreach (TAItem ta in viewModel.TaShiftToRemove)
                    {
                        // Items to remove are written with ChangeType 3. The clock-ID string stays
                        // empty, so they never carry AdditionalClockIDs.
                        string additionalClockIDs = "";
                        tempXML.AppendFormat("<taItem {0} ChangeType=\"{1}\" Date=\"{2}\" EmployeeID=\"{3}\" {4} Num=\"{5}\" {6} Type=\"{7}\" {8} {9} {10} {11} {12} {13}/>"
                               , ta.BreakNum != null ? "BreakNum=\"" + ta.BreakNum.ToString() + "\"" : string.Empty
                               , (byte)3
                               , ta.Date.ToString("s")
                               , ta.EmployeeID.ToString()
                               , ta.End != null ? "End=\"" + ta.End.ToString() + "\"" : string.Empty
                               , ta.Num.ToString()
                               , ta.Start != null ? "Start=\"" + ta.Start.ToString() + "\"" : string.Empty
                               , ta.Type.ToString()
                               , ta.TAReconciliationID != -1 ? "TAReconciliationID=\"" + ta.TAReconciliationID.ToString() + "\"" : string.Empty
                               , ta.ScheduledEnd.HasValue ? "ScheduledEnd=\"" + ta.ScheduledEnd.ToString() + "\"" : string.Empty
                               , ta.ScheduledStart.HasValue ? "ScheduledStart=\"" + ta.ScheduledStart.ToString() + "\"" : string.Empty
                               , ta.StartClockID != null ? "StartClockID=\"" + ta.StartClockID.ToString() + "\"" : string.Empty
                               , ta.EndClockID != null ? "EndClockID=\"" + ta.EndClockID.ToString() + "\"" : string.Empty
                               , additionalClockIDs != "" ? "AdditionalClockIDs=\"" + additionalClockIDs + "\"" : string.Empty
                               );
                    }
                }
            }
            tempXML.Append("</ta>");

            return tempXML.ToString();
        }

        /// <summary>
        /// Swaps each scheduled activity held by the view models, their breaks and their absent
        /// parts for the matching entry in the schedule's day list. A match needs equal ActivityID,
        /// EmployeeID, Start and End on the shift's weekday. Edits made later through those lists
        /// then change the schedule's own objects. If any activity has no match, it throws
        /// "Schedule has been changed", and the ones already swapped stay swapped.
        /// </summary>
        public static void AssociateViewModelsWithSchedule(List<TAViewModel> VMs, Schedule schedule)
        {
            List<TAViewModel> viewModels = new List<TAViewModel>();
            // Flattens the view models with their second and third shifts, as the other methods
            // do.
            VMs.ForEach(vm =>
            {
                viewModels.Add(vm);
                if (vm.SecondShift != null)
                {
                    viewModels.Add(vm.SecondShift);
                }
                if (vm.ThirdShift != null)
                {
                    viewModels.Add(vm.ThirdShift);
                }

            });

            foreach (TAViewModel shift in viewModels)
            {
                int day = (int)shift.Date.DayOfWeek;
                if (shift.ScheduledShift != null && shift.ScheduledShift.Count > 0)
                {
                    for (int i = 0; i < shift.ScheduledShift.Count; i++)
                    {
                        EmployeeActivity empActivity = shift.ScheduledShift[i];
                        // The first match wins, so two identical activities on one day both map to
                        // the first one.
                        EmployeeActivity foundAct = schedule.Days[day].FirstOrDefault(ea => ea.ActivityID == empActivity.ActivityID && ea.EmployeeID == empActivity.EmployeeID && ea.End == empActivity.End && ea.Start == empActivity.Start);
                        if (foundAct != null)
                        {
                            shift.ScheduledShift[i] = foundAct;
                        }
                        else
                        {
                            throw new Exception("Schedule has been changed");
                        }
                    }
                }
                if (shift.Breaks != null && shift.Breaks.Count > 0)
                {
                    for (int i = 0; i < shift.Breaks.Count; i++)
                    {
                        if (shift.Breaks[i].ScheduledShift != null && shift.Breaks[i].ScheduledShift.Count > 0)
                        {
                            for (int j = 0; j < shift.Breaks[i].ScheduledShift.Count; j++)
                            {
                                EmployeeActivity empActivity = shift.Breaks[i].ScheduledShift[j];
                                EmployeeActivity foundAct = schedule.Days[day].FirstOrDefault(ea => ea.ActivityID == empActivity.ActivityID && ea.EmployeeID == empActivity.EmployeeID && ea.End == empActivity.End && ea.Start == empActivity.Start);
                                if (foundAct != null)
                                {
                                    shift.Breaks[i].ScheduledShift[j] = foundAct;
                                }
                                else
                                {
                                    throw new Exception("Schedule has been changed");
                                }
                            }
                        }
                    }
                }
                if (shift.AbsentParts != null && shift.AbsentParts.Count > 0)
                {
                    for (int i = 0; i < shift.AbsentParts.Count; i++)
                    {
                        if (shift.AbsentParts[i].ScheduledShift != null && shift.AbsentParts[i].ScheduledShift.Count > 0)
                        {
                            for (int j = 0; j < shift.AbsentParts[i].ScheduledShift.Count; j++)
                            {
                                EmployeeActivity empActivity = shift.AbsentParts[i].ScheduledShift[j];
                                EmployeeActivity foundAct = schedule.Days[day].FirstOrDefault(ea => ea.ActivityID == empActivity.ActivityID && ea.EmployeeID == empActivity.EmployeeID && ea.End == empActivity.End && ea.Start == empActivity.Start);
                                if (foundAct != null)
                                {
                                    shift.AbsentParts[i].ScheduledShift[j] = foundAct;
                                }
                                else
                                {
                                    throw new Exception("Schedule has been changed");
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region TimeLockingRelatedMethods
        /// <summary>
        /// A null zone is never locked. Otherwise the zone's lock offset hours decide, through the
        /// overload below.
        /// </summary>
        public static bool IsTALocked(DateTime date, DORLALIA.Services.Foundation.Base.Options.SystemOptions systemOptions, DateTime serverDateTime, bool allowedEditlockedTA, DateTime weekStartPayPeriodEndDate, DateTime weekEndPayPeriodEndDate, DORLALIA.Services.Foundation.Base.Estate.Zone zone)
        {
            if (zone == null)
            {
                return false;
            }
            else
            {
                return IsTALocked(date, systemOptions, serverDateTime, allowedEditlockedTA, weekStartPayPeriodEndDate, weekEndPayPeriodEndDate, zone.TALockOffsetHours);
            }
        }

        /// <summary>
        /// A date is locked when it falls on or before its pay period's end and the lock time has
        /// passed. The lock time is the day after the period end plus taLockOffsetHours. An offset
        /// of -1 turns locking off, and allowedEditlockedTA set to true also leaves the date
        /// unlocked.
        /// </summary>
        public static bool IsTALocked(DateTime date, DORLALIA.Services.Foundation.Base.Options.SystemOptions systemOptions, DateTime serverDateTime, bool allowedEditlockedTA, DateTime weekStartPayPeriodEndDate, DateTime weekEndPayPeriodEndDate, short taLockOffsetHours)
        {
            DateTime payPeriodEndDate;
            // Dates up to the first pay-period end use that end. Later dates use the week-ending
            // pay-period end.
            if (date <= weekStartPayPeriodEndDate)
            {
                payPeriodEndDate = weekStartPayPeriodEndDate;
            }
            else
            {
                payPeriodEndDate = weekEndPayPeriodEndDate;
            }

            bool editLocked;
            if (taLockOffsetHours == -1)
            {
                editLocked = false;
            }
            else
            {
                // For example, a period ending at midnight on day D with an offset of 12 locks
                // from 12:00 on day D+1. Any server time after that locks dates up to D.
                editLocked = ((payPeriodEndDate.AddDays(1).AddHours(taLockOffsetHours) < serverDateTime) && (allowedEditlockedTA == false));
            }

            // A date after the selected period end is never locked, even once the lock time has
            // passed.
            if (date <= (payPeriodEndDate) && editLocked)
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
