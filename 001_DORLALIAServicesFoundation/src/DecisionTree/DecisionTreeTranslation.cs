/*
 * Builds a decision tree view from XML text. The constructor parses the text, and GetNode walks
 * the elements recursively, turning each into a NodeTranslation with its type and description and,
 * for some types, survey or result texts. NodeTranslation holds only these fields of a tree node,
 * and its Children list nests in the same shape as the XML.
 */
namespace DORLALIA.Services.Foundation.DecisionTree
{
    using DORLALIA.Services.Foundation.Common;
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using T4TS;

    [TypeScriptInterface]
    public class DecisionTreeTranslation
    {
        public string Name { get; set; }

        public NodeTranslation Tree { get; set; }

        public DecisionTreeTranslation()
        {
            this.Name = null;
            this.Tree = null;
        }

        public DecisionTreeTranslation(string name, string xml)
        {
            this.Name = name;

            // A null xml gives a tree that has a name but no root; malformed XML makes LoadXml
            // throw an XmlException.
            if (xml != null)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                // The root node is the first child of the document's first child, so the top tree
                // element is expected to sit inside one wrapping element.
                this.Tree = this.GetNode(doc.FirstChild.FirstChild);
            }
            else
                this.Tree = null;
        }

        /// <summary>
        /// Converts one XML node into a NodeTranslation and then recurses into each child node, so
        /// the recursion goes as deep as the XML.
        /// </summary>
        private NodeTranslation GetNode(XmlNode xmlNode)
        {
            NodeTranslation node = new NodeTranslation();
            // The type attribute must hold integer text, which is cast to NodeTypes; a missing
            // type or description attribute makes the indexer return null and the .Value access
            // throw, and non-numeric text makes Convert.ToInt32 throw a FormatException.
            node.Type = (NodeTypes)Convert.ToInt32(xmlNode.Attributes["type"].Value);
            node.Description = xmlNode.Attributes["description"].Value;
            // Only Survey and Result nodes read extra attributes; any other type leaves the survey
            // and result fields null.
            switch (node.Type)
            {
                case NodeTypes.Survey:
                    node.SurveyQuestion = xmlNode.Attributes["surveyQuestion"].Value;
                    node.Response1 = xmlNode.Attributes["response1"].Value;
                    node.Response2 = xmlNode.Attributes["response2"].Value;
                    node.Response3 = xmlNode.Attributes["response3"].Value;
                    node.Response4 = xmlNode.Attributes["response4"].Value;
                    break;
                case NodeTypes.Result:
                    node.CoachingSuggestions = xmlNode.Attributes["coachingSuggestions"].Value;
                    node.ResourceMaterials = xmlNode.Attributes["resourceMaterials"].Value;
                    break;
            }
               
            
            // Children are converted in document order, so the Children list keeps the order of
            // the XML.
            if(xmlNode.ChildNodes.Count > 0)
            {
                foreach (XmlNode child in xmlNode.ChildNodes)
                {
                    node.Children.Add(this.GetNode(child));
                }
            }
            return node;
        }
    }

    [TypeScriptInterface]
    public class NodeTranslation
    {
        public NodeTypes Type { get; set; }

        public string Description { get; set; }

        public string SurveyQuestion { get; set; }
        public int NumberOfSurveyResponses { get; set; }
        public string Response1 { get; set; }
        public string Response2 { get; set; }
        public string Response3 { get; set; }
        public string Response4 { get; set; }

        public string CoachingSuggestions { get; set; }
        public string ResourceMaterials { get; set; }

        public List<NodeTranslation> Children { get; set; }

        public NodeTranslation()
        {
            this.Children = new List<NodeTranslation>();
        }
    }
}
