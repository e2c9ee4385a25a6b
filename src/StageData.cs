/*
 * Holds the slot index and Enum.Stage of one charging-profile stage for data binding and XML
 * storage. Each setter raises the event even when the new value equals the old one.
 */
using System;
using System.ComponentModel;

namespace power_booster_ui_v1._0
{
    /// <summary>
    /// One stage slot of a charging profile. Every setter raises PropertyChanged with its own name.
    /// The parameterless constructor is for XmlSerializer.
    /// </summary>
    [Serializable]
    public class StageData : INotifyPropertyChanged
    {
        private int _index;
        private Enum.Stage _stage;

        public StageData()
        {
        }

        public StageData(int index, Enum.Stage stage)
        {
            _index = index;
            _stage = stage;
        }

        public int Index
        {
            get { return _index; }
            set
            {
                _index = value;
                InvokePropertyChanged("Index");
            }
        }

        public Enum.Stage Stage
        {
            get { return _stage; }
            set
            {
                _stage = value;
                InvokePropertyChanged("Stage");
            }
        }

        /// <summary>
        /// Keeps the event's delegate field out of binary serialization, so subscribers are not
        /// written with the data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void InvokePropertyChanged(string prop)
        {
            // The local copy keeps a handler that another thread removes between the check and the
            // call from turning into a null call.
            PropertyChangedEventHandler changedEventHandler = PropertyChanged;
            if (changedEventHandler != null)
                changedEventHandler(this, new PropertyChangedEventArgs(prop));
        }
    }
}
