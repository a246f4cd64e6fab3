// Stand-in for DevExpress.XtraEditors (not served by NuGet): date and time editors that hold a
// DateTime EditValue, typed as text.
using System;
using System.Globalization;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A text editor that shows its DateTime EditValue in a format and reads typed text back.
    /// Empty text is a null EditValue; text that is no date or time stays as the typed string.
    /// </summary>
    public abstract class DateTimeTextEdit : TextEdit
    {
        private DateTime _date = DateTime.Today;

        protected abstract string DisplayFormat { get; }

        /// <summary>
        /// Typed text is taken as soon as it reads as a date or time; other text when the editor is left.
        /// </summary>
        protected override bool EditValueFollowsTyping => EditValue is DateTime;

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            OnEditValueChanged(e);
        }

        public override object EditValue
        {
            get
            {
                var text = Text.Trim();
                if (text.Length == 0) return null;
                if (!DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out var parsed)) return text;
                return Combine(_date, parsed, text);
            }
            set
            {
                if (value is DateTime dateTime)
                {
                    _date = dateTime.Date;
                    if (!value.Equals(EditValue)) Text = dateTime.ToString(DisplayFormat, CultureInfo.CurrentCulture);
                }
                else base.EditValue = value;
                OnEditValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Joins what was typed with the date that the editor held before.
        /// </summary>
        protected abstract DateTime Combine(DateTime heldDate, DateTime typed, string text);
    }

    /// <summary>
    /// A time editor: the typed time keeps the date of the value it was given.
    /// </summary>
    public class TimeEdit : DateTimeTextEdit
    {
        protected override string DisplayFormat => "HH:mm";

        protected override DateTime Combine(DateTime heldDate, DateTime typed, string text) => heldDate.Add(typed.TimeOfDay);
    }

    /// <summary>
    /// A date editor: the typed date, without a time of day.
    /// </summary>
    public class DateEdit : DateTimeTextEdit
    {
        protected override string DisplayFormat => "d";

        protected override DateTime Combine(DateTime heldDate, DateTime typed, string text) => typed.Date;
    }
}
