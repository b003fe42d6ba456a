// Stand-in for DevExpress.XtraEditors.ZoomTrackBarControl, a commercial control that no package
// registry here serves. It holds only the members that CMXRForm and its designer use, on top of
// Windows Forms' own TrackBar: the slider moves, and EditValueChanged follows its value.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Repository
{
    public enum ScrollThumbStyle
    {
        Bar
    }

    public class RepositoryItemZoomTrackBar : ISupportInitialize
    {
        readonly TrackBar owner;

        public RepositoryItemZoomTrackBar(TrackBar owner)
        {
            this.owner = owner;
        }

        public bool AutoSize
        {
            get { return owner.AutoSize; }
            set { owner.AutoSize = value; }
        }

        public int Maximum
        {
            get { return owner.Maximum; }
            set { owner.Maximum = value; }
        }

        public int Middle { get; set; }

        public ScrollThumbStyle ScrollThumbStyle { get; set; }

        public bool ShowValueToolTip { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class ZoomTrackBarControl : TrackBar, ISupportInitialize
    {
        bool initializing;
        object pendingEditValue;

        public ZoomTrackBarControl()
        {
            Properties = new RepositoryItemZoomTrackBar(this);
            ValueChanged += (sender, e) => EditValueChanged?.Invoke(this, e);
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemZoomTrackBar Properties { get; private set; }

        public bool ShowToolTips { get; set; }

        // While the designer initializes the control, the value waits for Maximum to be set.
        public object EditValue
        {
            get { return Value; }
            set
            {
                if (initializing)
                    pendingEditValue = value;
                else
                    Value = Convert.ToInt32(value);
            }
        }

        void ISupportInitialize.BeginInit()
        {
            initializing = true;
            BeginInit();
        }

        void ISupportInitialize.EndInit()
        {
            initializing = false;
            EndInit();
            if (pendingEditValue != null)
                EditValue = pendingEditValue;
            pendingEditValue = null;
        }
    }
}
