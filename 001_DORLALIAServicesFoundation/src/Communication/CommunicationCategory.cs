/*
 * Holds one communication category as mutable state: ID, name, background and font colour strings,
 * display order, its SoftAddName entries, its CommunicationSubCategory children, an edited flag
 * and three change flags (moved, deleted, new). Both constructors create both lists empty, and
 * every property is a plain get/set over a private field. ApplyDifferences copies another
 * instance's name, colours and SoftAddName entries onto this one. Clone builds a partial copy with
 * its own SoftAddName list. Neither method reads the ID, display order, subcategories or flags.
 */
using System;
using System.Collections.Generic;
using T4TS;
using DORLALIA.Services.Foundation.Administration;

namespace DORLALIA.Services.Foundation.Communication
{
    /// <summary>
    /// TypeScriptInterface lets T4TS generate a TypeScript interface from the public properties, so
    /// renaming or retyping a property also changes that generated shape.
    /// </summary>
    [TypeScriptInterface]
    public class CommunicationCategory
    {
        private int communicationCategoryID;
        private string name;
        private string color;
        private string fontColor;
        private bool isEdited;
        private List<SoftAddName> softAddNames;
        private Int16 displayOrder;
        private List<CommunicationSubCategory> subcategories;
        /// <summary>
        /// Like isEdited, the moved, deleted and new flags are only stored state: no method here
        /// reads them, ApplyDifferences leaves them alone and Clone does not copy them.
        /// </summary>
        private bool isMoved;
        private bool isDeleted;
        private bool isNew;

        /// <summary>
        /// Parameterless form: the ID and display order start at -1, the strings at null and the
        /// flags at false. Both lists are created empty, so SoftAddNames and SubCategories stay
        /// non-null unless a caller later assigns null.
        /// </summary>
        public CommunicationCategory()
        {
            this.communicationCategoryID = -1;
            this.name = null;
            this.color = null;
            this.fontColor = null;
            this.isEdited = false;
            this.softAddNames = new List<SoftAddName>();
            this.displayOrder = -1;
            this.subcategories = new List<CommunicationSubCategory>();
            this.isMoved = false;
            this.isDeleted = false;
            this.isNew = false;
        }

        /// <summary>
        /// The font colour defaults to "#000000" (black in hex RGB notation) when omitted, but the
        /// background colour has no default. Subcategories and SoftAddName entries are not
        /// parameters: both lists start empty and are filled afterwards through the properties.
        /// </summary>
        public CommunicationCategory(int communicationCategoryID, string name, string color, Int16 displayOrder,
            bool isMoved, bool isDeleted, bool isNew, bool isEdited = false, string fontColor = "#000000")
        {
            this.communicationCategoryID = communicationCategoryID;
            this.name = name;
            this.color = color;
            this.fontColor = fontColor;
            this.isEdited = isEdited;
            this.displayOrder = displayOrder;
            this.subcategories = new List<CommunicationSubCategory>();
            this.softAddNames = new List<SoftAddName>();
            this.isMoved = isMoved;
            this.isDeleted = isDeleted;
            this.isNew = isNew;
        }

        public int CommunicationCategoryID
        {
            get
            {
                return communicationCategoryID;
            }

            set
            {
                communicationCategoryID = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        public string Color
        {
            get
            {
                return color;
            }

            set
            {
                color = value;
            }
        }

        public string FontColor
        {
            get
            {
                return fontColor;
            }

            set
            {
                fontColor = value;
            }
        }

        public bool IsEdited
        {
            get
            {
                return isEdited;
            }

            set
            {
                isEdited = value;
            }
        }

        public List<SoftAddName> SoftAddNames
        {
            get
            {
                return softAddNames;
            }

            set
            {
                softAddNames = value;
            }
        }

        public Int16 DisplayOrder
        {
            get
            {
                return displayOrder;
            }

            set
            {
                displayOrder = value;
            }
        }

        public List<CommunicationSubCategory> SubCategories
        {
            get
            {
                return subcategories;
            }

            set
            {
                subcategories = value;
            }
        }

        public bool IsMoved
        {
            get
            {
                return isMoved;
            }

            set
            {
                isMoved = value;
            }
        }

        public bool IsDeleted
        {
            get
            {
                return isDeleted;
            }

            set
            {
                isDeleted = value;
            }
        }

        public bool IsNew
        {
            get
            {
                return isNew;
            }

            set
            {
                isNew = value;
            }
        }

        /// <summary>
        /// Overwrites the name and both colours with the argument's values and replaces the
        /// SoftAddName list. The ID, display order, subcategories and all four flags keep their
        /// current values. Each if assigns only when the strings differ, and string != compares by
        /// value, so the result equals an unconditional copy. A null argument throws
        /// NullReferenceException at the first comparison.
        /// </summary>
        public void ApplyDifferences(CommunicationCategory communicationCategoryToUpdate)
        {
            if (this.name != communicationCategoryToUpdate.Name)
            {
                this.name = communicationCategoryToUpdate.Name;
            }
            if (this.color != communicationCategoryToUpdate.Color)
            {
                this.color = communicationCategoryToUpdate.Color;
            }
            if (this.fontColor != communicationCategoryToUpdate.FontColor)
            {
                this.fontColor = communicationCategoryToUpdate.FontColor;
            }
            // The old list is emptied in place before it is dropped, so other code holding that
            // instance sees it empty. If the argument's SoftAddNames is that same instance, it is
            // already empty when copied and this object ends with no entries.
            if (this.softAddNames != null)
            {
                this.softAddNames.Clear();
                this.softAddNames = null;
            }
            // The new list holds the argument's SoftAddName object references, not copies. If the
            // argument's list is null, AddRange throws ArgumentNullException, and the name and
            // colours have already changed while the list is left empty.
            this.softAddNames = new List<SoftAddName>();
            softAddNames.AddRange(communicationCategoryToUpdate.SoftAddNames);
        }

        /// <summary>
        /// Returns a new instance with the same ID, name and colours. Display order (-1), isEdited
        /// and the change flags (false) come from the parameterless constructor, and SubCategories
        /// is a new empty list, not copies of the children.
        /// </summary>
        public CommunicationCategory Clone()
        {
            CommunicationCategory clonedCommunicationCategory = new CommunicationCategory()
            {
                communicationCategoryID = this.communicationCategoryID,
                name = this.name,
                color = this.color,
                fontColor = this.fontColor,
                softAddNames = new List<SoftAddName>()
            };

            // Only the list is new: the SoftAddName items are shared with this instance, so
            // changing an item shows through both. A null softAddNames here makes AddRange throw.
            clonedCommunicationCategory.softAddNames.AddRange(this.softAddNames);

            return clonedCommunicationCategory;
        }
    }
    
}
