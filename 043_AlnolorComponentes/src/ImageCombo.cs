/*
 * A combo box whose items are drawn by the control itself: each ImageComboItem is drawn with its
 * picture from the assigned ImageList, followed by its text. Items with ImageIndex -1 are drawn as
 * text only. If drawing an item fails, for example when an item is not an ImageComboItem,
 * OnDrawItem falls back to plain text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace Alnolor.Componentes
{
    public class ImageCombo : ComboBox
    {
        private ImageList _imageList = null;

        public ImageCombo()
            : base()
        {
            // OwnerDrawFixed makes the control call OnDrawItem for every item at one fixed height
            // instead of drawing the items itself.
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        public ImageList ImageList
        {
            get { return _imageList; }
            set { _imageList = value; }
        }

        protected override void OnDrawItem(DrawItemEventArgs ea)
        {
            ea.DrawBackground();
            ea.DrawFocusRectangle();

            ImageComboItem item;
            SizeF size = this._imageList.ImageSize;
            Rectangle bounds = ea.Bounds;
            SolidBrush brush = new SolidBrush(ea.ForeColor);

            // Draw the Image and Text; if error,
            // simply draw the text		
            try
            {
                // The cast throws for items that are not ImageComboItem, and indexing throws for
                // Index -1. Either way control goes to the catch, which draws text only.
                item = (ImageComboItem)this.Items[ea.Index];
                if (item.ImageIndex != -1)
                {
                    this._imageList.Draw(ea.Graphics, bounds.Left,
                        bounds.Top, item.ImageIndex);

                    // The text starts one image width to the right of the picture, e.g. with 16x16
                    // images and bounds.Left 0 the text is drawn at x = 16.
                    ea.Graphics.DrawString(
                        item.Text,
                        ea.Font,
                        brush,
                        bounds.Left + size.Width,
                        bounds.Top);
                }
                else
                {
                    ea.Graphics.DrawString(
                        item.Text,
                        ea.Font,
                        brush,
                        bounds.Left,
                        bounds.Top);
                }
            }
            catch
            {
                // Index -1 is drawn with the control's own Text, because there is no item to read.
                if (ea.Index != -1)
                {
                    ea.Graphics.DrawString(
                        this.Items[ea.Index].ToString(),
                        ea.Font,
                        brush,
                        bounds.Left,
                        bounds.Top);
                }
                else
                {
                    ea.Graphics.DrawString(
                        this.Text,
                        ea.Font,
                        brush,
                        bounds.Left,
                        bounds.Top);
                }
            }
            finally
            {
                // The brush is created per draw call and disposed on every path, including after a
                // fallback draw.
                brush.Dispose();
            }
            base.OnDrawItem(ea);
        }
    }

    public class ImageComboItem
    {

        private string _text;
        private int _imageIndex;

        /// <summary>
        /// Chains to the two-argument constructor with empty text and image index -1, so the item
        /// is drawn as text only.
        /// </summary>
        public ImageComboItem()
            : this(string.Empty)
        { }

        public ImageComboItem(string text)
            : this(text, -1)
        { }

        public ImageComboItem(string text, int imageIndex)
        {
            this._text = text;
            this._imageIndex = imageIndex;
        }

        public string Text
        {
            get { return this._text; }
            set { this._text = value; }
        }
        public int ImageIndex
        {
            get { return this._imageIndex; }
            set { this._imageIndex = value; }
        }

        /// <summary>
        /// Returning the text lets the combo and the fallback drawing in OnDrawItem show the item
        /// by its text.
        /// </summary>
        public override string ToString()
        {
            return this._text;
        }
    }
}
