/*
 * Holds one communication subcategory as mutable state: its own ID, the parent category ID, name,
 * background and font colours, display order, SoftAddName entries, an edited flag and moved,
 * deleted and new flags. It has the same shape as CommunicationCategory without a child list, and
 * every property is a plain get/set over a private field. ApplyDifferences copies another
 * instance's name, colours and SoftAddName entries onto this one. Clone makes a partial copy that
 * keeps both IDs. Both constructors create the SoftAddName list empty.
 */
using System;
using System.Collections.Generic;
using DORLALIA.Services.Foundation.Administration;
using T4TS;

namespace DORLALIA.Services.Foundation.Communication
{
    /// <summary>
    /// TypeScriptInterface marks the class for T4TS, so its public properties also set the shape of
    /// a generated TypeScript interface.
    /// </summary>
    [TypeScriptInterface]
    public class CommunicationSubCategory
    {
        private int communicationSubCategoryID;
        /// <summary>
        /// The parent category key. The parameterless constructor sets it to -1, and Clone copies
        /// it, but ApplyDifferences never changes it.
        /// </summary>
        private int communicationCategoryID;
        private string name;
        private string color;
        private string fontColor;
        private bool isEdited;
        private List<SoftAddName> softAddNames;
        private Int16 displayOrder;
        /// <summary>
        /// The moved, deleted, new and edited flags are only stored state: nothing in this class
        /// reads them, ApplyDifferences leaves them alone and Clone does not copy them.
        /// </summary>
        private bool isMoved;
        private bool isDeleted;
        private bool isNew;

        /// <summary>
        /// Parameterless form: both IDs and the display order start at -1, the strings at null, the
        /// flags at false, and SoftAddNames is an empty, non-null list.
        /// </summary>
        public CommunicationSubCategory()
        {
            this.communicationSubCategoryID = -1;
            this.communicationCategoryID = -1;
            this.name = null;
            this.color = null;
            this.fontColor = null;
            this.isEdited = false;
            this.softAddNames = new List<SoftAddName>();
            this.displayOrder = -1;
            this.isMoved = false;
            this.isDeleted = false;
            this.isNew = false;
        }

        /// <summary>
        /// The font colour defaults to "#000000" (black in hex RGB notation) when omitted, but the
        /// background colour has no default. SoftAddName entries are not a parameter and are added
        /// later through the property.
        /// </summary>
        public CommunicationSubCategory(int communicationSubCategoryID, int communicationCategoryID, string name, string color, Int16 displayOrder,
            bool isMoved, bool isDeleted, bool isNew, bool isEdited = false, string fontColor = "#000000")
        {
            this.communicationSubCategoryID = communicationSubCategoryID;
            this.communicationCategoryID = communicationCategoryID;
            this.name = name;
            this.color = color;
            this.fontColor = fontColor;
            this.isEdited = isEdited;
            this.displayOrder = displayOrder;
            this.softAddNames = new List<SoftAddName>();
            this.isMoved = isMoved;
            this.isDeleted = isDeleted;
            this.isNew = isNew;
        }

        public int CommunicationSubCategoryID
        {
            get
            {
                return communicationSubCategoryID;
            }

            set
            {
                communicationSubCategoryID = value;
            }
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
        /// Overwrites the name and both colours with the argument's values and rebuilds the
        /// SoftAddName list. Both IDs, the display order and every flag stay unchanged. Because
        /// string != compares by value, each guarded assignment has the same result as an
        /// unconditional one. A null argument throws NullReferenceException.
        /// </summary>
        public void ApplyDifferences(CommunicationSubCategory communicationSubCategoryToUpdate)
        {
            if (this.name != communicationSubCategoryToUpdate.Name)
            {
                this.name = communicationSubCategoryToUpdate.Name;
            }
            if (this.color != communicationSubCategoryToUpdate.Color)
            {
                this.color = communicationSubCategoryToUpdate.Color;
            }
            if (this.fontColor != communicationSubCategoryToUpdate.FontColor)
            {
                this.fontColor = communicationSubCategoryToUpdate.FontColor;
            }
            // The old list is cleared in place, so other holders of that instance see it empty. If
            // the argument shares that very list, it is empty before copying, and the subcategory
            // ends with no entries.
            if (this.softAddNames != null)
            {
                this.softAddNames.Clear();
                this.softAddNames = null;
            }
            // The new list holds the argument's SoftAddName references, not copies. If the
            // argument's list is null, AddRange throws after the name and colours have changed,
            // leaving this list empty.
            this.softAddNames = new List<SoftAddName>();
            softAddNames.AddRange(communicationSubCategoryToUpdate.SoftAddNames);
        }

        /// <summary>
        /// Copies both IDs, the name and the colours. Display order (-1) and all flags (false) come
        /// from the parameterless constructor, so a clone of a moved or new subcategory loses those
        /// marks.
        /// </summary>
        public CommunicationSubCategory Clone()
        {
            CommunicationSubCategory clonedCommunicationSubCategory = new CommunicationSubCategory()
            {
                communicationSubCategoryID = this.communicationSubCategoryID,
                communicationCategoryID = this.communicationCategoryID,
                name = this.name,
                color = this.color,
                fontColor = this.fontColor,
                softAddNames = new List<SoftAddName>()
            };
            // Only the list object is new: its SoftAddName items are shared with the source, and a
            // null source list makes AddRange throw.
            clonedCommunicationSubCategory.softAddNames.AddRange(this.softAddNames);

            return clonedCommunicationSubCategory;
        }
    }
}
