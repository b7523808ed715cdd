/*
 * Carries the carrier name and controller id of a rotor change; both are set once in the
 * constructor and are read-only afterwards.
 */
using System;

namespace Dalsario.TargetDetectionPlugin.Wizard.DataTypes
{
    public class WizardQdefRotorChangedEventArgs : EventArgs
    {
        public WizardQdefRotorChangedEventArgs(string carrierName, int controllerId)
        {
            CarrierName = carrierName;
            ControllerId = controllerId;
        }

        public string CarrierName { get; private set; }
        public int ControllerId { get; private set; }
    }
}
