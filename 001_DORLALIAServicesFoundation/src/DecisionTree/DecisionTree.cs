/*
 * Names a decision tree and holds its root node; the constructor leaves both null, so a fresh tree
 * has no nodes until Tree is assigned.
 */
namespace DORLALIA.Services.Foundation.DecisionTree
{
    using DORLALIA.Services.Foundation.Common;
    using T4TS;

    [TypeScriptInterface]
    public class DecisionTree
    {
        public string Name { get; set; }

        public DecisionTreeNode Tree { get; set; }

        public DecisionTree()
        {
            this.Name = null;
            this.Tree = null;
        }
    }
}
