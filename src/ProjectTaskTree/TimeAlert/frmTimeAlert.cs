/*
 * Shows a captionless, resizable alert that asks the user either to finish work on a project's
 * task or to continue it for a period entered in a ucTimes control. The constructor receives the
 * starting period in minutes together with a TimesType, and the Load handler copies that period
 * into the control. Both choices raise ContinueOrFinish with the project id, plus the entered time
 * units when continuing, and then close the form. Closing removes every subscriber from the event.
 */
using System;
using System.Windows.Forms;
using AK.WinForms.Messages;
using ProjectTaskTree.Common;
using ProjectTaskTree.Model;
using ProjectTaskTree.Extensions;

namespace ProjectTaskTree
{
    public partial class frmTimeAlert: Form
    {
        /// <summary>
        /// Starting period and conversion services, held until Load passes them to ucTPeriod.
        /// </summary>
        private TimesType _timesType;
        private ITimePartProvider _timePartProvider;
        private int _minutes;
        private TimesConverter _timeConv;

        /// <summary>
        /// Continue is false for finish, and TimeUnits is then null; for continue, TimeUnits holds
        /// the entered period.
        /// </summary>
        public class ContinueOrFinishEventArgs: EventArgs
        {
            public ContinueOrFinishEventArgs( bool cont, TimeUnitsBase tub, int projectId )
            {
                Continue = cont;
                TimeUnits = tub;
                ProjectId = projectId;
            }

            public Int32 ProjectId { get; private set; }
            public Boolean Continue { get; private set; }
            public TimeUnitsBase TimeUnits { get; private set; }
        }

        public event EventHandler<ContinueOrFinishEventArgs> ContinueOrFinish;

        public frmTimeAlert()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Converts the time units to whole minutes through GetMinutes().GetInt32() and forwards
        /// them with their TimesType.
        /// </summary>
        public frmTimeAlert( TimeUnitsBase timeUnits, TimesConverter timeConv, ITimePartProvider timePartProvider, ProjectView project )
            : this(timeUnits.GetMinutes().GetInt32(), timeUnits.TimeType, timeConv, timePartProvider, project )
        {
        }

        public frmTimeAlert( Int32 minutes, TimesType timesType, TimesConverter timeConv, ITimePartProvider timePartProvider, ProjectView project )
            : this()
        {
            _timesType = timesType;
            _minutes = minutes;
            _timeConv = timeConv;
            _timePartProvider = timePartProvider;
            Project = project;
            // project must be non-null, because the title and both choices read its Name or Id.
            Text = String.Format( "Выполняемая задача проекта {0}", Project.Name );
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var ret = base.CreateParams;
                // Clearing the caption removes the title bar, and the thick frame keeps a sizing
                // border so the window can still be resized.
                ret.Style &= ~0x00C00000; //WS_CAPTION
                ret.Style |= 0x00040000; // WS_THICKFRAME

                return ret;
            }
        }
        
        private void frmTimeAlert_Load( object sender, EventArgs e )
        {
            try
            {
                ucTPeriod.SetTime( _timePartProvider, _timeConv, _minutes, _timesType );
                ucTPeriod.TimesTypeVisible = false;
            }
            catch ( Exception ex )
            {
                MsgBoxHelper.MsgErr( ex );
            }
        }

        private void btnFinish_Click( object sender, EventArgs e )
        {
            Finish();
        }

        public void Finish()
        {
            OnContinueOrFinish( new ContinueOrFinishEventArgs( false, null, Project.Id ) );
            // The event is raised before Close because FormClosing removes all subscribers.
            Close();
        }

        private void btnContinue_Click( object sender, EventArgs e )
        {
            // An all-zero period is rejected before the event is raised, so a continue result does
            // not carry an empty period.
            if ( ucTPeriod.IsTimeUnitsNotSet() )
            {
                MsgBoxHelper.MsgExclam( "Задайте ненулевые значения времени!" );
                return;
            }

            OnContinueOrFinish( new ContinueOrFinishEventArgs( true, GetCurTimeUnits(), Project.Id ) );
            Close();
        }

        protected virtual void OnContinueOrFinish( ContinueOrFinishEventArgs e )
        {
            // Copying the delegate to a local keeps the null check and the call on the same
            // delegate even if a handler unsubscribes in between.
            EventHandler<ContinueOrFinishEventArgs> handler = ContinueOrFinish;
            if ( handler != null )
            {
                handler( this, e );
            }
        }

        public TimeUnitsBase GetCurTimeUnits()
        {
            return ucTPeriod.GetTimeUnits( _timeConv );
        }

        public ProjectView Project { get; private set; }

        private void frmTimeAlert_FormClosing( object sender, FormClosingEventArgs e )
        {
            if ( ContinueOrFinish != null )
            {
                foreach ( EventHandler<ContinueOrFinishEventArgs> handler in ContinueOrFinish.GetInvocationList() )
                {
                    ContinueOrFinish -= handler;
                }

                ContinueOrFinish = null;
            }
        }
    }
}
