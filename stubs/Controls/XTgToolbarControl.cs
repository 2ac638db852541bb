// Stand-in for the host's test guide toolbar control (the ActiveX control XTgToolbar, coclass
// renmeLia.XTgToolbarClass), the COM object that AxrenmeLia's wrapper AxrenmeLia.AxXTgToolbar hosts and
// calls through renmeLia.XTgToolbar___v0. On Windows AxHost creates that object and hands it to the
// wrapper's AttachInterfaces; Mono creates none, so whoever runs the test guide here (the plug-in's
// tests) hands it this one. It keeps what the plug-in asks of the toolbar: the buttons (Abort,
// Previous, Next, Stop, Start, Step, N/A, Skip, Standards and the Tools menu items added) with their
// enabled, visible and checked states, which DefineButtons and SetButtonState set as the guide's
// state asks; the standard selected (the first standard of the test run); the status bar's message,
// status and standard name. It draws nothing and raises no clicks: the wrapper's window is the
// part Mono cannot make.
using System;
using System.Collections.Generic;
using AnsurTypeLib;

namespace renmeLia
{
    public class XTgToolbarControl : XTgToolbar___v0, _ITgStatusbar
    {
        private static readonly ETgToolbarButtonID[] _aeNavigation =
        {
            ETgToolbarButtonID.ID_TGTBAR_ABORT, ETgToolbarButtonID.ID_TGTBAR_PREV, ETgToolbarButtonID.ID_TGTBAR_NEXT,
        };

        private readonly Dictionary<int, Button> _dicButtons = new Dictionary<int, Button>();
        private readonly StandardSel _stsSelection = new StandardSel();

        public XTgToolbarControl()
        {
            foreach (ETgToolbarButtonID eID in _aeNavigation)
            {
                Add((int)eID, eID.ToString());
            }
            DefineButtons(ETgToolbarActionButtons.etgActionAll, ETgToolbarRunButtons.etgRunAllButtons);
            SetButtonState(ETgToolbarButtonState.etgStateIdle);
        }

        /// <summary>A toolbar button or Tools menu item.</summary>
        public class Button : CTgToolbarButton
        {
            public ETgToolbarButtonID ID { get; internal set; }
            public string Caption { get; internal set; }
            public bool Enabled { get; set; }
            public bool Visible { get; set; }
            public bool Checked { get; set; }
        }

        private class StandardSel : CTgStandardSel
        {
            public string GroupName { get; set; }
            public string CompleteName { get; set; }
            public bool CalculateLimits { get; set; }
        }

        /// <summary>The button with that ID, or null when the toolbar has none.</summary>
        public CTgToolbarButton this[ETgToolbarButtonID ID]
        {
            get
            {
                Button btn;
                return _dicButtons.TryGetValue((int)ID, out btn) ? btn : null;
            }
        }

        public CTgStandardSel StandardSelection
        {
            get { return _stsSelection; }
        }

        public _ITgStatusbar StatusBar
        {
            get { return this; }
        }

        public string Message { get; set; }

        public short Status { get; set; }

        /// <summary>The standard's name the status bar shows: "alpha name - complete name".</summary>
        public string StandardName { get; private set; }

        public bool ProgressShown { get; private set; }

        public ETgToolbarButtonState State { get; private set; }

        public ITestElement Element { get; private set; }

        public ITgProgressBar ProgressBar
        {
            get { throw new NotSupportedException("the plug-in uses no progress bar of the toolbar"); }
        }

        public CTgToolbarButton AddToolsMenu(int idNew, string sCaption, int idBefore = 0)
        {
            Button btn = (Button)this[(ETgToolbarButtonID)idNew] ?? Add(idNew, sCaption);
            btn.Visible = btn.Enabled = true;
            return btn;
        }

        /// <summary>Takes the element the guide runs and the test run; the standard selected is
        /// the run's first selected standard.</summary>
        public void Initialize(ITestElement iteOwner, ITestSetup itsSetup)
        {
            Element = iteOwner;
            _stsSelection.GroupName = _stsSelection.CompleteName = string.Empty;
            if (itsSetup != null && itsSetup.SelectedStandards != null)
            {
                foreach (IStandard ist in itsSetup.SelectedStandards)
                {
                    _stsSelection.GroupName = ist.AlphaName;
                    _stsSelection.CompleteName = ist.CompleteName;
                    break;
                }
            }
        }

