/*
 * Edits a time filter made of two bounds, "not more than" and "not less than", each entered in its
 * own ucTimes control. The constructor takes the current bounds, and Load copies them into the
 * controls together with the time part provider. Ok becomes enabled only after a control reports a
 * changed state through SaveStateChanged. Closing with OK is cancelled while either control holds
 * a zero period. The new bounds are then read with GetNotMoreTimeUnits and GetNotLessTimeUnits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AK.Utility;
using AK.WinForms.Messages;
using ProjectTaskTree.Common;
using ProjectTaskTree.Properties;
using ProjectTaskTree.Extensions;

namespace ProjectTaskTree
{
    public partial class frmTimeFilter: Form
    {
        private ITimePartProvider _timePartProvider;
        private TimesConverter _timeConv;

        private TimeUnitsBase _notLessTimeUnitsFilter;
        private TimeUnitsBase _notMoreTimeUnitsFilter;

        /// <summary>
        /// These hold the latest change state reported by each control, and Ok is enabled while
        /// either is true.
        /// </summary>
        private Boolean _stateNotMoreChanged;
        private Boolean _stateNotLessChanged;

        public frmTimeFilter()
        {
            InitializeComponent();
            Icon = Icons.GetIconFromBitmap(Resources.if_General___Office_47_1471091);
        }

        /// <summary>
        /// Both filters must be non-null, because Load reads their TimeType and HasUnits.
        /// </summary>
        public frmTimeFilter( TimeUnitsBase notMoreTimeUnitsFilter, TimeUnitsBase notLessTimeUnitsFilter, ITimePartProvider timePartProvider, TimesConverter timeConv ) 
            : this()
        {
            _timeConv = timeConv;
            _timePartProvider = timePartProvider;
            _notLessTimeUnitsFilter = notLessTimeUnitsFilter;
            _notMoreTimeUnitsFilter = notMoreTimeUnitsFilter;
        }

        private void frmTimeFilter_Load( object sender, EventArgs e )
        {
            ucTimeNotMore.TimePartProvider = _timePartProvider;
            ucTimeNotMore.InitTimesType = _notMoreTimeUnitsFilter.TimeType;
            // Without units, only the times type is applied and the control keeps its own values.
            if ( _notMoreTimeUnitsFilter.HasUnits )
            {
                ucTimeNotMore.Value1 = _notMoreTimeUnitsFilter.BigUnit;
                ucTimeNotMore.Value2 = _notMoreTimeUnitsFilter.LittleUnit;
            }
            
            ucTimeNotLess.TimePartProvider = _timePartProvider;
            ucTimeNotLess.InitTimesType = _notLessTimeUnitsFilter.TimeType;
            if ( _notLessTimeUnitsFilter.HasUnits )
            {
                ucTimeNotLess.Value1 = _notLessTimeUnitsFilter.BigUnit;
                ucTimeNotLess.Value2 = _notLessTimeUnitsFilter.LittleUnit;
            }

            // Subscribing only after the initial values are loaded means no state change raised
            // while filling them in is recorded.
            ucTimeNotMore.SaveStateChanged += ( s, e2 ) => 
            { 
                _stateNotMoreChanged = e2.StateChanged; 
                SetBtnSaveEnabledState();
            };
            
            ucTimeNotLess.SaveStateChanged += ( s, e3 ) => 
            { 
                _stateNotLessChanged = e3.StateChanged; 
                SetBtnSaveEnabledState();
            };
        }

        public TimeUnitsBase GetNotMoreTimeUnits()
        {
            return ucTimeNotMore.GetTimeUnits( _timeConv );
        }

        public TimeUnitsBase GetNotLessTimeUnits()
        {
            return ucTimeNotLess.GetTimeUnits( _timeConv );
        }

        private void SetBtnSaveEnabledState()
        {
            btnOk.Enabled = _stateNotMoreChanged || _stateNotLessChanged;
        }

        private void frmTimeFilter_FormClosing( object sender, FormClosingEventArgs e )
        {
            // Cancel and other results close without validation.
            if ( DialogResult != DialogResult.OK )
                return;

            // Both bounds must be non-zero, and setting e.Cancel keeps the dialog open so the
            // values can be corrected.
            if ( ucTimeNotLess.IsTimeUnitsNotSet() || ucTimeNotMore.IsTimeUnitsNotSet() )
            {
                MsgBoxHelper.MsgExclam( "Задайте ненулевые значения времени!" );
                e.Cancel = true;
            }
        }
    }
}
