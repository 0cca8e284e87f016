namespace PulserGUI
{
    /// <summary>
    /// The pulser's values in the controller's units: Delay is stored x 50 and BurstInterval x 25
    /// of what the main window shows.
    /// </summary>
    public class PulserSettings
    {
        public int Frequency;
        public int NumberOfPulses;
        public int PulserEnabled;
        public int Power;
        public int TriggerSource;
        public int BurstInterval;
        public int Delay;
    }
}
