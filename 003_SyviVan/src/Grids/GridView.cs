/*
 * Holds a grid's contents as rows of GridCell, each cell carrying text, an Align value, a bold
 * flag and a background colour string.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace SyviVan.Grids {
    public class GridView:View {
        System.Collections.Generic.List<System.Collections.Generic.List<GridCell>> data;
        public System.Collections.Generic.List<System.Collections.Generic.List<GridCell>> Data {
            get {
                return data;
            }
            set {
                data = value;
                // Notifies only when the whole list is replaced; editing rows or cells in place
                // raises nothing.
                this.OnPropertyChanged(nameof(Data));
            }
        }
      
    }

    public class GridCell {
        public string Value { get; set; }
        public Align Align { get; set; }
        public bool Bold { get; set; }
        public string BackgroundColor { get; set; }
    }

}
