/*
 * Adds a grid column whose cells draw an integer percentage as a filled bar with the number as
 * text. The column only installs DataGridViewProgressCell as its cell template. The cell hands the
 * grid a blank 1x1 image as its formatted value and does all the visible drawing itself in Paint.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing;
using System.ComponentModel;
using System;

namespace Alnolor.MGV7.Formularios.Controles
{
    public class DataGridViewProgressColumn : DataGridViewImageColumn
    {
        public DataGridViewProgressColumn()
        {
            this.CellTemplate = new DataGridViewProgressCell();
        }
    }

    class DataGridViewProgressCell : DataGridViewImageCell
    {
        /// <summary>
        /// A single 32-bit ARGB bitmap of 1x1 pixels, created once by the static constructor and
        /// returned as the formatted value of every cell.
        /// </summary>
        static Image emptyImage;

        static DataGridViewProgressCell()
        {
            emptyImage = new Bitmap(1, 1, PixelFormat.Format32bppArgb);
        }

        public DataGridViewProgressCell()
        {
            // Cell values are treated as integers.
            this.ValueType = typeof(int);
        }

        protected override object GetFormattedValue(object value,
                        int rowIndex, ref DataGridViewCellStyle cellStyle,
                        TypeConverter valueTypeConverter,
                        TypeConverter formattedValueTypeConverter,
                        DataGridViewDataErrorContexts context)
        {
            return emptyImage;
        }

        protected override void Paint(Graphics g, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
                        DataGridViewElementStates cellState, object value,
                        object formattedValue, string errorText,
                        DataGridViewCellStyle cellStyle,
                        DataGridViewAdvancedBorderStyle advancedBorderStyle,
                        DataGridViewPaintParts paintParts)
        {
            float percent;

            int valor;
            // A null value, or one whose text does not parse as an integer, is drawn as 0.
            if (value != null && int.TryParse(value.ToString(), out valor))
                valor = Convert.ToInt32(value);
            else valor = 0;
            
            // The value is read as a percentage: 40 gives 0.4, so in a 100-pixel-wide cell the bar
            // is 0.4 × 100 − 4 = 36 pixels wide, starting 2 pixels in.
            percent = (float)valor / 100f;

            Brush backColorBrush = new SolidBrush(cellStyle.BackColor);
            Brush foreColorBrush = new SolidBrush(cellStyle.ForeColor);

            // The base cell paints the background and borders, but the content foreground is
            // masked out so the blank image is not drawn over the bar.
            base.Paint(g, clipBounds, cellBounds, rowIndex, cellState,
                value, formattedValue, errorText, cellStyle,
                advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);

            if (percent > 0)
            {
                // The text starts 15 pixels left of the cell's center: for a 100-pixel cell at x=0
                // it is drawn at x=35.
                int x = cellBounds.X + cellBounds.Width / 2 - 15;
                using (Brush barBrush = new SolidBrush(Color.FromArgb(163, 189, 242)))
                    g.FillRectangle(barBrush,
                        cellBounds.X + 2, cellBounds.Y + 2,
                        Convert.ToInt32((percent * cellBounds.Width) - 4), cellBounds.Height - 4);
                g.DrawString(valor.ToString() + "%", cellStyle.Font, foreColorBrush, x, cellBounds.Y + 2);
            }
            else
            {
                // At 0 or below, no bar is drawn and the text appears only when the grid has a
                // current row. The current row's cell uses the selection fore color, and the other
                // rows use the normal fore color.
                if (this.DataGridView.CurrentRow != null)
                {
                    if (this.DataGridView.CurrentRow.Index == rowIndex)
                    {
                        using (Brush selectionBrush = new SolidBrush(cellStyle.SelectionForeColor))
                            g.DrawString(valor.ToString() + "%", cellStyle.Font,
                                selectionBrush,
                                cellBounds.X + 6, cellBounds.Y + 2);
                    }
                    else
                        g.DrawString(valor.ToString() + "%", cellStyle.Font,
                            foreColorBrush,
                            cellBounds.X + 6, cellBounds.Y + 2);
                }
            }

            backColorBrush.Dispose();
            foreColorBrush.Dispose();
        }
    }
}
