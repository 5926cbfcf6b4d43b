/*
 * Holds a survey's ID, name, start and end dates and its questions, and is exposed to TypeScript
 * through T4TS.
 */
using System;
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class ESSSurvey
    {
        public int SurveyID { get; set; }
        public string Name { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public List<ESSSurveyQuestion> SurveyQuestions { get; set; }
    }
}
