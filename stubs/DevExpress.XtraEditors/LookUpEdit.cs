// Stand-in for DevExpress.XtraEditors.LookUpEdit (not served by NuGet): a drop-down list that shows
// its rows' display member and whose EditValue is the picked row's value member.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class LookUpEdit : ComboBox
    {
        private object _editValue;
        private bool _filling;
        private string _raisedText = string.Empty;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new LookUpEditProperties(this);
        }

        public LookUpEditProperties Properties { get; }

        /// <summary>
        /// Raised whenever EditValue changes; a binding on EditValue listens to it.
        /// </summary>
        public event EventHandler EditValueChanged;

        /// <summary>
        /// The value member of the picked row; null when nothing is picked.
        /// </summary>
        public object EditValue
        {
            get => _editValue;
            set
            {
                var newValue = value == DBNull.Value ? null : value;
                if (Equals(newValue, _editValue)) return;
                _editValue = newValue;
                SelectMatchingRow();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
                // Mono's drop-down list raises no TextChanged when its row changes; the shown
                // text follows the picked row, so it is raised here when the text moved.
                if (Text != _raisedText) OnTextChanged(EventArgs.Empty);
            }
        }

        public void ClosePopup() => DroppedDown = false;

        protected override void OnTextChanged(EventArgs e)
        {
            _raisedText = Text;
            base.OnTextChanged(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (_filling) return;
            EditValue = SelectedItem is Row row ? row.Value : null;
        }

        /// <summary>
        /// Lists the rows of the data source again and picks the one that holds EditValue.
        /// </summary>
        internal void Fill()
        {
            _filling = true;
            try
            {
                Items.Clear();
                var list = Properties.DataSource == null ? null : ListBindingHelper.GetList(Properties.DataSource) as IList;
                if (list != null)
                {
                    foreach (var item in list)
                    {
                        Items.Add(new Row(Member(item, Properties.ValueMember), Member(item, Properties.DisplayMember)));
                    }
                }
                SelectMatchingRow();
            }
            finally
            {
                _filling = false;
            }
        }

        private void SelectMatchingRow()
        {
            var wasFilling = _filling;
            _filling = true;
            try
            {
                var index = -1;
                for (var i = 0; i < Items.Count; i++)
                {
                    if (_editValue != null && Equals(Convert.ToString(((Row)Items[i]).Value), Convert.ToString(_editValue))) { index = i; break; }
                }
                SelectedIndex = index;
            }
            finally
            {
                _filling = wasFilling;
            }
        }

        private static object Member(object item, string member)
        {
            if (string.IsNullOrEmpty(member)) return item;
            var property = TypeDescriptor.GetProperties(item)[member];
            return property == null ? null : property.GetValue(item);
        }

        private sealed class Row
        {
            public Row(object value, object display)
            {
                Value = value;
                Display = Convert.ToString(display);
            }

            public object Value { get; }
            public string Display { get; }
            public override string ToString() => Display;
        }
    }

    /// <summary>
    /// The lookup's data source and the names of its value and display members.
    /// </summary>
    public class LookUpEditProperties
    {
        private readonly LookUpEdit _owner;
        private object _dataSource;
        private string _displayMember;
        private string _valueMember;

        internal LookUpEditProperties(LookUpEdit owner) => _owner = owner;

        public object DataSource
        {
            get => _dataSource;
            set
            {
                if (_dataSource is IBindingList oldList) oldList.ListChanged -= OnListChanged;
                _dataSource = value;
                if (_dataSource is IBindingList newList) newList.ListChanged += OnListChanged;
                _owner.Fill();
            }
        }

        public string DisplayMember
        {
            get => _displayMember;
            set { _displayMember = value; _owner.Fill(); }
        }

        public string ValueMember
        {
            get => _valueMember;
            set { _valueMember = value; _owner.Fill(); }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e) => _owner.Fill();
    }
}
