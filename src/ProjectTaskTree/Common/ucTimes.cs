/*
 * Lets the user choose a time-unit pairing (none, hours and minutes, days and hours, weeks and
 * days, years and weeks) in a type combo, then two amounts in a two-combo control, and reports
 * whether the choice differs from a starting one. On Load the type combo is filled from the
 * TimesType descriptions and the two-combo's change notices are forwarded. The first non-null
 * TimePartProvider assignment attaches the handler that rebuilds the two combos' ranges and labels
 * on each type change. That handler reads HoursInDay and DaysInWeek from whatever provider is held
 * when the type changes.
 */
using AK.Utility;
using AK.WinForms.Utility;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ProjectTaskTree.Common
{
    public partial class ucTimes : UserControl
    {
        /// <summary>
        /// Carries whether the control's current selection differs from its starting selection.
        /// </summary>
        public class SaveStateChangedEventArgs :EventArgs
        {
            private bool _saveStateChanged;

            public SaveStateChangedEventArgs(bool stateChanged)
            {
                StateChanged = stateChanged;
            }

            public bool StateChanged { get; private set; }
        }

        public event EventHandler<SaveStateChangedEventArgs> SaveStateChanged;

        /// <summary>
        /// Baseline type that IsStateChanged compares the type combo against.
        /// </summary>
        private TimesType _initTimesType;
        private ITimePartProvider _timePartProvider = null;
        /// <summary>
        /// Set once the SelectedObjChanged handler is attached, so assigning a non-null provider
        /// again does not attach a second handler.
        /// </summary>
        private bool _timesTypeHandled;
        private bool _timesTypeVisible = true;

        [Browsable(false)]
        public TimesType InitTimesType
        {
            get { return _initTimesType; }
            set
            {
                // Besides storing the baseline, the setter selects it in the type combo when that
                // combo exists.
                _initTimesType = value;
                if (this.ucCmbHolderTimes == null)
                    return;
                this.ucCmbHolderTimes.SetSelectedValue(_initTimesType);
            }
        }


        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Value1
        {
            // Amount in the first combo, for example the hours under HourAndMinute or the years
            // under YearAndWeek.
            get { return ucTwCmbTimes.GetSelectedValue1(); }
            set { ucTwCmbTimes.SetSelectedValue1(value, true); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Value2
        {
            // Amount in the second combo, for example the minutes under HourAndMinute.
            get { return ucTwCmbTimes.GetSelectedValue2(); }
            set { if (ucTwCmbTimes != null) ucTwCmbTimes.SetSelectedValue2(value, true); }
        }

        [Browsable(false)]
        public ITimePartProvider TimePartProvider
        {
            get { return this._timePartProvider; }
            set
            {
                // A null provider is stored and nothing else happens, so any handler attached
                // earlier stays subscribed.
                if (value == null)
                {
                    this._timePartProvider = value;
                    return;
                }

                if (!_timesTypeHandled)
                {
                    if (this.ucCmbHolderTimes == null)
                        return;
                    this.ucCmbHolderTimes.SelectedObjChanged += (s, e7) =>
                        {
                            // The handler assumes the selected value is a TimesType.
                            var type = (TimesType)(ucCmbHolderTimes.GetSelectedValue());
                            switch (type)
                            {
                                case TimesType.NotSet:
                                    ucTwCmbTimes.Visible = false;
                                    break;
                                case TimesType.HourAndMinute:
                                    ucTwCmbTimes.Visible = true;
                                    // Minutes run 0–59 and hours run 0–HoursInDay inclusive,
                                    // because Range(0, n + 1) yields 0..n. With HoursInDay 8 that
                                    // gives hours 0–8, so a full day can be entered as 8 h 0 m.
                                    ucTwCmbTimes.SetCombo2Source(Enumerable.Range(0, 60).Select(i =>
                                        new Tuple<int, string>(i, i.ToString())).ToList());
                                    ucTwCmbTimes.SetCombo1Source(Enumerable.Range(0, _timePartProvider.HoursInDay + 1).Select(i =>
                                        new Tuple<int, string>(i, i.ToString())).ToList());
                                    // The labels are one-letter Russian abbreviations of the two
                                    // units.
                                    ucTwCmbTimes.Lbl1Text = "ч";
                                    ucTwCmbTimes.Lbl2Text = "м";
                                    break;
                                case TimesType.DayAndHour:
                                    ucTwCmbTimes.Visible = true;
                                    // Hours stop at HoursInDay − 1, since a full day is entered as
                                    // days; days run 0–DaysInWeek inclusive.
                                    ucTwCmbTimes.SetCombo2Source(Enumerable.Range(0, _timePartProvider.HoursInDay).Select(i =>
                                        new Tuple<int, string>(i, i.ToString())).ToList());
                                    ucTwCmbTimes.SetCombo1Source(Enumerable.Range(0, _timePartProvider.DaysInWeek + 1).Select(i =>
                                        new Tuple<int, string>(i, i.ToString())).ToList());
                                    ucTwCmbTimes.Lbl1Text = "д";
                                    ucTwCmbTimes.Lbl2Text = "ч";
                                    break;
                                case TimesType.WeekAndDay:
                                    ucTwCmbTimes.Visible = true;
                                    // Days run 0–DaysInWeek − 1, and weeks have a fixed range of
                                    // 0–52.
                                    ucTwCmbTimes.SetCombo2Source(Enumerable.Range(0, _timePartProvider.DaysInWeek).Select(i =>
                                        new Tuple<int, string>(i, i.ToString())).ToList());
                                    ucTwCmbTimes.SetCombo1Source(Enumerable.Range(0, 53).Select(i =>
                                        new Tuple<int, string>(i, i.ToString())).ToList());
                                    ucTwCmbTimes.Lbl1Text = "н";
                                    ucTwCmbTimes.Lbl2Text = "д";
                                    break;
                                case TimesType.YearAndWeek:
                                    ucTwCmbTimes.Visible = true;
                                    // Weeks run 0–51 and years run 0–10, both fixed and not taken
                                    // from the provider.
                                    ucTwCmbTimes.SetCombo2Source(Enumerable.Range(0, 52).Select(i =>
                                        new Tuple<int, string>(i, i.ToString())).ToList());
                                    ucTwCmbTimes.SetCombo1Source(Enumerable.Range(0, 11).Select(i =>
                                        new Tuple<int, string>(i, i.ToString())).ToList());
                                    ucTwCmbTimes.Lbl1Text = "г";
                                    ucTwCmbTimes.Lbl2Text = "н";
                                    break;
                            }

                            // The right panel and the two-combo shrink to the width the combos
                            // need, and the docked fill panel with the type combo takes the rest.
                            pnRight.Width = ucTwCmbTimes.Width = ucTwCmbTimes.GetUseFullWidth();

                            // Any type change raises SaveStateChanged with the full comparison,
                            // including a change back to the baseline.
                            OnSaveStateChanged(new SaveStateChangedEventArgs(IsStateChanged()));


                        };
                    _timesTypeHandled = true;
                }
                _timePartProvider = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(true)]
        public bool TimesTypeVisible
        {
            get { return _timesTypeVisible; }
            set
            {
                _timesTypeVisible = value;
                pnFill.Visible = value;
            }
        }

        public ucTimes()
        {
            InitializeComponent();
        }


        private void ucTimes_Load(object sender, EventArgs e)
        {
            // The type combo's items come from the enum's descriptions.
            ucCmbHolderTimes.SetDataSource(EnumHelper.GetEnumDescriptionsSource<TimesType>());
            ucTwCmbTimes.SaveStateChanged += (s, e2) =>
                {
                    // A change reported by the two combos is enough to mark the control changed.
                    // Otherwise the full check still runs, because the type combo may differ from
                    // the baseline.
                    if (e2.StateChanged)
                    {
                        OnSaveStateChanged(new SaveStateChangedEventArgs(true));
                        return;
                    }

                    OnSaveStateChanged(new SaveStateChangedEventArgs(
                        IsStateChanged())
                        );

                };
        }

        /// <summary>
        /// Выявляет состояние изменено/или нет
        /// </summary>
        public bool IsStateChanged()
        {
            // A type that differs from the baseline counts as changed. A matching NotSet counts as
            // unchanged whatever the hidden amounts are. Any other matching type defers to the two
            // combos' own StateChanged.
            if (!ucCmbHolderTimes.GetSelectedValue().Equals(_initTimesType))
                return true;
            if (_initTimesType == TimesType.NotSet)
                return false;

            return ucTwCmbTimes.StateChanged;
        }

        public TimesType GetTimesType()
        {
            // An empty type selection maps to NotSet instead of failing the cast below.
            if (ucCmbHolderTimes.GetSelectedValue() == null)
                return TimesType.NotSet;
            return (TimesType)(ucCmbHolderTimes.GetSelectedValue());
        }

        protected virtual void OnSaveStateChanged(SaveStateChangedEventArgs e)
        {
            // The delegate is copied to a local so an unsubscribe between the null check and the
            // call cannot leave a null to invoke.
            var handler = this.SaveStateChanged;
            if (handler != null)
                handler(this, e);
        }
    }
}