        /// <summary>Idle: every shown button but Stop can be clicked; idle-disabled: nor Next
        /// (nothing to move on from yet); running: only Stop and Abort. The Tools menu stays.</summary>
        public void SetButtonState(ETgToolbarButtonState eState)
        {
            State = eState;
            foreach (Button btn in _dicButtons.Values)
            {
                switch (btn.ID)
                {
                    case ETgToolbarButtonID.ID_TGTBAR_STOP:
                        btn.Enabled = eState == ETgToolbarButtonState.etgStateRunning;
                        break;
                    case ETgToolbarButtonID.ID_TGTBAR_ABORT:
                        btn.Enabled = true;
                        break;
                    case ETgToolbarButtonID.ID_TGTBAR_NEXT:
                        btn.Enabled = eState != ETgToolbarButtonState.etgStateRunning && eState != ETgToolbarButtonState.tgStateIdleDisabled;
                        break;
                    default:
                        if ((int)btn.ID < 1000)
                        {
                            btn.Enabled = eState != ETgToolbarButtonState.etgStateRunning;
                        }
                        break;
                }
            }
        }

        /// <summary>Shows N/A, Skip and the standards selection as the action bits say, and Stop,
        /// Start and Step as the run bits say.</summary>
        public void DefineButtons(ETgToolbarActionButtons eActionButtons, ETgToolbarRunButtons eRunButtons)
        {
            Show(ETgToolbarButtonID.ID_TGTBAR_SKIP, ((int)eActionButtons & (int)ETgToolbarActionButtons.etgActionSkip) != 0);
            Show(ETgToolbarButtonID.ID_TGTBAR_NA, ((int)eActionButtons & (int)ETgToolbarActionButtons.etgActionNA) != 0);
            Show(ETgToolbarButtonID.ID_TGTBAR_STANDARDS, ((int)eActionButtons & (int)ETgToolbarActionButtons.etgActionStandards) != 0);
            Show(ETgToolbarButtonID.ID_TGTBAR_STOP, ((int)eRunButtons & (int)ETgToolbarRunButtons.etgRunStop) != 0);
            Show(ETgToolbarButtonID.ID_TGTBAR_START, ((int)eRunButtons & (int)ETgToolbarRunButtons.etgRunStart) != 0);
            Show(ETgToolbarButtonID.ID_TGTBAR_STEP, ((int)eRunButtons & (int)ETgToolbarRunButtons.etgRunStep) != 0);
        }

        /// <summary>Any argument may be left out (null); a message given is shown.</summary>
        public void UpdateStatusBar(ref object sMessage, ref object fShowProgBar, ref object fAnimateProgBar)
        {
            if (sMessage != null)
            {
                Message = Convert.ToString(sMessage);
            }
            if (fShowProgBar != null)
            {
                ProgressShown = Convert.ToBoolean(fShowProgBar);
            }
        }

        public void SetStandardName(ref string sAlphaName, ref string sCompleteName)
        {
            StandardName = sAlphaName + " - " + sCompleteName;
        }

        public void Refresh()
        {
        }

        public void AddAccelerator(ETgToolbarButtonID idBtn, short iKey, ref ETgToolbarKeyCtrlMask eCtrlMask)
        {
            throw new NotSupportedException("the plug-in adds no accelerators");
        }

        public void ShowStandardsPopup(ref object iFlags, ref object X, ref object y)
        {
            throw new NotSupportedException("the plug-in opens no standards popup");
        }

        public void UserControl_Initialize()
        {
            throw new NotSupportedException("called by the control itself only");
        }

        public CTgToolbarButton AddPopUpToolsMenu(int idNew, string sCaption, int idBefore = 0)
        {
            throw new NotSupportedException("the plug-in adds no popup menus");
        }

        public CTgToolbarButton AddPopUpChildMenu(int idParent, int idChildNew, string sCaption, int idBefore = 0)
        {
            throw new NotSupportedException("the plug-in adds no popup menus");
        }

        private Button Add(int intID, string strCaption)
        {
            Button btn = new Button { ID = (ETgToolbarButtonID)intID, Caption = strCaption, Visible = true };
            _dicButtons[intID] = btn;
            return btn;
        }

        private void Show(ETgToolbarButtonID eID, bool boolVisible)
        {
            Button btn = (Button)this[eID] ?? Add((int)eID, eID.ToString());
            btn.Visible = boolVisible;
        }
    }
}
