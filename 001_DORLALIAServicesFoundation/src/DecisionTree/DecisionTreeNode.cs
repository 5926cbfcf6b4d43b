/*
 * Models one node of a decision tree, with fields for several node kinds: KPI comparisons, survey
 * questions with up to four responses, attribute and opportunity settings, and coaching results
 * with media links. Children nests further nodes, so a whole tree is reached from one root node.
 * Every field is an independent settable property, and nothing here checks that the fields fit the
 * node's Type.
 */
namespace DORLALIA.Services.Foundation.DecisionTree
{
    using DORLALIA.Services.Foundation.Common;
    using System;
    using System.Collections.Generic;
    using T4TS;

    [TypeScriptInterface]
    public class DecisionTreeNode
    {
        public string Name { get; set; }

        public NodeTypes Type { get; set; }        

        public string Description { get; set; } 

        public string KPI { get; set; }
        public string Value { get; set; }
        
        /// <summary>
        /// Parses Value with Double.TryParse under the current culture, and null, empty or
        /// unparsable text gives 0; for example "abc" and a missing value both read as 0, while
        /// "12" reads as 12.
        /// </summary>
        public double DoubleValue
        {
            get
            {
                double value;
                if (Double.TryParse(this.Value, out value))
                    return value;
                return 0;
            }
        }

        public ComparativeTypes Comparative { get; set; }
        public bool TwoAnswers { get; set; }

        public ComparativeLocationTypes ComparativeLocation { get; set; }
        public string SurveyQuestion { get; set; }
        public int NumberOfSurveyResponses { get; set; }
        public string Response1 { get; set; }
        public string Response2 { get; set; }
        public string Response3 { get; set; }
        public string Response4 { get; set; }

        public AttributeCategories AttributeCategory { get; set; }
        public int AttributeType { get; set; }   
        public string KPI1 { get; set; }
        public string KPI2 { get; set; }
        public string KPI3 { get; set; }
        public List<OpportunityCalculationItem> OpportunityCalculation { get; set; }

        public string OpportunityValueType { get; set; }

        public Animations Animation { get; set; }
        public string CoachingSuggestions { get; set; }
        public string ResourceMaterials { get; set; }
        public int VideoID { get; set; }
        public string Link { get; set; }    

        public List<DecisionTreeNode> Children { get; set; }

        /// <summary>
        /// NumberOfSurveyResponses starts at 1 and both lists start empty, so callers can add to
        /// Children and OpportunityCalculation at once; the other fields keep their type defaults.
        /// </summary>
        public DecisionTreeNode()
        {
            this.NumberOfSurveyResponses = 1;
            this.Children = new List<DecisionTreeNode>();
            this.OpportunityCalculation = new List<OpportunityCalculationItem>();
        }
    }
}
