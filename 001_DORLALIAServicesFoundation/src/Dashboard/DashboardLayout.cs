/*
 * Holds a dashboard layout as mutable state: a view byte, a list of KPI IDs, a control type byte,
 * a comp-only flag and a list of boolean chart flags. The lists are stored and returned by
 * reference, so code that passes or reads them shares the same instance. The three constructors
 * leave different fields initialised. The class is marked for T4TS TypeScript generation.
 */
using System;
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.Dashboard
{
    [TypeScriptInterface]
    public class DashboardLayout
    {
        private byte view;
        private List<Int32> kpis;
        private byte controlType;
        private bool compOnly;
        private List<bool> charts;

        public byte View 
        { 
            get
            {
                return view;
            }
            set
            {
                view = value;
            }
        }

        public List<Int32> KPIs 
        { 
            get
            {
                return kpis;
            }
            set
            {
                kpis = value;
            }
        }

        public byte ControlType
        {
            get
            {
                return controlType;
            }
            set
            {
                controlType = value;
            }
        }

        public bool CompOnly
        {
            get
            {
                return compOnly;
            }
            set
            {
                compOnly = value;
            }
        }

        public List<bool> Charts
        {
            get
            {
                return charts;
            }
            set
            {
                charts = value;
            }
        }

        /// <summary>
        /// The only constructor that creates both lists itself, empty; the others store whatever
        /// lists they receive.
        /// </summary>
        public DashboardLayout()
        {
            this.view = 0;
            this.kpis = new List<int>();
            this.controlType = 0;
            this.compOnly = false;
            this.charts = new List<bool>();
        }

        /// <summary>
        /// Sets only the view and the KPI list. The control type stays 0, compOnly false and charts
        /// null, so Charts must be assigned or null-checked after this path.
        /// </summary>
        public DashboardLayout(byte view, List<Int32> kpis)
        {
            this.view = view;
            this.kpis = kpis;
        }

        /// <summary>
        /// Stores both lists as given, so null arguments stay null.
        /// </summary>
        public DashboardLayout(byte view, List<Int32> kpis, byte controlType, bool compOnly, List<bool> charts)
        {
            this.view = view;
            this.kpis = kpis;
            this.controlType = controlType;
            this.compOnly = compOnly;
            this.charts = charts;
        }
    }
}
