/*
 * Holds one CNC command with its code, a dimension measured from start or end, its length and its
 * tolerance, and reports each change to listeners such as bound views. Every setter stores the
 * value and then raises PropertyChanged with that property's name, even when the new value equals
 * the old one.
 */
using System.ComponentModel;

namespace ObbeVo.ElementExtentions.StorageClasses.CNC.DataClasses
{
    public class CncCommandInfo : INotifyPropertyChanged
    {
        private CncCommand command;

        /// <summary>
        /// Starts empty rather than null, so a parameterless instance already has a usable code
        /// string.
        /// </summary>
        private string commandCode = "";

        private double dimensionFromStartEnd;

        private double commandLength;

        private double commandTolerance;

        public CncCommandInfo()
        {
        }

        /// <summary>
        /// Assigns the fields directly, so building an instance raises no PropertyChanged.
        /// </summary>
        public CncCommandInfo(CncCommand command,
            string commandCode,
            double dimensionFromStartEnd,
            double commandLength,
            double commandTolerance)
        {
            this.command = command;
            this.commandCode = commandCode;
            this.dimensionFromStartEnd = dimensionFromStartEnd;
            this.commandLength = commandLength;
            this.commandTolerance = commandTolerance;
        }


        public CncCommand Command { get => command; set { command = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Command))); } }
        public string CommandCode { get => commandCode; set { commandCode = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CommandCode))); } }
        public double DimensionFromStartEnd { get => dimensionFromStartEnd; set { dimensionFromStartEnd = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DimensionFromStartEnd))); } }
        public double CommandTolerance { get => commandTolerance; set { commandTolerance = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CommandTolerance))); } }
        public double CommandLength { get => commandLength; set { commandLength = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CommandLength))); } }

        /// <summary>
        /// Setters raise this only when a handler is attached; otherwise they just store the value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
