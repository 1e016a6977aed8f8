/*
 * Paints an integer cell as a horizontal bar scaled against 500, with the number centred over it.
 * Negative values are painted as percentage text instead. The image value itself is never drawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

/// <summary>
/// Grid cell that draws its integer value as a bar.
/// </summary>
sealed class ImageCell : DataGridViewImageCell {
   static Image BlankImage;

   static ImageCell() {
      // One shared 1×1 bitmap serves as the formatted value of every cell.
      BlankImage = new Bitmap( 1, 1, PixelFormat.Format32bppArgb );
   }

   public ImageCell() {
      this.ValueType = typeof( int );
   }

   protected override object GetFormattedValue( object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context ) {
      return BlankImage;
   }

   protected override void Paint( Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts ) {
      try {
         int number = Convert.ToInt32( value );
         // The value becomes a truncated whole percent of 500. For example, 250 gives 50 and a
         // fraction of 0.5, so in a 100-pixel cell the bar is 0.5×100−4 = 46 pixels wide.
         int percent = ( int )( 100f * ( number / 500f ) );
         float fraction = percent / 100f;
         Brush foreBrush = new SolidBrush( cellStyle.ForeColor );
         // The base paints the background and borders but not the content foreground, so the
         // placeholder image stays hidden.
         base.Paint( graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground );
         if ( fraction >= 0 ) {
            string label = number.ToString();
            Size labelSize = DataGridViewCell.MeasureTextSize( graphics, label, cellStyle.Font, TextFormatFlags.Default );
            graphics.FillRectangle( new SolidBrush( Color.FromArgb( 203, 235, 108 ) ), cellBounds.X + 2, cellBounds.Y + 2, Convert.ToInt32( fraction * cellBounds.Width - 4f ), cellBounds.Height - 4 );
            graphics.DrawString( label, cellStyle.Font, foreBrush, cellBounds.X + cellBounds.Width / 2 - labelSize.Width / 2 - 5, cellBounds.Y + 2 );
         } else if ( this.DataGridView.CurrentRow.Index == rowIndex ) {
            graphics.DrawString( percent.ToString() + StringTable.Lookup( -1236733851 ), cellStyle.Font, new SolidBrush( cellStyle.SelectionForeColor ), cellBounds.X + 6, cellBounds.Y + 2 );
         } else {
            graphics.DrawString( percent.ToString() + StringTable.Lookup( -1236733851 ), cellStyle.Font, foreBrush, cellBounds.X + 6, cellBounds.Y + 2 );
         }
      } catch ( Exception ) {
      }
   }
}

// Moved here from index.cs: the grid column whose cells are ImageCell.
public sealed class ImageColumn : DataGridViewImageColumn {

    public ImageColumn() {
        // Each cell added to the column is cloned from this template.
        this.CellTemplate = new ImageCell();
    }
}
