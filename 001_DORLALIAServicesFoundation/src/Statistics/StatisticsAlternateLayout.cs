/*
 * Plain data classes, marked with T4TS's TypeScriptInterface attribute so matching TypeScript
 * interfaces are generated; each pairs a slot view with a list of KPI ids.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using T4TS;

namespace DORLALIA.Services.Foundation.Statistics {
    [TypeScriptInterface]
    public class StatisticsAlternateLayout {
        public int AlternateLayoutId { get; set; }
        public string Name { get; set; }
        public byte slotView { get; set; }
        public string Culture { get; set; }
        public bool IsDefault { get; set; }
        public List<int> KPIIds { get; set; }

        public StatisticsAlternateLayout() { }

        /// <summary>
        /// Culture starts null and IsDefault false. The caller's list is stored by reference, so
        /// later changes to it show through KPIIds.
        /// </summary>
        public StatisticsAlternateLayout(int id, string name, byte view, List<int> kpiIds) {
            AlternateLayoutId = id;
            Name = name;
            Culture = null;
            IsDefault = false;
            slotView = view;
            KPIIds = kpiIds;
        }
    }

    [TypeScriptInterface]
    public class StatisticsLayout {
        public int SlotView { get; set; }
        public List<int> KPIIds { get; set; }

        public StatisticsLayout() { }

        /// <summary>
        /// The byte argument widens to the int SlotView, so values set here lie in 0 to 255, though
        /// the property itself accepts any int.
        /// </summary>
        public StatisticsLayout(byte view, List<int> kpiIds) {
            SlotView = view;
            KPIIds = kpiIds;
        }
    }
}
