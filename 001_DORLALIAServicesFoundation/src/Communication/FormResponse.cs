/*
 * Data classes for forms built from questions, for their translated texts, and for submitted
 * responses and answers, each marked for T4TS TypeScript generation. EmployeeForms and
 * EmployeeQuestions create their list properties in their constructors, so those lists start empty
 * rather than null. FormResponses and FormResponseAnswers carry ids but hold no reference to each
 * other.
 */
using System;
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.Communication
{
    [TypeScriptInterface]
    public class EmployeeForms
    {
        public int EmployeeFormsID { get; set; }
        public DateTime StartDate { get; set; }
        /// <summary>
        /// A nullable end date, so a form can have no end; StartDate always has a value.
        /// </summary>
        public DateTime? EndDate { get; set; }
        public List<EmployeeQuestions> EmployeeFormsQuestions { get; set; }
        public DateTime CreatedDate { get; set; }
        public int CreatedBy { get; set; }
        public string CreatedByUsername { get; set; }
        public string EmployeeFormName { get; set; }
        public int? LocationID { get; set; }
        public int? StoreID { get; set; }

        public int? StoreAttributeID { get; set; }

        public List<int> CustomStoreGroup { get; set; }

        public List<int> EmployeeStatus { get; set; }

        public List<int> JobTitle { get; set; }

        public List<EmployeeQuestionTranslation> EmployeeFormNameTranslation { get; set; }

        public bool IsSurvey { get; set; }

        public bool EnableNotification { get; set; }

        public int ReccurenceFrequency { get; set; }

        /// <summary>
        /// Creates both lists empty so items can be added right away; the three id-list properties
        /// are left null.
        /// </summary>
        public EmployeeForms()
        {
            EmployeeFormsQuestions = new List<EmployeeQuestions>();
            EmployeeFormNameTranslation = new List<EmployeeQuestionTranslation>();
        }
    }

    [TypeScriptInterface]
    public class EmployeeQuestions
    {
        public int EmployeeQuestionID { get; set; }
        public string Text { get; set; }
        public Common.ScoringTypes ScoringType { get; set; }
        public List<EmployeeQuestionTranslation> Translations { get; set; }
        public bool IsActive { get; set; }
        public int DisplayOrder { get; set; }
        /// <summary>
        /// Creates the translation list empty, so a new question never has a null list.
        /// </summary>
        public EmployeeQuestions()
        {
            Translations = new List<EmployeeQuestionTranslation>();
        }


    }


    [TypeScriptInterface]
    public class EmployeeQuestionTranslation
    {
        public string Culture { get; set; }
        public string Text { get; set; }
    }


    [TypeScriptInterface]
    public class FormResponseAnswers
    {
        public int FormQuestionID { get; set; }
        public string Question { get; set; }
        /// <summary>
        /// The answer is stored as an integer, and any text goes in Comment.
        /// </summary>
        public int Answer { get; set; }
        public string Comment { get; set; }
        public Common.ScoringTypes ScoringType { get; set; }
        public bool HasPictures { get; set; }
    }


    [TypeScriptInterface]
    public class FormResponses
    {
        public int FormResponseID { get; set; }

        public int EmployeeID { get; set; }

        public string StoreCodeName { get; set; }

        public string EmployeeName { get; set; }

        public int FormID { get; set; }

        public DateTime DateCompleted { get; set; }
    }
}
