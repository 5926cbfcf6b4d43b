/*
 * Holds one survey question, its type code, and the answer both as a number and as text.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class ESSSurveyQuestion
    {
        public int SurveyQuestionID { get; set; }
        public string Question { get; set; }
        public byte QuestionType { get; set; }
        public int Answer { get; set; }
        public string AnswerText { get; set; }

        public ESSSurveyQuestion()
        {
            // Answer starts at -1 rather than 0, so a fresh question can be told apart from one
            // answered 0.
            Answer = -1;
        }
    }
}
