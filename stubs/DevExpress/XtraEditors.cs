// Stand-in for DevExpress XtraEditors: text, time, progress, label and checked-list editors over their WinForms counterparts, with the Properties objects their callers set.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Localization;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool BeepOnError { get; set; }
        public bool SaveLiteral { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Combo, Ellipsis, Delete, Close, Right, Left, Up, Down, OK, Plus, Minus, Undo, Redo, Search, Clear, Glyph, SpinUp, SpinDown }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class EditorButtonCollection : List<EditorButton> { }

    public class GetItemEnabledEventArgs : EventArgs
    {
        public GetItemEnabledEventArgs(int index) { Index = index; }
        public int Index { get; }
        public bool Enabled { get; set; } = true;
    }
    public delegate void GetItemEnabledEventHandler(object sender, GetItemEnabledEventArgs e);

    public class Localizer : XtraLocalizer<StringId>
    {
        public static XtraLocalizer<StringId> Active { get; set; } = new Localizer();
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>The editor that these properties drive, if any (a grid column's item has none).</summary>
        protected internal Control Dono { get; internal set; }
        public string Name { get; set; }
        public bool ReadOnly { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AccessibleRole AccessibleRole { get; set; }
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] itens) { base.AddRange(itens); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public char PasswordChar { get; set; }
        public int MaxLength
        {
            get { return maxLength; }
            set { maxLength = value; if (Dono is TextBox t) t.MaxLength = value <= 0 ? 32767 : value; }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int minimum, maximum = 100, step = 10;
        private ProgressBar Barra { get { return Dono as ProgressBar; } }
        public int Minimum { get { return minimum; } set { minimum = value; if (Barra != null) Barra.Minimum = value; } }
        public int Maximum { get { return maximum; } set { maximum = value; if (Barra != null) Barra.Maximum = value; } }
        public int Step { get { return step; } set { step = value; if (Barra != null) Barra.Step = value; } }
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public bool ShowTitle { get; set; }
        public bool PercentView { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A TextBox; EditValue is the text, or its number under a numeric mask.</summary>
    public class TextEdit : TextBox, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        private RepositoryItemTextEdit properties;

        public TextEdit() { Properties = new RepositoryItemTextEdit(); }

        public RepositoryItemTextEdit Properties
        {
            get { return properties; }
            protected set { properties = value; value.Dono = this; }
        }

        public new BorderStyles BorderStyle { get; set; }
        public event EventHandler EditValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, e);
        }

        public object EditValue
        {
            get
            {
                decimal numero;
                if (Properties.Mask.MaskType == MaskType.Numeric)
                    return decimal.TryParse(Text, NumberStyles.Any, CultureInfo.CurrentCulture, out numero) ? (object)numero : null;
                return Text;
            }
            set { Text = Properties.Mask.MaskType == MaskType.Numeric && value is IFormattable f && !string.IsNullOrEmpty(Properties.Mask.EditMask) ? f.ToString(Properties.Mask.EditMask, CultureInfo.CurrentCulture) : Convert.ToString(value); }
        }

        /// <summary>A numeric mask takes digits, the decimal separator and a leading minus only.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || Properties.Mask.MaskType != MaskType.Numeric || char.IsControl(e.KeyChar)) return;
            var separador = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            bool inteiro = Properties.Mask.EditMask.StartsWith("d", StringComparison.OrdinalIgnoreCase) || Properties.Mask.EditMask.EndsWith("0") && !Properties.Mask.EditMask.Contains(".");
            e.Handled = !(char.IsDigit(e.KeyChar) || (!inteiro && separador.Contains(e.KeyChar) && !Text.Contains(separador)) || (e.KeyChar == '-' && SelectionStart == 0 && !Text.Contains("-")));
        }
    }

    /// <summary>A time-only DateTimePicker; Time and EditValue are its DateTime.</summary>
    public class TimeEdit : DateTimePicker, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public TimeEdit()
        {
            Format = DateTimePickerFormat.Time;
            ShowUpDown = true;
            Properties = new RepositoryItemTimeEdit { Dono = this };
        }

        public RepositoryItemTimeEdit Properties { get; }
        public BorderStyles BorderStyle { get; set; }
        public DateTime Time { get { return Value; } set { Value = value; } }
        public object EditValue
        {
            get { return Value; }
            set { Value = value is DateTime d ? d : value is TimeSpan t ? DateTime.Today + t : Convert.ToDateTime(value); }
        }
    }

    /// <summary>A ProgressBar; Position is its value, kept within Minimum..Maximum.</summary>
    public class ProgressBarControl : ProgressBar, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public ProgressBarControl() { Properties = new RepositoryItemProgressBar { Dono = this }; }

        public RepositoryItemProgressBar Properties { get; }
        public int Position
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }
        public object EditValue { get { return Position; } set { Position = Convert.ToInt32(value); } }
        public void Increment(int valor) { Position += valor; }
    }

    public class LabelControl : Label, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>A CheckedListBox; GetItemEnabled can keep an item from being checked or unchecked.</summary>
    public class CheckedListBoxControl : CheckedListBox, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public event GetItemEnabledEventHandler GetItemEnabled;

        public new BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public int ItemCount { get { return Items.Count; } }

        public object GetItem(int index) { return Items[index]; }
        public object GetItemValue(int index) { return FilterItemOnProperty(Items[index], ValueMember); }
        public void CheckAll() { for (int i = 0; i < Items.Count; i++) SetItemChecked(i, true); }
        public void UnCheckAll() { for (int i = 0; i < Items.Count; i++) SetItemChecked(i, false); }

        public bool ItemEnabled(int index)
        {
            var e = new GetItemEnabledEventArgs(index);
            GetItemEnabled?.Invoke(this, e);
            return e.Enabled;
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            if (!ItemEnabled(ice.Index)) ice.NewValue = ice.CurrentValue;
            base.OnItemCheck(ice);
        }
    }

    public class XtraForm : Form { }
    public class XtraUserControl : UserControl { }
    public class SimpleButton : Button { }
    public class PanelControl : Panel { }
    public class GroupControl : GroupBox { }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : ErrorProvider { }
}
